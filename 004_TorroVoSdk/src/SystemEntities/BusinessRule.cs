/*
 * Holds a data form's business rule as a list of steps, where each step has either one root
 * condition group (with nested Then/Else groups and action lists) or a flat action list. A rule is
 * built from a stored record by deserializing its RuleXml and overlaying the record's columns. It
 * is edited by step Id and by Guids, and written back as a record carrying the XML and, when
 * published, a JavaScript function. ToDataFormRule must assign the field and relationship lookups
 * before script generation, which reads them. The tree walks also write parent and Then/Else
 * back-links onto nodes, and the delete methods depend on those links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// 業務ルール
    /// </summary>
    [DataContract]
    public class BusinessRule
    {
        /// <summary>
        /// ID
        /// </summary>
        [DataMember, XmlIgnore]
        public Guid? Id { get; set; }
        /// <summary>
        /// データフォームID
        /// </summary>
        [DataMember, XmlIgnore]
        public Guid DataFormId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember, XmlIgnore]
        public string Name { get; set; }

        /// <summary>
        /// 説明
        /// </summary>
        [DataMember, XmlIgnore]
        public string Description { get; set; }

        /// <summary>
        /// 公開
        /// </summary>
        [DataMember, XmlIgnore]
        public bool Published { get; set; }

        /// <summary>
        /// 製品ID
        /// </summary>
        [DataMember, XmlIgnore]
        public Guid? OriginatingProductId { get; set; }

        /// <summary>
        /// 手順
        /// </summary>
        [DataMember, XmlElement("BusinessRuleStep")]
        public List<BusinessRuleStep> Steps { get; set; }

        /// <summary>
        /// 業務オブジェクトID
        /// </summary>
        [DataMember, XmlIgnore]
        public Guid BusinessObjectId { get; set; }

        /// <summary>
        /// 業務オブジェクトアイコン
        /// </summary>
        [DataMember, XmlIgnore]
        public string BusinessObjectIcon { get; set; }

        /// <summary>
        /// 業務オブジェクトラベル
        /// </summary>
        [DataMember, XmlIgnore]
        public string BusinessObjectLabel { get; set; }

        /// <summary>
        /// 産出する関数名
        /// </summary>
        [IgnoreDataMember, XmlIgnore]
        public string FunctionName => "fn_{0}".FormatSelf(Id.Value.ToString("N"));

        /// <summary>
        /// Lookup of fields by business object Id, assigned only by ToDataFormRule. GetFieldByName
        /// uses the Dictionary indexer, so a business object Id missing from this map throws
        /// KeyNotFoundException during script generation.
        /// </summary>
        private Dictionary<Guid, List<BusinessObjectField>> BusinessObjectFields { get; set; }

        /// <summary>
        /// Parental relationships keyed by the Guid parsed from a condition's Relationship string.
        /// This map is also assigned only in ToDataFormRule, and the script builders index it
        /// directly, so each parental relationship a condition uses must be present.
        /// </summary>
        private Dictionary<Guid, PublishedBusinessObjectRelationship> ParentalRelationships { get; set; }

        /// <summary>
        /// データフォームルールを変換
        /// </summary>
        /// <param name="dataFormRule">データフォームルール</param>
        /// <returns>業務ルール</returns>
        public static BusinessRule FormDataFormRule(DataFormRule dataFormRule)
        {
            // The XML supplies the steps, since every other data member is marked XmlIgnore. Those
            // members are copied from the record below, so the record's DataFormId, Published and
            // BusinessObjectId must have values, or Nullable.Value throws.
            var businessRule = Serializer.Deserialize<BusinessRule>(dataFormRule.RuleXml);

            businessRule.Id = dataFormRule.DataId;
            businessRule.DataFormId = dataFormRule.DataFormId.Value;
            businessRule.Name = dataFormRule.Name;
            businessRule.Description = dataFormRule.Description;
            businessRule.Published = dataFormRule.Published.Value;
            businessRule.BusinessObjectId = dataFormRule.BusinessObjectId.Value;
            businessRule.OriginatingProductId = dataFormRule.OriginatingProductId;

            return businessRule;
        }

        /// <summary>
        /// データフォームルールに変換します
        /// </summary>
        /// <param name="businessObjectFields">業務オブジェクトフィールド</param>
        /// <param name="parentalRelationships">最上位の業務オブジェクトフィールドを参照する親リレーションシップ</param>
        /// <param name="checkDepth">ルールXMLの最大深度を検証するかどうか</param>
        /// <returns>データフォームルール</returns>
        public DataFormRuleRecord ToDataFormRule(Dictionary<Guid, List<BusinessObjectField>> businessObjectFields, Dictionary<Guid, PublishedBusinessObjectRelationship> parentalRelationships, bool checkDepth = true)
        {
            // These two lookups must be set before GetRuleScript runs, because GetFieldByName and
            // the relationship script builders read them. They stay on the instance after this
            // call returns.
            BusinessObjectFields = businessObjectFields;
            ParentalRelationships = parentalRelationships;
            return new DataFormRuleRecord
            {
                Id = this.Id,
                Name = this.Name,
                DataFormId = this.DataFormId,
                Description = this.Description,
                RuleXml = this.GetXml(checkDepth),
                RuleScript = this.Published ? this.GetRuleScript() : "",
                Published = this.Published,
            };
        }

        /// <summary>
        /// 手順を削除する
        /// </summary>
        /// <param name="stepId">削除する手順ID</param>
        /// <returns>true - 成功、false - 失敗</returns>
        public bool DeleteStep(int stepId)
        {
            // Steps are matched by Id with FirstOrDefault. If two steps share an Id, only the
            // first is found and removed.
            var targetStep = Steps.FirstOrDefault(x => x.Id == stepId);

            if (targetStep == null)
            {
                return false;
            }

            return Steps.Remove(targetStep);
        }
        
        /// <summary>
        /// 処理を追加する
        /// </summary>
        /// <param name="stepId">処理を追加するステップのID</param>
        /// <param name="parentGroupConditionId">処理を追加する親の条件グループ、指定しない場合はステップに追加する</param>
        /// <param name="blockType">指定条件グループのブロックタイプ</param>
        /// <returns>追加したアクションのID、失敗した場合はnull</returns>
        public Guid? AddAction(int stepId, Guid? parentGroupConditionId, ConditionBlockType blockType)
        {
            // Each new action gets a fresh Guid, which is what the caller receives back to address
            // it later.
            var action = new BusinessRuleAction { Id = Guid.NewGuid(), Name = "None" };


            // When a parent group is given, the action goes into that group's Then or Else list.
            // Otherwise it goes into the step's own list.
            if (parentGroupConditionId.HasValue)
            {
                // 親の条件グループを指定したケース

                if (blockType != ConditionBlockType.Then && blockType != ConditionBlockType.Else)
                {
                    return null;
                }

                // The search covers only the named step's tree. While it walks, it also stamps
                // ParentGroupCondition and BlockType on nested groups.
                var parentGroupCondition = this.GetGroupCondition(stepId, parentGroupConditionId.Value);

                if (parentGroupCondition == null)
                {
                    return null;
                }

                if (blockType == ConditionBlockType.Then)
                {
                    // Lists are created on demand because steps deserialized from XML may carry no
                    // list. Actions added here are visited and scripted only while the group has
                    // no ThenGroupCondition, because a nested group takes precedence.
                    if (parentGroupCondition.ThenActions == null)
                    {
                        parentGroupCondition.ThenActions = new List<BusinessRuleAction>();
                    }
                    parentGroupCondition.ThenActions.Add(action);
                }
                else if (blockType == ConditionBlockType.Else)
                {
                    if (parentGroupCondition.ElseActions == null)
                    {
                        parentGroupCondition.ElseActions = new List<BusinessRuleAction>();
                    }
                    parentGroupCondition.ElseActions.Add(action);
                }
            }
            else
            {
                // ステップに直接適用する処理を指定したケース

                var targetStep = this.Steps.FirstOrDefault(x => x.Id == stepId);

                if (targetStep == null)
                {
                    return null;
                }

                if (targetStep.Actions == null)
                {
                    // Step-level actions are visited and scripted only while the step has no
                    // GroupCondition, so an action added here to a step that already has a root
                    // group stays unused.
                    targetStep.Actions = new List<BusinessRuleAction>();
                }

                targetStep.Actions.Add(action);
            }

            return action.Id;
        }

        /// <summary>
        /// 指定したアクションを取得する
        /// </summary>
        /// <param name="stepId">取得するアクションを含むステップのID</param>
        /// <param name="actionId">取得するアクションのID</param>
        /// <returns>指定したアクション、指定したアクションが存在しない場合はnull</returns>
        public BusinessRuleAction GetAction(int stepId, Guid actionId)
        {
            var targetStep = this.Steps.FirstOrDefault(x => x.Id == stepId);

            if (targetStep == null)
            {
                return null;
            }

            // Walking the step through GetActionsInStep stamps GroupCondition and BlockType on
            // each action inside a group, and DeleteAction relies on those stamps. The walk is
            // lazy and stops at the match, so later actions are left unstamped.
            return this.GetActionsInStep(targetStep).FirstOrDefault(x => x.Id == actionId);
        }

        /// <summary>
        /// アクションを削除する
        /// </summary>
        /// <param name="stepId">削除するアクションを含むステップのID</param>
        /// <param name="actionId">削除するアクションID</param>
        /// <returns>true - 削除成功、false - 削除失敗</returns>
        public bool DeleteAction(int stepId, Guid actionId)
        {
            var targetAction = this.GetAction(stepId, actionId);

            if (targetAction == null)
            {
                return false;
            }

            // A Then or Else stamp means the action sits in a group's list, and it is removed from
            // that list. Otherwise the step-level list is tried below.
            if (targetAction.BlockType == ConditionBlockType.Then)
            {
                return targetAction.GroupCondition.ThenActions.Remove(targetAction);
            }

            if (targetAction.BlockType == ConditionBlockType.Else)
            {
                return targetAction.GroupCondition.ElseActions.Remove(targetAction);
            }

            var actionStep = this.Steps.FirstOrDefault(x => x.Id == stepId);

            // Returns false when the step or its Actions list is missing, as well as when
            // List.Remove does not find the action.
            return actionStep != null && actionStep.Actions != null && actionStep.Actions.Remove(targetAction);
        }

        /// <summary>
        /// 条件グループを追加する
        /// </summary>
        /// <param name="stepId">条件グループを追加するステップのID</param>
        /// <param name="parentGroupConditionId">条件グループを追加する親、指定しない場合はステップに追加する</param>
        /// <param name="blockType">指定条件グループのブロックタイプ</param>
        /// <returns>追加した条件グループのID、失敗した場合はnull</returns>
        public Guid? AddGroupCondition(int stepId, Guid? parentGroupConditionId, ConditionBlockType blockType)
        {
            // A new group starts with no conditions, which GetScriptForConditions renders as "if
            // (true)". This makes the Then branch run until conditions are added.
            var newGroupCondition = new BusinessRuleGroupCondition { Id = Guid.NewGuid(), Name = "True", ConditionGroupByType = ConditionGroupByType.And };

            if (parentGroupConditionId.HasValue)
            {
                // 親の条件グループを指定したケース

                if (blockType != ConditionBlockType.Then && blockType != ConditionBlockType.Else)
                {
                    return null;
                }

                var parentGroupCondition = this.GetGroupCondition(stepId, parentGroupConditionId.Value);

                if (parentGroupCondition == null)
                {
                    return null;
                }

                if (blockType == ConditionBlockType.Then)
                {
                    // Assigning the slot replaces any existing Then group along with its whole
                    // subtree. Any ThenActions stay stored but are no longer visited or scripted
                    // while this group is present.
                    parentGroupCondition.ThenGroupCondition = newGroupCondition;
                }
                else if (blockType == ConditionBlockType.Else)
                {
                    parentGroupCondition.ElseGroupCondition = newGroupCondition;
                }
            }
            else
            {
                // ステップ直下の条件グループを指定したケース

                var targetStep = this.Steps.FirstOrDefault(x => x.Id == stepId);

                if (targetStep == null)
                {
                    return null;
                }

                // The step's previous root group and its subtree are replaced. The step's Actions
                // list is ignored by traversal and script generation from now on.
                targetStep.GroupCondition = newGroupCondition;
            }

            return newGroupCondition.Id;
        }

        /// <summary>
        /// 指定した条件グループを取得する
        /// </summary>
        /// <param name="stepId">検索するステップのID</param>
        /// <param name="groupConditionId">検索する条件グループのID</param>
        /// <returns>指定した条件グループ、指定した条件グループが存在しない場合はnull</returns>
        public BusinessRuleGroupCondition GetGroupCondition(int stepId, Guid groupConditionId)
        {
            var targetStep = this.Steps.FirstOrDefault(x => x.Id == stepId);

            if (targetStep == null)
            {
                return null;
            }

            // The root group is yielded without stamps. Nested groups get ParentGroupCondition and
            // BlockType set as the lazy walk reaches them, up to the match.
            return this.GetGroupConditionsInStep(targetStep).FirstOrDefault(x => x.Id == groupConditionId);
        }

        /// <summary>
        /// 条件グループを削除する
        /// </summary>
        /// <param name="stepId">削除する条件グループを含むステップのID</param>
        /// <param name="groupConditionId">削除する条件グループのID</param>
        /// <returns>true - 削除成功、false - 削除失敗</returns>
        public bool DeleteGroupCondition(int stepId, Guid groupConditionId)
        {
            var targetGroupCondition = this.GetGroupCondition(stepId, groupConditionId);

            if (targetGroupCondition == null)
            {
                return false;
            }

            // The stamps set during the lookup identify which parent slot holds this group.
            // Clearing that slot drops the group together with every group and action nested under
            // it.
            if (targetGroupCondition.BlockType == ConditionBlockType.Then)
            {
                targetGroupCondition.ParentGroupCondition.ThenGroupCondition = null;
                return true;
            }

            if (targetGroupCondition.BlockType == ConditionBlockType.Else)
            {
                targetGroupCondition.ParentGroupCondition.ElseGroupCondition = null;
                return true;
            }

            // An unstamped group is treated as the step's root, and clearing it leaves the step
            // with no condition tree.
            var targetStep = Steps.FirstOrDefault(x => x.Id == stepId);

            if (targetStep != null)
            {
                targetStep.GroupCondition = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 全ての条件で使用されている要素名のリストを取得する
        /// </summary>
        /// <returns>要素名のリスト</returns>
        public List<string> GetConditionFields()
        {
            var ruleTargetFields = new List<string>();

            foreach (var groupCondition in this.GetGroupConditions())
            {
                if (groupCondition.Conditions == null)
                {
                    continue;
                }

                // Only conditions without a relationship are considered here. Relationship-based
                // conditions are collected by GetRelationshipBussinesObjectIds and
                // GetParentalRelationshipIds instead.
                foreach (var condition in groupCondition.Conditions.Where(x => x.Relationship.IsEmpty()))
                {
                    // A condition whose left side has an element type, such as a system setting,
                    // contributes no field names.
                    if (condition.LeftElementType.IsNotEmpty())
                    {
                        continue;
                    }

                    // Names are deduplicated while first-seen order is kept. For example,
                    // conditions (A,B) and (B,C) give [A, B, C].
                    if (condition.LeftElement.IsNotEmpty() && !ruleTargetFields.Contains(condition.LeftElement))
                    {
                        ruleTargetFields.Add(condition.LeftElement);
                    }

                    if (condition.RightElement.IsNotEmpty() && !ruleTargetFields.Contains(condition.RightElement))
                    {
                        ruleTargetFields.Add(condition.RightElement);
                    }

                }
            }

            return ruleTargetFields;
        }

        /// <summary>
        /// 全条件群でリレーションシップを指定する条件が参照する業務オブジェクトIDを取得
        /// </summary>
        /// <returns>ターゲットにしているリレーションシップ参照の業務オブジェクトID</returns>
        public List<Guid> GetRelationshipBussinesObjectIds()
        {
            var relationshipBusinessObjectIdList = new List<Guid>();

            foreach (var groupCondition in this.GetGroupConditions())
            {
                if (groupCondition.Conditions == null)
                {
                    continue;
                }

                foreach (var condition in groupCondition.Conditions.Where(x => x.Relationship.IsNotEmpty()))
                {
                    // Taking Value requires each relationship condition's BusinessObject to
                    // convert to a Guid. Duplicate Ids are added only once.
                    var businessObjectId = condition.BusinessObject.ToGuid().Value;

                    if (!relationshipBusinessObjectIdList.Exists(x => x == businessObjectId))
                    {
                        relationshipBusinessObjectIdList.Add(businessObjectId);
                    }
                }
            }

            return relationshipBusinessObjectIdList;
        }

        /// <summary>
        /// 全条件群で指定する親リレーションシップの一覧を取得する
        /// </summary>
        /// <returns>リレーションシップIDの一覧</returns>
        public List<Guid> GetParentalRelationshipIds()
        {

            var relationships = new List<Guid>();

            foreach (var groupCondition in this.GetGroupConditions())
            {
                if (groupCondition.Conditions == null)
                {
                    continue;
                }

                // Only conditions flagged RelationshipParental are included. Child relationships
                // appear only in the script's child-record checks.
                foreach (var condition in groupCondition.Conditions.Where(x => x.Relationship.IsNotEmpty() && x.RelationshipParental))
                {
                    var relationshipId = condition.Relationship.ToGuid().Value;

                    if (!relationships.Exists(x => x == relationshipId))
                    {
                        relationships.Add(relationshipId);
                    }
                }
            }

            return relationships;
        }

        private string GetXml(bool validateMaxDepth = true)
        {
            // The second argument is passed through to Serializer unchanged. The depth check below
            // runs on the resulting text, not on the object graph.
            var xml = Serializer.Serialize(this, true);

            if (validateMaxDepth)
            {
                // ルールXML検証
                var xmlValidationHelper = new XmlValidationHelper();
                // Each nested Then/Else group adds element levels to the XML, so this limit bounds
                // how deeply condition groups can be nested.
                const int maxDepth = 24;
                xmlValidationHelper.ValidateMaxDepth(xml, maxDepth);
            }

            return xml;
        }

        private IEnumerable<BusinessRuleAction> GetActionsInStep(BusinessRuleStep step)
        {
            // A root group takes precedence over the step's action list, mirroring GetRuleScript,
            // so both methods see the same set of actions.
            if (step.GroupCondition != null)
            {
                foreach (var action in this.GetActionsInGroupCondition(step.GroupCondition))
                {
                    yield return action;
                }
            }
            else if (step.Actions != null)
            {
                foreach (var action in step.Actions)
                {
                    yield return action;
                }
            }
        }

        private IEnumerable<BusinessRuleAction> GetActionsInGroupCondition(BusinessRuleGroupCondition groupCondition)
        {
            // In each branch a nested group wins over the branch's action list. Only actions in
            // the innermost lists get GroupCondition and BlockType stamped, and the stamp is
            // applied as each one is yielded.
            if (groupCondition.ThenGroupCondition != null)
            {
                foreach (var action in this.GetActionsInGroupCondition(groupCondition.ThenGroupCondition))
                {
                    yield return action;
                }
            }
            else if (groupCondition.ThenActions != null)
            {
                foreach (var action in groupCondition.ThenActions)
                {
                    action.GroupCondition = groupCondition;
                    action.BlockType = ConditionBlockType.Then;
                    yield return action;
                }
            }

            if (groupCondition.ElseGroupCondition != null)
            {
                foreach (var action in this.GetActionsInGroupCondition(groupCondition.ElseGroupCondition))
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
        /// The walk is depth-first and pre-order across all steps. For example, root R with Then T
        /// (which has Else E) and Else F yields R, T, E, F.
        /// </summary>
        private IEnumerable<BusinessRuleGroupCondition> GetGroupConditions()
        {
            foreach (var step in this.Steps)
            {
                foreach (var groupCondition in this.GetGroupConditionsInStep(step))
                {
                    yield return groupCondition;
                }
            }
        }

        private IEnumerable<BusinessRuleGroupCondition> GetGroupConditionsInStep(BusinessRuleStep step)
        {
            // A step without a root group yields nothing, even if it has actions.
            if (step.GroupCondition != null)
            {
                yield return step.GroupCondition;

                foreach (var groupCondition in this.GetGroupConditionsInGroupCondition(step.GroupCondition))
                {
                    yield return groupCondition;
                }
            }
        }

        private IEnumerable<BusinessRuleGroupCondition> GetGroupConditionsInGroupCondition(BusinessRuleGroupCondition parentGroupCondition)
        {
            if (parentGroupCondition.ThenGroupCondition != null)
            {
                // The back-link and BlockType are rewritten on every walk, so they match the
                // tree's current shape whenever it was last enumerated.
                parentGroupCondition.ThenGroupCondition.ParentGroupCondition = parentGroupCondition;
                parentGroupCondition.ThenGroupCondition.BlockType = ConditionBlockType.Then;

                yield return parentGroupCondition.ThenGroupCondition;

                foreach (var groupCondition in this.GetGroupConditionsInGroupCondition(parentGroupCondition.ThenGroupCondition))
                {
                    yield return groupCondition;
                }
            }

            if (parentGroupCondition.ElseGroupCondition != null)
            {
                parentGroupCondition.ElseGroupCondition.ParentGroupCondition = parentGroupCondition;
                parentGroupCondition.ElseGroupCondition.BlockType = ConditionBlockType.Else;

                yield return parentGroupCondition.ElseGroupCondition;

                foreach (var groupCondition in this.GetGroupConditionsInGroupCondition(parentGroupCondition.ElseGroupCondition))
                {
                    yield return groupCondition;
                }
            }
        }

        private string GetRuleScript()
        {
            var ruleScript = new StringBuilder();
            // FunctionName takes Id.Value, so generating a script for a rule with no Id throws
            // InvalidOperationException.
            var functionName = FunctionName;

            // The doubled braces in the format string emit a literal "{". For example, an Id-based
            // name fn_abc produces "function fn_abc() {" followed by a newline.
            ruleScript.AppendFormat("function {0}() {{", functionName).AppendLine();
            // Data-loading and guard statements come first, so a guard's return skips every step's
            // code until the data is present.
            GetRelatedCalls(ruleScript, functionName);
            foreach (var step in this.Steps)
            {
                ruleScript.AppendFormat("/*Step {0}*/\n", step.Id);

                if (step.GroupCondition != null)
                {
                    this.GetScriptForGroupCondition(ruleScript, step.GroupCondition);
                }
                else if (step.Actions != null)
                {
                    this.GetScriptForActions(ruleScript, step.Actions);
                }

                ruleScript.AppendLine();
            }
            ruleScript.Append("}").AppendLine();

            return ruleScript.ToString();
        }

        /// <summary>
        /// フィールド名と業務オブジェクトIDに合致するBusinessObjectFieldを返す
        /// </summary>
        /// <param name="name">フィールド名</param>
        /// <param name="businessObjectId">業務オブジェクトID</param>
        private BusinessObjectField GetFieldByName(string name, Guid? businessObjectId = null)
        {
            // An empty name returns null, so conditions and actions without an element receive no
            // field.
            if (name.IsEmpty())
            {
                return null;
            }

            if (!businessObjectId.HasValue)
            {
                // When no business object is given, the rule's own business object is used.
                businessObjectId = BusinessObjectId;
            }

            // Returns null when the object has no field with that name. A business object Id
            // missing from the map throws instead.
            return this.BusinessObjectFields[businessObjectId.Value].FirstOrDefault(x => x.Name == name);
        }

        /// <summary>
        /// Writes three passes over the conditions from GetRelated: variable declarations, fetch
        /// calls that pass the rule function as the last argument, and early-return guards. Each
        /// pass deduplicates independently.
        /// </summary>
        private void GetRelatedCalls(StringBuilder sb, string functionName)
        {
            // リレーションシップまたはシステム設定を参照する条件を抽出
            var ruleRelateds = this.GetRelated();

            // With no relationship or system-setting conditions, nothing is emitted, and rId is
            // not declared.
            if (!ruleRelateds.Any())
            {
                return;
            }

            sb.Append("var rId = CW.DataForm.RecordId();").AppendLine();

            var processed = new List<string>();
            ruleRelateds.ForEach(x =>
            {
                if (x.RelationshipParental && !processed.Contains(x.Relationship))
                {
                    // The variable name and the GetValue key are both the relationship's field
                    // name. For example, field Customer gives "var Customer =
                    // CW.DataForm.GetValue('Customer');".
                    sb.AppendFormat("var {0} = CW.DataForm.GetValue('{0}');",
                        this.ParentalRelationships[x.Relationship.ToGuid().Value].BusinessObjectFieldName);
                    processed.Add(x.Relationship);
                }
            });

            // A fresh list is used so each relationship already declared above still gets its
            // fetch call in this pass.
            processed = new List<string>();
            // オブジェクト取得
            foreach (var related in ruleRelateds)
            {
                if (related.Relationship.IsNotEmpty() && related.RelationshipParental)
                {
                    if (!processed.Contains(related.Relationship))
                    {
                        var relationship = this.ParentalRelationships[related.Relationship.ToGuid().Value];
                        // For example, field Customer referencing object Client gives "if
                        // (Customer && !CW.Util.HasBusinessDataValue(Customer)) {
                        // CW.Util.RetrieveBusinessData('Client', Customer, fn_x); }".
                        sb.AppendFormat(
                            "if ({0} && !CW.Util.HasBusinessDataValue({0})) {{\nCW.Util.RetrieveBusinessData('{1}', {0}, {2});\n}}\n",
                            relationship.BusinessObjectFieldName, relationship.ReferenceBusinessObjectName, functionName);
                        processed.Add(related.Relationship);
                    }
                }
                else if (related.Relationship.IsNotEmpty() && !related.RelationshipParental)
                {
                    if (!processed.Contains(related.Relationship))
                    {
                        // Child relationships are keyed by the relationship string itself and
                        // fetched only when rId, the form's record Id, is truthy.
                        sb.AppendFormat(
                            "if (rId && !CW.Util.HasCheckChildValue('{0}')) {{\nCW.Util.RetrieveCheckChildRecords('{0}', rId, {1});\n}}\n",
                            related.Relationship, functionName);
                        processed.Add(related.Relationship);
                    }
                }
                else if (related.LeftElementType.IsNotEmpty() && related.LeftElementType.Equals("SystemSetting", StringComparison.OrdinalIgnoreCase))
                {
                    // System settings are keyed by LeftElementName in the same list as
                    // relationship strings. A setting name equal to a relationship string would
                    // therefore be emitted only once per pass.
                    if (!processed.Contains(related.LeftElementName))
                    {
                        sb.AppendFormat(@"if (!CW.Util.HasSystemSettingValue('{0}')) {{", related.LeftElementName).AppendLine();
                        sb.AppendFormat("CW.Util.RetrieveSystemSetting('{0}', {1});}}", related.LeftElementName, functionName).AppendLine();
                        processed.Add(related.LeftElementName);
                    }
                }
            }

            // Clearing resets deduplication so each item seen in the fetch pass also gets exactly
            // one guard.
            processed.Clear();
            foreach (var temp in ruleRelateds)
            {
                if (temp.Relationship.IsNotEmpty() && temp.RelationshipParental)
                {
                    if (!processed.Contains(temp.Relationship))
                    {
                        var relationship = this.ParentalRelationships[temp.Relationship.ToGuid().Value];
                        // 処理停止
                        sb.AppendFormat(@"if ({0} && !CW.Util.HasBusinessDataValue({0})) return;", relationship.BusinessObjectFieldName).AppendLine();
                        processed.Add(temp.Relationship);
                    }
                }
                else if (temp.Relationship.IsNotEmpty() && !temp.RelationshipParental)
                {

                    if (!processed.Contains(temp.Relationship))
                    {
                        sb.AppendFormat(@"if (rId && !CW.Util.HasCheckChildValue('{0}')) return;", temp.Relationship).AppendLine();
                        processed.Add(temp.Relationship);
                    }
                }
                else if (temp.LeftElementType.IsNotEmpty() && temp.LeftElementType.Equals("SystemSetting", StringComparison.OrdinalIgnoreCase))
                {
                    if (!processed.Contains(temp.LeftElementName))
                    {
                        sb.AppendFormat(@"if (!CW.Util.HasSystemSettingValue('{0}')) return;", temp.LeftElementName).AppendLine();
                        processed.Add(temp.LeftElementName);
                    }
                }
            }

        }

        private void GetScriptForGroupCondition(StringBuilder sb, BusinessRuleGroupCondition groupCondition)
        {
            // The condition list opens with "if (", and the group's operator joins the conditions.
            this.GetScriptForConditions(sb, groupCondition.Conditions, groupCondition.ConditionGroupByTypeOperator);

            // The output always has both branches, even when one is empty. For example: "if (c) {
            // then } else { }". A nested group in a branch takes precedence over that branch's
            // action list.
            sb.Append(" {\n");

            if (groupCondition.ThenGroupCondition != null)
            {
                this.GetScriptForGroupCondition(sb, groupCondition.ThenGroupCondition);
            }
            else if (groupCondition.ThenActions != null)
            {
                this.GetScriptForActions(sb, groupCondition.ThenActions);
            }

            sb.Append("\n} else {\n");

            if (groupCondition.ElseGroupCondition != null)
            {
                this.GetScriptForGroupCondition(sb, groupCondition.ElseGroupCondition);
            }
            else if (groupCondition.ElseActions != null)
            {
                this.GetScriptForActions(sb, groupCondition.ElseActions);
            }

            sb.Append("\n}");
        }

        private void GetScriptForConditions(StringBuilder sb, List<BusinessRuleCondition> conditionList, string groupByOperator)
        {
            sb.Append("if (");

            // A null or empty list yields "if (true)", so the Then branch always runs.
            if (conditionList == null || !conditionList.Any())
            {
                sb.Append("true");
            }
            else
            {
                // Every condition is stamped with this rule's Id before rendering, which again
                // requires Id to have a value.
                conditionList.ForEach(x => x.BusinessRuleId = this.Id.Value);
                // The operator is padded with spaces. For example, operator X with conditions A
                // and B gives "if (A X B)".
                sb.Append(string.Join(" {0} ".FormatSelf(groupByOperator), conditionList.Select(
                                    x =>
                                    {
                                        // Both sides are resolved in the condition's own business
                                        // object. When BusinessObject yields no Guid,
                                        // GetFieldByName falls back to the rule's business object.
                                        var left = this.GetFieldByName(x.LeftElement, x.BusinessObject.ToGuid());
                                        var right = this.GetFieldByName(x.RightElement, x.BusinessObject.ToGuid());
                                        // For a parental relationship, the related field is looked
                                        // up in the rule's own business object by the
                                        // relationship's field name. Other conditions get null.
                                        var relation = x.Relationship.IsNotEmpty() && x.RelationshipParental
                                            ? this.GetFieldByName(this.ParentalRelationships[x.Relationship.ToGuid().Value].BusinessObjectFieldName)
                                            : null;

                                        return x.GetCondition(left, right, relation);
                                    })));
            }
            sb.Append(")");
        }

        private void GetScriptForActions(StringBuilder sb, List<BusinessRuleAction> actionList)
        {
            foreach (var action in actionList)
            {
                sb.Append(action.GetAction(this.GetFieldByName(action.TargetElement)));
                // Actions are emitted in order. The StopRule action itself is emitted, and any
                // later actions in the same list are dropped.
                if (action.ActionType == BusinessRuleActionCode.StopRule) break;
            }
        }

        private List<BusinessRuleCondition> GetRelated()
        {
            var temp = new List<BusinessRuleCondition>();

            foreach (var groupCondition in this.GetGroupConditions())
            {
                if (groupCondition.Conditions != null)
                {
                    foreach (var condition in groupCondition.Conditions)
                    {
                        // A condition with a relationship and a SystemSetting left type is added
                        // twice. The processed lists in GetRelatedCalls deduplicate the emitted
                        // statements.
                        if (condition.Relationship.IsNotEmpty())
                        {
                            temp.Add(condition);
                        }
                        if (condition.LeftElementType.IsNotEmpty() && condition.LeftElementType.Equals("SystemSetting", StringComparison.OrdinalIgnoreCase))
                        {
                            temp.Add(condition);
                        }
                    }
                }
            }

            return temp;
        }
    }
}
