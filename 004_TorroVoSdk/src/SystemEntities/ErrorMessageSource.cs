namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Source names passed to the ParameterHandler checks, naming where an error was raised.
    /// </summary>
    public static class ErrorMessageSource
    {
        public const string Validation = "Validation";
    }
}
