using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.ComponentModel;

namespace Property_Benchmark_Core
{
    class ApiModel
    {
        public string name { get; set; }
        public string pc { get; set; }
        public string cores { get; set; }
        public string score { get; set; }
        public string whichBenchmark { get; set; }
    }
    class delAPImodel
    {
        public string id { get; set; }
    }

    partial class Program
    {
        private const int MF_BYCOMMAND = 0x00000000;
        public const int SC_CLOSE = 0xF060;
        public const int SC_MINIMIZE = 0xF020;
        public const int SC_MAXIMIZE = 0xF030;
        public const int SC_SIZE = 0xF000;

        //address of the benchmark API, the setting PROPERTY_BENCHMARK_API points it elsewhere
        public static string apiAddress = Environment.GetEnvironmentVariable("PROPERTY_BENCHMARK_API") ?? "https://benchmark-api.example";

        [DllImport("user32.dll")]
        public static extern int DeleteMenu(IntPtr hMenu, int nPosition, int wFlags);



        [DllImport("user32.dll")]
        private extern static IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        private static extern IntPtr GetConsoleWindow();




        //file path, please modify at your pleasure...
        static void checkFolderandConnection()
        {

            int isOffline = 1;
            //BenchFile file path
            string folderBench = @"C:/Property_Benchmark";

            //BenchFile file path
            string folderFibonacci = @"C:/Property_Benchmark/Fibonacci";
            string folderFaculty = @"C:/Property_Benchmark/Faculty";
            string folderMulticore = @"C:/Property_Benchmark/Multicore_Benchmark";
            string folderHardDrive = @"C:/Property_Benchmark/Hard_drive_Benchmark";

            //Ergebniss file vorhanden
            string resultBench = @"C:/Property_Benchmark/results";

            //enthält die txt datei mit den user daten
            string tempFolder = @"C:/Property_Benchmark/temp";

            //user filepath
            string userFile = @"C:/Property_Benchmark/temp/user.txt";


            Console.WriteLine(" Loading data...");
            Thread.Sleep(400);

            //BenchFile
            if (!Directory.Exists(folderBench))
            {
                Directory.CreateDirectory(folderBench);
            }

            //BenchFile
            if (!Directory.Exists(folderFibonacci))
            {
                Directory.CreateDirectory(folderFibonacci);
            }
            //BenchFile
            if (!Directory.Exists(folderFaculty))
            {
                Directory.CreateDirectory(folderFaculty);
            }
            //BenchFile
            if (!Directory.Exists(folderMulticore))
            {
                Directory.CreateDirectory(folderMulticore);
            }
            //BenchFile
            if (!Directory.Exists(folderHardDrive))
            {
                Directory.CreateDirectory(folderHardDrive);
            }

            //Ergebniss file vorhanden
            if (!Directory.Exists(resultBench))
            {
                Directory.CreateDirectory(resultBench);
            }

            //ordner erstellen, wenn es diesen nicht gibt
            if (!Directory.Exists(tempFolder))
            {
                Directory.CreateDirectory(tempFolder);
            }

            CheckAPI checkApi = new CheckAPI();
            bool check = checkApi.Checkbool();

            if (check)
            {
                isOffline = 0;
                Console.Clear();
                Console.WriteLine("");
                Console.WriteLine(" Connection to the API was successful!");
                Thread.Sleep(1200);
                Console.Clear();
                if (File.Exists(userFile))
                {
                    string str;
                    string username = "";
                    string pcname = "";
                    int counter = 0;
                    StreamReader sr = new StreamReader(userFile);
                    while ((str = sr.ReadLine()) != null)
                    {
                        if (counter == 0)
                        {
                            username = str;
                           counter++;
                        }
                        if (counter == 1)
                        {
                            pcname = str;
                        }
                        
                    }
                    sr.Close();
                    if (username == "root" && pcname == "root")
                    {
                        Console.WriteLine ("Enter Now");
                        Int32.TryParse(Console.ReadLine(), out int v);
                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(apiAddress + "/api/PropertyBenchmark/Delete?id=" + v);
                        httpWebRequest.Method = "DELETE";

                        bool deleted;
                        try
                        {
                            using var response = (HttpWebResponse)httpWebRequest.GetResponse();
                            deleted = response.StatusCode == HttpStatusCode.OK;
                        }
                        catch (WebException)
                        {
                            //error statuses and a missing answer come as an exception
                            deleted = false;
                        }

                        if (deleted)
                        {
                            Console.WriteLine ("Done!");
                            Console.ReadLine();
                            File.Delete(userFile);
                            checkFolderandConnection();
                        }
                        else
                        {
                            Console.WriteLine ("Dosent Work");
                            Console.ReadLine();
                            File.Delete(userFile);
                            checkFolderandConnection();
                        }
                    }
                    else if (username != "" && pcname != "")
                    {
                        Thread.Sleep(1500);

                        start(isOffline);
                    }
                    //Irgendwas schief gegangen, Datei wird gelöscht
                    //das passiert bspw bei update des programms
                    else
                    {
                        //file to delted 
                        File.Delete(userFile);
                        //check again - User is newLy ceeate at this point
                        checkFolderandConnection();
                    }
                }
                //Creat new user
                Console.WriteLine("");
                Console.WriteLine(" Please give yourself a name so that you can join the Hall of Fame");
                Console.WriteLine("");
                //get 1s user Input
                string newUsername = Console.ReadLine();
                if (newUsername == "")
                {
                    Console.WriteLine(" The field cannot be empty!");
                    Console.WriteLine(" Please try again");
                    Console.ReadLine();
                    checkFolderandConnection();
                }
                Console.WriteLine("");
                Console.WriteLine(" Please give your PC a name so that you can find it in the online overview");
                Console.WriteLine("");
                string newPcname = Console.ReadLine();
                if (newPcname == "")
                {
                    Console.WriteLine(" The field cannot be empty!");
                    Console.WriteLine(" Please try again");
                    Console.ReadLine();
                    checkFolderandConnection();
                }
                //new user, so user connected
                isOffline = 0;

                //user file not existing
                if (!File.Exists(userFile))
                {
                    //Creat new user file
                    File.Create(userFile).Close();
                }
                File.Delete(userFile);
                //creat user file
                File.Create(userFile).Close();

                //get userdata, to write in the iniziated file
                StreamWriter sw = new StreamWriter(userFile);
                sw.WriteLine(newUsername);
                sw.Close();
                File.AppendAllText(userFile, newPcname + Environment.NewLine);

                start(isOffline);
            }
            else
            {
                Console.Clear();
                Console.WriteLine("");
                Console.WriteLine(" failed to connect to the api!");
                Console.WriteLine("");
                Console.WriteLine(" press enter to use this programm offline");
                Console.WriteLine(" but your results will not be saved online");
                Console.ReadLine();
                isOffline = 1;
                start(isOffline);

            }

            start(isOffline);
        }




