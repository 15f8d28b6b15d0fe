// Stand-in for the Firebase token generator package (not served here): builds a JSON Web Token
// signed with HMAC-SHA256 over the given claims plus "iat".
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Firebase
{
    public class TokenGenerator
    {
        private readonly string secret;

        public TokenGenerator(string secret)
        {
            if (string.IsNullOrEmpty(secret))
            {
                throw new ArgumentException("A secret is required.", "secret");
            }
            this.secret = secret;
        }

        public string CreateToken(Dictionary<string, object> payload)
        {
            if (payload == null)
            {
                throw new ArgumentNullException("payload");
            }
            // Unlike the public Firebase token generator, which nests the payload under a "d"
            // claim and adds a version claim, this stub puts the payload's claims at the top level
            // beside "iat".
            Dictionary<string, object> claims = new Dictionary<string, object>(payload);
            claims["iat"] = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

            Dictionary<string, object> header = new Dictionary<string, object>
            {
                { "alg", "HS256" },
                { "typ", "JWT" }
            };
            string signingInput = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(header)))
                + "." + Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(claims)));

            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
            {
                byte[] signature = hmac.ComputeHash(Encoding.ASCII.GetBytes(signingInput));
                return signingInput + "." + Base64Url(signature);
            }
        }

        private static string Base64Url(byte[] data)
        {
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
