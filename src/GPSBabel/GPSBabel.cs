using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace ElteLin.GPSBabel
{
    class GPSBabel
    {
        const string GPSBABEL = "GPSBabel.exe";
        Process GPSBabelProcess;
        float GPSBABELTIMEOUT = 20;    //Timeout to fail operation just in case we hang
        public GPSBabel()
        {
        }

        public string CreateMergedLogFile(string LogFile1, string LogFile2, string LogFile3, string LogFileFormat)
        {
            string Arguments;
            string TempFile;
            string output = "";
            string s = "";
            DateTime Timeout;

            try
            {
                // GetTempFileName already creates an empty file; the converter overwrites it
                // through -F, so the returned path always exists.
                TempFile = Path.GetTempFileName();
            }
            catch (System.Security.SecurityException)
            {
                throw new Exception("Permission denied creating temporary file to merge log files");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + " (creating temporary file to merge log files)");
            }

            // The same format is used for input and output, so the merged file has the format of
            // the logs.
            Arguments = " -i " + LogFileFormat;
            // An empty path skips that input, so one to three files can be merged in order; a null
            // path throws here.
            if (LogFile1.Length > 0)
            {
                Arguments = Arguments + " -f \"" + LogFile1 + "\"";
            }
            if (LogFile2.Length > 0)
            {
                Arguments = Arguments + " -f \"" + LogFile2 + "\"";
            }
            if (LogFile3.Length > 0)
            {
                Arguments = Arguments + " -f \"" + LogFile3 + "\"";
            }

            //Create the merged file
            Arguments = Arguments + " -o " + LogFileFormat + " -F \"" + TempFile + "\"";

            // Create gpsbabel process
            ProcessStartInfo PI = new ProcessStartInfo();
            PI.WorkingDirectory = Application.StartupPath;
            // The converter must sit next to the application executable.
            PI.FileName = Path.Combine(Application.StartupPath, GPSBABEL);
            PI.Arguments = Arguments;
            PI.CreateNoWindow = true;
            PI.WindowStyle = ProcessWindowStyle.Hidden;
            // Redirecting output requires UseShellExecute to be false.
            PI.UseShellExecute = false;
            PI.RedirectStandardOutput = true;
            PI.RedirectStandardError = true;
            GPSBabelProcess = Process.Start(PI);

            // Read all the error data as it arrives, so the loop below can check the deadline
            GPSBabelProcess.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e)
            {
                if ((s = e.Data) != null)
                {
                    output = output + s + "\n";
                }
            };
            GPSBabelProcess.BeginErrorReadLine();

            // Wait for gpsbabel process to finish (or Timeout)
            Timeout = DateTime.Now.AddSeconds(GPSBABELTIMEOUT);
            // Waiting one millisecond at a time lets the loop check the deadline while the
            // converter runs.
            while (!(GPSBabelProcess.WaitForExit(1)))
            {
                if (DateTime.Now > Timeout)     //Gpsbabel took too long
                {
                    GPSBabelProcess.Kill();
                    File.Delete(TempFile);
                    throw new Exception("Log file merge operation ran for too long and was aborted");
                }
            }
            // Waiting without a timeout returns only once the last error line has been handled.
            GPSBabelProcess.WaitForExit();

            // Throw error if something went wrong
            if (output.Length>0)
            {
                // Any output from the converter counts as a failure and becomes the message; the
                // temporary file is deleted, as the caller only gets a path on success.
                File.Delete(TempFile);
                throw new Exception(output);
            }
            else
            {
                // The caller owns the temporary file and must delete it.
                return TempFile;    // Return path to temorary file
            }
        }
    }
}
