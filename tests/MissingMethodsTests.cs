/*
 * These tests check the Cyreza helper library: string splitting and suffix trimming, a comparer
 * that orders strings by length, bitwise array inversion, directory globbing and deletion,
 * relative paths, and the HTTP and TCP helpers. The network tests serve local listeners on
 * loopback ports. Wget credentials and the SSL ignore list are static state, so each test that
 * changes them resets them before it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Cyreza.Lib.CsMissingMethods.Array;
using Cyreza.Lib.CsMissingMethods.File;
using Cyreza.Lib.CsMissingMethods.Net;
using Cyreza.Lib.CsMissingMethods.String;
using Xunit;

namespace Tests
{
    public class MissingMethodsTests
    {
        [Fact]
        public void StringExtensionsSplitAndTrim()
        {
            // The four dashes are two separators back to back, so an empty entry is kept between
            // "b" and "c".
            Assert.Equal(new[] { "a", "b", "", "c" }, "a--b----c".Split("--"));
            // TrimEnd with a string removes the suffix only when the text ends with it, and
            // otherwise returns the text unchanged, as the next assertion shows.
            Assert.Equal("name", "name.txt".TrimEnd(".txt"));
            Assert.Equal("name.txt", "name.txt".TrimEnd(".log"));

            // The double space after SOMT gives no empty entry, and the quoted part stays one
            // piece with its quotes removed.
            Assert.Equal(new[] { "SOMT", "7E8 02", "x" }, "SOMT  \"7E8 02\" x".SplitWithQuotes(" "));
            // Backslash-escaped quotes become literal quote characters, both inside a quoted part
            // and outside one, where they don't open a quote.
            Assert.Equal(new[] { "say", "a \"b\" c", "\"hi\"" }, "say \"a \\\"b\\\" c\" \\\"hi\\\"".SplitWithQuotes(" "));
            // Spaces inside quotes are kept, not trimmed.
            Assert.Equal(new[] { "SOMT", " 7E8 " }, "SOMT \" 7E8 \"".SplitWithQuotes(" "));
            // An unclosed quote must throw, here through the overload that takes an array of
            // separators.
            Assert.Throws<InvalidOperationException>(() => "a \"b c".SplitWithQuotes(new[] { " " }));
        }

        [Fact]
        public void StringComparerWithLengthOrdersNullsThenLengthThenText()
        {
            var sorted = new[] { "bb", null, "a", "ab" }.OrderBy(s => s, new StringComparerWithLength()).ToArray();

            // A null sorts first, then shorter strings come before longer ones, and strings of
            // equal length are ordered by text: "a" (length 1), then "ab" before "bb".
            Assert.Equal(new[] { null, "a", "ab", "bb" }, sorted);
        }

        [Fact]
        public void InvertFlipsEveryBit()
        {
            byte[] bytes = { 0x0F, 0x00 };
            int[] ints = { 5, -1 };

            // Invert takes the array by ref and complements each element: 0x0F becomes 0xF0, 0x00
            // becomes 0xFF, ~5 is -6 and ~(-1) is 0.
            ArrayExtensions.Invert(ref bytes);
            ArrayExtensions.Invert(ref ints);

            Assert.Equal(new byte[] { 0xF0, 0xFF }, bytes);
            Assert.Equal(new[] { -6, 0 }, ints);
        }

        [Fact]
        public void DirectoryToolsWalkATreeAndFileDeletesIt()
        {
            // The tree is a.txt at the root, sub/b.txt, sub/deep/c.log and an empty subX.
            string root = Path.Combine(Path.GetTempPath(), "dirtools-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(root, "sub", "deep"));
            Directory.CreateDirectory(Path.Combine(root, "subX"));
            System.IO.File.WriteAllText(Path.Combine(root, "a.txt"), "");
            System.IO.File.WriteAllText(Path.Combine(root, "sub", "b.txt"), "");
            System.IO.File.WriteAllText(Path.Combine(root, "sub", "deep", "c.log"), "");

            // The files come back in this order: the root file before the one in the subdirectory.
            // The .log file below sub/deep is not matched.
            Assert.Equal(new[] { Path.Combine(root, "a.txt"), Path.Combine(root, "sub", "b.txt") }, DirectoryTools.RecursivelyGetAllFilesMatchingGlob(root, "*.txt"));
            // "sub*" matches sub and subX but not deep. The result is sorted because its order is
            // not asserted.
            Assert.Equal(new[] { Path.Combine(root, "sub"), Path.Combine(root, "subX") }, DirectoryTools.RecursivelyGetAllDirectoriesMatchingGlob(root, "sub*").OrderBy(d => d));

            Cyreza.Lib.CsMissingMethods.File.File.RecursivelyDeleteDirectory(root);
            Assert.False(Directory.Exists(root));
            // Assert.Throws needs exactly System.Exception here, because it does not accept
            // derived exception types.
            Assert.Throws<Exception>(() => Cyreza.Lib.CsMissingMethods.File.File.RecursivelyDeleteDirectory("/tmp/x"));
        }

        [Fact]
        public void GetRelativePathFromToNeedsACommonBase()
        {
            // The common base is C:\a, so the path goes up one level from b and then down into
            // c\d.txt.
            Assert.Equal(@"..\c\d.txt", DirectoryTools.GetRelativePathFromTo(@"C:\a\b", @"C:\a\c\d.txt"));
            // Going from three levels down back to C:\a climbs two levels, and the result ends
            // with a backslash.
            Assert.Equal(@"..\..\", DirectoryTools.GetRelativePathFromTo(@"C:\a\b\c", @"C:\a"));
            // Paths on different drives share no base, so an ArgumentException is expected.
            Assert.Throws<ArgumentException>(() => DirectoryTools.GetRelativePathFromTo(@"C:\a", @"D:\a"));
        }

        [Fact]
        public void WgetSendsBasicCredentials()
        {
            string url = "http://127.0.0.1:" + Repo.FreePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // Only one request is accepted. It answers "secret" only when the Authorization header
            // is Basic base64 of "user:pass".
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                bool allowed = context.Request.Headers["Authorization"] == "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("user:pass"));
                byte[] body = Encoding.ASCII.GetBytes(allowed ? "secret" : "denied");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);
            try
            {
                // Username and Password are static, so they are set before GetUrl and cleared in
                // finally.
                Wget.Username = "user";
                Wget.Password = "pass";
                Assert.Equal("secret", Wget.GetUrl(url).Body);
            }
            finally
            {
                Wget.Username = null;
                Wget.Password = null;
                listener.Close();
            }
        }

        [Fact]
        public void AmOnlineWhenAnEndPointAnswers()
        {
            // Port 0 lets the system pick a port. The port for "closed" was free a moment ago, and
            // nothing listens on it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            IPEndPoint open = (IPEndPoint)listener.LocalEndpoint;
            IPEndPoint closed = new IPEndPoint(IPAddress.Loopback, Repo.FreePort());

            Assert.True(InternetConnectionChecker.AmOnline(0, new[] { open }));
            Assert.False(InternetConnectionChecker.AmOnline(1, new[] { closed }));
            listener.Stop();
        }

        [Fact]
        public void SslErrorsOfAHostAreIgnoredOnlyWhileItIsListed()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cert-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            // This needs bash and openssl. They make a self-signed certificate for CN=localhost,
            // valid for one day, packed as PKCS#12 with the password "pw".
            System.Diagnostics.Process.Start("bash", "-c \"cd " + dir + " && openssl req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -days 1 -keyout k.pem -out c.pem 2>/dev/null && openssl pkcs12 -export -legacy -in c.pem -inkey k.pem -passout pass:pw -out c.pfx\"").WaitForExit();
            X509Certificate2 certificate = new X509Certificate2(Path.Combine(dir, "c.pfx"), "pw");
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                // There are three connections, one for each GetUrl call below. Errors are
                // swallowed because the client drops the handshake whenever it rejects the
                // certificate.
                for (int request = 0; request < 3; request++)
                {
                    try
                    {
                        using (SslStream tls = new SslStream(listener.AcceptTcpClient().GetStream()))
                        {
                            tls.AuthenticateAsServer(certificate);
                            tls.Read(new byte[4096], 0, 4096);
                            byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
                            tls.Write(reply, 0, reply.Length);
                        }
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            string url = "https://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";

            // The self-signed certificate fails validation unless localhost is on the ignore list.
            Assert.Throws<WebException>(() => Wget.GetUrl(url));
            Security.AddHostnameToSslErrorIgnoreList("localhost");
            Assert.Equal("ok", Wget.GetUrl(url).Body);
            Security.ClearSslErrorIgnoreList();
            Assert.Throws<WebException>(() => Wget.GetUrl(url));
            listener.Stop();
        }
    }
}
