/*
 * Unit tests for two rule models. The first is the form business rule, which is edited through
 * step, group and action ids, compiled by ToDataFormRule into a script string plus stored XML, and
 * rebuilt from that XML. The second is the workflow rule, which is parsed from XML, has its
 * ordered entries edited, is validated, searched for references and written back with ToWorkflow.
 * Expected scripts and HTML are compared as exact strings, so a change to spacing or line endings
 * in the generators breaks these tests. Shared fixed ids keep the generated function names
 * predictable across runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class RuleTests
    {
        /// <summary>
        /// Fixed rule id. The compiled function name is "fn_" followed by this id without hyphens,
        /// as the first test's expected script shows, so every exact-match assertion depends on it.
        /// </summary>
        private static readonly Guid RuleId = Guid.Parse("0f8fad5b-d9cb-469f-a165-70867728950e");
        /// <summary>
        /// Business object id the form fields are keyed under; Compile and NewRule both use it, so
        /// conditions resolve against the default field list.
        /// </summary>
        private static readonly Guid FormObjectId = Guid.Parse("7c9e6679-7425-40de-944b-e07fc1f90ae7");
        /// <summary>
        /// Generated scripts mix Environment.NewLine with literal "\n", so expected strings must
        /// use this value where the generator uses the platform line break.
        /// </summary>
        private static readonly string Nl = Environment.NewLine;

        private static BusinessObjectField Field(string name, BusinessObjectFieldType type)
        {
            return new BusinessObjectField { Name = name, BusinessObjectFieldType = type };
        }

        /// <summary>
        /// Builds a published rule on the fixed ids. DataFormId is random on each call, so tests
        /// that reload a rule copy it from the original.
        /// </summary>
        private static BusinessRule NewRule(params BusinessRuleStep[] steps)
        {
            return new BusinessRule { Id = RuleId, Name = "Allergy", Published = true, BusinessObjectId = FormObjectId, DataFormId = Guid.NewGuid(), Steps = steps.ToList() };
        }

        private static BusinessRuleCondition Condition(string left, ConditionOperatorType op, string right = null)
        {
            return new BusinessRuleCondition { Id = Guid.NewGuid(), LeftElement = left, ConditionOperatorType = op, RightValue = right };
        }

        /// <summary>
        /// Compiles a rule against the default fields (Boolean hasallergy, Date onset, Integer
        /// visits, Lookup patientid) plus any extra fields. With no parents supplied, an empty
        /// relationship map is passed, so no related-data prologue is written.
        /// </summary>
        private static DataFormRuleRecord Compile(BusinessRule rule, Dictionary<Guid, PublishedBusinessObjectRelationship> parents = null, params BusinessObjectField[] extraFields)
        {
            var fields = new List<BusinessObjectField> { Field("hasallergy", BusinessObjectFieldType.Boolean), Field("onset", BusinessObjectFieldType.Date), Field("visits", BusinessObjectFieldType.Integer), Field("patientid", BusinessObjectFieldType.Lookup) };
            fields.AddRange(extraFields);
            return rule.ToDataFormRule(new Dictionary<Guid, List<BusinessObjectField>> { [FormObjectId] = fields }, parents ?? new Dictionary<Guid, PublishedBusinessObjectRelationship>());
        }

        #region business rules

        /// <summary>
        /// Round trip through the editing API. A group is added to step 1, its conditions are
        /// replaced, then one Then action and one Else action are added. The test checks the exact
        /// script and that reloading from the XML alone keeps the condition fields, the Else target
        /// and the function name.
        /// </summary>
        [Fact]
        public void BusinessRuleIsEditedAndWrittenAsFormScript()
        {
            var rule = NewRule(new BusinessRuleStep { Id = 1, Name = "Allergy" });
            // A null parent with block Unknown attaches the group directly to the step; the
            // returned id is then used to reach the group and to hang actions under it.
            var group = rule.AddGroupCondition(1, null, ConditionBlockType.Unknown).Value;
            rule.GetGroupCondition(1, group).Conditions = new List<BusinessRuleCondition>
            {
                Condition("hasallergy", ConditionOperatorType.Equals, "true"),
                Condition("onset", ConditionOperatorType.Past),
            };
            var show = rule.GetAction(1, rule.AddAction(1, group, ConditionBlockType.Then).Value);
            show.ActionType = BusinessRuleActionCode.ShowField;
            show.TargetElement = "allergies";
            var hide = rule.GetAction(1, rule.AddAction(1, group, ConditionBlockType.Else).Value);
            hide.ActionType = BusinessRuleActionCode.HideField;
            hide.TargetElement = "allergies";

            var record = Compile(rule);

            // Both conditions are joined with &&. The Boolean Equals compares against the quoted
            // string 'true', and Past compares the date with its time zeroed against today with
            // its time zeroed. The Then and Else actions become the if and else branches.
            Assert.Equal("function fn_0f8fad5bd9cb469fa16570867728950e() {" + Nl
                + "/*Step 1*/\n"
                + "if ((CW.DataForm.GetValue('hasallergy') == 'true') && (new Date(CW.DataForm.GetValue('onset')).setHours(0,0,0,0) < new Date().setHours(0,0,0,0))) {\n"
                + "CW.DataForm.ShowField('allergies');\n} else {\nCW.DataForm.HideField('allergies');\n}" + Nl
                + "}" + Nl, record.RuleScript);

            // The stored XML holds the steps; the rest comes back from the record.
            var loaded = BusinessRule.FormDataFormRule(new DataFormRule { DataId = RuleId, RuleXml = record.RuleXml, DataFormId = rule.DataFormId, Published = true, BusinessObjectId = FormObjectId });
            // Condition fields come back in the order the conditions were listed.
            Assert.Equal(new[] { "hasallergy", "onset" }, loaded.GetConditionFields());
            Assert.Equal("allergies", loaded.Steps.Single().GroupCondition.ElseActions.Single().TargetElement);
            Assert.Equal(rule.FunctionName, loaded.FunctionName);
        }

        /// <summary>
        /// Conditions on related data need values the form does not hold yet. The expected prologue
        /// starts each missing fetch with the function itself as the callback, then returns early
        /// while any value is still absent, so the rule body only runs once every fetch is done.
        /// </summary>
        [Fact]
        public void RelatedDataIsFetchedBeforeTheRuleRunsAndTheRuleWaitsForIt()
        {
            var relationship = Guid.NewGuid();
            var parentObject = Guid.NewGuid();
            var childObject = Guid.NewGuid();
            // Four Or-joined conditions. Two use the same parental relationship (visits > 3 and
            // visits < 9), one uses a child relationship named "admissions", and one reads a
            // system setting named Mode.
            var rule = NewRule(new BusinessRuleStep
            {
                Id = 1,
                GroupCondition = new BusinessRuleGroupCondition
                {
                    Id = Guid.NewGuid(),
                    ConditionGroupByType = ConditionGroupByType.Or,
                    Conditions = new List<BusinessRuleCondition>
                    {
                        new BusinessRuleCondition { LeftElement = "visits", BusinessObject = parentObject.ToString(), Relationship = relationship.ToString(), RelationshipParental = true, ConditionOperatorType = ConditionOperatorType.GreaterThan, RightValue = "3" },
                        new BusinessRuleCondition { LeftElement = "visits", BusinessObject = childObject.ToString(), Relationship = "admissions", ConditionOperatorType = ConditionOperatorType.Equals, RightValue = "1" },
                        new BusinessRuleCondition { LeftElement = "Mode", LeftElementName = "Mode", LeftElementType = "SystemSetting", ConditionOperatorType = ConditionOperatorType.Equals, RightValue = "On" },
                        new BusinessRuleCondition { LeftElement = "visits", BusinessObject = parentObject.ToString(), Relationship = relationship.ToString(), RelationshipParental = true, ConditionOperatorType = ConditionOperatorType.LessThan, RightValue = "9" },
                    }
                }
            });
            // The parental relationship maps to the lookup field patientid on the form and to the
            // referenced object name "patient". The prologue reads patientid and fetches "patient"
            // by it.
            var parents = new Dictionary<Guid, PublishedBusinessObjectRelationship> { [relationship] = new PublishedBusinessObjectRelationship { BusinessObjectFieldName = "patientid", ReferenceBusinessObjectName = "patient" } };
            var fields = new Dictionary<Guid, List<BusinessObjectField>>
            {
                [FormObjectId] = new List<BusinessObjectField> { Field("visits", BusinessObjectFieldType.Integer), Field("patientid", BusinessObjectFieldType.Lookup) },
                [parentObject] = new List<BusinessObjectField> { Field("visits", BusinessObjectFieldType.Integer) },
                [childObject] = new List<BusinessObjectField> { Field("visits", BusinessObjectFieldType.Integer) },
            };

            var script = rule.ToDataFormRule(fields, parents).RuleScript;

            var fn = rule.FunctionName;
            // The patientid fetch appears once even though two conditions use that relationship.
            // All fetch starts come before all return guards, in the order the data sources are
            // first met.
            var prologue = "var rId = CW.DataForm.RecordId();" + Nl
                + "var patientid = CW.DataForm.GetValue('patientid');"
                + "if (patientid && !CW.Util.HasBusinessDataValue(patientid)) {\nCW.Util.RetrieveBusinessData('patient', patientid, " + fn + ");\n}\n"
                + "if (rId && !CW.Util.HasCheckChildValue('admissions')) {\nCW.Util.RetrieveCheckChildRecords('admissions', rId, " + fn + ");\n}\n"
                + "if (!CW.Util.HasSystemSettingValue('Mode')) {" + Nl + "CW.Util.RetrieveSystemSetting('Mode', " + fn + ");}" + Nl
                + "if (patientid && !CW.Util.HasBusinessDataValue(patientid)) return;" + Nl
                + "if (rId && !CW.Util.HasCheckChildValue('admissions')) return;" + Nl
                + "if (!CW.Util.HasSystemSettingValue('Mode')) return;" + Nl;
            // Only the prefix up to the fourth condition is compared. Parental values are read
            // from the fetched parent through the lookup value, the child condition reads the
            // child value named by the relationship string, and the setting is read by name.
            Assert.StartsWith("function " + fn + "() {" + Nl + prologue + "/*Step 1*/\nif ((patientid && CW.Util.GetBusinessDataFieldValue(patientid, 'visits') > 3) || (rId && CW.Util.GetCheckChildValue('admissions') == 1) || (CW.Util.GetSystemSettingValue('Mode') == 'On') || ", script);
            // Each related object id is listed once, in first-use order: the parent object appears
            // twice in the conditions but once here. The setting condition has no object and adds
            // nothing.
            Assert.Equal(new[] { parentObject, childObject }, rule.GetRelationshipBussinesObjectIds());
            // Only relationships flagged RelationshipParental are returned, each once.
            Assert.Equal(new[] { relationship }, rule.GetParentalRelationshipIds());
        }

        /// <summary>
        /// Single conditions compiled against a field named f. An incomplete condition yields the
        /// literal "true" so that it does not block the group. Examples: Equals with no value, and
        /// Between with only one value.
        /// </summary>
        [Theory]
        [InlineData(ConditionOperatorType.Equals, BusinessObjectFieldType.Integer, "5", "(parseInt(CW.DataForm.GetValue('f')) == 5)")]
        [InlineData(ConditionOperatorType.Equals, BusinessObjectFieldType.Integer, null, "true")]
        [InlineData(ConditionOperatorType.In, BusinessObjectFieldType.OptionSet, "a|b", "(['a','b'].indexOf(CW.DataForm.GetValue('f')) > -1)")]
        [InlineData(ConditionOperatorType.NotIn, BusinessObjectFieldType.OptionSet, "a", "(['a'].indexOf(CW.DataForm.GetValue('f')) == -1)")]
        [InlineData(ConditionOperatorType.Between, BusinessObjectFieldType.Date, "2024-01-01|2024-12-31", "(new Date(CW.DataForm.GetValue('f')).setHours(0,0,0,0) >= new Date('2024-01-01') && new Date(CW.DataForm.GetValue('f')).setHours(0,0,0,0) <= new Date('2024-12-31'))")]
        [InlineData(ConditionOperatorType.Between, BusinessObjectFieldType.Integer, "1", "true")]
        [InlineData(ConditionOperatorType.Not, BusinessObjectFieldType.Date, null, "!(!CW.Util.IsEmpty(CW.DataForm.GetValue('f')) && new Date(CW.DataForm.GetValue('f')).setHours(0,0,0,0))")]
        [InlineData(ConditionOperatorType.CurrentUser, BusinessObjectFieldType.Owner, null, "(CW.DataForm.GetValue('f')==CW.Util.GetUserId())")]
        [InlineData(ConditionOperatorType.Today, BusinessObjectFieldType.Date, null, "(new Date(new Date(CW.DataForm.GetValue('f')).setHours(0,0,0,0)).setHours(0,0,0,0) == new Date().setHours(0,0,0,0))")]
        public void ConditionsBecomeScriptTestsOrTrueWhenIncomplete(ConditionOperatorType op, BusinessObjectFieldType type, string right, string expected)
        {
            // A pipe-separated test value is split. One part goes to RightValue; several parts, or
            // any Between case, go to RightValues. Between "1" therefore sets both RightValue "1"
            // and a one-item RightValues, and still compiles to "true".
            var values = right?.Split('|');
            var condition = new BusinessRuleCondition { LeftElement = "f", ConditionOperatorType = op, RightValue = values?.Length == 1 ? right : null };
            if (values?.Length > 1 || op == ConditionOperatorType.Between)
            {
                condition.RightValues = values?.Select(v => new RuleConditionValue { Value = v }).ToList();
            }

            Assert.Equal(expected, condition.GetCondition(Field("f", type), null, null));
        }

        /// <summary>
        /// Conditions whose left side is the form mode, a system setting or the user's default
        /// business unit compile without a field. An operator that is not handled for the form mode
        /// (GreaterThan) falls back to "true".
        /// </summary>
        [Theory]
        [InlineData("FormMode", ConditionOperatorType.NotEqual, "Create", "(CW.DataForm.FormMode() != 'Create')")]
        [InlineData("FormMode", ConditionOperatorType.GreaterThan, "Create", "true")]
        [InlineData("SystemSetting", ConditionOperatorType.Equals, "On", "(CW.Util.GetSystemSettingValue('f') == 'On')")]
        [InlineData("DefaultTeamBusinessUnit", ConditionOperatorType.Equals, "bu1", "(CW.Util.GetUserBusinessUnitId() == 'bu1')")]
        public void FormModeSettingsAndTeamConditionsNeedNoField(string leftType, ConditionOperatorType op, string right, string expected)
        {
            var condition = new BusinessRuleCondition { LeftElement = "f", LeftElementType = leftType, ConditionOperatorType = op, RightValue = right };
            Assert.Equal(expected, condition.GetCondition(null, null, null));
        }

        /// <summary>
        /// A value containing {0} appears unchanged in the script, so the value is not passed
        /// through a format placeholder.
        /// </summary>
        [Fact]
        public void ConditionValuesWithBracesAreWrittenAsGiven()
        {
            var rule = NewRule(new BusinessRuleStep
            {
                Id = 1,
                GroupCondition = new BusinessRuleGroupCondition { Id = Guid.NewGuid(), ConditionGroupByType = ConditionGroupByType.And, Conditions = new List<BusinessRuleCondition> { Condition("code", ConditionOperatorType.Equals, "{0}") } },
            });

            var script = Compile(rule, null, Field("code", BusinessObjectFieldType.Boolean)).RuleScript;

            Assert.Contains("if ((CW.DataForm.GetValue('code') == '{0}')) {", script);
        }

        /// <summary>
        /// Action codes compiled to single statements with target field t. Field writes are wrapped
        /// in an OnLoadMode guard. A value with one "~" becomes an id and a name for a lookup; two
        /// "~" give an id, a type and a name for a multi-lookup. A single quote is escaped with a
        /// backslash, and in messages a backslash is doubled. No value gives an empty statement.
        /// </summary>
        [Theory]
        [InlineData(BusinessRuleActionCode.SetFieldValue, null, "5", "if(!CW.DataForm.OnLoadMode) {CW.DataForm.SetValue('t','5');}")]
        [InlineData(BusinessRuleActionCode.SetFieldValue, "other", null, "if(!CW.DataForm.OnLoadMode) {CW.DataForm.SetValue('t',CW.DataForm.GetValue('other'));}")]
        [InlineData(BusinessRuleActionCode.SetFieldValue, null, "O'Brien", @"if(!CW.DataForm.OnLoadMode) {CW.DataForm.SetValue('t','O\'Brien');}")]
        [InlineData(BusinessRuleActionCode.SetFieldValue, null, "id1~Ward A", "if(!CW.DataForm.OnLoadMode) {CW.DataForm.GetControl('t').SetLookupValue('id1', 'Ward A');}")]
        [InlineData(BusinessRuleActionCode.SetFieldValue, null, "id1~ward~Ward A", "if(!CW.DataForm.OnLoadMode) {CW.DataForm.GetControl('t').SetMultiLookupValue('id1', 'ward', 'Ward A', null);}")]
        [InlineData(BusinessRuleActionCode.SetFieldValue, null, null, "")]
        [InlineData(BusinessRuleActionCode.ShowMessage, null, @"It's C:\x", @"alert('It\'s C:\\x');")]
        [InlineData(BusinessRuleActionCode.EmptyField, null, null, "if(!CW.DataForm.OnLoadMode) {CW.DataForm.SetEmpty('t');}")]
        public void ActionsBecomeFormCalls(BusinessRuleActionCode code, string valueElement, string valueCustom, string expected)
        {
            var action = new BusinessRuleAction { ActionType = code, TargetElement = "t", ValueElement = valueElement, ValueCustom = valueCustom };
            Assert.Equal(expected, action.GetAction());
        }

        /// <summary>
        /// Actions after StopRule are dropped: ShowField 'a' is followed by "return;", and
        /// HideField 'b' never appears. Clearing Published then makes the compiled script empty.
        /// </summary>
        [Fact]
        public void StepActionsStopAtStopRuleAndUnpublishedRulesHaveNoScript()
        {
            var rule = NewRule(new BusinessRuleStep
            {
                Id = 1,
                Actions = new List<BusinessRuleAction>
                {
                    new BusinessRuleAction { ActionType = BusinessRuleActionCode.ShowField, TargetElement = "a" },
                    new BusinessRuleAction { ActionType = BusinessRuleActionCode.StopRule },
                    new BusinessRuleAction { ActionType = BusinessRuleActionCode.HideField, TargetElement = "b" },
                },
            });

            // StopRule is the last action of the only step here, so "return;" is directly followed
            // by the line break and the closing brace of the function.
            Assert.Contains("/*Step 1*/\nCW.DataForm.ShowField('a');return;" + Nl + "}", Compile(rule).RuleScript);
            rule.Published = false;
            Assert.Equal("", Compile(rule).RuleScript);
        }

        /// <summary>
        /// Add methods return null instead of throwing for an unknown step, an unknown group id, or
        /// block Step given where an action needs Then or Else.
        /// </summary>
        [Fact]
        public void NestedGroupsAndActionsAreAddedAndRemovedByBranch()
        {
            var rule = NewRule(new BusinessRuleStep { Id = 1 });
            var top = rule.AddGroupCondition(1, null, ConditionBlockType.Unknown).Value;
            // Block Else nests the new group under the Else branch of top, so deleting top must
            // also remove inner and its actions.
            var inner = rule.AddGroupCondition(1, top, ConditionBlockType.Else).Value;
            var thenAction = rule.AddAction(1, inner, ConditionBlockType.Then).Value;
            var elseAction = rule.AddAction(1, inner, ConditionBlockType.Else).Value;

            Assert.Null(rule.AddAction(1, inner, ConditionBlockType.Step));
            Assert.Null(rule.AddGroupCondition(2, null, ConditionBlockType.Unknown));
            Assert.Null(rule.AddAction(1, Guid.NewGuid(), ConditionBlockType.Then));

            // Deleting the Then action leaves the Else action of the same group in place.
            Assert.True(rule.DeleteAction(1, thenAction));
            Assert.Empty(rule.GetGroupCondition(1, inner).ThenActions);
            Assert.NotNull(rule.GetAction(1, elseAction));

            // Deleting a group removes the actions below it, so the Else action can no longer be
            // found. The parent group stays.
            Assert.True(rule.DeleteGroupCondition(1, inner));
            Assert.Null(rule.GetAction(1, elseAction));
            Assert.NotNull(rule.GetGroupCondition(1, top));
            // Deleting the top group leaves the step with no group condition at all, not an empty
            // one.
            Assert.True(rule.DeleteGroupCondition(1, top));
            Assert.Null(rule.Steps.Single().GroupCondition);
            Assert.False(rule.DeleteStep(2));
        }

        /// <summary>
        /// A chain of 31 groups (the root plus 30 nested Then groups) is too deep for the XML check
        /// in ToDataFormRule. Passing false as the third argument skips the check, and the nested
        /// XML is written.
        /// </summary>
        [Fact]
        public void DeeplyNestedRuleXmlIsRejectedUnlessTheCheckIsOff()
        {
            var step = new BusinessRuleStep { Id = 1, GroupCondition = new BusinessRuleGroupCondition { Id = Guid.NewGuid() } };
            var group = step.GroupCondition;
            for (var i = 0; i < 30; i++)
            {
                group = group.ThenGroupCondition = new BusinessRuleGroupCondition { Id = Guid.NewGuid() };
            }
            var rule = NewRule(step);
            // Unpublished rules produce an empty script, so only the XML writing is exercised
            // here.
            rule.Published = false;
            var fields = new Dictionary<Guid, List<BusinessObjectField>>();
            var parents = new Dictionary<Guid, PublishedBusinessObjectRelationship>();

            var error = Assert.Throws<TorroVoException>(() => rule.ToDataFormRule(fields, parents));
            Assert.Equal(ErrorCode.MaxDepthExceed, error.ErrorCode);
            Assert.Contains("<ThenGroupCondition", rule.ToDataFormRule(fields, parents, false).RuleXml);
        }

        #endregion

        #region workflow rules

        /// <summary>
        /// Stored workflow with one ordered rule. Step 1 holds a field-setting action and an action
        /// with a different ActionType; step 2 is empty. The action ids match the constants below.
        /// </summary>
        private const string StoredWorkflow =
            "<WorkflowRule RunOrdered=\"true\">"
            + "<WorkflowStep Id=\"1\" Name=\"Admit\"><Actions>"
            + "<WorkflowAction Id=\"11111111-1111-1111-1111-111111111111\" Name=\"Set status\" ActionType=\"2\">"
            + "<WorkflowActionField TargetElement=\"status\" Operator=\"1\"><WorkflowActionValue ValueCustom=\"2\" DisplayName=\"Admitted\" /></WorkflowActionField>"
            + "</WorkflowAction>"
            + "<WorkflowAction Id=\"22222222-2222-2222-2222-222222222222\" Name=\"Stop\" ActionType=\"7\" />"
            + "</Actions></WorkflowStep>"
            + "<WorkflowStep Id=\"2\" Name=\"Follow up\" />"
            + "</WorkflowRule>";

        private static readonly Guid SetStatus = Guid.Parse("11111111-1111-1111-1111-111111111111");
        private static readonly Guid Stop = Guid.Parse("22222222-2222-2222-2222-222222222222");

        /// <summary>
        /// Full workflow cycle: parse, convert actions to ordered entries, insert a group and an
        /// email action, validate, store, and reparse the stored XML.
        /// </summary>
        [Fact]
        public void WorkflowRuleIsParsedEditedValidatedAndStoredAgain()
        {
            var rule = WorkflowRule.Parse(StoredWorkflow);
            // ParseSteps moves each step's Actions into ActionsOrConditions with ProcessOrder 0,
            // 1, … and leaves Actions null. Edits below need this done first.
            rule.ParseSteps();
            var step = rule.Steps[0];
            Assert.Equal(new[] { 0, 1 }, step.ActionsOrConditions.Select(x => x.ProcessOrder));
            Assert.Null(step.Actions);

            // Inserting the group at position 1 shifts Stop from 1 to 2. The email action goes
            // first in the group's Then block.
            var group = rule.AddGroupCondition(1, null, ConditionBlockType.Unknown, 1).Value;
            var email = rule.GetAction(1, rule.AddAction(1, group, ConditionBlockType.Then, 0).Value);
            email.ActionType = WorkflowActionCode.SendEmail;
            // IsValid returns the first invalid action, and the email has no fields yet. Once it
            // has a "to" field with a value, IsValid returns null.
            Assert.Same(email, rule.IsValid());
            email.Fields = new List<WorkflowActionField> { new WorkflowActionField { TargetElement = "to", Values = new List<WorkflowActionValue> { new WorkflowActionValue { ValueCustom = "ward@example.org" } } } };
            Assert.Null(rule.IsValid());

            rule.Id = Guid.NewGuid();
            rule.Name = "Admission";
            rule.Type = WorkflowType.Asynchronous;
            // The record carries the workflow type as its integer TypeId, and the XML holds the
            // edited steps.
            var record = rule.ToWorkflow();
            Assert.Equal((int)WorkflowType.Asynchronous, record.TypeId);

            // Reparsing the stored XML gives ordered entries without calling ParseSteps, since
            // they are stored in that form.
            var stored = WorkflowRule.Parse(record.WorkflowXml);
            var entries = stored.Steps[0].ActionsOrConditions;
            Assert.Equal(new[] { 0, 1, 2 }, entries.Select(x => x.ProcessOrder));
            Assert.Equal(group, entries[1].GroupCondition.Id);
            Assert.Equal(Stop, entries[2].Action.Id);
            Assert.Equal("ward@example.org", stored.GetAction(email.Id).GetActionField("to").Values.Single().ValueCustom);
            // GetActions walks entries in order and descends into groups, so the grouped email
            // falls between the two top-level actions.
            Assert.Equal(new[] { SetStatus, email.Id, Stop }, stored.GetActions().Select(a => a.Id));
        }

        /// <summary>
        /// Top-level inserts shift later entries up by one at the given position, but a position
        /// past the end is kept as given (9, not 3). A delete lowers every later order by one, so
        /// 0, 1, 2, 9 minus the entry at 1 becomes 0, 1, 8.
        /// </summary>
        [Fact]
        public void TopLevelEntriesKeepContiguousOrderWhenAddedAndDeleted()
        {
            var rule = WorkflowRule.Parse(StoredWorkflow);
            rule.ParseSteps();
            var first = rule.AddAction(1, null, ConditionBlockType.Unknown, 0).Value;
            var last = rule.AddAction(1, null, ConditionBlockType.Unknown, 9).Value;

            Assert.Equal(new[] { first, SetStatus, Stop, last }, rule.Steps[0].ActionsOrConditions.Select(x => x.Action.Id));
            Assert.Equal(new[] { 0, 1, 2, 9 }, rule.Steps[0].ActionsOrConditions.Select(x => x.ProcessOrder));

            Assert.True(rule.DeleteAction(1, SetStatus));
            Assert.Equal(new[] { 0, 1, 8 }, rule.Steps[0].ActionsOrConditions.Select(x => x.ProcessOrder));
            // Stop lives in step 1, so deleting it from step 2 fails. Adding to a step that does
            // not exist returns null.
            Assert.False(rule.DeleteAction(2, Stop));
            Assert.Null(rule.AddAction(3, null, ConditionBlockType.Unknown, 0));
        }

        /// <summary>
        /// A StartWorkflow action names the called workflow by its id in ValueCustom, and one of
        /// its field values points at SetStatus through Action.
        /// </summary>
        [Fact]
        public void ReferencesToActionsAndWorkflowsAreFound()
        {
            var called = Guid.NewGuid();
            var rule = WorkflowRule.Parse(StoredWorkflow);
            rule.ParseSteps();
            var start = rule.GetAction(1, rule.AddAction(1, null, ConditionBlockType.Unknown, 2).Value);
            start.ActionType = WorkflowActionCode.StartWorkflow;
            start.ValueCustom = called.ToString();
            start.Fields = new List<WorkflowActionField> { new WorkflowActionField { TargetElement = "x", Values = new List<WorkflowActionValue> { new WorkflowActionValue { Action = SetStatus.ToString() } } } };

            Assert.True(rule.CheckWorkflowIsCalled(called));
            Assert.False(rule.CheckWorkflowIsCalled(Guid.NewGuid()));
            // Only SetStatus is referenced by a value; Stop is not. Step 1 has an action used
            // elsewhere, and step 2 has none.
            Assert.True(rule.CheckActionIsUsed(SetStatus));
            Assert.False(rule.CheckActionIsUsed(Stop));
            Assert.True(rule.CheckActionIsUsedInStep(1));
            Assert.False(rule.CheckActionIsUsedInStep(2));
        }

        /// <summary>
        /// Result actions are the ones whose output later actions may use. The expectations show
        /// CreateRecord and CustomWorkflow counting and SendEmail (c) never counting. The search
        /// covers entries up to the chosen action, group block or step.
        /// </summary>
        [Fact]
        public void EarlierRecordResultsAreOfferedUpToTheChosenPosition()
        {
            // Built directly with Steps, so no ParseSteps call is needed before adding entries.
            var rule = new WorkflowRule { Steps = new List<WorkflowStep> { new WorkflowStep { Id = 1 }, new WorkflowStep { Id = 2 } } };
            Guid Add(int step, Guid? group, ConditionBlockType block, int order, WorkflowActionCode code)
            {
                var id = rule.AddAction(step, group, block, order).Value;
                rule.GetAction(id).ActionType = code;
                return id;
            }
            var a = Add(1, null, ConditionBlockType.Unknown, 0, WorkflowActionCode.CreateRecord);
            var g = rule.AddGroupCondition(1, null, ConditionBlockType.Unknown, 1).Value;
            var b = Add(1, g, ConditionBlockType.Then, 0, WorkflowActionCode.CustomWorkflow);
            var c = Add(1, g, ConditionBlockType.Then, 0, WorkflowActionCode.SendEmail);
            var d = Add(1, null, ConditionBlockType.Unknown, 2, WorkflowActionCode.CreateRecord);
            var e = Add(2, null, ConditionBlockType.Unknown, 0, WorkflowActionCode.CreateRecord);

            // Searching before d stops at d, so the results are a and b from the group before it.
            Assert.Equal(new[] { a, b }, rule.GetResultActionsBeforeAction(1, d, null, ConditionBlockType.Unknown).Select(x => x.Id));
            // With a group and block Then, the search runs through that group's Then actions: b is
            // included, d is not.
            Assert.Equal(new[] { a, b }, rule.GetResultActionsBeforeAction(1, null, g, ConditionBlockType.Then).Select(x => x.Id));
            // With no action and no group, the whole of step 1 is searched, giving a, b and d.
            Assert.Equal(new[] { a, b, d }, rule.GetResultActionsBeforeAction(1, null, null, ConditionBlockType.Unknown).Select(x => x.Id));
            // The test expects step 2's own result e as well, together with all of step 1.
            Assert.Equal(new[] { a, b, d, e }, rule.GetResultActionsBeforeStep(2).Select(x => x.Id));
            Assert.Equal(new[] { a, b, d, e }, rule.GetLocalActions().Select(x => x.Id));

            // A group with only Else actions has no last Then action, so a Then search runs to the step's end.
            var h = rule.AddGroupCondition(2, null, ConditionBlockType.Unknown, 1).Value;
            var f = Add(2, h, ConditionBlockType.Else, 0, WorkflowActionCode.CreateRecord);
            // h has only an Else action, so the Then search for h reaches the end of step 2 and
            // includes f.
            Assert.Equal(new[] { a, b, d, e, f }, rule.GetResultActionsBeforeAction(2, null, h, ConditionBlockType.Then).Select(x => x.Id));
        }

        /// <summary>
        /// UpdateRecord is valid only with fields, StopWorkflow is valid without any, and Unknown
        /// is invalid even with fields.
        /// </summary>
        [Theory]
        [InlineData(WorkflowActionCode.UpdateRecord, false, false)]
        [InlineData(WorkflowActionCode.UpdateRecord, true, true)]
        [InlineData(WorkflowActionCode.StopWorkflow, false, true)]
        [InlineData(WorkflowActionCode.Unknown, true, false)]
        public void RecordActionsNeedFieldsToBeValid(WorkflowActionCode code, bool withField, bool valid)
        {
            var action = new WorkflowAction { ActionType = code, Fields = withField ? new List<WorkflowActionField> { new WorkflowActionField() } : null };
            Assert.Equal(valid, action.IsValid());
        }

        [Fact]
        public void InvalidTextNamesTheFlaggedValues()
        {
            // The invalid names are gathered through nested Values: Ward at the top and Nurse one
            // level down. Bed is not flagged and is left out.
            var action = new WorkflowAction
            {
                Invalid = true,
                Fields = new List<WorkflowActionField>
                {
                    new WorkflowActionField { Values = new List<WorkflowActionValue> { new WorkflowActionValue { DisplayName = "Ward", Invalid = true }, new WorkflowActionValue { DisplayName = "Bed" } } },
                    new WorkflowActionField { Values = new List<WorkflowActionValue> { new WorkflowActionValue { Values = new List<WorkflowActionValue> { new WorkflowActionValue { DisplayName = "Nurse", Invalid = true } } } } },
                }
            };

            Assert.True(action.IsInvalid());
            // The flagged display names follow the fixed message directly, joined with no
            // separator. An action that is not flagged gives the empty string.
            Assert.Equal("Custom workflow reference does not exist. WardNurse", action.GetInvalidText());
            Assert.Equal(string.Empty, new WorkflowAction().GetInvalidText());
        }

        /// <summary>
        /// OperatorParams is a list of number-and-unit pairs: Mo months, Da days, Ho hours, Mi
        /// minutes. SetToAfter adds them to the stored date and SetToBefore subtracts them.
        /// Example: "3Ho30Mi" after 10:00 gives 13:30 on the same day, and "1Mo2Da" keeps the hour
        /// at 10:00.
        /// </summary>
        [Theory]
        [InlineData("1Mo2Da", WorkflowOperator.SetToAfter, "2024-02-03 10:00")]
        [InlineData("1Mo2Da", WorkflowOperator.SetToBefore, "2023-11-29 10:00")]
        [InlineData("3Ho30Mi", WorkflowOperator.SetToAfter, "2024-01-01 13:30")]
        [InlineData("2Da1Mo", WorkflowOperator.SetToAfter, null)]
        public void DateOperatorsShiftByMonthsDaysHoursAndMinutesInThatOrder(string parameters, WorkflowOperator op, string expected)
        {
            var field = new WorkflowActionField { TargetElement = "due", Operator = op, OperatorParams = parameters };
            // The current value of the target field in the business data is the date being
            // shifted. SetValueByOperator writes the result back into the same entry.
            var data = new BusinessData("task", "taskid") { ["due"] = new DateTime(2024, 1, 1, 10, 0, 0) };

            if (expected == null)
            {
                // Parts out of order do not parse, so there is nothing to shift by.
                Assert.Empty(field.DateFields);
                return;
            }

            field.SetValueByOperator(data, null);
            Assert.Equal(DateTime.Parse(expected), data["due"]);
        }

        /// <summary>
        /// The assigned value is already in the data, and the previous value is passed in. Append
        /// gives previous then assigned and prepend gives the reverse. A null previous is treated
        /// as empty text or zero: append gives "cd", and multiply gives 0. Increment: 10 + 3 = 13.
        /// Clear sets null.
        /// </summary>
        [Theory]
        [InlineData(WorkflowOperator.AppendWith, "ab", "cd", "abcd")]
        [InlineData(WorkflowOperator.PrependWith, "ab", "cd", "cdab")]
        [InlineData(WorkflowOperator.AppendWith, null, "cd", "cd")]
        [InlineData(WorkflowOperator.IncrementBy, 10, 3, 13)]
        [InlineData(WorkflowOperator.DecrementBy, 10, 3, 7)]
        [InlineData(WorkflowOperator.MultiplyBy, null, 3, 0)]
        [InlineData(WorkflowOperator.Clear, "ab", "cd", null)]
        public void ValueOperatorsCombineThePreviousAndTheAssignedValue(WorkflowOperator op, object previous, object assigned, object expected)
        {
            var data = new BusinessData("task", "taskid") { ["name"] = assigned };
            new WorkflowActionField { TargetElement = "name", Operator = op }.SetValueByOperator(data, previous);
            Assert.Equal(expected, data["name"]);
        }

        /// <summary>
        /// Designer HTML for a field. The target name is HTML-encoded in the holder id. For
        /// SetToAfter the operator item carries the operator and its parameters in val and reads "1
        /// Month, 2 Days after". For IncrementBy the label comes from the supplied option set
        /// entry.
        /// </summary>
        [Theory]
        [InlineData(WorkflowOperator.SetToAfter, "1Mo2Da", false, "<li class=\"operator\" val=\"%9;1Mo2Da%\">1 Month, 2 Days after<a ")]
        [InlineData(WorkflowOperator.IncrementBy, null, false, "<li class=\"operator\" val=\"%5%\">Increment by<a ")]
        [InlineData(WorkflowOperator.SetTo, null, true, "<ul id=\"CWWFHolder_a&amp;b\" class=\"multiselect-list\"><li val=")]
        public void FieldValuesAreDescribedForTheDesigner(WorkflowOperator op, string parameters, bool inactive, string expectedPart)
        {
            var field = new WorkflowActionField
            {
                TargetElement = "a&b",
                Operator = op,
                OperatorParams = parameters,
                Values = new List<WorkflowActionValue>
                {
                    new WorkflowActionValue { ValueCustom = "true" },
                    new WorkflowActionValue { Type = WorkflowActionValueType.FirstNotNull, Values = new List<WorkflowActionValue> { new WorkflowActionValue { ValueCustom = "x", DisplayName = "Ward A" }, new WorkflowActionValue { Type = WorkflowActionValueType.MultipleValue, Values = new List<WorkflowActionValue> { new WorkflowActionValue { DisplayName = "B1" }, new WorkflowActionValue { DisplayName = "B2" } } } } },
                }
            };
            var operators = new List<PublishedOptionSetValue> { new PublishedOptionSetValue { NumericCode = 5, Text = "Increment by" } };

            // Boolean "true" is shown as {Yes}. A FirstNotNull value joins its alternatives with
            // "; ", and a nested MultipleValue joins its parts with "/".
            var html = field.GetCustomValue(BusinessObjectFieldType.Boolean, new WorkflowActionContext(), operators, inactive);

            Assert.StartsWith("<li class=\"wfholder\"><ul id=\"CWWFHolder_a&amp;b\" class=\"multiselect-list\">", html);
            Assert.Contains(expectedPart, html);
            Assert.Contains(">{Yes}", html);
            Assert.Contains(">{Ward A; B1/B2}", html);
            // The expected count of Remove links is zero when inactive. Otherwise it is one per
            // top-level value (two) plus one for the operator item when the operator is not SetTo.
            Assert.Equal(inactive ? 0 : op == WorkflowOperator.SetTo ? 2 : 3, html.Split(new[] { ">Remove</a>" }, StringSplitOptions.None).Length - 1);
            Assert.EndsWith("</ul></li>", html);
        }

        #endregion
    }
}
