// Stand-in for the back-office client (BackOffice.exe), a host program that is not rebuilt here.
// It only records the arguments it was started with, one line a start, in BackOffice.args beside
// itself (Mono keeps the backslashes of the path it was started by, hence the Replace).
using System;
using System.IO;

namespace BackOffice
{
    class Program
    {
        static void Main(string[] args)
        {
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
            File.AppendAllText(Path.Combine(folder, "BackOffice.args"), string.Join(" ", args) + Environment.NewLine);
        }
    }
}
