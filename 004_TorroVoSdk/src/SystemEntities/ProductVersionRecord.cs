/*
 * Holds a flat, serializable copy of a product version's id, name and version numbers, with each
 * missing number set to zero.
 */
#region using

using System;
using System.Runtime.Serialization;

#endregion

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ProductVersionRecord
    {
        public ProductVersionRecord()
        {
        }

        /// <summary>
        /// A null source leaves every property at its default. Otherwise each nullable value falls
        /// back to its default, so a null MinorVersion becomes 0 and a null Id becomes Guid.Empty.
        /// </summary>
        public ProductVersionRecord( ProductVersion source )
        {
            if ( source == null )
            {
                return;
            }

            Id = source.Id.GetValueOrDefault();
            VersionName = source.VersionName;
            MajorVersion = source.MajorVersion.GetValueOrDefault();
            MinorVersion = source.MinorVersion.GetValueOrDefault();
            RevisionNumber = source.RevisionNumber.GetValueOrDefault();
            HotfixNumber = source.HotfixNumber.GetValueOrDefault();
            BuildNumber = source.BuildNumber.GetValueOrDefault();
        }

        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string VersionName { get; set; }
        [DataMember]
        public int MajorVersion { get; set; }
        [DataMember]
        public int MinorVersion { get; set; }
        [DataMember]
        public int RevisionNumber { get; set; }
        [DataMember]
        public int HotfixNumber { get; set; }
        [DataMember]
        public int BuildNumber { get; set; }
    }
}