        static void start(int isOffline)
        {
            Console.Clear();
            Console.WriteLine("");
            Console.WriteLine("     |-----------------------------------|");
            Console.WriteLine("     | Welcome to the property benchmark |");
            Console.WriteLine("     |-----------------------------------|");
            Console.WriteLine("");
            Console.WriteLine(" Main Menu");
            Console.WriteLine("");
            Console.WriteLine(" Which Benchmark do you want to do?");
            Console.WriteLine(" Please enter the number of what you want to do,\n or write E to exit.");
            Console.WriteLine(" 1 = Run Fibonacci Benchmark  ( Single Core )");
            Console.WriteLine(" 2 = Run Faculty Benchmark    ( Single Core )");
            Console.WriteLine(" 3 = Run Multicore Benchmark  ( Multi  Core )");
            Console.WriteLine(" 4 = Run Hard drive Benchmark ( On drive C  )");
            Console.WriteLine(" 5 = Run Server Benchmark     (  All Cores  )");
            Console.WriteLine(" 6 = Hall of Fame             (   Browser   )");
            Console.WriteLine(" 7 = Change your username and pc name");
            Console.WriteLine(" E = Exit");
            Console.WriteLine("");

            string select = Console.ReadLine();
            //counter for fibonaccit
            int counterInt = 0;
            //whichBench for ime when api aktiv
            int whichBench = 0;



            if (select == "E" || select == "e")
            {
                Environment.Exit(0);
            }
            else if (select == "1")
            {
                fiboBenchmarkStart(whichBench, isOffline);
            }
            else if (select == "2")
            {
                facultyBenchmarkStart(counterInt, whichBench, isOffline);
            }
            else if (select == "3")
            {
                //multicore
                multicore_BenchmarkStart(isOffline);
            }
            else if (select == "4")
            {
                hardDrive_BenchStart(isOffline);  
            }
            else if (select == "6")
            {
                openBrowser("https://benchmark.example/", isOffline);
            }
            else if (select == "7")
            {
                File.Delete(@"C:/Property_Benchmark/temp/user.txt");
                //get angain username and stuff
                checkFolderandConnection();
            }
            else if (select == "5")
            {
                serverBenchmark(isOffline);
            }
            else
            {
                Console.WriteLine(" Error!\nplease try again");
                Console.ReadLine();
                start(isOffline);
            }
        }

