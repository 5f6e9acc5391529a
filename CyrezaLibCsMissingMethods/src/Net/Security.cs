/*
 * Keeps a static list of host names whose certificate validation errors are accepted. On the first
 * addition it hooks one callback into ServicePointManager. The callback accepts a certificate with
 * no policy errors. Otherwise it accepts only when the sender is an HttpWebRequest whose
 * lowercased host equals a listed name. The callback stays registered after the list is emptied.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace Cyreza.Lib.CsMissingMethods.Net
{
    public class Security
    {
        /// <summary>
        /// Entries are compared as stored against the lowercased host, so an entry containing
        /// capitals never matches. Duplicate entries are kept.
        /// </summary>
        static readonly List<string> _hostnamesToIgnoreSslProblemsOf = new List<string>();
        /// <summary>
        /// This flag prevents a second registration and is never reset.
        /// </summary>
        static bool _registeredValidator = false;

        public static void AddHostnameToSslErrorIgnoreList(string domainName)
        {
            _hostnamesToIgnoreSslProblemsOf.Add(domainName);

            if (!_registeredValidator)
            {
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(new Security().ServerCertificateValidation);
                _registeredValidator = true;
            }
        }

        public static void RemoveHostnameFromSslErrorIgnoreList(string domainName)
        {
            // Remove drops only the first copy of a name that was added more than once.
            if (_hostnamesToIgnoreSslProblemsOf.Contains(domainName))
            {
                _hostnamesToIgnoreSslProblemsOf.Remove(domainName);
            }
        }

        public static void ClearSslErrorIgnoreList()
        {
            _hostnamesToIgnoreSslProblemsOf.Clear();
        }

        bool ServerCertificateValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None) return true;

            // Senders that are not HttpWebRequest never match a listed name.
            var request = sender as HttpWebRequest;

            foreach (var hostname in _hostnamesToIgnoreSslProblemsOf)
            {
                if (request != null && request.Address.Host.ToLower() == hostname) return true;
            }

            return false;
        }
    }
}
