/*
 * Writes timestamped entries to one log file, appending or overwriting, and deletes that file once
 * it is older than a given number of days. The constructor fixes the folder and file name that
 * both methods use; a failed write falls back to the application's startup folder.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00001
{
    public class LogWriter
    {
        private string LOG_FOLDER_NAME = string.Empty;
        private string LOG_FILE_NAME = string.Empty;

        public LogWriter(string path, string fileName)
        {
            LOG_FOLDER_NAME = path;
            LOG_FILE_NAME = fileName;
        }

        public void RemoveDayAfterFile(int day)
        {
            // The cutoff is midnight today minus day-1 days: day 1 gives today's midnight and day
            // 3 gives midnight two days ago. A file last written before the cutoff is deleted.
            DateTime afterDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1 - day);
            if (LOG_FOLDER_NAME.Length > 0 && File.Exists(Path.Combine(LOG_FOLDER_NAME, LOG_FILE_NAME)))
            {
                FileInfo finfo = new FileInfo(Path.Combine(LOG_FOLDER_NAME, LOG_FILE_NAME));
                if (afterDateTime.CompareTo(finfo.LastWriteTime) > 0)
                {
                    finfo.Delete();
                }
            }
        }

        public void WriteLog(string value, bool append)
        {
            try
            {
                // An empty folder name skips writing entirely, including the fallback.
                if (LOG_FOLDER_NAME.Length > 0)
                {
                    if (!Directory.Exists(LOG_FOLDER_NAME))
                    {
                        Directory.CreateDirectory(LOG_FOLDER_NAME);
                    }
                    using (StreamWriter writer = new StreamWriter(Path.Combine(LOG_FOLDER_NAME, LOG_FILE_NAME), append, Encoding.Default))
                    {
                        writer.WriteLine(DateTime.Now.ToString());
                        writer.WriteLine(value);
                    }
                }
            }
            catch
            {
                // The fallback always appends, whatever append says, and swallows its own errors.
                try
                {
                    using (StreamWriter writer = new StreamWriter(Path.Combine(Application.StartupPath, LOG_FILE_NAME), true, Encoding.Default))
                    {
                        writer.WriteLine(DateTime.Now.ToString());
                        writer.WriteLine(value);
                    }
                }
                catch
                { }
            }
        }
    }
}
