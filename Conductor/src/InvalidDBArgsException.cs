/*
 * Adds a ConductorDBException subtype whose only constructor passes no message.
 */
namespace Conductor {
    public class InvalidDBArgsException : ConductorDBException	{
        public InvalidDBArgsException() { }
    }
}
