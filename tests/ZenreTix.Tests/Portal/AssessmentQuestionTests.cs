/*
 * Checks the HTML that portal assessment questions render for each question type, using one shared
 * date and time setting and one parent section. Each test builds a fresh question with two options
 * through the Question factory. It then adjusts answers or flags, calls GetHtml and asserts on
 * fragments of the markup. The covered cases are mandatory, hidden and read-only markers, HTML
 * encoding of user text, checked radios, picklist answers missing from the options, and the
 * instructions block helper with its truncation.
 */
using System;
using System.Collections.Generic;
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using TorroVo.Portal.Shared.FormsEngine;
using Xunit;

namespace ZenreTix.Tests.Portal
{
    public class AssessmentQuestionTests
    {
        /// <summary>
        /// Shared read-only settings. The date and time tests expect these exact display formats in
        /// the output.
        /// </summary>
        private static readonly PortalQuestionSetting Setting = new PortalQuestionSetting { DateFormat = "dd/MM/yyyy", TimeFormat = "HH:mm", CurrentCulture = "en-GB" };

        /// <summary>
        /// Its text replaces the question's own text only when GetHtml is called in single-question
        /// mode.
        /// </summary>
        private static readonly PortalAssessmentSectionQuestion Section = new PortalAssessmentSectionQuestion { Identifier = "s1", QuestionText = "Section text", ShowQuestionText = true };

        /// <summary>
        /// Returns a new instance on each call, so tests can change it freely. The choice and
        /// picklist tests use the two options a and b.
        /// </summary>
        private static PortalAssessmentQuestion Question(PortalQuestionType type) => new PortalAssessmentQuestion
        {
            Identifier = "q1", QuestionText = "Your name?", ShowQuestionText = true, QuestionType = type, Visible = true,
            OptionSetValues = new List<PortalOptionSetValue>
            {
                new PortalOptionSetValue { Id = "a", Text = "Red" },
                new PortalOptionSetValue { Id = "b", Text = "Blue" },
            },
        };

        [Fact]
        public void SingleLineQuestionRendersLabelAndInput()
        {
            var question = Question(PortalQuestionType.SingleLineQuestion);
            question.IsMandatory = true;
            question.MaxLength = 80;
            question.TextAnswer = "Ann";

            var html = question.GetHtml(Section, Setting);

            // A mandatory question adds the asterisk span, keyed by the question identifier, right
            // after the label.
            Assert.Contains("<div id=\"q1-question\"><label class=\"que-lbl\" cwfor=\"q1\" >Your name?</label><span class='m-i'  id='ML_q1'>*</span></div>", html);
            Assert.Contains("<mosaic-text-input class=\"singleline-control\" label=\"Your name?\" id=\"q1\"", html);
            Assert.Contains(" required", html);
            Assert.Contains("maxlength=\"80\" defaultvalue=\"Ann\" value=\"Ann\" name=\"q1\"", html);
            // The numeric question-type code is emitted as an attribute; the test only checks that
            // it is present.
            Assert.Contains("QueType=\"6\"", html);
        }

        /// <summary>
        /// Each row pairs a type with one fragment that proves the matching control was chosen. The
        /// date and time rows also show the formats taken from Setting, and the numeric row shows
        /// the full Int32 range as min and max.
        /// </summary>
        [Theory]
        [InlineData(PortalQuestionType.ParagraphQuestion, "<mosaic-textarea class=\"multiline-control\"")]
        [InlineData(PortalQuestionType.CheckListQuestion, "cwtype=\"checklist\"")]
        [InlineData(PortalQuestionType.DateQuestion, "display-format=\"dd/MM/yyyy\" date manual")]
        [InlineData(PortalQuestionType.NumericQuestion, "min=\"-2147483648\" max=\"2147483647\"")]
        [InlineData(PortalQuestionType.DecimalQuestion, "precision=\"2\" cwtype=\"input\"")]
        [InlineData(PortalQuestionType.Flag, "<mosaic-alert color=\"information\" compact id=\"q1\"")]
        [InlineData(PortalQuestionType.PickListQuestion, "cwtype=\"picklist\"")]
        [InlineData(PortalQuestionType.Time, "display-format=\"HH:mm\" time-24hr time manual")]
        [InlineData(PortalQuestionType.DocumentField, "<span class=\"cmsfield-control\" id=\"q1\"")]
        [InlineData(PortalQuestionType.Text, "<label class=\"que-lbl\" cwfor=\"q1\" >Your name?</label>")]
        public void ResolverPicksControlForQuestionType(PortalQuestionType type, string fragment)
        {
            Assert.Contains(fragment, Question(type).GetHtml(Section, Setting));
        }

