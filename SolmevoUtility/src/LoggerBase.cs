/*
 * Declares operation result codes and an internal logging contract whose implementations must also
 * be disposable.
 */
namespace Solmevo.Utility {
    using System;

    public enum ErrorCode {
        Success,
        PartialSuccess, 
        Exception,
        Fail,
        APP_ERROR,
        DB_ERROR,
        InvalidArgument
    } 

    internal interface LoggerBase: IDisposable {
        void writeLog(string type, string log);
        void writeLog(string type, string log, object[] data);
    }
}
