/*
 * Writes timestamped error lines to a log file. error_exit joins a description, a function name
 * and a line number into one entry and passes it to log_error, which prefixes the current time and
 * writes the line.
 */
using System;
using System.IO;

namespace KIOSK.DAL
{
    class CommonFunctions
    {
        public static void error_exit(string desc, string func, int line)
        {
            string strLog;
            strLog = "Program: " + func + " | Line: " + line + " | Desc: " + desc;
            log_error(strLog);
        }
        public static void log_error(string logText)
        {
            string sFilePath = "";

            // Blank or whitespace-only text is dropped. A null logText throws here, because this
            // check runs before the try.
            if (logText.Trim().Length <= 0)
                return;

            logText = DateTime.Now + ": " + logText;
            try
            {
                // A missing file is created and an existing one is appended to. Any exception
                // inside this block is swallowed, so a failed write does not reach the caller.
                if (!File.Exists(sFilePath))
                {
                    // Create a file to write to.
                    using (StreamWriter sw = File.CreateText(sFilePath))
                    {
                        sw.WriteLine(logText);
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(sFilePath))
                    {
                        sw.WriteLine(logText);
                    }
                }
            }
            catch (Exception)
            {
                // A failing log write cannot itself be logged.
            }

        }
    }
}
