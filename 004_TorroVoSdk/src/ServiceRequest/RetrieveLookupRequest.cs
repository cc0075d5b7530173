using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// RetrieveLookup Request
	/// </summary>
	[DataContract]
	public class RetrieveLookupRequest
	{
		/// <summary>
		/// Field Id of the BusinessObjectField
		/// </summary>
		[DataMember]
		public Guid? FieldId { get; set; }

		/// <summary>
		/// List of Business Object Names
		/// </summary>
		[DataMember]
		public List<string> BusinessObjectNames { get; set; }

		/// <summary>
		/// System Name of the Business Object
		/// </summary>
		[DataMember]
		public string BusinessObjectName { get; set; }

		/// <summary>
		/// System Name of the Business Object Field
		/// </summary>
		[DataMember]
		public string BusinessObjectFieldName { get; set; }

		/// <summary>
		/// Data View Id
		/// </summary>
		[DataMember]
		public Guid? DataViewId { get; set; }
		
		/// <summary>
		/// Selected Business Object Name
		/// </summary>
		[DataMember]
		public string SelectedBusinessObjectName { get; set; }

		/// <summary>
		/// Records Per Page
		/// </summary>
		[DataMember]
		public int RecordsPerPage { get; set; }

		/// <summary>
		/// Page Number
		/// </summary>
		[DataMember]
		public int PageNumber { get; set; }

		/// <summary>
		/// Sort Column
		/// </summary>
		[DataMember]
		public string SortColumn { get; set; }

		/// <summary>
		/// Sort Order
		/// </summary>
		[DataMember]
		public SortOrder SortOrder { get; set; }

		/// <summary>
		/// Search By
		/// </summary>
		[DataMember]
		public string SearchBy { get; set; }

		/// <summary>
		/// XML Filter
		/// </summary>
		[DataMember]
		public string Filter { get; set; }

		/// <summary>
		/// XML Parent Filters
		/// </summary>
		[DataMember]
		public string ParentFilter { get; set; }

		/// <summary>
		/// Default View Id
		/// </summary>
		[DataMember]
		public Guid? DefaultViewId { get; set; }

		/// <summary>
		/// Restrict To Default View
		/// </summary>
		[DataMember]
		public bool RestrictToDefaultView { get; set; }

		[IgnoreDataMember]
		internal string TableAlias
		{
			// SortColumn must be in "alias.field" form. If it is null this throws
			// NullReferenceException; for "c.name" the alias is "c".
			get { return this.SortColumn.Split('.')[0]; }
		}

		[IgnoreDataMember]
		internal string FieldName
		{
			// SortColumn must contain a dot. For "c.name" this gives "name", while a value with no
			// dot throws IndexOutOfRangeException. Only the first two segments are used, so for
			// "a.b.c" it gives "b".
			get { return this.SortColumn.Split('.')[1]; }
		}
	}
}
