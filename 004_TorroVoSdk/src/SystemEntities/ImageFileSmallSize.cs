/*
 * Represents one row of the imagefilesmallsize table on top of BusinessData, which keeps the
 * values in a keyed field store. Each property reads or writes that store under a column name from
 * ImageFileSmallSizeProperties, and the HasChanged and OldValue members look up the same keys. The
 * query methods select this table's columns. When formatted data is requested, they left-join the
 * imagefile table to return the referenced file's name under the ImageFileIdName alias.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;

using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Of the members declared here, only ImageSizeType carries DataMember, so
    /// DataContractSerializer writes the image type through the enum and writes none of the other
    /// properties shown.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ImageFileSmallSize: BusinessData
    {
        /// <summary>
        /// These repeat the strings in ImageFileSmallSizeProperties as constants so the constructor
        /// and OnDeserializing can give the base its table and key names.
        /// </summary>
        public const string DatabaseTableName = "imagefilesmallsize";
        public const string DatabasePrimaryKeyName = "imagefilesmallsizeid";

        #region Fields
        private string[] GetFields()
        {
            return new[] {
              DatabasePrimaryKeyName,
              ImageFileSmallSizeProperties.Data,
              ImageFileSmallSizeProperties.ImageFileId,
              ImageFileSmallSizeProperties.ImageType
            };
        }

        private string[] GetAllFields()
        {
            return new[] {
              ImageFileSmallSizeProperties.Data,
              ImageFileSmallSizeProperties.ImageFileId,
              DatabasePrimaryKeyName,
              ImageFileSmallSizeProperties.ImageType
            };
        }
        #endregion

        #region Constructor
        public ImageFileSmallSize() : base(DatabaseTableName, DatabasePrimaryKeyName){ }
        #endregion

        #region Non Generated
        [IgnoreDataMember]
        public Guid? ImageFileId
        {
            get { return GetGuidValue(ImageFileSmallSizeProperties.ImageFileId); }
            set { this[ImageFileSmallSizeProperties.ImageFileId] = value; }
        }
        #endregion

        #region Generated
        [IgnoreDataMember]
        public int? ImageType
        {
            get { return GetFieldValue<int?>(ImageFileSmallSizeProperties.ImageType); }
            set { this[ImageFileSmallSizeProperties.ImageType] = value; }
        }

        /// <summary>
        /// Data is excluded from both XmlSerializer and DataContractSerializer output of this
        /// class, but it is still read and written through the field store under the data column.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public byte[] Data
        {
            get { return GetFieldValue<byte[]>(ImageFileSmallSizeProperties.Data); }
            set { this[ImageFileSmallSizeProperties.Data] = value; }
        }

        [XmlIgnore]
        public bool ImageFileIdHasChanged => HasChanged(ImageFileSmallSizeProperties.ImageFileId);
        [XmlIgnore]
        public bool ImageTypeHasChanged => HasChanged(ImageFileSmallSizeProperties.ImageType);
        [XmlIgnore]
        public bool DataHasChanged => HasChanged(ImageFileSmallSizeProperties.Data);

        //Original values
        [XmlIgnore]
        public Guid? ImageFileIdOldValue => GetPreviousGuidValue(ImageFileSmallSizeProperties.ImageFileId);
        [XmlIgnore]
        public int? ImageTypeOldValue => GetPreviousFieldValue<int?>(ImageFileSmallSizeProperties.ImageType);
        [XmlIgnore]
        public byte[] DataOldValue => GetPreviousFieldValue<byte[]>(ImageFileSmallSizeProperties.Data);

        // Should serialize properties for Xml serializer
        public bool ShouldSerializeImageFileId() {
            // XmlSerializer calls ShouldSerialize methods by name, so a null ImageFileId or
            // ImageType is left out of the XML instead of being written as a nil element.
            return ImageFileId.HasValue;
        }
        public bool ShouldSerializeImageType() {
            return ImageType.HasValue;
        }


        /// <summary>
        /// Holds the display name of the referenced image file, which the base stores against the
        /// imagefileid key. The retrieve queries select it from the joined imagefile row under the
        /// imagefileid_cwname alias when formatted data is requested.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string ImageFileIdName
        {
            get { return GetReferenceFieldValueName(ImageFileSmallSizeProperties.ImageFileId); }
            set { SetReferenceFieldValueName(ImageFileSmallSizeProperties.ImageFileId, value); }
        }

        [XmlIgnore]
        public bool ImageFileIdNameHasChanged => HasReferenceFieldValueNameChanged(ImageFileSmallSizeProperties.ImageFileId);

        [XmlIgnore]
        public string ImageFileIdNameOldValue => GetPreviousReferenceFieldValueName(ImageFileSmallSizeProperties.ImageFileId);
        #endregion

        #region DB Interaction
        /// <summary>
        /// Always filters on the primary key with a single AND condition. With includeFormattedData
        /// the query also gets the GetAllFields columns, the joined name field and the imagefile
        /// relationship; otherwise it reads only the four GetFields columns.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(ImageFileSmallSizeProperties.DatabaseTableName, GetFields())
            {
                PrimaryKeyName = ImageFileSmallSizeProperties.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                query.AddThisTableFields(
                    GetAllFields());

                query.Fields.Add(new DataField("", "imagefileimagefileid", ImageFileSmallSizeProperties.ImageFileIdName));

                // The left join matches imagefile.imagefileid to this table's imagefileid, so a
                // row whose image file is missing still comes back with no name. The alias
                // imagefileimagefileid must match the one in the DataField added just above.
                query.AddThisTableRelationship(
                    "imagefile", 
                    "imagefileid", 
                    ImageFileSmallSizeProperties.ImageFileId, 
                    JoinOperator.LeftJoin,
                    "imagefileimagefileid",
                    false);
            }

            query.AddThisTableCondition(
                ImageFileSmallSizeProperties.DatabasePrimaryKeyName,
                ConditionOperatorType.Equal,
                id);
            return query;
        }
        /// <summary>
        /// The query has no condition, paging or order, so running it selects every row with the
        /// GetFields columns.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {

            DataQuery query = new DataQuery(ImageFileSmallSizeProperties.DatabaseTableName, GetFields())
            {
                PrimaryKeyName = ImageFileSmallSizeProperties.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            return query;
        }

        /// <summary>
        /// Starts from GetAllFields. PageNumber and RecordsPerPage are read with .Value, so a
        /// request with UsePaging set and either one null throws InvalidOperationException.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(
                ImageFileSmallSizeProperties.DatabaseTableName,
                GetAllFields())
            {
                PrimaryKeyName = ImageFileSmallSizeProperties.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("", "imagefileimagefileid", ImageFileSmallSizeProperties.ImageFileIdName));

                query.AddThisTableRelationship(
                    "imagefile",
                    "imagefileid",
                    ImageFileSmallSizeProperties.ImageFileId,
                    JoinOperator.LeftJoin,
                    "imagefileimagefileid",
                    false);
            }

            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The key order is appended after any caller sort, so it breaks ties. With SortOptions
            // [imagetype descending] the order becomes imagetype descending, then
            // imagefilesmallsizeid ascending; with no options it is the key alone.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            return query;
        }
        #endregion



        #region Serialization
        /// <summary>
        /// DataContractSerializer creates the object without running the constructor, so the table
        /// and key names are set here before members are filled.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
        #endregion

        #region Custom Code
        /// <summary>
        /// The getter casts ImageType directly: a stored 2 gives (ImageSizeType)2, and null gives
        /// the enum's zero value. The setter ignores that zero value, so assigning it, including
        /// during deserialization, leaves ImageType unchanged rather than clearing it.
        /// </summary>
        [DataMember]
        public ImageSizeType ImageSizeType
        {
            get
            {
                if (ImageType.HasValue)
                {
                    return (ImageSizeType)ImageType.Value;
                }
                return default(ImageSizeType);
            }
            set
            {
                if (value != default(ImageSizeType))
                {
                    ImageType = (int)value;
                }
            }
        }

        /// <summary>
        /// The base checks run first. Then ImageFileId and ImageType go to the ParameterHandler
        /// checks, each labelled with its property name under the Validation category.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            ParameterHandler.ThrowIfGuidEmpty(ImageFileId, "ImageFileId", "Validation");
            ParameterHandler.ThrowIfNotPositive(ImageType, "ImageType", "Validation");
        }

        /// <summary>
        /// This method is left empty, so the user id, name and audit operation passed in are not
        /// written to this record.
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {
        }
        #endregion
    }
}