        [Theory]
        [InlineData(PortalQuestionType.Unknown)]
        public void UnmappedQuestionTypeGivesEmptyHtml(PortalQuestionType type)
        {
            // A type with no mapped control renders nothing at all, not even a label.
            Assert.Equal(string.Empty, Question(type).GetHtml(Section, Setting));
        }

        [Theory]
        [InlineData(false, "Your name?")]
        [InlineData(true, "Section text")]
        public void SingleQuestionModeShowsTheSectionText(bool isSingleQuestion, string text)
        {
            // The third argument switches on single-question mode. That must change both the
            // visible label and the control's label attribute.
            var html = Question(PortalQuestionType.NumericQuestion).GetHtml(Section, Setting, isSingleQuestion);

            Assert.Contains("cwfor=\"q1\" >" + text + "</label>", html);
            Assert.Contains("label=\"" + text + "\" id=\"q1\"", html);
        }

        [Fact]
        public void OptionalHiddenReadonlyQuestion()
        {
            var question = Question(PortalQuestionType.ParagraphQuestion);
            // Hidden and read-only together: the asterisk span and the label get display:none, and
            // the control gets disabled, readonly and the hidden style. A question that is not
            // mandatory emits no required attribute.
            question.Visible = false;
            question.ReadOnly = true;

            var html = question.GetHtml(Section, Setting);

            Assert.Contains("<span class='m-i'  style=\"display:none;\" id='ML_q1'>*</span>", html);
            Assert.Contains("cwfor=\"q1\"  style=\"display:none;\">", html);
            Assert.Contains(" disabled   readonly style=\"display:none;\" maxlength", html);
            Assert.DoesNotContain("required", html);
        }

        [Fact]
        public void UserTextIsEncoded()
        {
            var question = Question(PortalQuestionType.SingleLineQuestion);
            question.QuestionText = "A & B";
            // The answer tries to close the attribute and open a script tag, so it must come back
            // entity-encoded.
            question.TextAnswer = "\"><script>";

            var html = question.GetHtml(Section, Setting);

            Assert.Contains("label=\"A &amp; B\"", html);
            Assert.Contains("value=\"&quot;&gt;&lt;script&gt;\"", html);
            Assert.DoesNotContain("<script>", html);
            // Other control types must also encode the label, including the apostrophe as a
            // numeric entity.
            foreach (var type in new[] { PortalQuestionType.DateQuestion, PortalQuestionType.DecimalQuestion, PortalQuestionType.CheckListQuestion })
            {
                var other = Question(type);
                other.QuestionText = "Tom & Jerry's";
                Assert.Contains("label=\"Tom &amp; Jerry&#39;s\"", other.GetHtml(Section, Setting));
            }
        }

        /// <summary>
        /// Both a null answer and false give defaultValue 0; only true gives 1. The checked radio
        /// follows the answer, and null checks neither radio.
        /// </summary>
        [Theory]
        [InlineData(null, false, false)]
        [InlineData(true, true, false)]
        [InlineData(false, false, true)]
        public void TrueFalseChecksTheAnsweredRadio(bool? answer, bool yesChecked, bool noChecked)
        {
            var question = Question(PortalQuestionType.TrueFalseQuestion);
            question.BooleanAnswer = answer;

            var html = question.GetHtml(Section, Setting);

            Assert.Contains("defaultValue=\"" + (yesChecked ? 1 : 0) + "\"", html);
            Assert.Equal(yesChecked, html.Contains("id=\"q1-True\" type=\"radio\" value=\"1\"  checked/>"));
            Assert.Equal(noChecked, html.Contains("id=\"q1-False\" type=\"radio\" value=\"0\"  checked/>"));
        }

