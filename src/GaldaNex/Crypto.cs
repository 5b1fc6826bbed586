using System;
using System.Security.Cryptography;
using System.Text;

namespace GaldaNex
{
    /// <summary>
    /// Encrypts the passwords kept in Settings.xml for the current user (Base64 text).
    /// </summary>
    public static class Crypto
    {
        public static string EncryptToString(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// An empty attribute, as a new Settings.xml has, gives an empty password.
        /// </summary>
        public static string DecryptString(string text)
        {
            if (text == "")
            {
                return "";
            }
            byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(data);
        }
    }
}
