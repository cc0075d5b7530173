/*
 * A fixed ICacheData descriptor in which every member returns a constant. LogicalName and Name
 * share one text, CacheGroupId1 mirrors DataId, and storage by name and by either group is
 * switched off.
 */
using System;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
	public class CacheInitializeInfo : ICacheData
	{
		#region Public Properties

		public Guid DataId => default(Guid);
		public Guid CacheGroupId1 => DataId;
		public string LogicalName => "CacheInitializeInfo";
		public string Name => "CacheInitializeInfo";

		public bool StoreByGroupId1 => false;

		public bool StoreByName => false;

		public bool StoreByGroupId2 => false;
		public Guid CacheGroupId2 => Guid.Empty;
		public string GroupId1Field => "";
		public string GroupId2Field => "";

		public string CacheNameField => "";

		#endregion
	}
}
