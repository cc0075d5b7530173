/*
 * Gathers the portal sub-managers as get-only properties and is itself reached through
 * IPlatformManager.PortalManager. Several property names differ from their types, so search by
 * type when tracing usage.
 */
using TorroVo.Sdk.Interface.Portal;

namespace TorroVo.Sdk.Interface
{
    public interface IPortalManager
    {
        IWebsiteBusinessObjectManager WebsiteBusinessObjectManager { get; }

        IWebsitePageManager WebsitePageManager { get; }

        IWebsiteRecordTypeManager WebsiteRecordTypeManager { get; }

        IWebsiteResourceFileManager WebsiteResourceFileManager { get; }

        IWebsiteWidgetManager WebsiteWidgetManager { get; }

        IWebsiteSitemapManager WebsiteSitemapManager { get; }

        IWebsitePointOfContactManager WebsitePointOfContactManager { get; }

        IWebsiteManager WebsiteManager { get; }

        IWebsiteAnnouncementManager WebsiteAnnouncementManager { get; }

        IWebsiteSecurityProfileManager WebsiteSecurityProfileManager { get; }

        IWebsiteUserManager WebsiteUserManager { get; }

        IWebsiteUserPinManager WebsiteUserPinManager { get; }

        IWebsitePageFileManager WebsitePageFileManager { get; }

        IPortalDataFormManager PortalDataFormManager { get; }

        IWebsiteUserEmailVerificationManager WebsiteUserEmailVerificationManager { get; }

        /// <summary>
        /// The property name drops the Website prefix that its type carries.
        /// </summary>
        IWebsiteLocalizedStringManager LocalizedStringManager { get; }

        IWebsiteUserPasswordResetManager WebsiteUserPasswordResetManager { get; }

        /// <summary>
        /// RegistrationManager and DataViewManager below also drop the Portal prefix of their
        /// types, IPortalRegistrationManager and IPortalDataViewManager.
        /// </summary>
        IPortalRegistrationManager RegistrationManager { get; }

        IPortalDataViewManager DataViewManager { get; }

        IWebsiteHandlerManager WebsiteHandlerManager { get; }

        IPortalAttachmentManager PortalAttachmentManager { get; }

        IWebsiteSettingManager WebsiteSettingManager { get; }

        /// <summary>
        /// Shares its name with IPlatformManager.AssessmentManager, but that property is typed
        /// IAssessmentManager and this one is typed IPortalAssessmentManager, so the two are
        /// different contracts.
        /// </summary>
        IPortalAssessmentManager AssessmentManager { get; }

        IPortalTaskManager PortalTaskManager { get; }

        IWebsiteMessageManager WebsiteMessageManager { get; }

        IWebsiteSplashScreenManager WebsiteSplashScreenManager { get; }

        IWebsiteOnDemandWorkflowManager WebsiteOnDemandWorkflowManager { get; }

        IPortalHealthAppointmentManager PortalHealthAppointmentManager { get; }

        IWebsiteRichtextContentManager WebsiteRichtextContentManager { get; }
    }
}