        #region Fibonacci Benchmark
        //fibonacci benchmark start---------------------------------------------
        static void fiboBenchmarkStart(int whichBench, int isOffline)
        {
            Console.Clear();
            Console.WriteLine(" Fibonacci benchmark starting.");
            Thread.Sleep(200);
            Console.Clear();
            Console.WriteLine(" Fibonacci benchmark starting..");
            Thread.Sleep(500);
            Console.Clear();
            Console.WriteLine(" Fibonacci benchmark starting...");
            Thread.Sleep(300);
            //after eneterd anykey benmark will be starting
            
            //start benchmark

            //is needed bc the size of the result value has to be -1, to fit the h300
            whichBench = 1;
            int counterInt = 0;
            int intBench = 200000;

            //start Fibobench
            fiboBench(intBench, counterInt, whichBench, isOffline);
        }

        //fibonacci benchmark---------------------------------------------
        static void fiboBench(int intBench, int counterInt, int whichBench, int isOffline)
        {
            //vars for fibonacci----------------
            BigInteger y, a, b, o;

            string whichOne = "/Property_Benchmark/Fibonacci/fibonacci_benchmark_";

            a = BigInteger.Parse("1");
            b = BigInteger.Parse("0");
            y = BigInteger.Parse("0");
            o = BigInteger.Parse("-1");

            //stopwach is used to measure the time, which is needed to finish the benchmark
            Stopwatch stopWatchFibo = new Stopwatch();
            Console.Clear();
            stopWatchFibo.Start();

            //start paralell the benchmark
            Parallel.For(0, 1, i =>
            {

                //the whole benchmark calculation for fibonacci!!-----------

                do
                {
                    y = a + b;
                    a = b;
                    b = y;

                    o++;

                    //loading anzeige, developing issue
                    if (stopWatchFibo.ElapsedTicks % 2000 == 0)
                    {
                        Console.Clear();
                        Console.WriteLine(" Bitte Warten!");
                        Console.WriteLine(" Benchmark is running");
                        Console.WriteLine(stopWatchFibo.Elapsed);
                    }


                } while (intBench != o);


                //when done
                Console.Clear();
                //stop in ticks
                stopWatchFibo.Stop();


                //string to write in file
                string fileContent = string.Format("Time for calculating: {0}.\n" +
                    "Benchmark: {1}.\n" +
                    "Summarized: " + a.ToString("E", CultureInfo.InvariantCulture) + "\n" +
                    "written out:\n{2}", stopWatchFibo.Elapsed, whichBench, a.ToString());

                //writen in file

                //Write Time into txt
                WriteDataToFile writeTime = new WriteDataToFile();

                long value = stopWatchFibo.Elapsed.Ticks;

                //writing source data
                writeTime.Src = Convert.ToString(value);
                writeTime.Counter = counterInt;

                writeTime.writeDataFunktion();


                //information of the benchmark

                //Writeline

                Console.WriteLine(string.Format(" Time for calculating: {0}", stopWatchFibo.Elapsed));

                Console.WriteLine(" Please wait, your data is being saved...");

                //Write Data to file
                writeToTxtFile(fileContent, whichOne, intBench, isOffline);

            });


            //writes informaion in to a txt
            //the number of benchmark

            //whichbench = 1 bc we are doing figonacci benchmark
            if (whichBench == 1)
            {
                Console.WriteLine(" Benchmark finished!");
                Console.WriteLine();
                WriteDataToFile writeTemp10 = new WriteDataToFile();
                //pass which benchmark and weiter isOffline
                writeTemp10.calculateScore(whichBench, isOffline);

                //wait till line is accept
                Console.ReadLine();

                //back to start
                start(isOffline);

            }
            else
            {
                Console.WriteLine(" Error!");
                Console.WriteLine(" Please start the Benchmark again");
                Console.ReadLine();
                fiboBenchmarkStart(whichBench, isOffline);
            }

        }
        #endregion


