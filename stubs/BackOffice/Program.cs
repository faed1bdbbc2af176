// Stand-in for the back-office client (BackOffice.exe), a host program that is not rebuilt here.
// It only records the arguments it was started with, one line a start, in BackOffice.args beside
// itself.
using System;
using System.IO;

namespace BackOffice
{
    class Program
    {
        static void Main(string[] args)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOffice.args"), string.Join(" ", args) + Environment.NewLine);
        }
    }
}
