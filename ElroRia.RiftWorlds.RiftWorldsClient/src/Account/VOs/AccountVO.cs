/*
 * Holds one account's identity and credentials for login or registration. Every constructor first
 * chains to the parameterless one, which sets an Undefined service type, Id -1 and null strings,
 * and then overrides fields. The setters are internal, so code outside this assembly can only read
 * the values. IsValid decides whether the account is complete from its service type.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs
{
    public class AccountVO
    {
        public AccountVO()
        {
            AuthServiceType = AuthServiceTypes.Undefined;
            Id = -1;
            Name = null;
            Password = null;
            Email = null;
        }

        public AccountVO(AuthServiceTypes authServiceType) : this()
        {
            AuthServiceType = authServiceType;
        }

        /// <summary>
        /// Always selects EmailPassword, so IsValid will demand a non-empty name, password and
        /// email.
        /// </summary>
        public AccountVO(long playerId, string name, string password, string email) : this()
        {
            AuthServiceType = AuthServiceTypes.EmailPassword;
            Id = playerId;
            Name = name;
            Password = password;
            Email = email;
        }

        public long Id { get; internal set; }

        public AuthServiceTypes AuthServiceType { get; internal set; }

        public string Name { get; internal set; }

        public string Password { get; internal set; }

        public string Email { get; internal set; }

        // Temporarily set access to string to internal since we don't want to have any direct access to the token. 
        public string RememberMeToken { get; internal set; }

        public bool IsValid()
        {
            // Currently we don't have any other checks
            if (AuthServiceType == AuthServiceTypes.EmailPassword)
                return !string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(Email);

            // Non-email types need only a defined type and a name. For example, new
            // AccountVO(AuthServiceTypes.Undefined) is invalid whatever its name, and Id is never
            // checked.
            return AuthServiceType != AuthServiceTypes.Undefined && !string.IsNullOrEmpty(Name);
        }

        public override string ToString()
        {
            return "Name " + Name + " Password: " + Password + " Email " + Email;
        }
    }
}
