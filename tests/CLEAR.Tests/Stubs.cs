using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace CLEAR.Tests
{
    /// <summary>
    /// The data folder of stubs/servers.py, started by tests/run.sh, and small test aids.
    /// </summary>
    public static class Stubs
    {
        public static string Data => Environment.GetEnvironmentVariable("CLEAR_STUB_DATA");
        public static string OfficePort => Environment.GetEnvironmentVariable("CLEAR_OFFICE_PORT");

        /// <summary>
        /// Writes a file that the stand-in servers serve: "ftp/...", "https/..." or "office/...".
        /// </summary>
        public static string Write(string path, byte[] content)
        {
            string full = Path.Combine(Data, path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllBytes(full, content);
            return full;
        }

        public static string Write(string path, string content)
        {
            return Write(path, System.Text.Encoding.UTF8.GetBytes(content));
        }

        /// <summary>
        /// A back-office server's answer to /resto/get_server_info.jsp.
        /// </summary>
        public static string ServerInfo(string name, string version, string edition)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><r><serverName>" + name + "</serverName><version>" + version +
                   "</version><serverState>STARTED_SUCCESSFULLY</serverState><edition>" + edition +
                   "</edition><isPresent>true</isPresent><computerName>SRV-PC</computerName></r>";
        }

        public static byte[] Bytes(int size, int seed)
        {
            var bytes = new byte[size];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "clear-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Waits, at most 30 seconds, until a started program has written a file.
        /// </summary>
        public static string WaitForFile(string path)
        {
            for (int i = 0; i < 300 && !(File.Exists(path) && new FileInfo(path).Length > 0); i++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllText(path);
        }
    }

    /// <summary>
    /// Records every value reported, on the reporting thread.
    /// </summary>
    public class Recorder : IProgress<int>
    {
        public readonly List<int> Values = new List<int>();

        public void Report(int value)
        {
            lock (Values)
            {
                Values.Add(value);
            }
        }
    }
}
