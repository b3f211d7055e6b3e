using System;

namespace Conductor {
    /// <summary>
    /// Flags a database connection that could not be opened.
    /// </summary>
    public class CouldntOpenDBException : ConductorDBException {
        public CouldntOpenDBException() { }
        public CouldntOpenDBException(String message, Exception inner) : base(message, inner) { }
    }
}
