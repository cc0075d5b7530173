// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: a
// ribbon of an add-in, as the add-in's ribbon collection holds it.
namespace Microsoft.Office.Tools.Ribbon
{
    public interface IRibbonExtension
    {
    }
}
