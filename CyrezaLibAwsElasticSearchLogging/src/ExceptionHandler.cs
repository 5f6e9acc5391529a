using System;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Elasticsearch.Net;
using Elasticsearch.Net.Aws;

namespace Cyreza.Lib.Aws.ElasticSearch.Logging
{
	/// <summary>
	/// Provides methods for logging exceptions to ES.
	/// </summary>
	public class ExceptionHandler
	{
		// Singleton
		private static ExceptionHandler _instance;

		// Aws http connection details.  Used to access ElasticSearch.
		private AwsHttpConnection _connection;

		/// <summary>
		/// Registers ExceptionHandler as the default unhandled exception handler for this app domain.
		/// </summary>
		/// <param name="settings">The settings required to connect to elasticsearch and send the exceptions.</param>
		public static void RegisterAsDefaultUnhandledExceptionHandlerForAppDomain(ExceptionHandlerSettings settings)
		{
			// only want to create instance once (singleton)
			if (_instance == null)
			{
				// The first settings passed win; later calls ignore their settings and wire up no
				// second handler.
				_instance = new ExceptionHandler(settings);

				// wire up exception handler
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(_instance.HandleException);

				// wire up thread handler
				System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(_instance.HandleThreadException);
			}
		}

		/// <summary>
		/// Gets or sets the exception handler settings.
		/// </summary>
		public ExceptionHandlerSettings ExceptionHandlerSettings { get; set; }

		/// <summary>
		/// Gets or sets a flag for whether the handler should ask the user if they would like to send the diagnostic information.
		/// </summary>
		public bool PromptBeforeSending { get; set; }

		/// <summary>
		/// Gets or sets whether to exit the app if there is an unhandled exception
		/// </summary>
		public bool ExitOnUnhandledException { get; set; } = true;

		/// <summary>
		/// Constructs an ExceptionHandler for the application using the settings passed in.
		/// </summary>
		/// <param name="exceptionHandlerSettings">ExceptionHandlerSettings to hook up to.</param>
		public ExceptionHandler(ExceptionHandlerSettings exceptionHandlerSettings)
		{
			// Settings are copied once, so changes to the settings object after construction do
			// not reach the connection or the flags.
			ExceptionHandlerSettings = exceptionHandlerSettings;

			AwsSettings awsConnectionSettings = new AwsSettings();
			awsConnectionSettings.AccessKey = exceptionHandlerSettings.AwsAccessKey;
			awsConnectionSettings.Region = exceptionHandlerSettings.AwsRegion;
			awsConnectionSettings.SecretKey = exceptionHandlerSettings.AwsSecretKey;
			// ExitOnUnhandledException's default of true is overwritten by the setting here.
			ExitOnUnhandledException = exceptionHandlerSettings.ExitOnUnhandledException;

			// build the connection to ElasticSearch
			_connection = new AwsHttpConnection(awsConnectionSettings);

			// This is assigned last; the prompt reads this property, so changing it later affects
			// subsequent errors.
			PromptBeforeSending = exceptionHandlerSettings.PromptBeforeSending;
		}

		/// <summary>
		/// Handles the unhandled exception event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void HandleException(object sender, UnhandledExceptionEventArgs e)
		{
			// log unhandled exception
            SendExceptionToElasticSearch(e.ExceptionObject as Exception, ExitOnUnhandledException);
		}

		/// <summary>
		/// Handle unhandled thread exception to ES, unhandled exception event does not catch
		/// exception in other threads.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void HandleThreadException(object sender, ThreadExceptionEventArgs e)
		{
            // This covers exceptions on Windows Forms UI threads raised through
            // Application.ThreadException.
            SendExceptionToElasticSearch(e.Exception, ExitOnUnhandledException);
		}

