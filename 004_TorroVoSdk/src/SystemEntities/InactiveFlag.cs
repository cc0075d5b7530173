/*
 * A plain holder of inactive-flag settings for a named target. It is filled by one of two
 * constructors, and each sets only its own members.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class InactiveFlag
    {
        /// <summary>
        /// The source-based form. sourceField is optional, and ActivateAll stays false.
        /// </summary>
        public InactiveFlag(string target, string source, string targetField, bool canActivate, string sourceField = null)
        {
            this.Source = source;
            this.Target = target;
            this.TargetField = targetField;
            this.CanActivate = canActivate;
            this.SourceField = sourceField;
        }

        /// <summary>
        /// The target-only form. Source, TargetField and SourceField stay null, and CanActivate
        /// stays false.
        /// </summary>
        public InactiveFlag(string target, bool activateAll)
        {
            this.Target = target;
            this.ActivateAll = activateAll;
        }

        public string Source { get; set; }
        public string Target { get; set; }
        public string TargetField { get; set; }
        public bool CanActivate { get; set; }
        public string SourceField { get; set; }
        public bool ActivateAll { get; set; }
    }
}