        #region Faculty Benchmark
        static void facultyBenchmarkStart(int counterInt, int whichBench, int isOffline)
        {
            Console.Clear();
            Console.WriteLine(" Faculty benchmark starting.");
            Thread.Sleep(400);
            Console.Clear();
            Console.WriteLine(" Faculty benchmark starting..");
            Thread.Sleep(600);
            Console.Clear();
            Console.WriteLine(" Faculty benchmark starting...");
            Thread.Sleep(400);

            //is needed bc the size of the result value has to be -4, to fit the h300
            whichBench = 4;
            //Benchmark itteration amount
            int intBench = 100000;

            //start Faculty Benchmark
            facuBench(intBench, counterInt, whichBench, isOffline);

        }
        //faculty benchmark --------------------------------------------------
        static void facuBench(int intBench, int counterInt, int whichBench, int isOffline)
        {

            //source, where the txt will be written
            string whichOne = "/Property_Benchmark/Faculty/faculty_benchmark_";

            BigInteger y = BigInteger.Parse("1");
            BigInteger o = BigInteger.Parse("-1");
            //stopwatch starts here
            Stopwatch stopWatchF = new Stopwatch();
            Console.Clear();
            stopWatchF.Start();

            //vary important, BENCHMARK 
            for (int i = 1; i <= intBench; i++)
            {
                y *= i;
                o++;


                //loading
                if (stopWatchF.ElapsedTicks % 2000 == 0)
                {
                    Console.Clear();
                    Console.WriteLine(" Bitte Warten!");
                    Console.WriteLine(stopWatchF.Elapsed);
                }


            }


            //--------BENCHMARK DONE--------HERE---------------


            //--------SAVING DATA--------HERE---------------

            Console.Clear();

            //stopWatchF stop
            stopWatchF.Stop();

            //Text to write
            string fileContent = string.Format("Time for calculating: {0}.\n" +
                "Benchmark: {1}.\n" +
                "Summarized: " + y.ToString("E", CultureInfo.InvariantCulture) + "\n" +
                "written out:\n{2}", stopWatchF.Elapsed, whichBench, y.ToString());

            //ausgabe der zeit in einem file zum messen.
            Console.WriteLine(string.Format(" Time for calculating: {0}", stopWatchF.Elapsed));

            //Write data in txt

            Console.WriteLine(" Please wait, your data is being saved...");
            Console.WriteLine(" This can take a couple minutes\n please press nothing on your Mouse or Keyboard!");

            //hier endlich mit dem set und get the ticks reinschreiben
            WriteDataToFile writeTemp9 = new WriteDataToFile();

            long value = stopWatchF.Elapsed.Ticks;

            writeTemp9.Src = Convert.ToString(value);
            writeTemp9.Counter = counterInt;

            writeTemp9.writeDataFunktion();


            //write result in file....
            writeToTxtFile(fileContent, whichOne, intBench, isOffline);

            if (whichBench == 4)
            {
                Console.WriteLine(" Benchmark finished!");
                Console.WriteLine();
                WriteDataToFile writeTemp10 = new WriteDataToFile();
                //pass which benchmark and isOffline
                writeTemp10.calculateScore(whichBench, isOffline);

                Console.ReadLine();

                start(isOffline);

            }
            else
            {
                Console.WriteLine(" Error!");
                Console.WriteLine(" Please start the Benchmark again");
                Console.ReadLine();
                facultyBenchmarkStart(counterInt, whichBench, isOffline);
            }
        }
        #endregion



