namespace com.evrivo.lib.parametrages.Commons.Enums
{
    /// <summary>
    /// Internal is the default value, which ParametrableInternalException.Type reads.
    /// </summary>
    public enum EParameterExceptionType
    {
        Internal,
    }
}