        [Fact]
        public void MultipleChoiceLabelsPointAtTheirRadios()
        {
            var question = Question(PortalQuestionType.MultipleChoiceQuestion);
            // Option b is selected and its text contains an ampersand, which tests both the
            // checked flag and the encoding of the label.
            question.OptionSetValues[1].Selected = true;
            question.OptionSetValues[1].Text = "Blue & green";

            var html = question.GetHtml(Section, Setting);

            // Each radio id joins the question identifier and the option id with an underscore.
            // The for attribute of its label points at that id.
            Assert.Contains("id=\"q1_a\" type=\"radio\" value=\"a\" ", html);
            Assert.Contains("<label for=\"q1_a\">Red</label>", html);
            Assert.Contains("id=\"q1_b\" type=\"radio\" value=\"b\"  checked", html);
            Assert.Contains("<label for=\"q1_b\">Blue &amp; green</label>", html);
        }

        [Fact]
        public void PickListKeepsStoredAnswerMissingFromOptions()
        {
            // The stored id matches no option, so the picklist must add an extra selected option
            // built from IdAnswer and the encoded TextAnswer.
            var stored = Guid.NewGuid();
            var question = Question(PortalQuestionType.PickListQuestion);
            question.IdAnswer = stored;
            question.TextAnswer = "Retired <colour>";

            var html = question.GetHtml(Section, Setting);

            Assert.Contains("<option value=\"a\">Red</option>", html);
            Assert.Contains("<option value=\"" + stored + "\" selected>Retired &lt;colour&gt;</option>", html);
        }

        [Fact]
        public void PickListSelectsMatchingOptionWithoutExtraOne()
        {
            var stored = Guid.NewGuid();
            var question = Question(PortalQuestionType.PickListQuestion);
            // Here the stored id matches option b, so that option is selected and no extra option
            // is appended. Counting the option tags finds exactly the two defined options.
            question.OptionSetValues[1].Id = stored.ToString();
            question.IdAnswer = stored;
            question.TextAnswer = "Blue";

            var html = question.GetHtml(Section, Setting);

            Assert.Contains("<option value=\"" + stored + "\" selected>Blue</option>", html);
            Assert.Equal(2, html.Split(new[] { "<option " }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void DateQuestionDefaultsToIsoDate()
        {
            var question = Question(PortalQuestionType.DateQuestion);
            // defaultValue takes only the date part of the stored answer, while value keeps the
            // full string.
            question.DateAnswer = "2024-03-05T10:20:00";

            var html = question.GetHtml(Section, Setting);

            Assert.Contains("defaultValue=\"2024-03-05\" value=\"2024-03-05T10:20:00\"", html);
        }

        [Theory]
        [InlineData(false, "block", "none")]
        [InlineData(true, "none", "block")]
        public void InstructionsShowExpandedOrCollapsed(bool expanded, string truncated, string complete)
        {
            // The instructions render twice, as a truncated block and a complete block. The
            // expanded flag decides which of them gets display:block. Short text needs no Read
            // More link.
            var html = HtmlHelper.AppendInstructions("s1", true, "Fill in the form.", expanded);

            Assert.Contains("<mosaic-alert-text id=\"s1_truncate\" style =\"display:" + truncated + ";\"> <p> Fill in the form. </p>", html);
            Assert.Contains("<mosaic-alert-text id=\"s1_complete\" style =\"display:" + complete + ";\"><p> Fill in the form. </p>", html);
            Assert.DoesNotContain("Read More", html);
        }

        [Theory]
        [InlineData(2, 143)]
        public void LongInstructionsAreTruncatedWithReadMore(int newLines, int letters)
        {
            // Worked length: 2 newlines plus 143 letters make 145 characters, but each newline
            // becomes <br>, which makes 151. The test expects a cut at 150 plus an ellipsis, so
            // the limit applies to the converted text, and the complete block still holds all 151
            // characters.
            var instructions = new string('\n', newLines) + new string('x', letters);

            var html = HtmlHelper.AppendInstructions("s1", true, instructions, false);

            var shown = instructions.Replace("\n", "<br>");
            Assert.Contains("<p> " + shown.Substring(0, 150) + "... </p>", html);
            Assert.Contains("<p> " + shown + " </p>", html);
            Assert.Contains("CW.Assessment.ExpandInstructions('s1')\" >Read More", html);
            Assert.Contains("CW.Assessment.CollapseInstructions('s1')\">Read Less", html);
        }

        [Theory]
        [InlineData(false, "Fill in")]
        [InlineData(true, null)]
        public void InstructionsOmittedWhenHiddenOrEmpty(bool show, string instructions)
        {
            // Instructions that are switched off, or null while switched on, give an empty string
            // rather than an empty block.
            Assert.Equal(string.Empty, HtmlHelper.AppendInstructions("s1", show, instructions, false));
        }
    }
}
