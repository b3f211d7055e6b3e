using System;
using System.Linq;
using System.Text;
using System.IO;

using System.Windows.Forms ; // for Application and version so this needs to be dependency on app version!

using System.Threading ; // For thread id diagnostics
using Devart.Data.PostgreSql ;  // Now PostgreSQL version
using System.Data.Common;

namespace Solmevo.Utility 
{
    // class will output logging messages to text files
    // this will create the given folder in the common data folder if it doesn't already exist
    // the logging file name is "<exeName>yyyymmdd.log"

    internal class FileLogger : LoggerBase
    {

        /// <summary>
        /// Static, so every FileLogger instance shares one source and the most recently constructed
        /// logger sets it for all of them.
        /// </summary>
        protected static string source = "" ;  // used to show where messages are from
        private string loggingPath = ""; // is the folder the log files are written to
        
        private string fileBaseName ;    // basename of the executable
         
        private TextWriter logFile = null;


        private DateTime lastDate = DateTime.MinValue ; // will be the time of the last write to the file, where its a day later the file should be changed

        /// <summary>
        /// Guards logFile and lastDate, so the day check, the reopen and the write happen as one
        /// step per line.
        /// </summary>
        private object threadLock = new object(); // lock to enforce synchronisation of the logging

        public FileLogger(string baseFolder, string sourceName) 
        {
            source = sourceName ;
            loggingPath = Path.Combine(commonDataPath(), baseFolder)  ;

            if (!Directory.Exists(loggingPath))
                Directory.CreateDirectory(loggingPath) ;

            fileBaseName = Path.GetFileNameWithoutExtension(Application.ExecutablePath) ;

             writeLogHeader();
        }

        public void Dispose()
        {
            lock (threadLock)
            {
                closeLogFile();
            }
        }

        ~FileLogger()
        {
            if (logFile != null)
               logFile = null;
        }

        public static string commonDataPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"MiveZa");
        }

        public void writeLog(string type, string log, object[] data)
        {
            string fulltxt;
            // Formatting happens outside the lock and the try, so placeholders that don't match
            // data throw to the caller instead of being swallowed.
            fulltxt = string.Format(log, data); // this should replace the unkown {n} items in the text, see http://msdn.microsoft.com/en-us/library/txafckwd.aspx
            writeLog(type, fulltxt);
        }

        public void writeLog(string type, string log)
        {
            lock (threadLock)
            {
                DateTime dt = DateTime.Now;

                if (openFileIfRequired(dt))
                {
                    StringBuilder logtext = new StringBuilder();

                    logtext.Append(dt.ToShortDateString());
                    logtext.Append(" ");
                    logtext.Append(dt.ToShortTimeString());
                    logtext.Append(" T");
                    logtext.Append(Thread.CurrentThread.ManagedThreadId.ToString());
                    logtext.Append(" ");
                    logtext.Append(type);
                    logtext.Append(" ");
                    logtext.Append(log);

                    try
                    {
                        logFile.WriteLine(logtext);
                        // Flush after every line so it reaches the file even if the process ends
                        // without closing it.
                        logFile.Flush();

                        if (Logger.enabledDebugTypes.Contains(Logger.DebugType.General))
                            Console.WriteLine(logtext);
                    }
                    catch
                    {
                        // dont want to die on an exception here .....
                    }
                }
            }

        }


        /// <summary>
        /// Header lines are written as given, without the date, thread and type prefix.
        /// </summary>
        private void writeLog(string log)
        {
            lock (threadLock)
            {
                DateTime dt = DateTime.Now;

                if (openFileIfRequired(dt))
                {
                    try 
                    {
                        logFile.WriteLine(log);
                        logFile.Flush() ;

                    }
                    catch 
                    {
                        // dont want to die on an exception here .....
                    }
                }
            }

        }

        private bool openFileIfRequired(DateTime dt)
        {
            // An empty path turns logging off and the line is dropped.
            if (loggingPath == "") return false;

            string FullPath = Path.Combine(loggingPath, fileBaseName);

            // Only the date part is compared, so the first write of each calendar day closes the
            // old file and opens a new one; lastDate starts at MinValue, so the very first write
            // always opens a file.
            if (dt.Date != lastDate)
            {
                // we have a new day, so close the old file and open a new file
                lastDate = dt.Date;
                closeLogFile();
            }
            else
            {
                if (logFile != null) return true; // it is already open and we are not changing day
                // we exit at this point

            }
            // The file name is the executable's base name followed by the day as yyyyMMdd, so
            // Tool.exe writes one Tool<yyyyMMdd>.log per day.
            string dts = lastDate.ToString("yyyyMMdd") ;
            FullPath = FullPath + dts + ".log";
            try
            {
                // AppendText creates the file if it is missing and appends otherwise, so a restart
                // on the same day continues that day's file. If opening fails, logFile stays null
                // with lastDate already set, so the next write retries the open.
                logFile = File.AppendText(FullPath); 
            }
            catch
            {
                logFile = null;
                return false;
            }
            return true;
        }

        private void closeLogFile()
        {
            if (logFile != null)
            {
                try
                {
                    logFile.Close();
                }
                catch
                {
                }
                logFile = null;
            }
        }

        private void writeLogHeader()
        {
            writeLog("==============================================");
            writeLog("Started: " + DateTime.Now.ToString());
            writeLog("Version: " + Application.ProductVersion);
            writeLog("Source: " + source);
        }

    }

}
