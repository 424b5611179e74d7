/*
 * Converts exceptions into ParametrableExceptionHandler objects holding message, stack trace and
 * type, and serializes them to JSON with Newtonsoft. The instance and static GetHandler recurse
 * into each other along the InnerException chain. The static one sends ParametrableException
 * instances to their virtual GetHandler, so overrides apply at every depth, and marks any other
 * exception as Internal.
 */
using com.evrivo.lib.parametrages.Commons.Enums;
using com.evrivo.lib.parametrages.Commons.Handler;

using Newtonsoft.Json;

using System;

namespace com.evrivo.lib.parametrages.Commons.Exceptions
{
    public abstract class ParametrableException : Exception
    {
        public abstract EParameterExceptionType Type { get; }

        public ParametrableException(
            string message,
            Exception innerException = null)
            : base(message, innerException)
        { }

        public virtual ParametrableExceptionHandler GetHandler()
        {
            var handler = new ParametrableExceptionHandler
            {
                Message = this.Message,
                StackTrace = this.StackTrace,
                Type = this.Type,
            };

            // Recursion stops at the first null InnerException, so a chain of three exceptions
            // becomes three nested handlers.
            if (this.InnerException != null)
                handler.InnerExceptionHandler = GetHandler(this.InnerException);

            return handler;
        }

        public string GetSerializedHandler()
        {
            return JsonConvert.SerializeObject(this.GetHandler());
        }


        public static ParametrableExceptionHandler GetHandler(Exception exception)
        {
            if (exception is ParametrableException parametrableException)
                return parametrableException.GetHandler();

            var handler = new ParametrableExceptionHandler
            {
                Message = exception.Message,
                StackTrace = exception.StackTrace,
                Type = EParameterExceptionType.Internal,
            };

            if (exception.InnerException != null)
                handler.InnerExceptionHandler = GetHandler(exception.InnerException);

            return handler;
        }
    }
}
