using System;
using System.Windows.Forms;
using ElteLin.Forms;

namespace ElteLin
{
    public static class Program
    {
        /// <summary>
        /// Settings read at start; ToursAdvanced changes and saves them.
        /// </summary>
        public static Configuration.Configuration Config;

        /// <summary>
        /// Name of the open event, set when an event is created or opened.
        /// </summary>
        public static string EventName = "";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Config = Configuration.Configuration.Deserialize();
            Application.Run(new MainForm());
        }
    }
}
