/*
 * A ConductorDBException subtype whose constructor forwards its message to the base.
 */
using System;

namespace Conductor {
    public class InvalidDBStructureException : ConductorDBException {
        public InvalidDBStructureException(String message) : base(message) { }
    }
}
