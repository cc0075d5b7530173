/*
 * Holds the plugin assembly table, key and column names as static strings, plus per-column length
 * limits. The string values match the literals used in PluginAssembly, and its DataView takes
 * three of them.
 */
using System;
using System.Dynamic;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
	public static class PluginAssemblyProperties
	{
		#region Database Entity Attributes
	
		public static readonly string DatabaseTableName = "pluginassembly";
		public static readonly string DatabasePrimaryKeyName = "pluginassemblyid";
		public static readonly string PrimaryFieldName = "displayname";
		
		#endregion
				
		#region Database Columns
	
		public static readonly string DisplayName = "displayname";
		public static readonly string AssemblyName = "assemblyname";
		public static readonly string Version = "version";
		public static readonly string OriginatingProductId = "originatingproductid";
		
		#endregion
		
		#region Name Properties Name
	
		/// <summary>
		/// This is the output name under which PluginAssembly's formatted-data query returns the
		/// product name for originatingproductid.
		/// </summary>
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
		
		#endregion
		
		 #region Max Length
			
		/// <summary>
		/// Maximum character lengths per column; for example, Version allows 23 characters.
		/// </summary>
		public static readonly int DisplayName_MaxLength = 250;
		public static readonly int AssemblyName_MaxLength = 256;
		public static readonly int Version_MaxLength = 23;
		
		#endregion

		#region Name Properties Max Length
	
		public static readonly int OriginatingProductIdName_MaxLength = 200;
		
		#endregion
			
	}


}
