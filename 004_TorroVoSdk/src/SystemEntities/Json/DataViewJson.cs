/*
 * Gives the JSON shape of a data view, with short keys and nulls skipped. It adds a method that
 * checks whether the view fits a requested view kind, and a converter to the option-set form used
 * for view pickers.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataViewJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        public int DataViewTypeId { get; set; }

        [JsonIgnore]
        public DataViewType ViewType => (DataViewType)DataViewTypeId;

        [JsonProperty("for")]
        public int ViewForId { get; set; }

        /// <summary>
        /// This property has no JsonIgnore. Newtonsoft writes public get-only properties, so
        /// ViewFor appears in serialized output under its own name, and it is skipped on read
        /// because it has no setter.
        /// </summary>
        public ViewForType ViewFor => (ViewForType)ViewForId;

        [JsonProperty("profile")]
        public Guid? SecurityProfileId { get; set; }

        [JsonProperty("lblId")]
        public Guid? LabelId { get; set; }

        [JsonProperty("route")]
        public string ApiRoute { get; set; }

        /// <summary>
        /// Not nullable, so it is always written; an absent "visible" key reads as false.
        /// </summary>
        [JsonProperty("visible")]
        public bool Visible { get; set; }

        [JsonProperty("default")]
        public bool? DefaultView { get; set; }

        /// <summary>
        /// A request for Main accepts any view whose type is not SearchResults, Related or Lookup.
        /// A request for Related, SearchResults or Lookup needs an exact match, and any other
        /// requested type returns false. Example: a view of type Related checked against Main gives
        /// false, but checked against Related gives true.
        /// </summary>
        public bool IsValidView(DataViewType type)
        {
            switch (type)
            {
                case DataViewType.Main:
                    return ViewType != DataViewType.SearchResults && ViewType != DataViewType.Related && ViewType != DataViewType.Lookup;
                case DataViewType.Related:
                    return ViewType == DataViewType.Related;
                case DataViewType.SearchResults:
                    return ViewType == DataViewType.SearchResults;
                case DataViewType.Lookup:
                    return ViewType == DataViewType.Lookup;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Looks up the display name by LabelId in the given dictionary, passing Name as the second
        /// argument. A null DefaultView becomes false, and the group is set to System on every
        /// call.
        /// </summary>
        public DataViewForOptionSet ToDataViewForOptionSet(GuidTextDictionary textDictionary)
        {
            return new DataViewForOptionSet
            {
                Id = Id,
                Name = Name,
                DisplayName = textDictionary.GetText(LabelId, Name),
                DefaultView = DefaultView ?? false,
                Group = DataViewGroup.System,
                ViewType = ViewType
            };
        }
    }
}
