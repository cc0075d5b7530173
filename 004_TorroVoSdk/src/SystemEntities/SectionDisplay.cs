/*
 * Models one document section as a node in a tree of sections, holding its question displays and
 * nested sub-sections. Through ITreeViewNode the node id, text, value and children fall back to
 * section data whenever they have not been set explicitly, so a tree view can be built directly
 * from the section hierarchy. UseNormalPrintLayout decides whether the section prints in a single
 * column or in the multi-column layout named by its properties, checking that every question has a
 * unique, in-range position. SectionQuestionDisplay groups the question displays belonging to one
 * section question.
 */
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [System.Serializable]
    public class SectionDisplay : ITreeViewNode
    {
        private string _nodeId;
        private string _nodeText;
        private string _nodeValue;

        private string _primaryEntityLogicalName;
        private string _relatedEntityLogicalName;
        private string _relationshipFieldName;
        [IgnoreDataMember]
        public string NodeType { get; set; } = Enums.TreeViewNodePrintType.Section.ToString();

        private List<ITreeViewNode> _childNodes;

        /// <summary>
        /// SectionProperties is not set here, yet NodeId's fallback and UseNormalPrintLayout both
        /// read it, so it must be assigned before either is used.
        /// </summary>
        public SectionDisplay()
        {
            SectionQuestions = new List<SectionQuestionDisplay>();
            SubSections = new List<SectionDisplay>();
            DisplayMode = Enums.SectionDisplayMode.NotSet;
        }

        public DocumentSection SectionProperties { get; set; }

        public bool CanEditOnPortal { get; set; }

        public List<SectionQuestionDisplay> SectionQuestions { get; set; }

        public List<SectionDisplay> SubSections { get; set; }

        public string LocalizedSectionName { get; set; }

        public string LocalizedUserInstructions { get; set; }

        public bool UserInstructionsExpanded { get; set; }

        public AssessmentSection AssessmentSection { get; set; }

        public Enums.SectionDisplayMode DisplayMode { get; set; }

        public int Level { get; set; }


        public bool ShowCompleteFlag { get; set; }

        #region Tree View

        [IgnoreDataMember]
        public string NodeId
        {
            get
            {
                // An explicitly set id wins; otherwise the section's DataId is used as text.
                if (!_nodeId.IsNotEmpty())
                {
                    return SectionProperties.DataId.ToString();
                }
                return _nodeId;
            }
            set
            {
                _nodeId = value;
            }
        }
        [IgnoreDataMember]
        public string NodeText
        {
            get
            {
                if (!_nodeText.IsNotEmpty())
                {
                    return LocalizedSectionName;
                }
                return _nodeText;
            }
            set
            {
                _nodeText = value;
            }
        }
        [IgnoreDataMember]
        public string NodeValue
        {
            get
            {
                // The fallback goes to NodeId, which may itself fall back to DataId, so an unset
                // value resolves to the section's DataId.
                if (!_nodeValue.IsNotEmpty())
                {
                    return NodeId;
                }
                return _nodeValue;
            }
            set
            {
                _nodeValue = value;
            }
        }
        [IgnoreDataMember]
        public bool? NodeChecked { get; set; }
        [IgnoreDataMember]
        public bool? NodeDisabled { get; set; }

        #region CareUnbound

        [IgnoreDataMember]
        public string PrimaryEntityLogicalName
        {
            get
            {
                return _primaryEntityLogicalName;
            }
            set
            {
                _primaryEntityLogicalName = value;
            }
        }

        [IgnoreDataMember]
        public string RelatedEntityLogicalName
        {
            get
            {
                return _relatedEntityLogicalName;
            }
            set
            {
                _relatedEntityLogicalName = value;
            }
        }

        [IgnoreDataMember]
        public string RelationshipFieldName
        {
            get
            {
                return _relationshipFieldName;
            }
            set
            {
                _relationshipFieldName = value;

            }
        }
        #endregion

        #region TorroVo

        [IgnoreDataMember]
        public List<ITreeViewNode> ChildNodes
        {
            get
            {
                // Until a list is assigned, each read returns a fresh list built from SubSections,
                // so adding to that list does not change SubSections. Assigning null restores this
                // fallback, and null is returned only when SubSections is also null.
                if (_childNodes == null)
                {
                    if (SubSections == null)
                    {
                        return null;
                    }
                    return SubSections.ToList<ITreeViewNode>();
                }
                return _childNodes;
            }
            set
            {
                _childNodes = value;
            }
        }
        #endregion

        #endregion

        public bool UseNormalPrintLayout()
        {
            var useNormalPrintLayout = true;

            // A missing PrintLayoutId counts as 1, so only layouts above 1 with at least two
            // questions try the multi-column layout; for example, layout 2 with three questions is
            // checked further.
            if (SectionProperties.PrintLayoutId.GetValueOrDefault(1) > 1 &&
                SectionQuestions.Count > 1)
            {
                //Refresh widths
                SectionProperties.AssignPrintWidth();

                useNormalPrintLayout = false; //Use two-column layout

                foreach (var sectionQuestion in SectionQuestions)
                {
                    //Single positioning missing
                    if (sectionQuestion.SectionQuestionProperties.PrintRowPosition == null ||
                        sectionQuestion.SectionQuestionProperties.PrintColumnPositionId == null ||
                        sectionQuestion.SectionQuestionProperties.PrintColumnPositionId.GetValueOrDefault() > SectionProperties.PrintLayoutId.GetValueOrDefault(1))
                    {
                        useNormalPrintLayout = true;
                        break;
                    }

                    //Duplicate positioning
                    if (SectionQuestions.Any(x => x.SectionQuestionProperties.DataId != sectionQuestion.SectionQuestionProperties.DataId &&
                            x.SectionQuestionProperties.PrintRowPosition == sectionQuestion.SectionQuestionProperties.PrintRowPosition &&
                            x.SectionQuestionProperties.PrintColumnPositionId == sectionQuestion.SectionQuestionProperties.PrintColumnPositionId))
                    {
                        useNormalPrintLayout = true; ;//Use single-column layout
                        break;
                    }
                }
            };
            return useNormalPrintLayout;
        }
    }

    [System.Serializable]
    public class SectionQuestionDisplay
    {
        /// <summary>
        /// Questions has a private setter and starts empty, so callers fill the existing list
        /// rather than replacing it.
        /// </summary>
        public SectionQuestionDisplay()
        {
            Questions = new List<QuestionDisplay>();
        }

        public string Identifier { get; set; }

        public DocumentSectionQuestion SectionQuestionProperties { get; set; }

        public List<QuestionDisplay> Questions { get; private set; }

        public string LocalizedCommentsLabel { get; set; }

        public string LocalizedUserInstructions { get; set; }

        public TorroVo.Sdk.SystemEntities.AssessmentSectionQuestion AssessmentSectionQuestion { get; set; }

        public bool ShowAudit { get; set; }

        public bool ShowSpellCheck { get; set; }

        public bool ShowCompare { get; set; }

        public bool ShowMenu { get; set; }

        public bool CanEditOnPortal { get; set; }
    }
}
