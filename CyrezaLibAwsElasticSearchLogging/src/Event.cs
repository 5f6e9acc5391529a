using System;
using System.Globalization;
using System.Management;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;

namespace Cyreza.Lib.Aws.ElasticSearch.Logging
{
    /// <summary>
    /// A model describing an event that has occurred in the application, like an exception or a log entry.
    /// </summary>
    public class Event
    {
        /// <summary>
        /// Creates a new event based on the exception passed in.
        /// </summary>
        /// <param name="e">An exception to create an event for (optional).</param>
        public Event(Exception e = null)
        {
            // With no exception, Message and StackTrace stay null and only LoadExtraInformation
            // fills the other fields.
            if (e != null)
            {
                this.Message = e.Message;
                // StackTrace is null for an exception that was created but never thrown.
                this.StackTrace = e.StackTrace;
            }
        }

        /// <summary>
        /// The type of error.
        /// </summary>
        public string ErrorType;

        /// <summary>
        /// The date and time the event was created.
        /// </summary>
        public string date;

        /// <summary>
        /// A message associated with the event.
        /// </summary>
        public string Message;

        /// <summary>
        /// The name of the project.
        /// </summary>
        public string Project;

        /// <summary>
        /// The session ID.
        /// </summary>
        public string Session;

        /// <summary>
        /// The version number of the application
        /// </summary>
        public string Version;

        /// <summary>
        /// The locale the user is in (CultureInfo).
        /// </summary>
        public string Locale;

        /// <summary>
        /// The email of the user.
        /// </summary>
        public string UserEmail;

        /// <summary>
        /// The name of the user.
        /// </summary>
        public string UserName;

        /// <summary>
        /// The name of the machine.
        /// </summary>
        public string MachineName;

        /// <summary>
        /// The memory being used by the current process.
        /// </summary>
        public string ProcessMemory;

        /// <summary>
        /// The peak memory used by the current process.
        /// </summary>
        public string PeakProcessMemory;

        /// <summary>
        /// The processor on the computer.
        /// </summary>
        public string Processor;

        /// <summary>
        /// The stack trace when the exception occurred.
        /// </summary>
        public string StackTrace;

        /// <summary>
        /// The operating system of the current user.
        /// </summary>
        public string OSName;

        /// <summary>
        /// The architecture of the computer.
        /// </summary>
        public string Architecture;

        /// <summary>
        /// The runtime version.
        /// </summary>
        public string RuntimeVersion;

        /// <summary>
        /// The process ID of the current process.
        /// </summary>
        public string ProcessID;

        /// <summary>
        /// The process name of the current process.
        /// </summary>
        public string ProcessName;

        /// <summary>
        /// The command line used to launch the application.
        /// </summary>
        public string CommandLine;

        /// <summary>
        /// The dlls and modules loaded when the application started.
        /// </summary>
        public string[] LoadedModules;

        /// <summary>
        /// Loads extra information about the computer, the application, etc.
        /// </summary>
        public void LoadExtraInformation()
        {
            // The format has no offset or fractional seconds, so readers must assume UTC.
            date = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");

            // Each field is read in its own try block so one failing source leaves that field null
            // without stopping the rest.
            try
            {
                // GetEntryAssembly can return null when no managed entry point exists, and the
                // resulting exception is caught here.
                Project = Assembly.GetEntryAssembly().GetName().Name;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                this.Version = Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                Locale = CultureInfo.CurrentCulture.DisplayName;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                MachineName = Environment.MachineName;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                // Working set is recorded in bytes as a decimal string, e.g. 52428800 for 50 MB.
                ProcessMemory = Process.GetCurrentProcess().WorkingSet64.ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                PeakProcessMemory = Process.GetCurrentProcess().PeakWorkingSet64.ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                // The searcher reads the Win32_OperatingSystem object; the code reads Caption,
                // OSArchitecture and CSDVersion from every object returned.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
                using (ManagementObjectCollection results = searcher.Get())
                foreach (ManagementObject info in results)
                {
                    // Each property is null-checked because WMI returns null for values not
                    // present on this system.
                    if (info["Caption"] != null)
                    {
                        OSName = info["Caption"].ToString();
                    }
                    if (info["OSArchitecture"] != null)
                    {
                        Architecture = info["OSArchitecture"].ToString();
                    }
                    if (info["CSDVersion"] != null)
                    {
                        // The service pack is appended after Caption, e.g. "Microsoft Windows 7
                        // Professional" plus " Service Pack 1".
                        OSName = OSName + " " + info["CSDVersion"].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                // Only the first processor's key is read, so the name of one core stands for the
                // whole machine.
                // OpenSubKey returns null when the key is missing, and a missing value also leaves
                // Processor null.
                using (RegistryKey processorKey = Registry.LocalMachine.OpenSubKey("Hardware\\Description\\System\\CentralProcessor\\0", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree))
                if (processorKey != null && processorKey.GetValue("ProcessorNameString") != null)
                {
                    Processor = processorKey.GetValue("ProcessorNameString").ToString();
                }
            }
            catch
            {
            }

            // From here on failures are dropped silently instead of being written to the console.
            try
            {
                RuntimeVersion = Environment.Version.ToString();
            }
            catch { }

            try
            {
                ProcessID = Process.GetCurrentProcess().Id.ToString();
            }
            catch { }

            try
            {
                ProcessName = Process.GetCurrentProcess().ProcessName;
            }
            catch { }

            try
            {
                CommandLine = Environment.CommandLine;
            }
            catch { }

            try
            {
                // This lists assemblies loaded at the time of the call, which follows the error,
                // not application start.
                Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                this.LoadedModules = new String[loadedAssemblies.Length];
                for (int i = 0; i < loadedAssemblies.Length; i++)
                {
                    // Each entry is the assembly's full display name with version, culture and
                    // public key token.
                    this.LoadedModules[i] = loadedAssemblies[i].ToString();
                }
            }
            catch { }
        }
    }
}
