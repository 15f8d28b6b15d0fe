/*
 * Keeps a per-install licence record on a remote Firebase-style JSON store, reading and rewriting
 * it over plain HTTP with WebClient. The record's path comes from KeyCode, which is built during
 * static initialisation from a timestamp that the first run writes to a file beside the assembly.
 * Every stored payload goes through Func_mahoa before upload and Func_giaima after download, and
 * the shared static licenseCus holds the last record parsed. UpdatePriMail and lockKey download
 * the record, parse it into licenseCus, change fields and upload the whole object again through
 * CreatemoiLicense.
 */
using Firebase;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ShareCommon;
using UnEncrypt;

namespace TopEmailMarketing_DEMO
{
    public class EmailLicense
    {
        /// <summary>
        /// Shared by every caller. ParseJson overwrites it, and CreatemoiLicense uploads whatever
        /// it holds at that moment.
        /// </summary>
        public static AccountSolid licenseCus = new AccountSolid();
        public static AmzAccount accAMZ = new AmzAccount();

        /// <summary>
        /// Static field initialisers run in textual order, so cty must stay above KeyApp, which
        /// reads it.
        /// </summary>
        static string cty = "TOPV" + ALDAVIACode.isVersion;

        /// <summary>
        /// Calling GetDateKey here means that merely touching this class can create the stamp file
        /// on disk.
        /// </summary>
        public static string KeyApp = "Firebase-" + GetDateKey()+"-"+cty;
        /// <summary>
        /// The Base64 form of KeyApp is the record name in every licence path, so each install that
        /// has its own stamp file gets its own record.
        /// </summary>
        public static string KeyCode = EmailLicense.Base64Encode(KeyApp);
        
        /// <summary>
        /// Set once during static initialisation. If TakeToken fails it stays empty, and every
        /// request is still sent, just with an empty auth value.
        /// </summary>
        public static string token = EmailLicense.TakeToken();
        /// <summary>
        /// Any failure in the token generator is swallowed and yields an empty string.
        /// </summary>
        public static string TakeToken()
        {
            try
            {
                var tokenGenerator = new TokenGenerator("YOUR_FIREBASE_SECRET");
                var debugPayload = new Dictionary<string, object>()
            {
                {"uid","1"},
                {"appkey","db_email"}

            };
                token = tokenGenerator.CreateToken(debugPayload);
                return token;
            }
            catch { }

            return "";


        }
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
        /// <summary>
        /// Shifts each UTF-8 byte up by its index, wrapping modulo 256, then Base64-encodes the
        /// result. For example, bytes 0x41 0x41 become 0x41 0x42, and 0xFF at index 1 wraps to
        /// 0x00.
        /// </summary>
        public static string HungBase64Encode(string plainText)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(plainText);

            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(bytes[i] + i);
            }

            return System.Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Exact inverse of HungBase64Encode: the byte arithmetic wraps the same way, so a round
        /// trip returns the original text. Malformed Base64 throws FormatException.
        /// </summary>
        public static string HungBase64Decode(string base64EncodedData)
        {

            byte[] bytes = System.Convert.FromBase64String(base64EncodedData);

            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(bytes[i] - i);
            }

