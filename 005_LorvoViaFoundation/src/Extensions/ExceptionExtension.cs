namespace LorvoVia.Foundation.Extensions
{
	using LorvoVia.Foundation.Enums;
	using LorvoVia.Foundation.Exceptions;
	using LorvoVia.Foundation.SystemEntities;
	using System;
	using System.Text;

	/// <summary>
	/// Exception extension class.
	/// </summary>
	public static class ExceptionExtension
	{
		/// <summary>
		/// Gets the exception message.
		/// </summary>
		/// <param name="ex">The ex.</param>
		/// <returns></returns>
		public static string GetExceptionMessage(this Exception ex)
		{
			var sb = new StringBuilder();
			// The report starts with a blank line. Inner exceptions recurse, each in its own block
			// under "[Inner Exception: ]", outermost first.
			sb.AppendLine();
			if (!string.IsNullOrEmpty(ex.Message))
			{
				sb.AppendLine("Error Message: " + ex.Message);
			}
			// The type is always written, even when the message is empty.
			sb.AppendLine("Exception Type: " + ex.GetType().ToString());

			// StackTrace is null for an exception that was never thrown, so the section is left
			// out.
			if (!string.IsNullOrEmpty(ex.StackTrace))
			{
				sb.AppendLine();
				sb.AppendLine("Stack Trace: ");
				sb.AppendLine(ex.StackTrace);
			}
			if (!string.IsNullOrEmpty(ex.Source))
			{
				sb.AppendLine();
				sb.AppendLine("Source: ");
				sb.AppendLine(ex.Source);
			}
			if (ex.InnerException != null)
			{
				sb.AppendLine();
				sb.AppendLine("[Inner Exception: ]");
				sb.Append(ex.InnerException.GetExceptionMessage());
			}
			return sb.ToString();
		}

		/// <summary>
		/// Converts a .NET exception to FaultException.
		/// </summary>
		/// <param name="ex">The ex.</param>
		/// <returns></returns>
		public static FaultException ToFaultException(this Exception ex)
		{
			// Every exception maps to category Error with code "UnknownError". Only the immediate
			// inner message is kept, and deeper ones are dropped.
			var result = new FaultException
			{
				Message = ex.Message,
				Category = ExceptionCategory.Error,
				ErrorCode = "UnknownError",
				Source = ex.Source
			};
			if (ex.InnerException != null)
			{
				result.InnerExceptionMessage = ex.InnerException.Message;
			}
			return result;
		}

		/// <summary>
		/// Converts a .NET exception to <see cref="BaseApiResponse" />.
		/// </summary>
		/// <param name="ex">The ex.</param>
		/// <returns></returns>
		public static BaseApiResponse ToApiErrorResponse(this Exception ex)
		{
			// Only Message is carried over. The type, stack trace and inner exceptions are
			// dropped.
			var result = new BaseApiResponse
			{
				Error = ex.Message
			};
			return result;
		}
	}
}
