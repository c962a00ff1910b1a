/*
 * Registers the device with a server and downloads files from it over HTTP. It also holds the
 * shapes of the update metadata that is exchanged. HttpPostLogin works out the machine's public
 * address, falling back step by step, then posts that address with the token and device name as
 * JSON. HttpGetFile streams an authenticated download to disk and reports HttpDownloadProgress
 * snapshots, and RunProcessAsync can then start a file and wait for it to exit. The methods share
 * no fields and each builds its own HttpClient, but HttpGetFile changes the process-wide
 * ServicePointManager protocol setting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace HumidityTemperatureSensorApp
{
    public class Update
    {
        /// <summary>
        /// Target for deserializing the JSON address reply; ip stays null if the reply has no such
        /// key.
        /// </summary>
        public class IpObj
        {
            public string ip = null;
        }

        private string getPublicIP()
        {
            // Parses the reply as text, not JSON: it keeps what follows the first colon, drops
            // that part's first character and cuts at the first '<'.
            return new System.IO.StreamReader(System.Net.WebRequest.Create("https://api.ipify.org?format=json").GetResponse().GetResponseStream()).ReadToEnd().Trim().Split(':')[1].Substring(1).Split('<')[0];
        }

        public async Task HttpPostLogin(string hostname, string bearer)
        {
            string url = hostname + "api/auth";

            string localHostName = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(localHostName);
            // Starting value, kept if both lookups below fail; Last() throws if the host name
            // resolves to no addresses.
            string ipAddress = hostEntry.AddressList.Last().ToString();

            try
            {
                // The plain-text reply is tried first. Any exception falls through to the JSON
                // service, and if that also fails the DNS address from above is kept and only a
                // message is written.
                ipAddress = await new HttpClient().GetStringAsync("http://icanhazip.com");
            }
            catch (Exception ex)
            {
                try
                {
                    ipAddress = JsonConvert.DeserializeObject<IpObj>(await new HttpClient().GetStringAsync("https://api.ipify.org?format=json")).ip;
                }
                catch (Exception exx)
                {
                    Console.WriteLine("HTTP Request Error: " + exx.Message);
                }
            }

            // device_name joins the host name and OS bitness, so host "LAB1" on a 64-bit OS gives
            // "LAB1 sensor-app x64". The bearer travels in the body as token, not as a header.
            var payload = new
            {
                data = new
                {
                    token = bearer,
                    device_name = localHostName + " sensor-app x" + (Environment.Is64BitOperatingSystem ? 64 : 86),
                    device_type = 4,
                    device_ip = ipAddress
                }
            };

            // Create the JSON payload as a string
            string jsonPayload = JsonConvert.SerializeObject(payload);

            // Create content for POST request
            var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

            using (var client = new HttpClient())
            {
                // Only HttpRequestException is caught here; a timeout surfaces as
                // TaskCanceledException and propagates to the caller.
                try
                {
                    HttpResponseMessage response = await client.PostAsync(url, content);

                    // A non-success status is only written to the console, and the method returns
                    // normally either way.
                    if (response.IsSuccessStatusCode)
                    {
                        // Read and display the response
                        string responseContent = await response.Content.ReadAsStringAsync();
                        Console.WriteLine("Response: " + responseContent);
                    }
                    else
                    {
                        Console.WriteLine($"Error: {response.StatusCode} - {response.ReasonPhrase}");
                    }
                }
                catch (HttpRequestException httpEx)
                {
                    Console.WriteLine("HTTP Request Error: " + httpEx.Message);
                }
            }
        }


        public async Task HttpGetFile(string url, string bearer, string dest, IProgress<HttpDownloadProgress> progress, System.Threading.CancellationToken token)
        {
            // This is a process-wide setting, so it affects every later request in the app, not
            // only this download.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

            var handler = new HttpClientHandler();
            
            // The certificate is accepted only when validation reported no policy errors.
            handler.ServerCertificateCustomValidationCallback += (HttpRequestMessage sender, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors errors) =>
            {
                return errors == SslPolicyErrors.None;
            };

            using (var client = new HttpClient(handler))
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearer);
                // ResponseHeadersRead returns once the headers arrive, so the body is streamed to
                // disk rather than buffered in memory; the token can also cancel this wait.
                using (var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token))
                {
                    // Throws on a non-2xx status before dest is opened, so an existing file at
                    // dest is left untouched.
                    response.EnsureSuccessStatusCode();
                    
                    if (response.Content == null)
                        return;
                    

                    // This is null when the server sends no Content-Length, as with chunked
                    // replies. FileName and TotalBytesToReceive then stay unset and Percentage
                    // reports 0.
                    var contentLength = response.Content.Headers.ContentLength;

                    using (var responseStream = await response.Content.ReadAsStreamAsync())
                    {
                        // FileMode.Create overwrites any existing file; the final true enables
                        // asynchronous I/O to match the awaited writes.
                        using (var fileStream = new FileStream(dest, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
                        {
                            var buffer = new byte[8192];
                            var downloadProgress = new HttpDownloadProgress();

                            if (contentLength.HasValue)
                            {
                                downloadProgress.FileName = Path.GetFileName(dest);
                                downloadProgress.TotalBytesToReceive = (ulong)contentLength.Value;
                            }

                            // The first report carries 0 bytes, so the receiver can show the total
                            // before any data arrives.
                            progress?.Report(downloadProgress);

                            var bytesRead = 0;
                            // Cancellation makes ReadAsync throw, leaving a partial file at dest;
                            // WriteAsync gets no token, so a write that has started finishes.
                            while ((bytesRead = await responseStream.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
                            {
                                await fileStream.WriteAsync(buffer, 0, bytesRead);

                                downloadProgress.BytesReceived += (ulong)bytesRead;
                                // The struct is passed by value, so each Report receives a
                                // snapshot that later increments do not change.
                                progress?.Report(downloadProgress);
                            }
                        }
                    }
                }
            }
        }

        public static async Task RunProcessAsync(string fileName)
        {
            // The using declaration disposes the Process object only after the awaited exit below.
            using var process = System.Diagnostics.Process.Start(fileName);
            // The blocking WaitForExit runs on a thread-pool thread so the caller's thread stays
            // free; ConfigureAwait(false) keeps the continuation off the caller's context.
            await Task.Run(() => process.WaitForExit()).ConfigureAwait(false);
        }

        public struct HttpDownloadProgress
        {
            public ulong BytesReceived { get; set; }
            public ulong? TotalBytesToReceive { get; set; }
            public string FileName { get; set; }
            /// <summary>
            /// A null or zero total fails the &gt; 0 test and gives 0. Otherwise, 4096 of 8192
            /// bytes gives 50, and 1 of 3 gives 33 after rounding 33.33.
            /// </summary>
            public int Percentage => TotalBytesToReceive > 0 ?
                Convert.ToInt32(this.BytesReceived * 100F / (float)TotalBytesToReceive) : 0;
        }

        /// <summary>
        /// Properties start as "Undefined", 0 or an empty list, so a key missing from deserialized
        /// JSON leaves a recognisable default.
        /// </summary>
        public class DocJson
        {
            public string name { get; set; } = "Undefined";
            public string version { get; set; } = "Undefined";
            public string type { get; set; } = "Undefined";
            public List<fileInfo> files { get; set; } = new();
            public class fileInfo
            {
                public string name { get; set; } = "Undefined";
                public string lastModified { get; set; } = "Undefined";
                public long contentLength { get; set; } = 0;
            }
        }

        /// <summary>
        /// Groups the fullsetup and setup file lists with named links; its fileInfo repeats
        /// DocJson's nested shape as a separate type.
        /// </summary>
        public class AppJson
        {
            public string name { get; set; } = "Undefined";
            public string version { get; set; } = "Undefined";
            public List<fileInfo> fullsetup { get; set; } = new();
            public List<fileInfo> setup { get; set; } = new();
            public List<linkInfo> links { get; set; } = new();
            public class fileInfo
            {
                public string name { get; set; } = "Undefined";
                public string lastModified { get; set; } = "Undefined";
                public long contentLength { get; set; } = 0;
            }

            public class linkInfo
            {
                public string name { get; set; } = "Undefined";
                public string link { get; set; } = "Undefined";
            }
        }

        public class FirmwareJson
        {
            public int id { get; set; } = 0;
            public int type { get; set; } = 0;
            public string model { get; set; } = "Undefined";
            public string description { get; set; } = "Undefined";
            public string softwareVersion { get; set; } = "Undefined";
            public string hardwareVersion { get; set; } = "Undefined";
            public string name { get; set; } = "Undefined";
            public string md5 { get; set; } = "Undefined";
            public string lastModified { get; set; } = "Undefined";
            public long contentLength { get; set; } = 0;
        }

        /// <summary>
        /// Matches the metadata classes but holds contentLength as text, so it is never parsed as a
        /// number here.
        /// </summary>
        public class AppQuery
        {
            public string type { get; set; } = "Undefined";
            public string description { get; set; } = "Undefined";
            public string version { get; set; } = "Undefined";
            public string name { get; set; } = "Undefined";
            public string md5 { get; set; } = "Undefined";
            public string lastModified { get; set; } = "Undefined";
            public string contentLength { get; set; } = "Undefined";
        }

        /// <summary>
        /// Has the same fields as FirmwareJson, except that contentLength is a string defaulting to
        /// "Undefined" instead of a long.
        /// </summary>
        public class FirmwareQuery
        {
            public int id { get; set; } = 0;
            public int type { get; set; } = 0;
            public string model { get; set; } = "Undefined";
            public string description { get; set; } = "Undefined";
            public string softwareVersion { get; set; } = "Undefined";
            public string hardwareVersion { get; set; } = "Undefined";
            public string name { get; set; } = "Undefined";
            public string md5 { get; set; } = "Undefined";
            public string lastModified { get; set; } = "Undefined";
            public string contentLength { get; set; } = "Undefined";
        }
    }
}
