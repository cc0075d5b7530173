using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract()]
	public class ReferenceDataGroup
	{
		public ReferenceDataGroup()
		{
			// Items starts as an empty list, so a new group can be added to without a null check.
			Items = new List<ReferenceDataSplashScreenItem>();
		}

		/// <summary>
		/// Gets or sets the id of this Reference Data Group.
		/// </summary>
		[DataMember()]
		public Guid Id { get; set; }


		/// <summary>
		/// Gets the versioned group id of this instance.
		/// </summary>
		public string GroupId { get => "{0}_Group".FormatSelf(Id).ToLower().Replace("-", ""); }

		/// <summary>
		/// Gets or sets the module value that corresponds with this reference data.
		/// </summary>
		[DataMember()]
		public string Module { get; set; }

		/// <summary>
		/// Gets or sets the set of items for this reference data group.
		/// </summary>
		[DataMember()]
		public List<ReferenceDataSplashScreenItem> Items { get; set; }
	}
}
