/*
 * Probes the benchmark server by posting an empty JSON object to its Check endpoint and reports
 * whether it answered with HTTP 200, turning any failure into false.
 */
using System;
using System.Net;
using System.IO;

namespace Property_Benchmark_Core
{
    class CheckAPI
    {
        /// <summary>
        /// Built once per instance from Program.apiAddress, so that address must be set before the
        /// object is created.
        /// </summary>
        private String apiUrl = Program.apiAddress + "/api/Benchmark/Check";

        public Boolean Checkbool()
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(apiUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";

                string json = "{}";

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                using var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                // GetResponse throws for error statuses, so those land in the catch; other success
                // codes such as 204 still yield false here.
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