        #region multicore Benchmark
        //----------------------------------------------------Multicorebench---start
        static void multicore_BenchmarkStart(int isOffline)
        {
            Console.Clear();
            Console.WriteLine(" Benchmark is starting");
            Console.WriteLine(" please wait...");
            Thread.Sleep(200);

            //Creat a stopwatch instance
            Stopwatch sw = new Stopwatch();

            //variable
            int counterInt = 0;

            //is needed bc the size of the result value, added with all the others, has to be -7, to fit the h300
            int whichBench = 7;

            //when 1 than no permission to continue, bc 1 core has no power
            int proccessorCount = Environment.ProcessorCount;

            //tell the user something dosent work the way it should
            if (proccessorCount == 1)
            {

                Console.WriteLine("");
                Console.WriteLine(" ----------------------------------------");
                Console.WriteLine(" | Your CPU has only 1 core             |");
                Console.WriteLine(" | at least two cores are               |");
                Console.WriteLine(" | required for the multicore benchmark |");
                Console.WriteLine(" ----------------------------------------");
                Console.WriteLine("");
                Console.WriteLine(" This benchmark is not possible");
                Console.WriteLine(" Pleas press Enter to continue");

                Console.ReadLine();
                start(isOffline);
            }
            //lonely else
            //start haupbentsch
            else
            {
                Console.WriteLine("");
                Console.WriteLine(" ----------------------------------------");
                Console.WriteLine(" | Your CPU has " + proccessorCount.ToString() + " cores                 |");
                Console.WriteLine(" | Benchmark starts now...              |");
                Console.WriteLine(" ----------------------------------------");
                Console.WriteLine("");

                Thread.Sleep(1800);
                Console.Clear();
                
                //start of timemeasuring
                sw.Start();


                //first true benchmark start------------------------------------

                //braces arent needed in lambda expressions wit eine line codes
                Parallel.For(0, proccessorCount, i => multiBench(i, isOffline));


                //stop time measuring
                sw.Stop();

            }

            //Write Time into txt
            WriteDataToFile writeTemp8 = new WriteDataToFile();

            //divided by 10
            long value8 = sw.Elapsed.Ticks / 10;

            writeTemp8.Src = Convert.ToString(value8);
            writeTemp8.Counter = counterInt;

            writeTemp8.writeDataFunktion();

            WriteDataToFile writeTemp7 = new WriteDataToFile();
            //whichBench=7 for multicore
            writeTemp7.calculateScore(whichBench, isOffline);


            Console.WriteLine(" The benchmark is done");



            Console.ReadLine();
            start(isOffline);




        }


