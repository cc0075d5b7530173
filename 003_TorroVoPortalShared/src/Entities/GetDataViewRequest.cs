/*
 * Data contract asking for one page of a data view by id, with the action, target page and
 * function, parent control, and an optional code handler whose parameters become the handler's
 * JSON data. CodeHandlerRequest turns the handler fields into an ExecuteWebsiteHandlerRequest when
 * it is read.
 */
using TorroVo.Portal.Shared.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class GetDataViewRequest
    {
        [DataMember]
        public Guid DataViewId
        {
            get;
            set;
        }
        [DataMember]
        public int PageNumber
        {
            get;
            set;
        }
        [DataMember]
        public DataViewAction DataViewActionId
        {
            get;
            set;
        }
        [DataMember]
        public string TargetPage
        {
            get;
            set;
        }
        [DataMember]
        public string TargetFunction
        {
            get;
            set;
        }
        [DataMember]
        public string ParentControlId
        {
            get;
            set;
        }
        [DataMember]
        public string CodeHandlerName
        {
            get;
            set;
        }
        [DataMember]
        public string Parameters
        {
            get;
            set;
        }

        /// <summary>
        /// Excluded from serialization and rebuilt on each read, so it always reflects the current
        /// CodeHandlerName and Parameters.
        /// </summary>
        [IgnoreDataMember]
        public ExecuteWebsiteHandlerRequest CodeHandlerRequest
        {
            get
            {
                // Only a null name gives null; an empty name still produces a request with an
                // empty Handler. Transactional is left false.
                if (CodeHandlerName == null)
                    return null;

                return new ExecuteWebsiteHandlerRequest()
                {
                    Handler = this.CodeHandlerName,
                    JsonData = this.Parameters,
                    HandlerType = HandlerType.CodeHandler
                };
            }
        }
    }
}
