/*
 * Concrete ParametrableException built from a message alone; it passes a null inner exception, so
 * its handler has no nested handler.
 */
using com.evrivo.lib.parametrages.Commons.Enums;

namespace com.evrivo.lib.parametrages.Commons.Exceptions
{
    public class ParametrableInternalException : ParametrableException
    {
        public ParametrableInternalException(string message) : base(message, null)
        { }

        public override EParameterExceptionType Type { get; }
    }
}
