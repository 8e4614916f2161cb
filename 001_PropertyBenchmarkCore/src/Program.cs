using System;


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
	class WriteDataToFile
    {
        public string Src { get; set; }
        public int Counter { get; set; }
        public void writeDataFunktion()
        {
			
        }

        public void calculateScore(int whichBench, int isOffline)
		{
			
        }
		
    
    }
    class SendDataToAPIclass
    {
        public string Cores { get; set; }
        public int Score { get; set; }
        public int WhichBenchmark { get; set; }

        public void sendDataToAPI()
        {

        }
    }
	class CheckAPI
    {
        public bool Checkbool()
        {
			
			return true;
			
        }
    }
    class Program
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int DeleteMenu(IntPtr hMenu, int nPosition, int wFlags);

        public const int SC_CLOSE = 0xF060;

        public const int SC_MINIMIZE = 0xF020;

        public const int SC_MAXIMIZE = 0xF030;

        public const int SC_SIZE = 0xF000;
        static int Main(string[] args)
        {
			int score = 0;
			// Counts logical processors, so hyper-threads each get their own run.
			int cores = Environment.ProcessorCount;
			try
            {
				for (int h = 0; h < cores; h++)
				{
                    Random r = new System.Random();

					System.Numerics.BigInteger temp;
					long[] H = new long[3];
					int page;
					int count = 0;
					int val;

					for (int k = 0; k < 100; k++)
					{
						for (int l = 0; l < 100; l++)
						{
							// NextDouble is in [0, 1) and the exponent is never negative, so the
							// power lies in [0, 1] and casts to 0 or 1.
							long matrix1 = (long)Math.Pow(r.NextDouble(), r.Next(int.MaxValue));

							for (page = 0; page < 3; page++)
							{
								temp = H[page] * matrix1;
								// Keeps each stored value below 65521 so the BigInteger product
								// fits into an int.
								val = (int)(temp % 65521);
								H[page] = val;
							}

							count = count + 1;
						}

						// Score grows once per outer pass, so each core adds exactly 100 and the
						// total is 100 × cores, for example 800 on 8 logical processors.
						score++;
					}
				}
			}
            catch
            {
				// Any exception discards the whole result, including cores already counted.
				score = 0;
			}
			
            WriteDataToFile data = new WriteDataToFile();
			data.Src = "Property_Benchmark_Core";
            data.calculateScore(0, 0);
			
			return 0;
		}
	}
}
