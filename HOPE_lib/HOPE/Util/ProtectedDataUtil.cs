/*
 * Stores one token per provider in a file in the application directory, encrypted with the Windows
 * data protection API for the current user. The optional password is passed as extra entropy. Both
 * static helpers swallow exceptions, so encryption reports failure as false and decryption as
 * null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace HOPE.Util
{
    public class ProtectedDataUtil : ApplicationDirectoryUtil
    {
        public String Provider;

        public ProtectedDataUtil(String application, String provider)
            : base(application)
        {
            Provider = provider;
        }
        public String GetToken(String optional_psw = null)
        {
            return DecryptDataFromFile(TokenFilename, optional_psw);
        }
        public void SetToken(String token, String optional_psw = null)
        {
            EncryptDataToFile(token, TokenFilename, optional_psw);
        }

        public String TokenFilename
        {
            get
            {
                // For example, provider "abc" uses abc.token in the application folder.
                return Path.Combine(ApplicationDirectory, Provider + ".token");
            }
        }


        public static Boolean EncryptDataToFile(String data, String filename, String optional_psw = null)
        {
            Boolean success = false;
            try
            {
                byte[] plaintext = Encoding.ASCII.GetBytes(data);
                // The password bytes act as optional entropy, and the same value must be given to
                // decrypt.
                byte[] psw = optional_psw == null ? null : Encoding.ASCII.GetBytes(optional_psw);

                using FileStream fs = new FileStream(filename, FileMode.Create);
                // CurrentUser scope means only the same Windows user account can decrypt the data.
                byte[] ciphertext = ProtectedData.Protect(plaintext, psw, DataProtectionScope.CurrentUser);
                if (fs.CanWrite && ciphertext != null)
                {
                    fs.Write(ciphertext, 0, ciphertext.Length);
                }
                fs.Close();
                success = true;
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }
        public static String DecryptDataFromFile(String filename, String optional_psw = null)
        {
            // Stays null when the file is missing or any step throws.
            String plaintext = null;
            try
            {
                byte[] psw = optional_psw == null ? null : Encoding.ASCII.GetBytes(optional_psw);
                if (File.Exists(filename))
                {
                    using FileStream fs = File.OpenRead(filename);
                    // The buffer is sized to the whole file, since the file holds only ciphertext.
                    byte[] ciphertext = new byte[fs.Length];
                    if (fs.CanRead)
                    {
                        fs.Read(ciphertext, 0, ciphertext.Length);

                        // Throws on a wrong password or a different user; the exception is caught
                        // and null is returned.
                        byte[] btarr = ProtectedData.Unprotect(ciphertext, psw, DataProtectionScope.CurrentUser);
                        plaintext = Encoding.ASCII.GetString(btarr);
                    }
                    fs.Close();
                }
            }
            catch (Exception)
            {
            }
            return plaintext;
        }
    }
}