            // get string
            return Encoding.UTF8.GetString(bytes);
        }



        /// <summary>
        /// Serialises the whole shared licenseCus, wraps it with Func_mahoa and PUTs it over the
        /// record at this install's path. The keyapp argument takes no part in building the URL.
        /// The response is discarded, and network errors propagate to the caller.
        /// </summary>
        static void CreatemoiLicense(string keyapp, string server)
        {
            string url = "https://licensing.example/DB_EMAILLICENSE/DB_EMAILLICENSE" + server + "/" + "" + EmailLicense.KeyCode + ".json?auth="+token;

            var shouldsendString = JsonConvert.SerializeObject(licenseCus);
            shouldsendString = EmailLicense.Func_mahoa(shouldsendString);

            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                string sresult = client.UploadString(url, "PUT", shouldsendString);
            }
        }
        public static void CreatemoiUser(string server, string secret)
        {
        }

        /// <summary>
        /// Produces a JSON object whose str member carries the shifted Base64 text. This is the
        /// wire format that Func_giaima expects on download.
        /// </summary>
        public static string Func_mahoa(string myParameters)
        {
            myParameters = HungBase64Encode(myParameters);

            License_mahoa loi = new License_mahoa();
            loi.str = myParameters;
            var json = JsonConvert.SerializeObject(loi);
            return json;
        }

        public static string Func_giaima(string json)
        {

            // A payload that does not match License_mahoa, or whose str is not valid Base64,
            // throws here. LoadLicense and the update methods catch this, but LoadSMTP does not.
            License_mahoa loi = JsonConvert.DeserializeObject<License_mahoa>(json); ;
            string result = HungBase64Decode(loi.str);
            return result;
        }

        public static AccountSolid ParseJson(string json)
        {

            try
            {
                // On bad JSON this assignment never happens, so the previous licenseCus is
                // returned unchanged. Input that is exactly null JSON sets it to null.
                licenseCus = JsonConvert.DeserializeObject<AccountSolid>(json);
            }
            catch (Exception)
            {
                try
                {

                }
                catch (Exception)
                {

                }
            }
            return licenseCus;
        }
        /// <summary>
        /// Unlike ParseJson, this touches no shared state. On a parse failure it returns a fresh
        /// empty AmzAccount.
        /// </summary>
        public static AmzAccount ParseJsonAMZ(string json)
        {
            AmzAccount acc = new AmzAccount();
            try
            {
                acc = JsonConvert.DeserializeObject<AmzAccount>(json);
            }
            catch (Exception)
            {
                try
                {

                }
                catch (Exception)
                {
                }
            }
            return acc;
        }
        public static string GetSerialNumberToDisplay(int n)
        {
            string result = string.Empty;
            // Zero is treated as five passes, while a negative n runs no passes and leaves the
            // result empty.
            if (n == 0)
                n = 5;

            try
            {
                for (int i = 0; i < n; i++)
                {
                    // Each pass feeds the previous output back in, starting from the empty string.
                    result = EncryptSMSB.Encrypt(result);
                }
                // If the result is shorter than eight characters, Substring throws and the
                // untruncated value is returned instead.
                result = result.Substring(0, 8);
            }
            catch { }

            return result;
        }
        /// <summary>
        /// The first call writes a stamp in ddMMyy_HHmmssff form, which is 15 characters, to a file
        /// named license next to the assembly. Later calls reuse that stamp, so the key stays
        /// stable across runs until the file is deleted.
        /// </summary>
        public static string GetDateKey()
        {
            string stt = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "license");
            string date = "";
            if (!System.IO.File.Exists(stt))
            {
                string today = DateTime.Now.ToString("ddMMyy_HHmmssff");

                File.WriteAllText(stt, today);
                date = File.ReadAllText(stt);
            }
            else
            {
                date = File.ReadAllText(stt);
            }

            return date;


        }
        /// <summary>
        /// Reads this machine's licence record from the licence server; null when the server has
        /// none or cannot be reached.
        /// </summary>
        public static AccountSolid LoadLicense(string server)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    string checklicense = "https://licensing.example/DB_EMAILLICENSE/DB_EMAILLICENSE" + server + "/" + "" + EmailLicense.KeyCode + ".json?auth=" + token;
                    string strdataaslicense = new UTF8Encoding().GetString(client.DownloadData(checklicense));
                    // The store answers with the literal text null, compared case-insensitively,
                    // when no record exists at that path.
                    if (strdataaslicense.ToLower() == "null")
                    {
                        return null;
                    }
                    // Besides returning the record, this also replaces the shared licenseCus
                    // through ParseJson.
                    return EmailLicense.ParseJson(EmailLicense.Func_giaima(strdataaslicense));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Read-modify-write: loads the current record into licenseCus, changes only PriEmail and
        /// uploads the full object. It returns false when no record exists or when any step throws,
        /// including the upload.
        /// </summary>
        public static bool UpdatePriMail(string KeyApp, string server, string PriEmail)
        {
            try
            {

                using (WebClient client = new WebClient())
                {
                    UTF8Encoding utf8 = new UTF8Encoding();

                    string checklicense = "https://licensing.example/DB_EMAILLICENSE/DB_EMAILLICENSE" + server + "/" + "" + EmailLicense.KeyCode + ".json?auth="+token;

                    byte[] dataaslicense2 = client.DownloadData(checklicense);
                    string strdataaslicense = utf8.GetString(dataaslicense2);

                    if (strdataaslicense.ToLower() != "null")
                    {
                        strdataaslicense = EmailLicense.Func_giaima(strdataaslicense);
                        EmailLicense.ParseJson(strdataaslicense);
                        // This must come after ParseJson, otherwise the downloaded record would
                        // overwrite the new value.
                        EmailLicense.licenseCus.PriEmail = PriEmail;
                        CreatemoiLicense(KeyApp, server);
                    }
                    else
                    {
                        return false;
                    }
                    return true;
                }





            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same read-modify-write sequence as UpdatePriMail, but it also stores both AWS keys in
        /// the record before uploading.
        /// </summary>
        public static bool lockKey(string KeyApp, string server, string PriEmail, string awsAccessKey, string awsSecretKey)
        {
            try
            {


                using (WebClient client = new WebClient())
                {
                    UTF8Encoding utf8 = new UTF8Encoding();

                    string checklicense = "https://licensing.example/DB_EMAILLICENSE/DB_EMAILLICENSE" + server + "/" + "" + EmailLicense.KeyCode + ".json?auth="+token;

                    byte[] dataaslicense2 = client.DownloadData(checklicense);
                    string strdataaslicense = utf8.GetString(dataaslicense2);

                    if (strdataaslicense.ToLower() != "null" )
                    {
                        strdataaslicense = EmailLicense.Func_giaima(strdataaslicense);
                        EmailLicense.ParseJson(strdataaslicense);
                        EmailLicense.licenseCus.PriEmail = PriEmail;
                        EmailLicense.licenseCus.awsAccessKey = awsAccessKey;
                        EmailLicense.licenseCus.awsSecretKey = awsSecretKey;
                        CreatemoiLicense(KeyApp, server);
                    }
                    else
                    {
                        return false;
                    }
                    return true;

                }

            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads one fixed record, whose name is the Base64 of a constant, from a separate SMTP
        /// branch of the store. There is no try block, so network and decoding errors reach the
        /// caller. The method returns null when the store answers null.
        /// </summary>
        public static classSmtp LoadSMTP()
        {
            using (WebClient client = new WebClient())
            {

                UTF8Encoding utf8 = new UTF8Encoding();
                string serviceSever = EmailLicense.Base64Encode("taikhoanDEMO");

                string checklicense = "https://licensing.example/DB_EMAILLICENSE/DB_SMTPSERVER/DB_SMTPSERVERTOP/" + serviceSever + ".json?auth=" + token;

                byte[] dataaslicense2 = client.DownloadData(checklicense);
                string strdataaslicense = utf8.GetString(dataaslicense2);

                if (strdataaslicense.ToLower() != "null")
                {
                    strdataaslicense = EmailLicense.Func_giaima(strdataaslicense);

                    classSmtp objAws = JsonConvert.DeserializeObject<classSmtp>(strdataaslicense);



                    return objAws;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Property bag holding an address, a sent flag, a status, a name and ten free-text Info
    /// fields; nothing in this class reads or fills them.
    /// </summary>
    class email_in_dg
    {
        public bool Is_sended { get; set; }
        public string email { get; set; }
        public string status { get; set; }
        public string Name { get; set; }
        public string Info1 { get; set; }
        public string Info2 { get; set; }
        public string Info3 { get; set; }
        public string Info4 { get; set; }
        public string Info5 { get; set; }
        public string Info6 { get; set; }
        public string Info7 { get; set; }
        public string Info8 { get; set; }
        public string Info9 { get; set; }
        public string Info10 { get; set; }

        
    }
}