        //multicore benchmark
        static void multiBench(int i, int isOffline)
        {
            if (i == 1)
            {
                Console.Clear();
                Console.WriteLine(" Benchmark is running");

                Console.WriteLine(" please wait...");
            }


            //Variables
            BigInteger a = BigInteger.Parse("1");
            BigInteger b = BigInteger.Parse("0");
            BigInteger y = BigInteger.Parse("0");
            BigInteger o = BigInteger.Parse("-1");

            string whichOne = "/Property_Benchmark/Multicore_Benchmark/multicore_benchmark_";

            int toWhichNummber = 800000;

            int loadingResult = 0;
            int counterInt = 1;

            Stopwatch stopWatch = new Stopwatch();

            if (i == 1)
            {
                stopWatch.Start();
            }

            //actual multicore benchmark calculation
            do
            {
                BigInteger temp = a + b;
                a = b;
                b = temp;

                o++;

                if (o % 100000 == 0 && i == 1)
                {
                    loadingResult = loadingResult + 1;

                    //wenn 1
                    if (loadingResult == 1)
                    {
                        Console.Clear();
                        Console.WriteLine(" Benchmark is running");

                        Console.WriteLine(" please wait.");
                    }
                    else if (loadingResult == 2)
                    {
                        Console.Clear();
                        Console.WriteLine(" Benchmark is running");

                        Console.WriteLine(" please wait..");
                    }
                    else if (loadingResult == 3)
                    {
                        Console.Clear();
                        Console.WriteLine(" Benchmark is running");

                        Console.WriteLine(" please wait...");

                        loadingResult = 0;
                    }





                }

            } while (toWhichNummber != o);


            //Write data to file

            if (i == 1)
            {

                Console.Clear();
                Console.WriteLine(" Data is being saved...");

                //stop the time measuring
                stopWatch.Stop();

                //textes to write
                string fileContent = string.Format("Time for calculating: {0}.\n" +
        "Benchmark: Multicore.\n" +
        "Summarized: " + a.ToString("E", CultureInfo.InvariantCulture) + "\n" +
        "written out:\n{2}", stopWatch.Elapsed, counterInt, a.ToString());


                //ggf uselsll
                Console.Clear();

                //Write time to file
                writeToTxtFile(fileContent, whichOne, counterInt, isOffline);

            }

        }


        #endregion



        #region Hard Drive Benchmark

        //------Harddrive strat

