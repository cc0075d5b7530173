/*
 * Holds a Guid and two strings; [Serializable] lets runtime serializers include its backing
 * fields.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    public class FormEntity
    {
        public Guid BusinessObjectId { get; set; }

        public string BusinessObjectName { get; set; }

        public string DisplayName { get ; set; }
    }
}
