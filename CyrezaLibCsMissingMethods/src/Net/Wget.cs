/*
 * Downloads a URL as a string with WebClient. When Username is set, it adds a Basic Authorization
 * header built from the static Username and Password. Those fields are shared, so they apply to
 * every later call until they change.
 */
using System;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net.Security;

namespace Cyreza.Lib.CsMissingMethods.Net
{
    public class WgetResponse
    {
        public string Body;
    }

    public class Wget
    {
        public static string Username;
        public static string Password;

        public static WgetResponse GetUrl(string url)
        {
            var response = new WgetResponse();

            var wget = new WebClient();

            if (Username != null)
            {
                // The value is "Basic " plus the Base64 of the ASCII bytes of "user:password". For
                // example, a and b give "Basic YTpi". A null Password counts as empty.
                wget.Headers[HttpRequestHeader.Authorization] =
                    "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(Username + ":" + Password));
            }

            // The WebClient is disposed after the download, also when it throws.
            using (wget)
            {
                response.Body = wget.DownloadString(url);
            }

            return response;
        }
    }
}
