/*
 * Carries what a chart needs: option and query strings, columns, category replacement strings, the
 * business object name, the view id and group, and the series lists.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class ChartResponse : BaseServiceResponse
    {
        /// <summary>
        /// Starts both series lists empty so callers can add to them at once;
        /// DataContractSerializer skips constructors, so a payload that lacks these members leaves
        /// them null.
        /// </summary>
        public ChartResponse()
        {
            SeriesResultSet = new List<string>();
            SeriesFields = new List<string>();
        }

        [DataMember]
        public string Options { get; set; }

        [DataMember]
        public string DataQuery { get; set; }

        [DataMember]
        public string Columns { get; set; }

        [DataMember]
        public string FirstCategoryReplaceString { get; set; }

        [DataMember]
        public string SecondCategoryReplaceString { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public Guid ViewId { get; set; }

        [DataMember]
        public DataViewGroup ViewGroup { get; set; }

        [DataMember]
        public List<string> SeriesResultSet { get; set; }

        [DataMember]
        public List<string> SeriesFields { get; set; }
    }
}