        /// <summary>
        /// Send an exception to ES using the settings in this handler.
        /// </summary>
        /// <param name="exception">The exception to describe.</param>
        /// <param name="exit">Exit the app after sending.</param>
        public static void SendExceptionToElasticSearchStatic(Exception exception, bool exit = true)
        {
            // _instance is set only by RegisterAsDefaultUnhandledExceptionHandlerForAppDomain, so
            // that must be called before this.
            _instance.SendExceptionToElasticSearch(exception, exit);
        }

        /// <summary>
        /// Send an exception to ES using the settings in this handler.
        /// </summary>
        /// <param name="exception">The exception to describe.</param>
        /// <param name="exit">Exit the app after sending.</param>
		public void SendExceptionToElasticSearch(Exception exception, bool exit = true)
		{
			// A fresh client is built per call over the shared signed connection; an invalid
			// endpoint makes the Uri constructor throw before any prompt.
			ElasticLowLevelClient ESClient = new ElasticLowLevelClient(
				// wrap the Aws authenticated http connection with Elasticsearch.Net plumbing
				new ConnectionConfiguration(
					new SingleNodeConnectionPool(new Uri(this.ExceptionHandlerSettings.AwsElasticSearchEndPoint)),
					_connection
				)
			);

			// Reporting is on by default and is turned off only when the prompt is shown and the
			// user answers No.
			var sendException = true;

            // if the flag is set, ask the user for permission to send the error report first
            if (this.PromptBeforeSending && MessageBox.Show("An error occured, and the application will close.  Would you like to send an anonymous diagnostic report?", "Send Diagnostic Report", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                sendException = false;
            }

            // if the user chose not to, don't send, otherwise send the exception
            if (sendException)
            {
                // The chain is walked outer to inner, giving one document per exception; e.g. one
                // wrapper with one inner gives two documents.
                Exception current = exception;
                while (current != null)
                {
                    // wrap the exception in an event to describe it in a json object
                    Event e = new Event(current);
                    // Extra information is gathered again for each exception in the chain, so
                    // memory and module values may differ slightly between documents.
                    e.LoadExtraInformation();

                    // send the serialized exception to elasticsearch
                    ESClient.IndexUsingType<StringResponse>("exceptions", "crash", PostData.String(JsonConvert.SerializeObject(e)));

                    // if there is an innerException, process it also
                    current = current.InnerException;
                }
            }

            // if the flag is set, exit the application
            if (exit)
            {
                // The exception may be null when the unhandled object is not an Exception, so an
                // empty message is shown then.
                System.Windows.Forms.MessageBox.Show("There has been an error: \r\n\r\n" + (exception != null ? exception.Message : "") + "\r\n\r\nThis application will now close.");
                // Application.Exit closes the message loop and forms; when reached from the
                // AppDomain event, the runtime may still end the process afterwards.
                System.Windows.Forms.Application.Exit();
            }
		}
	}

	/// <summary>
	/// Settings for the exception handler.
	/// </summary>
	public class ExceptionHandlerSettings
	{
		/// <summary>
		/// Gets or sets the aws access key for elasticsearch to use when it restricts access..
		/// </summary>
		public string AwsAccessKey { get; set; } = "YOUR_AWS_ACCESS_KEY";

		/// <summary>
		/// Gets or sets the aws secret key for elasticsearch.
		/// </summary>
		public string AwsSecretKey { get; set; } = "YOUR_AWS_SECRET_KEY";

		/// <summary>
		/// Gets or sets the aws region that elasticsearch is located in.
		/// </summary>
		public string AwsRegion { get; set; } = "us-west-2";

		/// <summary>
		/// Gets or sets the aws elasticsearch end point that will be used for logging.
		/// </summary>
		public string AwsElasticSearchEndPoint { get; set; } = "https://search-logging.example/";

		/// <summary>
		/// Gets or sets a flag for whether or not the handler should prompt the user before sending.
		/// </summary>
		public bool PromptBeforeSending { get; set; }

		/// <summary>
		/// Gets or sets whether to exit the app after an unhandled exception occurs
		/// </summary>
		public bool ExitOnUnhandledException { get; set; } = true;
	}
}
