/*
 * Exception subclass with no state of its own; its three constructors forward nothing, a message,
 * or a message and inner exception to Exception.
 */
using System;

namespace com.evrivo.lib.parametrages.Commons.Helper
{
    public class TypeNotFoundException : Exception
    {
        public TypeNotFoundException() { }

        public TypeNotFoundException(string message) : base(message) { }

        public TypeNotFoundException(string message, Exception innerException) : base(message, innerException) { }
    }
}
