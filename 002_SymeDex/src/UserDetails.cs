/*
 * Loads an agent's identity from the first record returned by RDDB into private fields, which are
 * exposed through read-only properties. GetUserDetails only fills those fields.
 * GetUserDetailsFromWeb fills them too, then sends the id, referrer, name and phone to a remote
 * page and decrypts the reply using the username as the passphrase. Expiry and Message stay null
 * until the web call has run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace SymeDex
{
    public class UserDetails
    {
        string _username;
        string _password;
        string _referrer;
        string _name;
        string _Expiry;
        string _message;
        string _phone;

        public string Username
        {
            get
            {

                return _username;
            }

           
        }

        public string Referrer
        {
            get
            {
                    return _referrer;
            }


        }


        public string Password
        {
            get
            {
                return _password;
            }
        }

        public string Phone
        {
            get
            {
                   return _phone;
            }

             
        }

        public string Name
        {
            get
            {

                return _name;
            }

            
        }

        public string Expiry
        {
            get
            {

                return _Expiry;
            }
        }
        public string Message
        {
            get
            {

                return _message;
            }
        }

        public async Task GetUserDetails()
        {
            await GetUserDetailsInternal();
        }

        private async Task GetUserDetailsInternal()
        {
            // agent[0] is read without a count check, so an empty list throws. GetUserDetails
            // passes that exception to its caller, while GetUserDetailsFromWeb catches it.
            List<AgentDetails> agent =await   new RDDB().GetAgentDetails();
            _username = agent[0].DOP_ID;
            _password = agent[0].Password;
            _referrer = agent[0].Referrer;
            _name = agent[0].Agent_Name;

            // A missing phone becomes an empty string so that Uri.EscapeDataString, which throws
            // on null, can still build the URL.
            if (agent[0].Phone != null)
            {
                _phone = agent[0].Phone ;
            }
            else
            {
                _phone = "";
            }
        }




        public async Task GetUserDetailsFromWeb()
        {
            try
            {

                await GetUserDetailsInternal();
                WebClient wc = new WebClient();

                // Escaping each value keeps spaces, ampersands or plus signs in a name from
                // breaking the query string.
                string url = "http://rdlicense.example/RD/default.aspx?id=" + Uri.EscapeDataString(_username) + "&ref=" + Uri.EscapeDataString(_referrer) + "&uname=" + Uri.EscapeDataString(_name) + "&phone=" + Uri.EscapeDataString(_phone);

                Task<string> T1 = wc.DownloadStringTaskAsync(url);


                string response = await T1;


                response = Decrypt(response, _username);

                // For a decrypted reply "A,hello, world", Expiry becomes "A" and Message becomes
                // "hello, world", with every "A," removed.
                _Expiry = response.Split(',')[0];
                _message = response.Replace(_Expiry + ",", "");
            }
            catch (Exception)
            {
                // Any failure ends here with an empty Expiry, including network errors, bad Base64
                // or a wrong key.
                _Expiry = "";
                _message = "Internet Connection Issue or Server is Down";
            }
        }

     
        public string Decrypt(string cipherText, string EncryptionKey)
        {
            // Restores '+' characters that form or URL transport may have turned into spaces,
            // since Base64 needs them.
            cipherText = cipherText.Replace(" ", "+");
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(EncryptionKey, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                // Key and IV come from one derived byte stream in order: the first 32 bytes form
                // the key and the next 16 the IV.
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(cipherBytes, 0, cipherBytes.Length);
                        // Closing the stream flushes the final block and strips padding before
                        // ms.ToArray is read. Bad padding throws at this point.
                        cs.Close();
                    }
                    // The plaintext is decoded as UTF-16.
                    cipherText = Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }
    }
}
