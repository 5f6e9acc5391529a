/*
 * Starts the Windows Forms application. A crash reporter is registered for unhandled exceptions
 * first, then the main window runs on the STA thread until it is closed.
 */
using System;
using System.Windows.Forms;
using Cyreza.EcuSim.UI.Forms;
using Cyreza.Lib.Aws.ElasticSearch.Logging;

namespace Cyreza.EcuSim
{
    static class Program
    {
        /// <summary>
        /// Registers the crash reporter, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            RegisterCrashReporter();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }

        internal static void RegisterCrashReporter()
        {
            // Called before any window is created, so the handler is in place for the rest of the
            // run. The end point is read from the application-scoped setting.
            ExceptionHandler.RegisterAsDefaultUnhandledExceptionHandlerForAppDomain(new ExceptionHandlerSettings
            {
                PromptBeforeSending = true,
                AwsElasticSearchEndPoint = Properties.Settings.Default.CrashReportEndPoint
            });
        }
    }
}
