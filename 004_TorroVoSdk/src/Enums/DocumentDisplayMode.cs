/*
 * Plain enum numbered 0 to 8, with Unknown first and Preview last.
 */
namespace TorroVo.Sdk.Enums
{
	public enum DocumentDisplayMode
	{
        Unknown,
        Internal,
		Portal,
        Printing,
        PrintingPortal,
        Admin,
        ReadOnly,
        TemplatePreview,
        Preview
	}
}
