// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: a part
// of a ribbon; the host implements it.
namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonComponent
    {
        string Name { get; set; }

        void SuspendLayout();

        void ResumeLayout(bool performLayout);

        void PerformLayout();
    }
}
