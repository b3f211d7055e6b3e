// Stands in for the exception types of Devart LinqConnect (Devart.Data.Linq).
using System;

namespace Devart.Data.Linq
{
    // Thrown by the generated foreign-key setters once the reference has been loaded or assigned.
    public class ForeignKeyReferenceAlreadyHasValueException : InvalidOperationException
    {
        public ForeignKeyReferenceAlreadyHasValueException() : base("The foreign key cannot change once its reference is loaded or assigned.") { }
    }

    // Never thrown here: database errors surface as PgSqlException.
    public class LinqCommandExecutionException : InvalidOperationException { }
}
