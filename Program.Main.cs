/*
 * Runs a fixed arithmetic loop once per logical processor and counts finished outer passes into a
 * score, then on Windows removes the console window's close, minimize, maximize and size commands
 * before calling checkFolderandConnection and WriteDataToFile.calculateScore.
 */
using System;
using System.Runtime.InteropServices;


namespace Property_Benchmark_Core
{
    partial class Program
    {
        static int Main(string[] args)
        {
			int score = 0;
			int cores = Environment.ProcessorCount;
			try
            {
				// Each pass over a processor adds 100 to score, so 8 cores give 800.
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
							// Raises a value in [0,1) to a random non-negative exponent, then
							// truncates the result to long.
							long matrix1 = (long)Math.Pow(r.NextDouble(), r.Next(int.MaxValue));

							for (page = 0; page < 3; page++)
							{
								temp = H[page] * matrix1;
								// The remainder modulo 65521 lies strictly between -65521 and
								// 65521, so the cast to int cannot overflow.
								val = (int)(temp % 65521);
								H[page] = val;
							}

							count = count + 1;
						}

						score++;
					}
				}
			}
            catch
            {
				// Any exception thrown in the loops discards the partial count.
				score = 0;
			}

			//the console window keeps its size and cannot be closed by mistake (only Windows has user32)
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
			{
				IntPtr systemMenu = GetSystemMenu(GetConsoleWindow(), false);
				DeleteMenu(systemMenu, SC_CLOSE, MF_BYCOMMAND);
				DeleteMenu(systemMenu, SC_MINIMIZE, MF_BYCOMMAND);
				DeleteMenu(systemMenu, SC_MAXIMIZE, MF_BYCOMMAND);
				DeleteMenu(systemMenu, SC_SIZE, MF_BYCOMMAND);
			}

			checkFolderandConnection();
			
            WriteDataToFile data = new WriteDataToFile();
			data.Src = "Property_Benchmark_Core";
            data.calculateScore(0, 0);
			
			return 0;
		}
	}
}
