/*
 * STAND-IN for the separate "WELRIRIO Download Manager" program, which downloads what the kiosk
 * hands it. It downloads nothing: it appends each request to requests.log beside itself, that is
 * its arguments (the path of the kiosk's five-line description file, "/URL <address>" or
 * "LOCALFILES") and, for a description file, its lines.
 */
using System;
using System.IO;

namespace DownloadManager
{
    static class Program
    {
        static void Main(string[] args)
        {
            // The kiosk starts it by a path with backslashes, which Mono keeps in the location and
            // does not take as separators for the base folder.
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
            string log = Path.Combine(folder, "requests.log");
            using (StreamWriter w = File.AppendText(log))
            {
                w.WriteLine(DateTime.Now.ToString("s") + " " + string.Join(" ", args));
                if (args.Length == 1 && File.Exists(args[0]))
                    foreach (string line in File.ReadAllLines(args[0]))
                        w.WriteLine("    " + line);
            }
        }
    }
}
