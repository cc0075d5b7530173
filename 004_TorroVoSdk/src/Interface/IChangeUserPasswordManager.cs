/*
 * Declares a password change that takes the current and new passwords.
 */
namespace TorroVo.Sdk.Interface
{
    public interface IChangeUserPasswordManager
    {
        void ChangePassword(string currentPassword, string newPassword);

    }
}
