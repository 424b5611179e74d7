/*
 * Prints a caught internal exception's handler through GetSerializedHandler, then serializes with
 * Json.NET the handler that the static GetHandler builds for a not-found exception with an inner
 * exception.
 */
#:project ../src

using com.evrivo.lib.parametrages.Commons.Exceptions;
using com.evrivo.lib.parametrages.Commons.Helper;

using Newtonsoft.Json;

try
{
    throw new ParametrableInternalException("The settings could not be read");
}
catch (ParametrableInternalException exception)
{
    Console.WriteLine(exception.GetSerializedHandler());
}

var notFound = new TypeNotFoundException("Type 'Invoice' not found", new InvalidOperationException("No type has that name"));
Console.WriteLine(JsonConvert.SerializeObject(ParametrableException.GetHandler(notFound)));
