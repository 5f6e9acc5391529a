using System;
using Cyreza.Lib.Aws.ElasticSearch.Logging;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class CrashReporterTests
    {
        /// <summary>
        /// Throwing and catching e gives the exception a stack trace through this method, because
        /// an exception that was never thrown has a null StackTrace. The second test looks for
        /// Thrown in that trace.
        /// </summary>
        private static Exception Thrown(Exception e)
        {
            try { throw e; } catch (Exception caught) { return caught; }
        }

        [Fact]
        public void ExceptionAndItsInnerExceptionArriveAsTwoDocuments()
        {
            using (ElasticsearchStub index = new ElasticsearchStub())
            {
                ExceptionHandler handler = new ExceptionHandler(new ExceptionHandlerSettings { AwsElasticSearchEndPoint = index.Url });

                handler.SendExceptionToElasticSearch(Thrown(new InvalidOperationException("outer", new ArgumentException("inner"))), false);

                var documents = index.Documents("exceptions/crash");
                Assert.Equal(2, documents.Count);
                Assert.Equal("outer", (string)JObject.Parse(documents[0])["Message"]);
                Assert.Equal("inner", (string)JObject.Parse(documents[1])["Message"]);
            }
        }

        [Fact]
        public void EventOfTheFirstReporterCarriesTheExceptionAndTheProcess()
        {
            Cyreza.ElasticSearch.Event evt = new Cyreza.ElasticSearch.Event(Thrown(new Exception("boom")));
            evt.LoadExtraInformation();

            Assert.Equal("boom", evt.Message);
            Assert.Contains(nameof(Thrown), evt.StackTrace);
            // The date has a four-digit year, then slash-separated two-digit fields, and stops at
            // whole seconds.
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d$", evt.date);
            Assert.Equal(System.Diagnostics.Process.GetCurrentProcess().Id.ToString(), evt.ProcessID);
            Assert.Contains(evt.LoadedModules, m => m.StartsWith("Cyreza.ElasticSearch,"));
        }
    }
}
