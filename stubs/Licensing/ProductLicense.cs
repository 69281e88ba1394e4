using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Licensing
{
    /// <summary>
    /// Stand-in for the licensing library's ProductLicense, which is not here. A key is
    /// "licensee:signature", where the signature is the base64 RSA signature (SHA-1) of the
    /// licensee's UTF-8 text. A key is accepted only when its signature verifies against the public
    /// key in the licence parameters; no private key exists here, so no key passes.
    /// </summary>
    class ProductLicense
    {
        /// <summary>
        /// The licence for the key, or null when the key is empty, malformed or wrongly signed.
        /// </summary>
        public static ProductLicense Validate(string key, string licenseParameters)
        {
            string[] parts = key.Trim().Split(':');
            if (parts.Length != 2)
            {
                return null;
            }
            XmlDocument parameters = new XmlDocument();
            parameters.LoadXml(licenseParameters);
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(parameters.SelectSingleNode("//RSAKeyValue").OuterXml);
                try
                {
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(parts[0]), "SHA1", Convert.FromBase64String(parts[1])) ? new ProductLicense() : null;
                }
                catch (Exception e) when (e is FormatException || e is CryptographicException)
                {
                    return null;
                }
            }
        }
    }
}
