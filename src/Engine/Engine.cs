/*
 * Drives an external command-line engine, ttengine.exe in the application folder, to create an
 * event database, set its playing field and scoring script, write a waypoint file and add tours.
 * One shared instance keeps the selected database path, and the playing field, scoring script,
 * waypoint and tour operations throw unless that path is set. Each operation builds a quoted
 * argument string and hands it to RunEngine, which starts the process, waits up to the timeout,
 * throws on reported errors and shows reported messages. Adding a tour runs on a new thread and
 * reports through a callback, while Kill and IsRunning act on the process field that RunEngine
 * sets and clears.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ElteLin.Engine
{
    public sealed class Engine
    {
        /// <summary>
        /// File name only; RunEngine joins it to the startup folder and passes it to the engine
        /// with -g.
        /// </summary>
        const string GPSBABEL = "GPSBabel.exe";

        static readonly Engine _Instance = new Engine();
        /// <summary>
        /// Timeout in seconds, added to the start time with AddSeconds, so a run is aborted after
        /// 40 seconds.
        /// </summary>
        private float ENGINETIMEOUT = 40;

        /// <summary>
        /// Set while a run is in progress and set back to null after exit or timeout; it may be
        /// read from another thread than the one running the engine.
        /// </summary>
        private Process EngineProcess = null;

        /// <summary>
        /// An empty value means no event is open; the guarded operations test its length.
        /// </summary>
        private string DatabaseLocation = "";

        /// <summary>
        /// The callback gets true when the tour run ended in an exception, false otherwise.
        /// </summary>
        public delegate void AddTourCompleted(bool error);

        #region Private helpers

        private Engine()
        {
            AddTourSettings = new _AddTourSettings();
        }

        /// <summary>
        /// Escapes a value so it can be placed between double quotes on a command line. Backslashes
        /// are counted and doubled only before a quote or at the end. Example: a\"b becomes a\\\"b,
        /// and C:\dir\ becomes C:\dir\\. Null or empty input gives an empty string.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                {
                    // Each pending backslash is doubled and one more is added to escape the quote
                    // itself.
                    sb.Append('\\', backslashes * 2 + 1);
                    sb.Append('"');
                }
                else
                {
                    // Backslashes not followed by a quote are kept as they are.
                    sb.Append('\\', backslashes);
                    sb.Append(ch);
                }
                backslashes = 0;
            }
            // Trailing backslashes are doubled so they do not escape the closing quote the callers
            // add.
            sb.Append('\\', backslashes * 2);
            return sb.ToString();
        }

        /// <summary>
        /// Runs the engine synchronously on the calling thread and returns only after it has
        /// exited, or throws on timeout or on reported errors.
        /// </summary>
        private void RunEngine(string Parameters)
        {
            string strError = "";
            string strOutput = "";
            string tempText = "";

            Parameters = Parameters + " -g \"" + System.IO.Path.Combine(Application.StartupPath, GPSBABEL) + "\"";

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.WorkingDirectory = Application.StartupPath;
            psi.FileName = System.IO.Path.Combine(Application.StartupPath, "ttengine.exe");
            psi.Arguments = Parameters;
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            // Redirecting the output streams requires the shell not to be used.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;

            EngineProcess = Process.Start(psi);

            // Output is read as it arrives, so the timeout below is checked while the engine runs.
            // Only lines starting with "Error:" or "Message:" are kept; all other output is
            // dropped. The error stream is read and dropped too, so the engine never blocks on it.
            EngineProcess.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e)
            {
                // A null line marks the end of the stream.
                if ((tempText = e.Data) != null)
                {
                    if (tempText.StartsWith("Error:"))
                    {
                        strError = strError + tempText + "\n";
                    }
                    if (tempText.StartsWith("Message:"))
                    {
                        strOutput = strOutput + tempText + "\n";
                    }
                }
            };
            EngineProcess.BeginOutputReadLine();
            EngineProcess.BeginErrorReadLine();

            DateTime StartTime = DateTime.Now;
            // The deadline is fixed once here; the loop below compares the current time against
            // it.
            DateTime TimeoutTime = StartTime.AddSeconds(ENGINETIMEOUT);

            // Waits one millisecond at a time, so the deadline is checked roughly every
            // millisecond.
            while (EngineProcess.WaitForExit(1) == false)
            {
                if (DateTime.Now > TimeoutTime)
                {
                    // The field is cleared before throwing, so IsRunning reports false once the
                    // timeout exception is raised.
                    EngineProcess.Kill();
                    EngineProcess.Dispose();
                    EngineProcess = null;
                    throw new Exception("Operation ran for too long and was aborted");
                }
            }

            // Waiting without a timeout returns only once the last output line has been handled.
            EngineProcess.WaitForExit();
            EngineProcess.Dispose();
            EngineProcess = null;

            // Errors win over messages: if any Error line arrived, all of them are thrown together
            // and the message lines are not shown.
            if (strError.Length > 0)
            {
                throw new Exception(strError);
            }
            if (strOutput.Length > 0)
            {
                // Shown on whichever thread ran the engine, which for AddTour is the worker
                // thread.
                MessageBox.Show(strOutput, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Singleton
        /// <summary>
        /// The single shared instance, created when the type is initialized.
        /// </summary>
        public static Engine Instance
        {
            get
            {
                return _Instance;
            }
        }
        #endregion

        #region Engine functions

        /// <summary>
        /// Sends -n with the path; the path is stored only after the run succeeds, since RunEngine
        /// throws first on error or timeout.
        /// </summary>
        public void CreateDatabase(string FilePath)
        {
            RunEngine("-n -d \"" + EscapeArgument(FilePath) + "\"");
            DatabaseLocation = FilePath;
        }

        public void SelectDatabase(string FilePath)
        {
            // Stores the path only; no engine run and no check on the file.
            DatabaseLocation = FilePath;
        }

        public void SetPlayingField(string FilePath)
        {
            if (DatabaseLocation.Length == 0)
            {
                throw new Exception("No event opened or created. Please create or open an event before adding a playing field.");
            }
            RunEngine("-d \"" + EscapeArgument(DatabaseLocation) + "\" -p \"" + EscapeArgument(FilePath) + "\"");
        }

        public void SetScoringScript(string FilePath)
        {
            if (DatabaseLocation.Length == 0)
            {
                throw new Exception("No event opened or created. Please create or open an event before adding a scoring script.");
            }
            RunEngine("-d \"" + EscapeArgument(DatabaseLocation) + "\" -s \"" + EscapeArgument(FilePath) + "\"");
        }

        public void GenerateWaypointFile(string FilePath)
        {
            if (DatabaseLocation.Length == 0)
            {
                throw new Exception("No event opened or created. Please create or open an event before generating a waypoint file.");
            }
            RunEngine("-d \"" + EscapeArgument(DatabaseLocation) + "\" -w \"" + EscapeArgument(FilePath) + "\"");
        }

        /// <summary>
        /// Holds AddTour's arguments for the worker thread, because ThreadStart passes no
        /// parameters. The one instance is overwritten by each AddTour call and read by the thread
        /// that call starts.
        /// </summary>
        private class _AddTourSettings
        {
            public string PlayerName;
            public string PlayerContactInfo;
            public string LogFilePath;
            public string LogFileFormat;
            public double SmallDistanceThreshold;
            public long SmallTimeThreshold;
            public double LargeDistanceThreshold;
            public AddTourCompleted AddTourCompletedFunc;
        }
        _AddTourSettings AddTourSettings;

        /// <summary>
        /// Returns right after starting the thread; success or failure arrives through the
        /// callback. Only the missing-event check throws to the caller.
        /// </summary>
        public void AddTour(string PlayerName, string PlayerContactInfo, string LogFilePath, string LogFileFormat, double SmallSegmentDistanceThreshold, long SmallSegmentTimeThreshold, double LargeSegmentDistanceThreshold, AddTourCompleted AddTourCompletedFunc)
        {
            if (DatabaseLocation.Length == 0)
            {
                throw new Exception("No event opened or created. Please create or open an event before adding a tour.");
            }

            AddTourSettings.PlayerName = PlayerName;
            AddTourSettings.PlayerContactInfo = PlayerContactInfo;
            AddTourSettings.LogFilePath = LogFilePath;
            AddTourSettings.LogFileFormat = LogFileFormat;
            AddTourSettings.SmallDistanceThreshold = SmallSegmentDistanceThreshold;
            AddTourSettings.SmallTimeThreshold = SmallSegmentTimeThreshold;
            AddTourSettings.LargeDistanceThreshold = LargeSegmentDistanceThreshold;
            AddTourSettings.AddTourCompletedFunc = AddTourCompletedFunc;

            Thread newThread = new Thread(new ThreadStart(AddTourThread));
            newThread.Start();
        }

        private void AddTourThread()
        {
            bool error = false;
            try
            {
                // The -f log format value is inserted without quotes or escaping, unlike the other
                // text values. With {5:g} to {7:g}, numbers are formatted in the invariant
                // culture, so the decimal separator is always a dot.
                string parameters = "-d \"{0}\" -o \"{1}\" -c \"{2}\" -f {3} -t \"{4}\" -D {5:g} -T {6:g} -L {7:g}";
                // Example: thresholds 2.5, 30 and 100 give -D 2.5 -T 30 -L 100.
                string formattedparams = string.Format(CultureInfo.InvariantCulture, parameters, EscapeArgument(DatabaseLocation), EscapeArgument(AddTourSettings.PlayerName), EscapeArgument(AddTourSettings.PlayerContactInfo), AddTourSettings.LogFileFormat, EscapeArgument(AddTourSettings.LogFilePath), AddTourSettings.SmallDistanceThreshold, AddTourSettings.SmallTimeThreshold, AddTourSettings.LargeDistanceThreshold);
                RunEngine(formattedparams);
            }
            catch (Exception ex)
            {
                // Failures are shown as a warning and turned into the error flag rather than
                // rethrown.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                error = true;
            }
            finally
            {
                // Called once per tour run, on the worker thread, whether or not the run failed.
                AddTourSettings.AddTourCompletedFunc(error);
            }
        }

        /// <summary>
        /// Ends a running engine. RunEngine's wait loop then sees the exit and finishes as a normal
        /// run, throwing only if Error lines had already arrived.
        /// </summary>
        public void Kill()
        {
            // The run may end and clear the field at any moment, so a copy is used, and a process
            // that has just exited or been released is left alone.
            Process process = EngineProcess;
            if (process != null)
            {
                try
                {
                    process.Kill();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// True from the start of the process until RunEngine clears the field after exit or
        /// timeout.
        /// </summary>
        public bool IsRunning()
        {
            if (EngineProcess != null)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
