/*
 * Holds the local account and its authentication state, backed by a key/value store. The
 * constructor and Clear both reset the account and reload the stored fields through the
 * main-thread dispatcher, so ThreadDispatcherService must already be registered.
 * CreateDefaultLocalAccount fills in a generated name, email and password. SaveToLocalStorage
 * writes the same four keys that loading reads.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using Com.Elroria.Riftworlds.Protobuf;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Model
{
    public class AccountModel : BaseModel
    {
        private const string AccountNamePreferenceKey = "accountName";
        private const string AccountPasswordPreferenceKey = "accountPassword";
        private const string AccountEmailPreferenceKey = "accountEmail";
        public const string AccountAuthServiceTypePreferenceKey = "accountAuthServiceType";

        /// <summary>
        /// Set once at type initialization, so every email generated in a run shares this timestamp
        /// and only the random number differs; FFFFFF drops trailing zeros of the fraction.
        /// </summary>
        private static string utcNow = DateTime.UtcNow.ToString("yyyyMMddHHmmssFFFFFF");

        private readonly ILocalKeyValueStorageProvider keyValueStorageProvider;

        public AccountVO AccountVO { get; private set; }
        /// <summary>
        /// Starts as Unknown and is reset to Unknown by Clear.
        /// </summary>
        public AuthStates AuthState { get; internal set; }

        public AccountModel(ILocalKeyValueStorageProvider keyValueStoreProvider)
        {
            this.keyValueStorageProvider = keyValueStoreProvider;
            AccountVO = new AccountVO();
            AuthState = AuthStates.Unknown;
            UpdateFromLocalStorage();
        }

        /// <summary>
        /// Stored values come back after the reset, so this discards only in-memory changes that
        /// were not saved.
        /// </summary>
        internal void Clear()
        {
            AccountVO = new AccountVO();
            AuthState = AuthStates.Unknown;
            UpdateFromLocalStorage();
        }

        public bool IsLoggedIn()
        {
            return AuthState == AuthStates.LoggedIn;
        }

        /// <summary>
        /// Generate new account and override old account.
        /// </summary>
        internal AccountVO CreateDefaultLocalAccount()
        {
            // Clear first reloads any stored account. The lines below then overwrite all four
            // stored fields, and these stay in memory only until SaveToLocalStorage is called.
            Clear();
            AccountVO.AuthServiceType = AuthServiceTypes.EmailPassword;
            AccountVO.Name = GenerateName();
            AccountVO.Email = GenerateDefaultEmail();
            AccountVO.Password = GenerateDefaultPassword();

            Log.Info(LogCategory.Service, LogGroup.New_Account, "GENERATED NEW ACCOUNT: " + AccountVO);

            return AccountVO;
        }

        private bool UpdateFromLocalStorage()
        {
            // A key missing from storage leaves that field as the new AccountVO set it.
            ThreadDispatcherDelegate taskToExecute = () =>
            {
                if (this.keyValueStorageProvider.HasKey(AccountNamePreferenceKey))
                {
                    AccountVO.Name = this.keyValueStorageProvider.GetString(AccountNamePreferenceKey, "");
                }

                if (this.keyValueStorageProvider.HasKey(AccountPasswordPreferenceKey))
                {
                    AccountVO.Password = this.keyValueStorageProvider.GetString(AccountPasswordPreferenceKey, "");
                }

                if (this.keyValueStorageProvider.HasKey(AccountEmailPreferenceKey))
                {
                    AccountVO.Email = this.keyValueStorageProvider.GetString(AccountEmailPreferenceKey, "");
                }

                if (this.keyValueStorageProvider.HasKey(AccountAuthServiceTypePreferenceKey))
                {
                    AccountVO.AuthServiceType = this.keyValueStorageProvider.GetEnum(AccountAuthServiceTypePreferenceKey, AuthServiceTypes.EmailPassword);
                }
            };

            ThreadDispatcherService threadDispatcherService = ServiceRegistry.Get<ThreadDispatcherService>();
            threadDispatcherService.DispatchOnMainThread(taskToExecute);

            return AccountVO.IsValid();
        }

        /// <summary>
        /// Update the local key/value store with the current account values.
        /// </summary>
        public void SaveToLocalStorage()
        {
            // Writes the same four keys that UpdateFromLocalStorage reads, so a later Clear
            // restores these values.
            this.keyValueStorageProvider.SetString(AccountNamePreferenceKey, AccountVO.Name);
            this.keyValueStorageProvider.SetString(AccountPasswordPreferenceKey, AccountVO.Password);
            this.keyValueStorageProvider.SetString(AccountEmailPreferenceKey, AccountVO.Email);
            this.keyValueStorageProvider.SetEnum(AccountAuthServiceTypePreferenceKey, AccountVO.AuthServiceType);
            this.keyValueStorageProvider.Save();
        }

        internal void CheatUpdateAccount(AccountVO account)
        {
            // Replaces the whole AccountVO reference without saving it; AuthState is left
            // unchanged.
            AccountVO = account;
        }

        private string GenerateName()
        {
            StringBuilder name = new StringBuilder(12);
            // Twelve characters, each a code from RandomHelper between 65 and 91; codes 65 to 90
            // are the ASCII capitals A to Z.
            for (int i = 0; i < 12; ++i)
                name.Append((char)RandomHelper.RandomInt(65, 91));
            return name.ToString();
        }

        private string GenerateDefaultPassword()
        {
            RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
            byte[] bytes = new byte[32];
            random.GetBytes(bytes);
            // 32 random bytes hash to 64 SHA-512 bytes, which Base64 encodes as 88 characters
            // ending in '=='; with the prefix the password is 90 characters.
            return "a1" + this.Hash(bytes);
        }

        private string GenerateDefaultEmail()
        {
            RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
            byte[] bytes = new byte[2];
            random.GetBytes(bytes);

            // Little-endian 16-bit number built from two bytes, ranging from 0 to 65535; bytes
            // 0x34 and 0x12 give 0x1234, which is 4660.
            int n = bytes[0] | (bytes[1] << 8);

            return "rw-" + utcNow + "-" + n + "@accounts.example";
        }

        private string Hash(byte[] input)
        {
            SHA512 md5 = new SHA512Managed();
            // Hashes the whole array with SHA-512 and returns its Base64 text.
            byte[] hashBytes = md5.ComputeHash(input, 0, input.Length);
            return System.Convert.ToBase64String(hashBytes);
        }
    }
}
