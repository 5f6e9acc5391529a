/*
 * Reports unhandled exceptions to Elasticsearch. Registration hooks one handler instance, with its
 * AwsHttpConnection, to both the AppDomain and the Windows Forms thread-exception events. Both
 * events feed SendExceptionToElasticSearch, which builds and enriches an Event and asks the user
 * in a Yes/No dialog. On Yes it indexes the JSON under index "exceptions" and type "crash", then
 * exits the application either way.
 */
using Elasticsearch.Net;
using Elasticsearch.Net.Aws;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Cyreza.ElasticSearch
{
    public class ExceptionHandler
    {
        private AwsHttpConnection _connection;

        public static void RegisterAsDefaultUnhandledExceptionHandlerForAppDomain(AwsSettings settings){
            var exceptionHandler = new ExceptionHandler(new AwsHttpConnection(settings));
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(exceptionHandler.HandleException);
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(exceptionHandler.HandleThreadException);
        }

        public ExceptionHandler(AwsHttpConnection connection){
            _connection = connection;
        }

        public void HandleException(object sender, UnhandledExceptionEventArgs e){
            // ExceptionObject is typed object; if it isn't an Exception, the cast gives null and
            // the report carries no message or stack trace.
            SendExceptionToElasticSearch(e.ExceptionObject as Exception);
        }

        public void HandleThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            SendExceptionToElasticSearch(e.Exception);
        }

        private void SendExceptionToElasticSearch(Exception exception)
        {
            Event evt = new Event(exception);
            evt.LoadExtraInformation();

            // A new client is built for each report, and the stored connection goes into its
            // settings, so requests pass through AwsHttpConnection.
            var pool = new SingleNodeConnectionPool(new Uri("https://search-crash-reports.example/"));
            var settings = new ConnectionConfiguration(pool, this._connection);
            var client = new ElasticLowLevelClient(settings);

            if (System.Windows.Forms.MessageBox.Show("An error occured, and the application will close.  Would you like to send an anonymous diagnostic report?", "Send Diagnostic Report", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                client.IndexUsingType<StringResponse>("exceptions", "crash", PostData.String(JsonConvert.SerializeObject(evt)));
            }

            // Runs whether the user chose Yes or No, and only after the index call returns.
            System.Windows.Forms.Application.Exit();
        }
    }
}
