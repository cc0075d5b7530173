/*
 * Checks that the ribbon's template buttons in a signed-in host open one task pane titled
 * "ZenreTix", that its lists fill in a chain (template, then group, then fields) from the data
 * served by the SignInServer fixture, and that inserting writes merge field codes into the host's
 * document box. Each test body runs inside SignInUi.Run, so every form lives on its own STA
 * thread. SignedInHost sets the static settings and signs in before the host form is created. The
 * helpers find controls by name anywhere in the tree, so these tests depend on the pane's control
 * names and the ribbon's button labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorvoVia.Foundation.Exceptions;
using WordHost;
using Xunit;
using ZenreTix.WordAddin;
using ZenreTix.WordAddin.Managers;
using ZenreTix.WordAddin.Properties;

namespace ZenreTix.Tests.AddIn
{
    /// <summary>
    /// The ribbon's template buttons and the "ZenreTix" pane they open, against the server stand-in.
    /// The add-in's session and Globals are statics, so these run in one collection
    /// with the other tests that host the add-in.
    /// </summary>
    [Collection("AddIn")]
    public class TemplateFieldsTests : IClassFixture<SignInServer>
    {
        /// <summary>
        /// xUnit builds one SignInServer for the whole class and passes it to each test; its Url is
        /// the base for both sign-in and the service endpoints.
        /// </summary>
        private readonly SignInServer server;

        public TemplateFieldsTests(SignInServer server)
        {
            this.server = server;
        }

        [Fact]
        public void DocumentTemplatesListSectionsAndQuestionsAndInsertTheQuestionField()
        {
            // The steps run on a separate STA thread and any failure is rethrown here with its
            // original stack, so xUnit reports the assertion that failed.
            SignInUi.Run(() =>
            {
                using (var host = SignedInHost())
                {
                    var pane = ClickRibbon(host, "Configure Document Templates");
                    // The items are compared in order, so any change in how the pane sorts or
                    // orders templates fails the test.
                    Assert.Equal(new[] { "Care Needs Assessment", "Medication Review", "Staff Supervision Record" }, Items(pane, "cmbTemplates"));
                    // Setting SelectedItem raises the combo's change event, and the next list is
                    // asserted straight after with no WaitFor, so the pane must fill cmbGroups and
                    // then lstFields within that event.
                    Choose(pane, "cmbTemplates", "Care Needs Assessment");
                    Assert.Equal(new[] { "Personal Details", "Mobility", "Nutrition and Hydration" }, Items(pane, "cmbGroups"));
                    Choose(pane, "cmbGroups", "Mobility");
                    Assert.Equal(new[] { "Mobility Level", "Falls in the Last 12 Months", "Walking Aids Used" }, Items(pane, "lstFields"));

                    // Index 1 is "Falls in the Last 12 Months"; the expected text on 157 shows the
                    // inserted name is the field's merge name, Mobility.FallsLast12Months, and not
                    // its label.
                    SignInUi.Find<ListBox>(pane, "lstFields").SelectedIndex = 1;
                    SignInUi.Click(pane, "btnInsert");

                    // The whole document must equal this one field code, so Insert may add no
                    // separator or line break around it.
                    Assert.Equal(@"{ MERGEFIELD Mobility.FallsLast12Months \* MERGEFORMAT }", Document(host).Text);
                }
            });
        }

        [Fact]
        public void MailMergeTemplatesListFieldGroupsAndDateFieldsAndInsertTheMergeField()
        {
            SignInUi.Run(() =>
            {
                using (var host = SignedInHost())
                {
                    var pane = ClickRibbon(host, "Configure Mail Merge Templates");
                    Assert.Equal(new[] { "Admission Letter", "Care Plan Review Invitation", "Staff Training Reminder" }, Items(pane, "cmbTemplates"));
                    Choose(pane, "cmbTemplates", "Staff Training Reminder");
                    Assert.Equal(new[] { "Staff Member", "Line Manager", "Care Home" }, Items(pane, "cmbGroups"));
                    Choose(pane, "cmbGroups", "Line Manager");
                    // The "Line Manager" group holds a single field, and its code on 181 is
                    // Staff.LineManagerId, so the code's prefix does not come from the group's
                    // label.
                    Assert.Equal(new[] { "Line Manager" }, Items(pane, "lstFields"));

                    SignInUi.Find<ListBox>(pane, "lstFields").SelectedIndex = 0;
                    SignInUi.Click(pane, "btnInsert");
                    // The combo is held before the choice because its index is checked again after
                    // the insert.
                    var dateFields = SignInUi.Find<ComboBox>(pane, "cmbDateFields");
                    // Choosing a date field inserts it at once with no Insert click, appending it
                    // directly after the first code.
                    Choose(pane, "cmbDateFields", "Current Date (DD MMM YYYY)");

                    Assert.Equal(@"{ MERGEFIELD Staff.LineManagerId \* MERGEFORMAT }{ MERGEFIELD Date.CurrentDate.dd_MMM_yyyy \* MERGEFORMAT }", Document(host).Text);
                    // The pane puts the date combo back to index 0 once the date field has been
                    // inserted.
                    Assert.Equal(0, dateFields.SelectedIndex);
                }
            });
        }

        [Fact]
        public void ASecondClickReusesThePaneAndSwitchesItsMode()
        {
            SignInUi.Run(() =>
            {
                using (var host = SignedInHost())
                {
                    var pane = ClickRibbon(host, "Configure Document Templates");
                    // The pane is left with a template and a group chosen, so the mode switch
                    // below has real state to clear.
                    Choose(pane, "cmbTemplates", "Medication Review");
                    Choose(pane, "cmbGroups", "Administration");

                    // The same form instance and a single task pane show that the second button
                    // reuses the pane instead of adding another.
                    Assert.Same(pane, ClickRibbon(host, "Configure Mail Merge Templates"));
                    Assert.Single(Globals.ThisAddIn.CustomTaskPanes);
                    Assert.Equal("Mail Merge Template", SignInUi.Find<Label>(pane, "lblTemplates").Text);
                    Assert.Equal("Admission Letter", Items(pane, "cmbTemplates").First());
                    Assert.Empty(Items(pane, "cmbGroups"));
                    Assert.Empty(Items(pane, "lstFields"));
                    // The date combo is visible only in mail merge mode; switching back on 208
                    // hides it again.
                    Assert.True(SignInUi.Find<ComboBox>(pane, "cmbDateFields").Visible);

                    Assert.Same(pane, ClickRibbon(host, "Configure Document Templates"));
                    Assert.Equal("Care Needs Assessment", Items(pane, "cmbTemplates").First());
                    Assert.False(SignInUi.Find<ComboBox>(pane, "cmbDateFields").Visible);
                }
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AWrongTokenGivesTheManagersErrorInThePane(bool mailMerge)
        {
            SignInUi.Run(() =>
            {
                // The service URL is made by plain concatenation, so the fixture's Url is expected
                // to end with a slash.
                var serviceUrl = server.Url + "services/";
                const string token = "no-longer-valid";
                // The manager is first called on its own to capture the exact message that the
                // pane is expected to show.
                var error = Assert.Throws<TorroVoException>(() => new DocumentManager(token, serviceUrl).GetDocuments());
                Assert.Equal("Invalid or expired access token.", error.Message);

                // The pane is built directly, without a host or sign-in, and every manager it uses
                // shares the bad token.
                using (var pane = new TemplateFieldsForm
                {
                    DocumentManager = new DocumentManager(token, serviceUrl),
                    MailMergeManager = new MailMergeManager(token, serviceUrl),
                    TemplateFieldManager = new TemplateFieldManager(token, serviceUrl)
                })
                {
                    // The error must not escape ShowControlFields; it is shown in lblError and the
                    // template list stays empty, in both modes.
                    pane.ShowControlFields(mailMerge);

                    Assert.Equal(error.Message, SignInUi.Find<Label>(pane, "lblError").Text);
                    Assert.Empty(Items(pane, "cmbTemplates"));
                }
            });
        }

        /// <summary>
        /// The Word stand-in with the add-in, signed in to the server's local tenant; the ribbon
        /// shows the template buttons as it does after the Connect dialog's sign-in.
        /// </summary>
        private HostForm SignedInHost()
        {
            // Settings.Default is static and shared by the whole "AddIn" collection, so it is set
            // before the SecurityManager is created and discovery runs.
            Settings.Default.UseTenantBasedUrl = false;
            Settings.Default.EnvironmentId = Guid.Parse("59227301-507a-4f34-b2e2-5394dbda118b");
            var manager = new SecurityManager(server.Url);
            manager.DiscoverServiceUrl();
            // Sign-in must succeed, because the session it creates is static and is the one the
            // add-in's ribbon and managers use.
            Assert.True(manager.Authenticate("mary.walsh", "Care2024!").IsAuthenticated);
            var host = new HostForm();
            host.Show();
            Globals.Ribbons.CRMRibbon.btnShowDocumentField.Visible = true;
            Globals.Ribbons.CRMRibbon.btnShowMailMerge.Visible = true;
            return host;
        }

        /// <summary>
        /// Clicks the ribbon button with the label and returns the "ZenreTix" pane's form, if any.
        /// </summary>
        private static TemplateFieldsForm ClickRibbon(HostForm host, string label)
        {
            // Single requires exactly one button with this label anywhere in the host's control
            // tree.
            Descendants(host).OfType<Button>().Single(b => b.Text == label).PerformClick();
            // SingleOrDefault throws if two panes have this title, so every click also checks that
            // there are no duplicate panes.
            var pane = Globals.ThisAddIn.CustomTaskPanes.SingleOrDefault(p => p.Title == "ZenreTix");
            Assert.True(pane == null || pane.Visible);
            // Returns null when no pane exists; the cast fails if the pane holds a control of any
            // other type.
            return (TemplateFieldsForm)pane?.Control;
        }

        private static void Choose(Control pane, string list, string item)
        {
            var comboBox = SignInUi.Find<ComboBox>(pane, list);
            // The item is matched by its ToString text and must occur exactly once; assigning it
            // raises the selection events that the pane reacts to.
            comboBox.SelectedItem = comboBox.Items.Cast<object>().Single(i => i.ToString() == item);
        }

        private static IEnumerable<string> Items(Control pane, string list)
        {
            var control = SignInUi.Find<ListControl>(pane, list);
            // ListControl covers both combo and list boxes; any other ListControl fails the
            // ListBox cast.
            var items = control is ComboBox comboBox ? (System.Collections.IList)comboBox.Items : ((ListBox)control).Items;
            // ToList takes a snapshot, so later changes to the list do not change a result already
            // returned.
            return items.Cast<object>().Select(i => i.ToString()).ToList();
        }

        private static RichTextBox Document(HostForm host)
        {
            // The host is expected to hold exactly one RichTextBox, and it serves as the document.
            return Descendants(host).OfType<RichTextBox>().Single();
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // The walk is depth-first, with each parent before its children, and runs lazily each
            // time the result is enumerated.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
