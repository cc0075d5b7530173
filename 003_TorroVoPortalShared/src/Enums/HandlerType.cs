namespace TorroVo.Portal.Shared.Enums
{
    /// <summary>
    /// Used to tell DataForm or DataView Handlers how to run.
    /// </summary>
    public enum HandlerType
    {
        /// <summary>
        /// Unknown. 
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Handler should be treated as C# code. 
        /// </summary>
        CodeHandler = 1,
        /// <summary>
        /// Handler should be treated as a .cs file, and imported dynamically at runtime. 
        /// </summary>
        FileHandler = 2,
    }
}
