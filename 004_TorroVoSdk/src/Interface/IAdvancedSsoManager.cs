using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Provides functionality to manage the security mapping between the TorroVo user and
    /// an external identity provider
    /// </summary>
    public interface IAdvancedSsoManager
    {
        /// <summary>
        /// Create returns a string, while Update returns nothing, so callers only receive a value
        /// when a new mapping is made.
        /// </summary>
        string Create(SystemUserRecord systemUser);

        void Update(SystemUserRecord systemUser);

        /// <summary>
        /// Calling IsExist first tells the caller whether to use Create or Update for this user.
        /// </summary>
        bool IsExist(SystemUserRecord systemUser);
    }
}