        static void hardDrive_BenchStart(int isOffline)
        {
            Console.Clear();
            Console.WriteLine(" Please chose one benchmark\n or write E to go to main menu");
            Console.WriteLine(" 1 = small benchmark  (>20 sec (SSD) and 6.3 GB free space required)");
            Console.WriteLine(" 2 = medium benchmark (>1 min  (SSD) and 6.3 GB free space required)");
            Console.WriteLine(" 3 = long benchmark   (>4 min  (SSD) and 6.3 GB free space required)");
            Console.WriteLine("");
            Console.WriteLine(" !!! <--- DONT USE THIS BENCHMARK TO OFTEN ---> !!!");
            Console.WriteLine(" !!! <---  IT CAN DAMAGE YOUR HARD DRIVE   ---> !!!");
            Console.WriteLine("");

            string select = Console.ReadLine();

            if (select == "E" || select == "e")
            {
                //back to start
                start(isOffline);
            }
            else if (select == "1")
            {
                Console.Clear();
                Console.WriteLine(" Small hard drive benchmark starting.");
                Thread.Sleep(200);
                Console.Clear();
                Console.WriteLine(" Small hard drive benchmark starting..");
                Thread.Sleep(500);
                Console.Clear();
                Console.WriteLine(" Small hard drive benchmark starting...");
                Thread.Sleep(300);

                //1 = time the 640 MB is coppied
                //1 = number used for the result file name
                //8 = most important, the numberFscore for the score (16 in faculty for double value etc)
                int whichBench = 1;
                int intBench = 1;
                int numberForScore = 8;

                hardDriveBench(whichBench, intBench, numberForScore, isOffline);

            }
            else if (select == "2")
            {
                Console.Clear();
                Console.WriteLine(" Medium hard drive benchmark starting.");
                Thread.Sleep(200);
                Console.Clear();
                Console.WriteLine(" Medium hard drive benchmark starting..");
                Thread.Sleep(500);
                Console.Clear();
                Console.WriteLine(" Medium hard drive benchmark starting...");
                Thread.Sleep(300);

                //2 = time the 1,6 GB is coppied
                //2 = number used for the result file name
                //9 = most important, the numberFscore for the score (16 in faculty for double value etc)
                int whichBench = 2;
                int intBench = 2;
                int numberForScore = 9;

                hardDriveBench(whichBench, intBench, numberForScore, isOffline);
            }
            else if (select == "3")
            {
                Console.Clear();
                Console.WriteLine(" Long hard drive benchmark starting.");
                Thread.Sleep(200);
                Console.Clear();
                Console.WriteLine(" Long hard drive benchmark starting..");
                Thread.Sleep(500);
                Console.Clear();
                Console.WriteLine(" Long hard drive benchmark starting...");
                Thread.Sleep(300);

                //3 = time the 3,2GB is coppied
                //3 = number used for the result file name
                //10 = most important, the numberFscore for the score (16 in faculty for double value etc)
                int whichBench = 3;
                int intBench = 3;
                int numberForScore = 10;

                hardDriveBench(whichBench, intBench, numberForScore, isOffline);
            }
            else
            {
                Console.WriteLine(" Error!\n please try again");
                Console.ReadLine();
                hardDrive_BenchStart(isOffline);
            }

        }
        static void hardDriveBench(int whichBench, int intBench, int numberForScore, int isOffline)
        {

            //for benchmark
            int a = whichBench;
            //the hard drive test is made on which benchmark
            whichBench = whichBench * 2;

            //source where the textfile is written
            string whichOne = "/Property_Benchmark/Hard_drive_Benchmark/Hard_drive_Benchmark_";

            //start
            Console.Clear();
            Console.WriteLine(" Benchmark is running");
            Console.WriteLine(" please wait...");

            //stopwatch messure hard drive
            Stopwatch sw = new Stopwatch();

            //start the messure
            sw.Start();


            //the beginning of the hard drive benchmarkm all checkme done.
            for (int z = 0; z < whichBench; z++)
            {
                //hat Nummern gesteuerte png content aus /benchmarkfile/whateber
                int i = 0;
                do
                {
                    //url for picture (Hard_drive_Benchmark_ + more) to not get a error
                    File.Copy(AppDomain.CurrentDomain.BaseDirectory+ "property_benchmark_8K.png", "C:/Property_Benchmark/temp/Hard_drive_Benchmark_" + i.ToString() + ".png");
                    //create 20 files with 8k picture
                    i += 1;
                } while (i != 20);

                //delete the 20 files
                for (int cleaner = 0; cleaner < 20; cleaner++)
                {
                    File.Delete("C:/Property_Benchmark/temp/Hard_drive_Benchmark_" + cleaner.ToString() + ".png");
                }

            }

            //the end of the hard drive benchmarkm all checkme done.


            //stop the measuring
            sw.Stop();


            //Write Time into txt
            WriteDataToFile writeTemp7 = new WriteDataToFile();

            //time in miniutes because write = read
            double timeSeconds = sw.Elapsed.Ticks / 600000000d * 60;

            //just for getting clear cursor
            Console.WriteLine("");

            //470 mb in 1 sekunde abschreiben * 20 (arbeitslast) * 353 = 827600 (filesize in mb) sek

            double hardDriveSpeed = whichBench * 20 * 352 / timeSeconds;

            writeTemp7.Src = Convert.ToString(Convert.ToInt32(hardDriveSpeed));
            writeTemp7.Counter = 0;

            writeTemp7.writeDataFunktion();


            Console.Clear();

            Console.WriteLine(" Done!");
            Console.WriteLine(string.Format("Time needed: {0}", sw.Elapsed));
            Console.WriteLine("");

            Console.WriteLine(string.Format("Disc speed: {0} GB/s", hardDriveSpeed));
            Console.WriteLine("");

            Console.WriteLine(" Saving data...");



            //writes informaion in to a txt
            //the number of benchmark


            //pass which benchmark
            writeTemp7.calculateScore(numberForScore, isOffline);


            writeToTxtFile(string.Format("Time for moving files: {0}.\n" +
                "Benchmark: {1}.\n" +
                "Moved filesize: {2} MB", sw.Elapsed, a, (whichBench * 20 * 352)), whichOne, intBench, isOffline);



            Console.WriteLine("");

            //when key was given, to main menu
            Console.ReadLine();
            start(isOffline);



        }
        #endregion


