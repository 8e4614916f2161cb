/*
 * Keeps a small text file of timing values between a benchmark run and its scoring.
 * writeDataFunktion records a value, and when Counter is 0 it first restarts the file with the
 * processor count as its top line. calculateScore then reads the lines back, adds every value
 * after that first line and turns the total into a score. Both methods use the same path, so the
 * write must happen before the score is calculated. When online, the result goes to
 * SendDataToAPIclass.
 */
using System;
using System.IO;
using System.Numerics;
using System.Security.Cryptography.X509Certificates;

namespace Property_Benchmark_Core
{
    class WriteDataToFile
    {


        public string Src { get; set; }
        public int Counter { get; set; }
        /// <summary>
        /// A new instance points at the same file, so values written through one instance are
        /// scored through another.
        /// </summary>
        private string StrPath2 = @"C:/Property_Benchmark/temp/infos.txt";



        public void writeDataFunktion()
        {
            //for security
            if (!File.Exists(StrPath2))
            {
                File.Create(StrPath2).Close();
            }

            // Counter 0 starts a new record: the old contents are dropped, and the processor count
            // becomes line one, which calculateScore skips.
            if (Counter == 0)
            {
                //how many tasks were done in parallel
                string ProcessorCount = Convert.ToString(Environment.ProcessorCount);

                //first writing in file
                File.Delete(StrPath2);
                File.Create(StrPath2).Close();
                StreamWriter sw = new StreamWriter(StrPath2);
                sw.WriteLine(ProcessorCount);
                sw.Close();

            }

            File.AppendAllText(StrPath2, Src + Environment.NewLine);
        }

        //calcute score and send it if online
        public void calculateScore(int whichBench, int isOffline)
        {
            Console.WriteLine("");
            StreamReader sr = new StreamReader(StrPath2);
            int lineCounter = 0;
            int counterLoop = 0;
            // This first pass only counts lines, so the array can be sized before the second pass
            // reads the values.
            while (sr.ReadLine() != null)
            {
                lineCounter++;
            }
            sr.Close();
            StreamReader sr2 = new StreamReader(StrPath2);
            long value = 0;
            string valueToADD;
            string whichCPU;

            long[] lineArray = new long[lineCounter];



            //loop
            while ((valueToADD = sr2.ReadLine()) != null)
            {
                // Each line must be a whole number; an empty or non-numeric line makes
                // Convert.ToInt64 throw.
                long numberFromString = Convert.ToInt64(valueToADD);
                lineArray[counterLoop] = numberFromString;
                counterLoop++;
            }
            //close the file
            sr2.Close();



            //----GET DATA
            for (int i = 1; i < lineArray.Length; i++)
            {
                // Starting at index 1 leaves out the processor count on line one.
                value += lineArray[i];
            }

            //is to much mathematical values, but easier and more compatible (with other stuff)
            double processorCountDoble = Environment.ProcessorCount;
            double value2 = value;
            double benchWeight = 0;
            bool hDrive = false;


            //the weight, when a benchmark is multithreaded 
            int benchCounter = 0;

            // benchCounter is the benchmark number sent to the API; whichBench 8 to 10 are the
            // three hard drive sizes.
            if (whichBench == 1)
            {
                
                benchWeight = 0.003647;
                benchCounter = 1;
                hDrive = false;
            }
            else if (whichBench == 4)
            {
                benchCounter = 2;
                benchWeight = 0.002271;
                hDrive = false;
            }
            else if (whichBench == 7)
            {
                benchCounter = 3;
                benchWeight = 0.002151;
                hDrive = false;
            }
            else if (whichBench >= 8 && whichBench <= 10)
            {
                benchCounter = 4;
                hDrive = true;
            }

            double finalScore = 0;

            // A lower tick total gives a higher score: 50,000,000 ticks with weight 0.003647 gives
            // (100000000 - 50000000) / 1000000 / 0.003647, about 13710, and totals above 100000000
            // go negative.
            if (!hDrive) 
            {
                
                //calculating the result in timeneeded, has to fit the H300 value 
                finalScore = ((100000000 - (value2)) / 1000000 / benchWeight);
                Console.WriteLine(string.Format(" The final score is {0}", Convert.ToInt64(finalScore)));
                // The file is removed only here; hard drive values stay until the next Counter 0
                // write restarts it.
                File.Delete(StrPath2);
                //end the text file
                //set the right core count
                whichCPU = Convert.ToString(processorCountDoble);
            } else
            {
                // For drives the stored value is already the speed figure, so it is the score
                // itself, and a value under 400 is labelled HDD.
                finalScore = value2;

                if (value2 < 400) {
                    whichCPU = @"HDD";
                }
                else
                {
                    whichCPU = @"SSD";
                }


            }

            //wether the user is online or not

            //send data into the database
            if (isOffline == 0)
            {
                SendDataToAPIclass sendData = new SendDataToAPIclass();
                // Convert.ToInt32 rounds the double score to the nearest whole number.
                sendData.Score = Convert.ToInt32(finalScore);
                sendData.WhichBenchmark = benchCounter;
                sendData.Cores = whichCPU;
                sendData.sendDataToAPI();


            }


        }



    }
}
