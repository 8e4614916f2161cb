/*
 * Uploads one benchmark result by reading the user's name and PC from a local text file, combining
 * them with the score, core count and benchmark number set by the caller, and posting them as JSON
 * to the server's NewEntry endpoint. Score, Cores and WhichBenchmark must be assigned before
 * sendDataToAPI is called. The outcome is printed to the console, either a success note or a
 * connection failure notice.
 */
using System;
using System.Net;
using System.IO;
using Newtonsoft.Json;

namespace Property_Benchmark_Core
{
    class SendDataToAPIclass
    {
        private String StrPath = "C:/Property_Benchmark/temp/user.txt";

        private String Name;
        private String PC;

        public String Cores { get; set; }
        public int Score { get; set; }
        public int WhichBenchmark { get; set; }

        public void sendDataToAPI()
        {
            String textLine;
            int zaehler = 1;

            String ScoreToString = Convert.ToString(Score);
            String WhichBenchmarkToString = Convert.ToString(WhichBenchmark);

            StreamReader sr = new StreamReader(StrPath);

            // The first line becomes Name; zaehler then stays at 2, so each later line overwrites
            // PC and PC holds the file's last line, e.g. a three-line file gives PC its third
            // line. With a one-line file PC stays null.
            while ((textLine = sr.ReadLine()) != null)
            {
                if (zaehler == 1)
                {
                    zaehler += 1;
                    Name = textLine;
                }
                else if (zaehler == 2)
                {
                    PC = textLine;
                }
            }

            sr.Close();

            String apiUrl = Program.apiAddress + "/api/Benchmark/NewEntry";

            try
            {

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(apiUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";

                var Line = new ApiModel
                {
                    name = Name,
                    score = ScoreToString,
                    pc = PC,
                    cores = Cores,
                    whichBenchmark = WhichBenchmarkToString,
                };
                string json = JsonConvert.SerializeObject(Line); // JSON.NET Framework

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                using var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    Console.WriteLine("");
                    Console.WriteLine(" You can compare your result online with others");
                    Console.WriteLine("");
                }
            }
            catch
            {
                // Reached for any exception, including the WebException that GetResponse throws on
                // error statuses; ReadLine then holds the console until Enter is pressed.
                Console.WriteLine("");
                Console.WriteLine(" Failed to connect to the API!");
                Console.WriteLine("");
                Console.WriteLine(" Your Result is not saved online.");
                Console.WriteLine(" Please restart the Program and try again.");
                Console.WriteLine("");
                Console.ReadLine();
            }

        }
    }
}
