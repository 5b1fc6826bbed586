using System;
using System.Windows.Forms;

namespace GaldaNex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateWindow(args));
        }

        /// <summary>
        /// Builds the main window from the command line: "-ip=… -port=… -password=… [-admin=…]".
        /// </summary>
        internal static MainWindow CreateWindow(string[] args)
        {
            string ip = null;
            int port = 0;
            string pass = null;
            string admin = null;

            MainWindow window;
            // With fewer than three arguments the window opens empty, since address, port and
            // password are all required.
            if (args.Length < 3)
            {
                window = new MainWindow();
            }
            else
            {
                foreach (string arg in args)
                {
                    // Arguments take the form "-name=value"; only the first '=' splits, so a value
                    // may hold more of them. An argument without one stops parsing, as an unknown
                    // switch does.
                    string[] split = arg.Split(new char[] { '=' }, 2);
                    if (split.Length < 2)
                    {
                        break;
                    }
                    if (split[0].ToLower() == "-port")
                    {
                        try
                        {
                            port = int.Parse(split[1]);
                        }
                        catch
                        {
                            // A port that is not an integer stops argument parsing early; the
                            // check after the loop then decides which window is built.
                            break;
                        }
                    }
                    else if (split[0].ToLower() == "-password")
                    {
                        pass = split[1];
                    }
                    else if (split[0].ToLower() == "-ip")
                    {
                        ip = split[1];
                    }
                    else if (split[0].ToLower() == "-admin")
                    {
                        admin = split[1];
                    }
                    else
                    {
                        // Any unknown switch stops parsing the remaining arguments.
                        break;
                    }
                }
                // A port of 0 counts as missing, and admin name is optional; without address, port
                // or password the window opens empty.
                if (ip == null || port == 0 || pass == null)
                {
                    window = new MainWindow();
                }
                else
                {
                    window = new MainWindow(ip, port, pass, admin);
                }
            }
            return window;
        }
    }
}
