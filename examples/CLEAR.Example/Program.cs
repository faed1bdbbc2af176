using System;
using System.Collections.Generic;
using CLEAR.core;
using CLEAR.core.Office;

namespace CLEAR.Example
{
    /// <summary>
    /// Looks a back-office server up: CLEAR.Example.exe HOST PORT.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: CLEAR.Example.exe HOST PORT");
                return 2;
            }
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            LoadRequired.Load();

            List<string> info = GetInfoXml.GetInfo(args[0], args[1]);
            if (info == null)
            {
                Console.Error.WriteLine("No answer from " + args[0] + ":" + args[1]);
                return 1;
            }
            info.ForEach(Console.Write);
            return 0;
        }
    }
}
