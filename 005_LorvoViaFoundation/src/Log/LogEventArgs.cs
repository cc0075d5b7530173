using System;

namespace LorvoVia.Foundation.Log
{
    /// <summary>
    /// Provides a class to contain event arguments to be passed as a parameter.
    /// </summary>
	public class LogEventArgs : EventArgs
	{       
		/// <summary>
		/// Returns or sets a value to contain the message
		/// </summary>
		public string Message { get; set; }
	}
}
