using System;
using System.Linq;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities.Charts.FormatFunctions {
	/// <summary>
	/// Finds a format function by the class name of an IChartValueFormatFunction in this namespace
	/// (case-insensitive); null when there is none.
	/// </summary>
	public class FormatFunctionFactory : IChartValueFormatFunctionFactory {
		public IChartValueFormatFunction Get( string functionName ) {
			var type = typeof( FormatFunctionFactory ).Assembly.GetTypes()
				.FirstOrDefault( x => x.Namespace == typeof( FormatFunctionFactory ).Namespace
					&& !x.IsAbstract
					&& typeof( IChartValueFormatFunction ).IsAssignableFrom( x )
					&& string.Equals( x.Name, functionName, StringComparison.OrdinalIgnoreCase ) );
			return type == null ? null : (IChartValueFormatFunction) Activator.CreateInstance( type );
		}
	}
}
