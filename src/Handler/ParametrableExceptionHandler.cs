/*
 * Settable data for one exception's message, stack trace and type; InnerExceptionHandler links
 * handlers into a chain that Json.NET round-trips.
 */
using com.evrivo.lib.parametrages.Commons.Enums;

namespace com.evrivo.lib.parametrages.Commons.Handler
{
    public class ParametrableExceptionHandler
    {
        public string Message { get; set; }

        public string StackTrace { get; set; }

        public EParameterExceptionType Type { get; set; }

        public ParametrableExceptionHandler InnerExceptionHandler { get; set; }
    }
}