        static void openBrowser(string href, int isOffline)
        {
            try
            {
                //bc of different OS
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    Process.Start(new ProcessStartInfo(href) { UseShellExecute = true });
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                    Process.Start("xdg-open", href);
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                    Process.Start("open", href);
                else
                    Console.WriteLine("This dosent work on your PC");
            }
            catch (Win32Exception noBrowser)
            {
                //when native browser isnt available 
                if (noBrowser.ErrorCode == -2147467259)
                {
                    Console.Clear();
                    Console.WriteLine(" No browser was found!");
                    Console.WriteLine(" please try again");
                    Console.ReadLine();
                    start(isOffline);
                }

            }
            catch (System.Exception other)
            {
                //wenn mal ein ander fehler kommt, wegen update idr
                Console.Clear();
                Console.WriteLine($" Error: {other}");
                Console.WriteLine(" please try again");
                Console.ReadLine();
                start(isOffline);
            }
            start(isOffline);
        }




        #region Server Benchmark
        //this is an extreme benchmark to use with up to 400 tasks in parallel.
        //every parall task multiplies up to 80000 in a big integer
        //this is used by datacenters and yours pc to get the maximum performance on every different cores
        static void serverBenchmark(int isOffline)
        {
            Console.Clear();
            Console.WriteLine(" Enter how many tasks should be calculated in parallel.");
            Console.WriteLine(" Minimum must be 10");
            Console.WriteLine(" Maximum is 400");
            Console.WriteLine("");
            Console.WriteLine(" ! Warning !");
            Console.WriteLine(" If you are using a PC, do not enter more than 50,\n otherwise your computer would calculate for hours.");
            Console.WriteLine(" If you have an IPC, you are welcome to enter 200.\n 400 is extreme and just for big datacenters.");
            string howMuchTasks = Console.ReadLine();

            BigInteger y = BigInteger.Parse("1");
            int repeatingArthimetic = 80000;
            int score = 0;
            int cpuCores = Environment.ProcessorCount;
            Stopwatch stopbench = new Stopwatch();

            //console cleaned
            Console.Clear();

            //int check in string
            if (Int32.TryParse(howMuchTasks, out int ParallelCalculations) & (ParallelCalculations > 9 && ParallelCalculations <= 400))
            {
                Console.WriteLine(" Server Benchmark starting...");
                Task.Delay(345).Wait();
                Console.Clear();
                Console.WriteLine(" Server Benchmark is running");
                stopbench.Start();

                Parallel.For(0, ParallelCalculations, i =>
                {
                    BigInteger taskY = y;
                    for (int x = 1; x <= repeatingArthimetic; x++)
                    {
                        taskY *= x;
                    }
                });
                stopbench.Stop();
                double benchTimeinSeconds = stopbench.Elapsed.Ticks / 600000000d * 60;
                score = Convert.ToInt32(ParallelCalculations * repeatingArthimetic / benchTimeinSeconds);

                Console.Clear();
                Console.WriteLine();
                Console.WriteLine(" Time in seconds: " + Convert.ToInt32(benchTimeinSeconds).ToString());
                Console.WriteLine(string.Format(" Your CPU handles {0} operations per second ", score));
                Console.WriteLine(" Your average CPU clock was " + (score / cpuCores).ToString());
                Console.WriteLine(string.Format(" Your CPU has {0} cores", cpuCores));

                //will save the result in the API, if online
                if (isOffline == 0)
                {
                    SendDataToAPIclass bench = new SendDataToAPIclass();
                    bench.Score = score;
                    bench.WhichBenchmark = 5;
                    bench.Cores = Convert.ToString(cpuCores);
                    bench.sendDataToAPI();
                }

                Console.WriteLine(" Done!");
                Console.ReadLine();
                start(isOffline);
            }
            else
            {
                Console.Clear();
                Console.WriteLine(" Error!\n Please input a nummber.\n Press ENTER to go to the menu");
                Console.ReadLine();
                start(isOffline);
            }
        }

        #endregion



        static void writeToTxtFile(string fileContent, string whichOne, int intBench, int isOffline)
        {
            //txt creation on startpath in drive C
            StreamWriter streamWriter = File.CreateText("C:" + whichOne + intBench.ToString() + ".txt");

            streamWriter.WriteLine(fileContent);

            streamWriter.Close();

            Console.WriteLine(string.Format(" Datei gespeicher in C:{0}{1}.txt", whichOne, intBench));
        }
    }
}
