/*
 * Holds a workflow rule as an ordered list of steps, where each step keeps a ProcessOrder-sorted
 * list of entries, each wrapping either an action or a group condition, and each group condition
 * has Then and Else sides that hold either a list of actions or one nested group condition. Parse
 * and GetXml move the rule to and from XML, and ToWorkflow packs that XML with the rule's identity
 * fields into a WorkflowRecord. Query and edit methods find nodes through lazy depth-first
 * walkers, which stamp each branch action with its group condition and block type, and each nested
 * group condition with its parent and block type. DeleteAction and DeleteGroupCondition read those
 * stamps, so they first fetch the node through a walker. Step-level inserts and deletes shift the
 * ProcessOrder of the other entries and re-sort the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Two serializers read these members: the data contract serializer takes every DataMember,
    /// while XmlSerializer skips each XmlIgnore member, so the XML built by GetXml carries only
    /// Steps and the Executed and RunOrdered attributes.
    /// </summary>
    [DataContract]
    public class WorkflowRule
    {
        [DataMember]
        [XmlIgnore]
        public Guid? Id { get; set; }

        [DataMember]
        [XmlIgnore]
        public string Name { get; set; }

        [DataMember]
        [XmlIgnore]
        public bool Published { get; set; }

        [DataMember]
        [XmlIgnore]
        public Guid BusinessObjectId { get; set; }

        [DataMember]
        [XmlIgnore]
        public string BusinessObjectIcon { get; set; }

        [DataMember]
        [XmlIgnore]
        public string BusinessObjectLabel { get; set; }

        /// <summary>
        /// ToWorkflow stores this enum as its integer value in WorkflowRecord.TypeId.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public WorkflowType Type { get; set; }

        /// <summary>
        /// Written as repeated WorkflowStep elements directly under the root, without a wrapping
        /// list element. Every lookup below walks this list front to back, so a step's position
        /// decides what GetResultActionsBeforeStep and GetResultActionsBeforeAction treat as
        /// earlier.
        /// </summary>
        [DataMember]
        [XmlElement("WorkflowStep")]
        public List<WorkflowStep> Steps { get; set; }

        [DataMember]
        [XmlAttribute]
        public bool Executed { get; set; }
        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize naming pattern: the Executed attribute is
        /// written only when true, and a rule read back without it keeps the default false.
        /// </summary>
        public bool ShouldSerializeExecuted()
        {
            return Executed == true;
        }

        /// <summary>
        /// Has no ShouldSerialize companion, so this attribute is written whether it is true or
        /// false.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool RunOrdered { get; set; }

        [IgnoreDataMember]
        [XmlIgnore]
        public bool ReadOnly
        {
            // Derived on each read and stored by neither serializer; true once the rule is
            // published or has been executed.
            get { return Published || Executed; }
        }

        [DataMember]
        [XmlIgnore]
        public bool Invalid { get; set; }

        /// <summary>
        /// Ignored by both serializers, so the value lasts only as long as this object.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public bool AutoDeleteCompletedJobs { get; set; }
    
        /// <summary>
        /// Moves each step's legacy Actions list, or its single legacy GroupCondition, into
        /// ActionsOrConditions, giving each moved item the next free ProcessOrder after the entries
        /// already there. It does not re-sort, so the numbering only lines up when the existing
        /// entries already hold orders 0 to Count minus 1.
        /// </summary>
        public void ParseSteps()
        {
            foreach (var step in Steps)
            {
                if (step.ActionsOrConditions == null)
                {
                    step.ActionsOrConditions = new List<WorkflowActionOrCondition>();
                }
                // New orders start at the current count: a step with two existing entries and
                // three legacy actions gets orders 2, 3 and 4 for those actions.
                var maxProcessOrder = step.ActionsOrConditions.Count;

                // When a step carries both legacy forms, only the actions are moved; the group
                // condition is still cleared below and is therefore dropped.
                if (step.Actions != null && step.Actions.Any())
                {
                    foreach (var action in step.Actions)
                    {
                        var actionOrCondition = new WorkflowActionOrCondition
                        {
                            Id = Guid.NewGuid(),
                            ProcessOrder = maxProcessOrder,
                            Action = action
                        };
                        step.ActionsOrConditions.Add(actionOrCondition);
                        maxProcessOrder++;
                    }
                }
                else if (step.GroupCondition != null)
                {
                    var actionOrCondition = new WorkflowActionOrCondition
                    {
                        Id = Guid.NewGuid(),
                        ProcessOrder = maxProcessOrder,
                        GroupCondition = step.GroupCondition
                    };
                    step.ActionsOrConditions.Add(actionOrCondition);
                }
                // Clearing the legacy fields keeps a second call from adding the same items again.
                step.Actions = null;
                step.GroupCondition = null;
            }
        }

        /// <summary>
        /// Returns the rule as deserialized without calling ParseSteps, so legacy Actions and
        /// GroupCondition on the steps stay in place until ParseSteps is run.
        /// </summary>
        public static WorkflowRule Parse(string workflowRuleXml)
        {
            return Serializer.Deserialize<WorkflowRule>(workflowRuleXml);
        }

        /// <summary>
        /// BusinessObjectIcon, BusinessObjectLabel and Invalid reach the record neither as fields
        /// nor through the XML; Executed and RunOrdered travel inside WorkflowXml.
        /// </summary>
        public WorkflowRecord ToWorkflow(bool validateMaxDepth = true)
        {
            return new WorkflowRecord
            {
                Id = Id,
                Name = Name,
                Published = Published,
                BusinessObjectId = BusinessObjectId,
                TypeId = (int)this.Type,
                WorkflowXml = GetXml(validateMaxDepth)
            };
        }

        /// <summary>
        /// Serializes first and checks the depth of the finished text afterwards. With
        /// validateMaxDepth false the text is returned unchecked, and what a failed check does is
        /// left to XmlValidationHelper.
        /// </summary>
        public string GetXml(bool validateMaxDepth = true)
        {
 // validate XML max depth
            var xml = Serializer.Serialize(this, true);
            if (validateMaxDepth)
            {
             var xmlValidationHelper = new XmlValidationHelper();
                xmlValidationHelper.ValidateMaxDepth(xml, 24);
            }

            return xml;
        }

        /// <summary>
        /// Removes only the first step with the matching Id and returns false when there is none;
        /// the remaining steps keep their Ids and their entries keep their ProcessOrder values.
        /// </summary>
        public bool DeleteStep(int stepId)
        {
            var step = Steps.FirstOrDefault(x => x.Id == stepId);
            if (step == null)
            {
                return false;
            }
            return Steps.Remove(step);
        }

        /// <summary>
        /// Create a new workflow action
        /// </summary>
        /// <param name="stepId">Parent step Id</param>
        /// <param name="parentGroupConditionId">Parent group condition Id (if not null, the created action will be stored in the ThenActions or ElseActions list of group condition, otherwise its will be stored in the Actions list of step)</param>
        /// <param name="blockType">If 'parentGroupConditionId' is not null, block type 'Then' or 'Else' will defines where that the created action should be stored (ThenActions or ElseActions)</param>
        public Guid? AddAction(int stepId, Guid? parentGroupConditionId, ConditionBlockType blockType, int processOrder)
        {
            // The new action starts with the name "None", and its Id is what the caller gets back.
            var workflowAction = new WorkflowAction
            {
                Id = Guid.NewGuid(),
                Name = "None"
            };
            // With a parent group condition, processOrder is not used: the action is appended to
            // the end of the chosen branch list.
            if (parentGroupConditionId != null)
            {
                // Any block type other than Then or Else fails before the parent is looked up.
                if (blockType != ConditionBlockType.Then && blockType != ConditionBlockType.Else)
                {
                    return null;
                }

                // The parent is looked up only inside step stepId, among that step's top-level and
                // nested group conditions.
                var groupCondition = GetGroupCondition(stepId, parentGroupConditionId.Value);

                if (groupCondition == null)
                {
                    return null;
                }

                // Branch lists carry no ProcessOrder, so a missing list is created and the action
                // simply goes last.
                if (blockType == ConditionBlockType.Then)
                {
                    if (groupCondition.ThenActions == null)
                    {
                        groupCondition.ThenActions = new List<WorkflowAction>();
                    }
                    groupCondition.ThenActions.Add(workflowAction);
                }
                else if (blockType == ConditionBlockType.Else)
                {
                    if (groupCondition.ElseActions == null)
                    {
                        groupCondition.ElseActions = new List<WorkflowAction>();
                    }
                    groupCondition.ElseActions.Add(workflowAction);
                }
            }
            else
            {
                // Without a parent, the action becomes a top-level entry of the step at the given
                // processOrder.
                var step = Steps.FirstOrDefault(x => x.Id == stepId);

                if (step == null)
                {
                    return null;
                }

                if (step.ActionsOrConditions == null)
                {
                    step.ActionsOrConditions = new List<WorkflowActionOrCondition>();
                }

                var actionOrCondition = new WorkflowActionOrCondition
                {
                    Id = Guid.NewGuid(),
                    ProcessOrder = processOrder,
                    Action = workflowAction
                };

                // Shifts later entries and re-sorts; the new entry itself keeps processOrder as
                // its order.
                AddNewActionOrCondition(step, actionOrCondition, processOrder);
            }
            // A null return means the block type, the step or the parent lookup failed and nothing
            // was added.
            return workflowAction.Id;
        }

        /// <summary>
        /// Search action inside the step
        /// </summary>
        public WorkflowAction GetAction(int stepId, Guid actionId)
        {
            var step = Steps.FirstOrDefault(x => x.Id == stepId);
            if (step == null)
            {
                return null;
            }
            // Going through the walker stamps each branch action it visits, the match included,
            // with its group condition and block type, and DeleteAction relies on those stamps.
            return GetActionsInStep(step).FirstOrDefault(x => x.Id == actionId);
        }

        /// <summary>
        /// Search action inside all steps
        /// </summary>
        public WorkflowAction GetAction(Guid actionId)
        {
            // Searches steps in list order and returns the first match, so if an id repeats, the
            // earliest step wins.
            return GetActions().FirstOrDefault(x => x.Id == actionId);
        }

        /// <summary>
        /// Removes the action from the Then or Else list the walker stamped it with; otherwise it
        /// removes the action from the step's top-level entries and renumbers them.
        /// </summary>
        public bool DeleteAction(int stepId, Guid actionId)
        {
            var action = GetAction(stepId, actionId);

            if (null == action)
            {
                return false;
            }
            // GroupCondition and BlockType were set by the walk inside GetAction, so they point at
            // the branch list that currently holds the action.
            if (action.BlockType == ConditionBlockType.Then)
            {
                return action.GroupCondition.ThenActions.Remove(action);
            }
            if (action.BlockType == ConditionBlockType.Else)
            {
                return action.GroupCondition.ElseActions.Remove(action);
            }
            
            // Actions held directly by the step are not stamped by the walker, so their BlockType
            // is whatever it already held; they reach this search when it is neither Then nor
            // Else.
            var step = Steps.FirstOrDefault(x => x.Id == stepId);
            if (step != null && step.ActionsOrConditions != null && step.ActionsOrConditions.Any())
            {
                foreach (var actionOrCondition in step.ActionsOrConditions)
                {
                    if (actionOrCondition.Action != null && actionOrCondition.Action == action)
                    {
                        // The method returns right after this call, so the loop never advances
                        // over the list it just changed.
                        return DeleteActionOrCondition(step, actionOrCondition);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Create a new group condition
        /// </summary>
        /// <param name="stepId">Parent step Id</param>
        /// <param name="parentGroupConditionId">Parent group condition Id (if not null, the created action will be stored in the ThenGroupCondition or ElseGroupCondition properties of parent group condition, otherwise its will be stored in the Actions list of step)</param>
        /// <param name="blockType">If 'parentGroupConditionId' is not null, block type 'Then' or 'Else' will defines where the created group condition should be stored (ThenGroupCondition or ElseGroupCondition)</param>
        public Guid? AddGroupCondition(int stepId, Guid? parentGroupConditionId, ConditionBlockType blockType, int processOrder)
        {
            // New group conditions start with the name "True" and And grouping.
            var groupCondition = new WorkflowGroupCondition
            {
                Id = Guid.NewGuid(),
                Name = "True",
                ConditionGroupByType = ConditionGroupByType.And
            };
            if (parentGroupConditionId != null)
            {
                if (blockType != ConditionBlockType.Then && blockType != ConditionBlockType.Else)
                {
                    return null;
                }

                var parentGroupCondition = GetGroupCondition(stepId, parentGroupConditionId.Value);

                if (parentGroupCondition == null)
                {
                    return null;
                }

                // Assigning the slot replaces any nested group condition already there, along with
                // its whole subtree. Once the slot is set, the action walker stops yielding the
                // parent's ThenActions or ElseActions on that side.
                if (blockType == ConditionBlockType.Then)
                {
                    parentGroupCondition.ThenGroupCondition = groupCondition;
                }
                else if (blockType == ConditionBlockType.Else)
                {
                    parentGroupCondition.ElseGroupCondition = groupCondition;
                }
            }
            else
            {
                // Without a parent, the group condition becomes a top-level entry of the step at
                // processOrder, with later entries shifted as in AddAction.
                var step = Steps.FirstOrDefault(x => x.Id == stepId);

                if (step == null)
                {
                    return null;
                }

                if (step.ActionsOrConditions == null)
                {
                    step.ActionsOrConditions = new List<WorkflowActionOrCondition>();
                }
                
                var actionOrCondition = new WorkflowActionOrCondition
                {
                    Id = Guid.NewGuid(),
                    ProcessOrder = processOrder,
                    GroupCondition = groupCondition
                };

                AddNewActionOrCondition(step, actionOrCondition, processOrder);
            }
            return groupCondition.Id;
        }

        /// <summary>
        /// Search groupCondition inside the step
        /// </summary>
        public WorkflowGroupCondition GetGroupCondition(int stepId, Guid groupConditionId)
        {
            var step = Steps.FirstOrDefault(x => x.Id == stepId);
            if (step == null)
            {
                return null;
            }
            // Walks the step's group conditions depth first and stamps each nested one with its
            // parent and block type before yielding it, so the match is stamped too.
            return GetGroupConditionsInStep(step).FirstOrDefault(x => x.Id == groupConditionId);
        }

        /// <summary>
        /// Search groupCondition inside all steps
        /// </summary>
        public WorkflowGroupCondition GetGroupCondition(Guid groupConditionId)
        {
            // Searches every step in list order; nested results carry the same stamps as those
            // from the per-step lookup.
            return GetGroupConditions().FirstOrDefault(x => x.Id == groupConditionId);
        }

        /// <summary>
        /// Removes the group condition together with everything nested under it, since only the
        /// reference to it is cleared or its wrapping entry removed.
        /// </summary>
        public bool DeleteGroupCondition(int stepId, Guid groupConditionId)
        {
            var groupCondition = GetGroupCondition(stepId, groupConditionId);
            if (null == groupCondition)
            {
                return false;
            }
            if (groupCondition.BlockType == ConditionBlockType.Then)
            {
                // The value of an assignment expression is the assigned null, so this branch
                // always reports true after clearing the parent's Then slot.
                return (groupCondition.ParentGroupCondition.ThenGroupCondition = null) == null;
            }
            if (groupCondition.BlockType == ConditionBlockType.Else)
            {
                return (groupCondition.ParentGroupCondition.ElseGroupCondition = null) == null;
            }
            
            // Top-level group conditions are never stamped by the walker; they are removed from
            // the step's entry list, and the remaining entries are renumbered.
            var step = Steps.FirstOrDefault(x => x.Id == stepId);
            if (step != null && step.ActionsOrConditions != null && step.ActionsOrConditions.Any())
            {
                foreach (var actionOrCondition in step.ActionsOrConditions)
                {
                    if (actionOrCondition.GroupCondition != null && actionOrCondition.GroupCondition == groupCondition)
                    {
                        return DeleteActionOrCondition(step, actionOrCondition);
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// True when any action reachable by the walker is a StartWorkflow whose ValueCustom
        /// converts to calledId; a value that converts to null never matches.
        /// </summary>
        public bool CheckWorkflowIsCalled(Guid calledId)
        {
            return GetActions().Any(x => x.ActionType == WorkflowActionCode.StartWorkflow && x.ValueCustom.ToGuid() == calledId);
        }

        /// <summary>
        /// Scans all steps for references to actionId, either in the Action of any field value of
        /// any action or in the Action of any condition of any group condition. Null Fields, Values
        /// and Conditions lists count as holding no references.
        /// </summary>
        public bool CheckActionIsUsed(Guid actionId)
        {
            return GetActions().Any(x =>
                    x.Fields != null &&
                    x.Fields.Any(y =>
                        y.Values != null &&
                        y.Values.Any(z =>
                            z.Action.ToGuid() == actionId)))
                   ||
                   GetGroupConditions().Any(x =>
                       x.Conditions != null &&
                       x.Conditions.Any(y => y.Action.ToGuid() == actionId));
        }

        /// <summary>
        /// True when any action inside the group condition, including those in nested group
        /// conditions on either side, is referenced anywhere in the rule; an unknown group
        /// condition gives false.
        /// </summary>
        public bool CheckActionIsUsedInGroupCondition(int stepId, Guid groupConditionId)
        {
            var groupCondition = GetGroupCondition(stepId, groupConditionId);
            if (groupCondition == null)
            {
                return false;
            }
            // Each candidate runs a full CheckActionIsUsed scan. A ThenActions or ElseActions list
            // is skipped when a nested group condition fills that side, because the walker follows
            // the nested one instead.
            return GetActionsInGroupCondition(groupCondition).Any(x => CheckActionIsUsed(x.Id));
        }

        /// <summary>
        /// Runs the same check over every action in the step, at top level or inside its group
        /// conditions; an unknown step gives false.
        /// </summary>
        public bool CheckActionIsUsedInStep(int stepId)
        {
            var step = Steps.FirstOrDefault(x => x.Id == stepId);
            if (step == null)
            {
                return false;
            }
            return GetActionsInStep(step).Any(x => CheckActionIsUsed(x.Id));
        }

        /// <summary>
        /// Search for invalid action (invalid action return the first matching action)
        /// </summary>
        public WorkflowAction IsValid()
        {
            // Returns the first action, in walker order, whose own IsValid is false; null means
            // every visited action passed, which includes the case of no actions at all.
            return GetActions().FirstOrDefault(x => !x.IsValid());
        }

        /// <summary>
        /// Collects CreateRecord and CustomWorkflow actions, in walker order, that come before a
        /// stopping point, whichever is reached first: action actionId, which is left out; when
        /// actionId is null, the last action of the blockType side of parentGroupConditionId, which
        /// is kept; or the end of step stepId.
        /// </summary>
        public List<WorkflowAction> GetResultActionsBeforeAction(int stepId, Guid? actionId, Guid? parentGroupConditionId, ConditionBlockType blockType)
        {
            var parentActions = new List<WorkflowAction>();

            foreach (var step in Steps)
            {
                foreach (var action in GetActionsInStep(step))
                {
                    if (actionId != null)
                    {
                        var id = action.Id;
                        var searchedActionId = actionId;
                        // Returning before the type check leaves the target action itself out of
                        // the result.
                        if (id == searchedActionId.GetValueOrDefault())
                        {
                            return parentActions;
                        }
                    }

                    // Only these two action types are gathered; GetLocalActions and
                    // GetResultActionsBeforeStep use the same filter.
                    if (action.ActionType == WorkflowActionCode.CreateRecord || action.ActionType == WorkflowActionCode.CustomWorkflow)
                    {
                        parentActions.Add(action);
                    }

                    // Branch actions get their GroupCondition stamped during this same walk, which
                    // ties each one to the group condition being searched. If the chosen side has
                    // no actions, nothing matches and the walk runs on to the end of step stepId.
                    if (actionId == null && parentGroupConditionId != null && action.GroupCondition != null)
                    {
                        var searchedGroupConditionId = parentGroupConditionId;
                        var groupConditionId = action.GroupCondition.Id;
                        // parentGroupConditionId is known to be non-null here, so the comparison
                        // reduces to whether the action's group condition has that id.
                        if (searchedGroupConditionId == (searchedGroupConditionId != null ? groupConditionId : searchedGroupConditionId))
                        {
                            // Reads Then or Else actions, treating a missing list as empty. It matches the action
                            // only when it is the last one in the chosen branch, so the actions
                            // that are its siblings are also counted.
                            if ((blockType == ConditionBlockType.Then ? action.GroupCondition.ThenActions?.LastOrDefault() : action.GroupCondition.ElseActions?.LastOrDefault()) == action)
                            {
                                return parentActions;
                            }
                        }
                    }
                }

                // Checked after the step's actions, so the whole target step is included when
                // nothing stopped earlier: with steps 1, 2 and 3 and stepId 2, matches from steps
                // 1 and 2 are returned.
                if (step.Id == stepId)
                {
                    return parentActions;
                }
            }

            // Reached when no stopping point matched, so the result holds matches from every step.
            return parentActions;
        }

        /// <summary>
        /// Uses the same filter but always includes the whole target step; an unknown stepId yields
        /// matches from every step.
        /// </summary>
        public List<WorkflowAction> GetResultActionsBeforeStep(int stepId)
        {
            var parentActions = new List<WorkflowAction>();

            foreach (var step in Steps)
            {
                if (step.ActionsOrConditions != null && step.ActionsOrConditions.Any())
                {
                    parentActions.AddRange(GetActionsInStep(step).Where(x => x.ActionType == WorkflowActionCode.CreateRecord || x.ActionType == WorkflowActionCode.CustomWorkflow));
                }

                if (step.Id == stepId)
                {
                    return parentActions;
                }
            }

            return parentActions;
        }

        /// <summary>
        /// Gathers distinct business object ids: the rule's own id first, then every id that the
        /// field values, and their direct child values, convert to. Values nested deeper than one
        /// level are not read.
        /// </summary>
        public List<Guid> GetBusinessObjects()
        {
            var businessObjectList = new List<Guid>
            {
                BusinessObjectId
            };
            foreach (var action in GetActions())
            {
                foreach (var actionField in action.Fields)
                {
                    actionField.Values.ForEach(x => {
                        // Values that do not convert to a Guid are skipped, and the Contains check
                        // keeps each id only once.
                        if (x.BusinessObject.ToGuid() != null)
                        {
                            if (!businessObjectList.Contains(x.BusinessObject.ToGuid().Value))
                            {
                                businessObjectList.Add(x.BusinessObject.ToGuid().Value);
                            }
                        }
                        x.Values.Where(y => y.BusinessObject.ToGuid() != null && !businessObjectList.Contains(y.BusinessObject.ToGuid().Value)).ForEach(y =>
                        {
                            businessObjectList.Add(y.BusinessObject.ToGuid().Value);
                        });
                    });
                }
            }
            return businessObjectList;
        }

        /// <summary>
        /// Applies the same two action types as the before-action queries, but across all steps.
        /// </summary>
        public List<WorkflowAction> GetLocalActions()
        {
            return GetActions().Where(x => x.ActionType == WorkflowActionCode.CreateRecord || x.ActionType == WorkflowActionCode.CustomWorkflow).ToList();
        }

        /// <summary>
        /// Follows the same walk as GetBusinessObjects but for Relationship ids, starting from an
        /// empty list, so a rule with no relationships yields an empty list.
        /// </summary>
        public List<Guid> GetRelationships()
        {
            var relationshipList = new List<Guid>();
            foreach (var action in GetActions())
            {
                foreach (var actionField in action.Fields)
                {
                    actionField.Values.ForEach(x =>
                    {
                        if (x.Relationship.ToGuid() != null)
                        {
                            if (!relationshipList.Contains(x.Relationship.ToGuid().Value))
                            {
                                relationshipList.Add(x.Relationship.ToGuid().Value);
                            }
                        }
                        x.Values.Where(y => y.Relationship.ToGuid() != null && !relationshipList.Contains(y.Relationship.ToGuid().Value)).ForEach(y =>
                        {
                            relationshipList.Add(y.Relationship.ToGuid().Value);
                        });
                    });
                }
            }
            return relationshipList;
        }

        /// <summary>
        /// Loop for all groupCondition inside all steps
        /// </summary>
        public IEnumerable<WorkflowGroupCondition> GetGroupConditions()
        {
            // Lazy: nested group conditions are stamped only as the sequence is enumerated, so a
            // caller that stops early leaves the later ones unstamped.
            foreach (var step in Steps)
            {
                foreach (var groupCondition in GetGroupConditionsInStep(step))
                {
                    yield return groupCondition;
                }
            }
        }

        /// <summary>
        /// Loop for all actions inside all steps
        /// </summary>
        public IEnumerable<WorkflowAction> GetActions()
        {
            // Also lazy; branch actions are stamped only as the caller reaches them.
            foreach (var step in Steps)
            {
                foreach (var action in GetActionsInStep(step))
                {
                    yield return action;
                }
            }
        }

        /// <summary>
        /// Loop for all actions inside the step
        /// </summary>
        private IEnumerable<WorkflowAction> GetActionsInStep(WorkflowStep step)
        {
            // Entries are visited in list order, which AddNewActionOrCondition and
            // DeleteActionOrCondition keep sorted by ProcessOrder.
            if (step.ActionsOrConditions != null && step.ActionsOrConditions.Any())
            {
                foreach (var actionOrCondition in step.ActionsOrConditions)
                {
                    // An entry holding both a group condition and an action yields only the group
                    // condition's actions.
                    if (actionOrCondition.GroupCondition != null)
                    {
                        foreach (var action in GetActionsInGroupCondition(actionOrCondition.GroupCondition))
                        {
                            yield return action;
                        }
                    }
                    else if(actionOrCondition.Action != null)
                    {
                        yield return actionOrCondition.Action;
                    }
                }
            }
        }

        /// <summary>
        /// Loop for all actions inside the group condition
        /// </summary>
        private IEnumerable<WorkflowAction> GetActionsInGroupCondition(WorkflowGroupCondition groupCondition)
        {
            // Depth first, Then side before Else side. On each side a nested group condition takes
            // the place of the action list, so ThenActions is not yielded while ThenGroupCondition
            // is set.
            if (groupCondition.ThenGroupCondition != null)
            {
                foreach (var action in GetActionsInGroupCondition(groupCondition.ThenGroupCondition))
                {
                    yield return action;
                }
            }
            else if (groupCondition.ThenActions != null)
            {
                foreach (var action in groupCondition.ThenActions)
                {
                    // Stamps are rewritten on every visit, so they follow an action that has moved
                    // to another branch since the last walk.
                    action.GroupCondition = groupCondition;
                    action.BlockType = ConditionBlockType.Then;
                    yield return action;
                }
            }
            if (groupCondition.ElseGroupCondition != null)
            {
                foreach (var action in GetActionsInGroupCondition(groupCondition.ElseGroupCondition))
                {
                    yield return action;
                }
            }
            else if (groupCondition.ElseActions != null)
            {
                foreach (var action in groupCondition.ElseActions)
                {
                    action.GroupCondition = groupCondition;
                    action.BlockType = ConditionBlockType.Else;
                    yield return action;
                }
            }
        }
    
        /// <summary>
        /// Loop for all groupCondition inside the step (include sub groupCondition)
        /// </summary>
        private IEnumerable<WorkflowGroupCondition> GetGroupConditionsInStep(WorkflowStep step)
        {
            if (step.ActionsOrConditions != null && step.ActionsOrConditions.Any())
            {
                foreach (var actionOrCondition in step.ActionsOrConditions)
                {
                    if (actionOrCondition.GroupCondition != null)
                    {
                        // Top-level group conditions are yielded without stamping, so their
                        // ParentGroupCondition and BlockType keep whatever they already held.
                        yield return actionOrCondition.GroupCondition;

                        foreach (var groupCondition in GetGroupConditionsInGroupCondition(actionOrCondition.GroupCondition))
                        {
                            yield return groupCondition;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loop for all groupCondition inside the group condition (include sub groupCondition)
        /// </summary>
        private IEnumerable<WorkflowGroupCondition> GetGroupConditionsInGroupCondition(WorkflowGroupCondition parentGroupCondition)
        {
            // Unlike the action walker, this visits the nested group condition on each side and
            // then its subtree, in preorder: a child first, then its own children, with the Then
            // side before the Else side.
            if (parentGroupCondition.ThenGroupCondition != null)
            {
                parentGroupCondition.ThenGroupCondition.ParentGroupCondition = parentGroupCondition;
                parentGroupCondition.ThenGroupCondition.BlockType = ConditionBlockType.Then;
                yield return parentGroupCondition.ThenGroupCondition;

                foreach (var groupCondition in GetGroupConditionsInGroupCondition(parentGroupCondition.ThenGroupCondition))
                {
                    yield return groupCondition;
                }
            }
            if (parentGroupCondition.ElseGroupCondition != null)
            {
                parentGroupCondition.ElseGroupCondition.ParentGroupCondition = parentGroupCondition;
                parentGroupCondition.ElseGroupCondition.BlockType = ConditionBlockType.Else;
                yield return parentGroupCondition.ElseGroupCondition;

                foreach (var groupCondition in GetGroupConditionsInGroupCondition(parentGroupCondition.ElseGroupCondition))
                {
                    yield return groupCondition;
                }
            }
        }
    
        /// <summary>
        /// Opens a slot at processOrder. When processOrder is at most Count, every entry at or
        /// after it moves up one before the new entry is added; the list is then replaced by a
        /// sorted copy. Example: orders 0, 1, 2 with processOrder 1 become 0, 2, 3, the new entry
        /// takes 1, and the sorted list reads 0, 1, 2, 3. A processOrder above Count shifts nothing
        /// and leaves a gap.
        /// </summary>
        private void AddNewActionOrCondition(WorkflowStep step, WorkflowActionOrCondition actionOrCondition, int processOrder)
        {
            if (step.ActionsOrConditions.Count >= processOrder)
            {
                foreach (var item in step.ActionsOrConditions)
                {
                    if (item.ProcessOrder >= processOrder)
                    {
                        item.ProcessOrder++;
                    }
                }
            }
            step.ActionsOrConditions.Add(actionOrCondition);
            // The step gets a new sorted list, so any reference to the old list held elsewhere
            // does not see the new order.
            step.ActionsOrConditions = step.ActionsOrConditions.OrderBy(x => x.ProcessOrder).ToList();
        }

        /// <summary>
        /// Closes the removed entry's slot. When its order is at most Count, every entry at or
        /// after it, itself included, moves down one before it is removed, and the list is then
        /// re-sorted. Example: removing order 1 from 0, 1, 2, 3 leaves 0, 1, 2.
        /// </summary>
        private bool DeleteActionOrCondition(WorkflowStep step, WorkflowActionOrCondition actionOrCondition)
        {
            if (step.ActionsOrConditions.Count >= actionOrCondition.ProcessOrder)
            {
                foreach (var item in step.ActionsOrConditions)
                {
                    if (item.ProcessOrder >= actionOrCondition.ProcessOrder)
                    {
                        item.ProcessOrder--;
                    }
                }
            }
            step.ActionsOrConditions.Remove(actionOrCondition);
            step.ActionsOrConditions = step.ActionsOrConditions.OrderBy(x => x.ProcessOrder).ToList();
            // Always true; DeleteAction and DeleteGroupCondition pass this result straight back to
            // their callers.
            return true;
        }
    }
}
