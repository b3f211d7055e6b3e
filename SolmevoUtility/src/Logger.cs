/*
 * Static logging front end that forwards error, info and debug entries to one file or database
 * logger. Until logToFile or logToDB is called, and after close, every log call does nothing.
 * Error and ErrorInfo entries are expanded with exception details. Debug entries are written only
 * for types in enabledDebugTypes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Solmevo.Utility {
    public class Logger {

        private static LoggerBase logObject = null;
		
        /// <summary>
        /// Both setup methods set the General flag, then replace the current logger.
        /// </summary>
        public static void logToFile(string baseName, string sourceName, bool includeDebugLogs) {
			if (includeDebugLogs) {
                enabledDebugTypes.Add(DebugType.General);
			} else {
                enabledDebugTypes.Remove(DebugType.General);
			}

            logObject = new FileLogger(baseName, sourceName);
        }
       

        public static void close() {
            if (logObject != null) {
                logObject.Dispose();
                logObject = null;
            }
        }


        public static void logToDB(string sourceName, string connectionString, bool includeDebugLogs) {
			if (includeDebugLogs) {
                enabledDebugTypes.Add(DebugType.General);
			} else {
                enabledDebugTypes.Remove(DebugType.General);
			}

            logObject = new DBLogger(sourceName, connectionString, "logs");
        }

        /// <summary>
        /// Debug is an alias of General, while Applicaiton and Normal are aliases of Discovery.
        /// Enabling Debug therefore enables the same entries as General.
        /// </summary>
        public enum DebugType { General, Discovery, Debug = General, Applicaiton = Discovery, Normal = Discovery }
        public static HashSet<DebugType> enabledDebugTypes = new HashSet<DebugType>(); 

        public static void enableDebugType(DebugType dType, bool enabled) {
            if (enabled) {
                enabledDebugTypes.Add(dType);
            } else {
                enabledDebugTypes.Remove(dType);
            }
        }

		public static void logError(string log) {
            if (logObject != null) {
                logObject.writeLog("E", log);
			}
		}

		public static void logError(string log, Exception ex) {
            if (logObject != null) {
                StringBuilder logMessage = new StringBuilder(log);
                addExceptionDetail(logMessage, ex);
                logObject.writeLog("E", logMessage.ToString());
            }
		}

		/// <summary>
		/// Each item is written as a message line and a code line, plus exception detail when an
		/// exception is present, all in a single "E" entry.
		/// </summary>
		public static void logError(string log, ErrorInfo errors) {
            if (logObject != null) {
                StringBuilder logMessage = new StringBuilder(log);
                logMessage.AppendLine();

                foreach (ErrorItem ei in errors) {
                    logMessage.AppendLine("*Error Item: ");
                    logMessage.Append("->Message: ");
                    logMessage.AppendLine(ei.message);
                    logMessage.Append("->Code: ");
                    logMessage.AppendLine(ei.code.ToString());

                    if (ei.exception != null) {
                        addExceptionDetail(logMessage, ei.exception);
                    }
                }

                logObject.writeLog("E", logMessage.ToString());
            }
		}

		public static void logInfo(string log) {
            if (logObject != null) {
                logObject.writeLog("I", log);
			}
		}

        /// <summary>
        /// data is passed through to the logger's writeLog overload unchanged.
        /// </summary>
        public static void logInfo(string log, params object[] data) {
            if (logObject != null) {
                logObject.writeLog("I", log, data);
            }
        }

		/// <summary>
		/// Written only while General is enabled, for example by passing includeDebugLogs as true.
		/// </summary>
		public static void logDebug(string log) {
			logType(DebugType.General, log);
		}

		public static void logType(DebugType dtype, string log) {
			if (enabledDebugTypes.Contains(dtype) && logObject != null) {
                logObject.writeLog("D", log);
			}
		}


		/// <summary>
		/// Adds the message, source, target site and stack trace. Only the first inner exception is
		/// included, without its own inner exceptions.
		/// </summary>
		private static void addExceptionDetail(StringBuilder sb, Exception ex) {
			sb.Append("->Exception: ");
			sb.AppendLine(ex.Message);
			sb.Append("-->Source: ");
			sb.AppendLine(ex.Source);
			sb.Append("-->TargetSite: ");
			sb.Append(ex.TargetSite);
			sb.AppendLine();
			sb.AppendLine("-->Stack: ");
			sb.AppendLine(ex.StackTrace);
			sb.AppendLine();

			if (ex.InnerException != null) {
				sb.Append("-->Inner Exception: ");
				sb.AppendLine(ex.InnerException.Message);
				sb.Append("--->Inner Exception Source: ");
				sb.AppendLine(ex.InnerException.Source);
				sb.Append("--->Inner Exception TargetSite: ");
                sb.Append(ex.InnerException.TargetSite);
				sb.AppendLine();
				sb.AppendLine("--->Inner Exception Stack: ");
				sb.Append(ex.InnerException.StackTrace);
			}
		}
	}
}
