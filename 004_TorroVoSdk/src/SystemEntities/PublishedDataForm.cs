/*
 * Holds a published data form as a serializable tree: the form owns a list of tabs, tabs hold
 * sections built through AddSection, and the form also carries script file names and event
 * bindings. Members marked DataMember make up the data contract, while SecurityProfileId and
 * IsRobotDefenceEnabled are excluded from it. The internal Add methods append to the lists the
 * constructor creates, so they rely on those lists being non-null.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedDataForm
    {
        /// <summary>
        /// Starts every collection empty so the Add methods can append without null checks, and
        /// stamps FormGeneratedAt with the current UTC time.
        /// </summary>
        public PublishedDataForm()
        {
            Tabs = new List<PublishedDataFormTab>();
            DataFormScriptFiles = new List<PublishedDataFormScript>();
            DataFormEvents = new List<PublishedDataFormEvent>();
            FormGeneratedAt = DateTime.UtcNow;
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public bool ShowInstructions { get; set; }

        [DataMember]
        public string Instructions { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public Guid? BannerId { get; set; }

        [DataMember]
        public Guid? BannerFieldId { get; set; }

        [DataMember]
        public List<PublishedDataFormTab> Tabs { get; set; }

        [DataMember]
        public List<PublishedDataFormScript> DataFormScriptFiles { get; set; }

        [DataMember]
        public List<PublishedDataFormEvent> DataFormEvents { get; set; }

        [DataMember]
        public bool HasParentField { get; set; }

        [DataMember]
        public FormDisplayMode DisplayMode { get; set; }

        [IgnoreDataMember]
        internal Guid? SecurityProfileId { get; set; }

        [IgnoreDataMember]
        public bool IsRobotDefenceEnabled { get; set; }

        [DataMember]
        public bool ShowLabel { get; set; }

        [DataMember]
        public string ValidFileTypes { get; set; }

        /// <summary>
        /// The setter is private, so code outside the class cannot assign it; it keeps the UTC
        /// timestamp taken in the constructor.
        /// </summary>
        [DataMember]
        public DateTime FormGeneratedAt { get; private set; }

        [DataMember]
        public bool CheckIfModificationsExists { get; set; }

        [DataMember]
        public bool DisableOwnerPrePopulation { get; set; }

        [DataMember]
        public LookupDefaultValue ParentOwner { get; set; }

        /// <summary>
        /// Sections always go into the first tab. If no tab exists yet, a visible one-column tab
        /// named General is created first, so a call on a fresh form leaves Tabs.Count at 1.
        /// </summary>
        internal PublishedDataFormSection AddSection(string uniqueName, string label, int displayOrder, SectionLayout layout = SectionLayout.TwoColumns)
        {
            if (this.Tabs.Count == 0)
            {
                this.Tabs.Add(new PublishedDataFormTab { Layout = TabLayout.OneColumn, UniqueName = "General", Visible = true });
            }

            return this.Tabs[0].AddSection(uniqueName, label, displayOrder, layout);
        }

        internal void AddScriptFile(string fileName, int order = 0)
        {
            this.DataFormScriptFiles.Add(new PublishedDataFormScript { FileName = fileName });
        }

        internal void AddEvent(FormEventType eventType, string functionName, string fieldName = "", int executeOrder = 1)
        {
            this.DataFormEvents.Add(new PublishedDataFormEvent { EventType = eventType, ExecuteOrder = executeOrder, FunctionName = functionName, BusinessObjectFieldName = fieldName });
        }
    }
}
