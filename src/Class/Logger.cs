/*
 * Appends timestamped exception messages to ES.log in the working directory through one shared
 * writer, opened when the class is first used and flushed after every line.
 */
using System;
using System.IO;

namespace SelvoNo.Class
{
    public class Logger
    {
        private static readonly Logger _Logger = new Logger();
        private StreamWriter logWriter;
        private string logFile = "ES.log";
        private Logger() {
            CreateLogFile();
            logWriter = new StreamWriter(logFile, true) { AutoFlush = true };
        }

        bool CreateLogFile()
        {
            if (!File.Exists(logFile))
            {
                File.Create(logFile).Close();
                return true;
            }
            return false;
        }

        public static Logger GetLogger()
        {
            return _Logger;
        }

        public void WriteLog(Exception ex, string logMessage)
        {
            // Locking the writer serialises calls from several threads; each line reads
            // "yyyy-MM-dd HH:mm:ss - tag : message".
            lock (logWriter)
                logWriter.WriteLine(string.Format("{0} - {1} : {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), logMessage, ex.Message));
        }

        public void dispose()
        {
            try
            {
                logWriter.Close();
            }
            catch
            { }
        }
    }
}
