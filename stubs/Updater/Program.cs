// Stand-in for the maker's updater program, which can't be had: it installs nothing and only
// writes down the arguments it was started with (the update file, the program's folder and
// whether to restart) in Updater.log beside itself.
using System;
using System.IO;

namespace Updater
{
    static class Program
    {
        static void Main(string[] args)
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater.log");
            File.AppendAllText(log, string.Join(Environment.NewLine, args) + Environment.NewLine);
        }
    }
}
