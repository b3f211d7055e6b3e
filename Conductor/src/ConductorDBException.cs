using System;

namespace Conductor {
    /// <summary>
    /// Base of the database errors the login code tells apart.
    /// </summary>
    public class ConductorDBException : Exception {
        public ConductorDBException() { }
        public ConductorDBException(String message) : base(message) { }
        public ConductorDBException(String message, Exception inner) : base(message, inner) { }
    }
}
