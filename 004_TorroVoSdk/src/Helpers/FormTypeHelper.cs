/*
 * Maps a data form type to the matching view type, using web as the fallback.
 */
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.Helpers
{
    public static class FormTypeHelper
    {
        public static ViewForType ToViewForType(DataFormType formType)
        {
            switch (formType)
            {
                case DataFormType.TorroVoMobile:
                    return ViewForType.TorroVoMobile;
                case DataFormType.TorroVoPortal:
                    return ViewForType.TorroVoPortal;
                // Any form type other than mobile or portal maps to web, including values added
                // later.
                default:
                    return ViewForType.TorroVoWeb;
            }
        }
    }
}
