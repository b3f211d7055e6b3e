/*
 * Defines the exception raised for CSV reading failures, built on ApplicationException. It has the
 * usual message, inner-exception and serialization constructors, and a default message when none
 * is given.
 */
using System;
using System.Runtime.Serialization;

namespace Solmevo.Utility {
    [Serializable()]
    public class CsvReaderException : System.ApplicationException {
        public CsvReaderException() : this("The CSV Reader encountered an error.") {
        }

        public CsvReaderException(string message) : base(message) {
        }

        public CsvReaderException(string message, Exception inner) : base(message, inner) {
        }

        protected CsvReaderException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
   
}
