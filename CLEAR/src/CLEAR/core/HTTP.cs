using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace CLEAR.core
{
    public class HTTP
    {
        /// <summary>
        /// Streams url into filePath. Reports 100 to max and the percentage done to progress;
        /// stops when the token is cancelled.
        /// </summary>
        public static async Task DownloadAndSaveFileAsync(string url, string filePath, IProgress<int> progress, IProgress<int> max, CancellationToken token)
        {
            Logs.Write("HTTP", "DOWNLOAD: " + url + " TO " + filePath, "INFO");
            using (HttpClient client = new HttpClient())
            using (HttpResponseMessage response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                long? length = response.Content.Headers.ContentLength;
                max?.Report(100);

                using (Stream source = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                using (Stream target = File.Create(filePath))
                {
                    byte[] buffer = new byte[81920];
                    long done = 0;
                    int read;
                    while ((read = await source.ReadAsync(buffer, 0, buffer.Length, token).ConfigureAwait(false)) > 0)
                    {
                        await target.WriteAsync(buffer, 0, read, token).ConfigureAwait(false);
                        done += read;
                        if (length > 0)
                        {
                            progress?.Report((int)(done * 100 / length.Value));
                        }
                    }
                }
                progress?.Report(100);
            }
        }
    }
}
