/*
 * Checks how exception handlers are built: the instance GetHandler before and after a throw, the
 * static GetHandler over a three-level inner chain, and GetSerializedHandler through a Json.NET
 * round trip.
 */
using com.evrivo.lib.parametrages.Commons.Enums;
using com.evrivo.lib.parametrages.Commons.Exceptions;
using com.evrivo.lib.parametrages.Commons.Handler;
using com.evrivo.lib.parametrages.Commons.Helper;

using Newtonsoft.Json;

using System;

using Xunit;

namespace com.evrivo.lib.parametrages.Commons.Tests
{
    public class ParametrableExceptionTests
    {
        /// <summary>
        /// Its GetHandler adds a message prefix, so a test can tell when a handler came from this
        /// override, even when the exception sits inside another one.
        /// </summary>
        private class CallerException : ParametrableException
        {
            public CallerException(string message, Exception innerException) : base(message, innerException)
            { }

            public override EParameterExceptionType Type => EParameterExceptionType.Internal;

            public override ParametrableExceptionHandler GetHandler()
            {
                // Builds on the base handler and changes only its message, so the other fields
                // keep whatever the base set.
                var handler = base.GetHandler();
                handler.Message = "caller: " + handler.Message;
                return handler;
            }
        }

        [Fact]
        public void GetHandler_DescribesTheException_WithTheThrowsTrace()
        {
            var exception = new ParametrableInternalException("boom");
            // The runtime records a stack trace only when the exception is thrown, so this
            // unthrown exception has none yet.
            Assert.Null(exception.GetHandler().StackTrace);

            try
            {
                throw exception;
            }
            catch (ParametrableInternalException caught)
            {
                var handler = caught.GetHandler();
                Assert.Equal("boom", handler.Message);
                // The trace is captured at the throw above, so it names this test method.
                Assert.Contains(nameof(this.GetHandler_DescribesTheException_WithTheThrowsTrace), handler.StackTrace);
                Assert.Equal(EParameterExceptionType.Internal, handler.Type);
                Assert.Null(handler.InnerExceptionHandler);
            }
        }

        [Fact]
        public void StaticGetHandler_MarksTypeNotFoundInternal_AndUsesAnOverride()
        {
            // The chain is not-found, then CallerException, then a plain Exception, so the leaf is
            // not a library type.
            var handler = ParametrableException.GetHandler(
                new TypeNotFoundException("no type", new CallerException("middle", new Exception("leaf"))));

            Assert.Equal("no type", handler.Message);
            Assert.Equal(EParameterExceptionType.Internal, handler.Type);
            Assert.Equal("caller: middle", handler.InnerExceptionHandler.Message);
            Assert.Equal("leaf", handler.InnerExceptionHandler.InnerExceptionHandler.Message);
            // The leaf has no inner exception, so the chain ends with null three levels down.
            Assert.Null(handler.InnerExceptionHandler.InnerExceptionHandler.InnerExceptionHandler);
        }

        [Fact]
        public void GetSerializedHandler_IncludesNestedHandlers()
        {
            var json = new CallerException("top", new ParametrableInternalException("inner")).GetSerializedHandler();
            var handler = JsonConvert.DeserializeObject<ParametrableExceptionHandler>(json);

            // The prefix shows the serialized JSON came from the override.
            Assert.Equal("caller: top", handler.Message);
            Assert.Equal("inner", handler.InnerExceptionHandler.Message);
        }
    }
}
