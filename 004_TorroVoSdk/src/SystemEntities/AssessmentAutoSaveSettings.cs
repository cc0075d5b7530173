using TorroVo.Sdk.Enums;
using System;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Represent the auto-save settings for an Assessment, generally on the Published PrePublish &amp; PrePublishPaged
    /// </summary>
    public class AssessmentAutoSaveSettings
    {
        /// <summary>
        /// A flag to indicate if the toggle button for Enable/Disable Auto-Save is on or off
        /// </summary>
        public bool IsUserAutoSaveEnabled { get; set; }

        /// <summary>
        /// Either from the DefaultInterval field on the ToolbarSettings table for the Toolbar or from the User's custom settings when they toggle the auto-save
        /// </summary>
        public AssessmentAutoSaveType AutoSaveType { get; set; }
        /// <summary>
        /// Based on the user IsSilent and current Toolbar's Setting
        /// </summary>
        public bool IsAutoSaveEnabled { get { return (IsUserAutoSaveEnabled && (AutoSaveType == AssessmentAutoSaveType.Prompt || AutoSaveType == AssessmentAutoSaveType.Silent)); } set { } }
        /// <summary>
        /// In Minutes
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// In Milliseconds
        /// </summary>
        public int IntervalMilliseconds
        {
            // Interval is in minutes and this returns milliseconds: 3 gives 3 * 60 * 1000 =
            // 180000.
            get
            {
                try
                {
                    // The default unchecked context does not throw on overflow, so values above
                    // about 35791 minutes wrap around instead of reaching the catch.
                    return this.Interval * 60 * 1000; // Convert from minutes to milliseconds
                }
                catch (Exception)
                {
                    return 180000; //Default to 3 minutes
                }
            }
            // The setter discards any value so that a deserializer can write this property without
            // error.
            set { }
        }

        /// <summary>
        /// Prompt to warn user assessment will be autosaved
        /// </summary>
        public string PromptMessage { get; set; }
    }
}
