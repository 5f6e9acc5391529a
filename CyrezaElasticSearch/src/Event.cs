/*
 * Builds a crash report as a set of public string fields that are later serialized to JSON. The
 * constructor copies only the exception's message and stack trace. LoadExtraInformation then fills
 * in the timestamp, entry assembly, locale, machine, memory, operating system (through WMI),
 * processor (through the registry), runtime, process and loaded assemblies. Each probe has its own
 * try/catch, so one failing source leaves only its field null while the rest are still filled.
 */
using System;
using System.Reflection;
using System.Management;
using System.Diagnostics;

namespace Cyreza.ElasticSearch
{
    public class Event
    {
        public string ErrorType;
        /// <summary>
        /// Set by LoadExtraInformation rather than at construction, as UTC text in the form
        /// yyyy/MM/dd HH:mm:ss.
        /// </summary>
        public string date;
        public string Message;
        public string Project;
        public string Session;
        public string Version;
        public string Locale;
        public string UserEmail;
        public string UserName;
        public string MachineName;
        /// <summary>
        /// Working set in bytes, written as a decimal string; PeakProcessMemory uses the same unit.
        /// </summary>
        public string ProcessMemory;
        public string PeakProcessMemory;
        public string Processor;
        public string StackTrace;
        public string OSName;
        public string Architecture;
        public string RuntimeVersion;
        public string ProcessID;
        public string ProcessName;
        public string CommandLine;
        public string[] LoadedModules;

        /// <summary>
        /// With a null exception, Message and StackTrace stay null, so an event can be built and
        /// then filled only with environment data.
        /// </summary>
        public Event(Exception e = null)
        {
            if (e != null)
            {
                this.Message = e.Message;
                this.StackTrace = e.StackTrace.ToString();
            }
        }

        public void LoadExtraInformation()
        {
            this.date = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");

            // GetEntryAssembly can return null, for example when the process was started from
            // unmanaged code; the resulting exception is swallowed and Project and Version stay
            // null.
            try { this.Project = Assembly.GetEntryAssembly().GetName().Name; }
            catch (Exception) { }
            try { this.Version = Assembly.GetEntryAssembly().GetName().Version.ToString(); }
            catch (Exception) { }
            try { this.Locale = System.Globalization.CultureInfo.CurrentCulture.DisplayName; }
            catch (Exception) { }
            try { this.MachineName = Environment.MachineName; }
            catch (Exception) { }
            try { this.ProcessMemory = Process.GetCurrentProcess().WorkingSet64.ToString(); }
            catch (Exception) { }
            try { this.PeakProcessMemory = Process.GetCurrentProcess().PeakWorkingSet64.ToString(); }
            catch (Exception) { }

            // Each returned object overwrites the earlier values, so only the last one's values
            // remain. CSDVersion is appended after Caption, so "X" plus "Service Pack 1" becomes
            // "X Service Pack 1".
            try
            {
                // The searcher reads Win32_OperatingSystem objects, which supply Caption,
                // OSArchitecture and CSDVersion.
                using (ManagementObjectSearcher moSearch = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
                using (ManagementObjectCollection moReturns = moSearch.Get())
                foreach (ManagementObject moReturn in moReturns)
                {
                    if (moReturn["Caption"] != null)
                    {
                        this.OSName = moReturn["Caption"].ToString();
                    }

                    if (moReturn["OSArchitecture"] != null)
                    {
                        this.Architecture = moReturn["OSArchitecture"].ToString();
                    }

                    if (moReturn["CSDVersion"] != null)
                    {
                        this.OSName += " " + moReturn["CSDVersion"].ToString();
                    }
                }
            }
            catch (Exception) { }

            try
            {
                // Reads only subkey 0, the first processor entry, with read-only access; if the
                // key or its value is missing, Processor stays null.
                using (Microsoft.Win32.RegistryKey processorKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Hardware\Description\System\CentralProcessor\0", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree))
                if (processorKey != null && processorKey.GetValue("ProcessorNameString") != null)
                {
                    this.Processor = processorKey.GetValue("ProcessorNameString").ToString();
                }
            }
            catch { }

            // Environment.Version is the common language runtime version, not the application's
            // version.
            try { this.RuntimeVersion = Environment.Version.ToString(); }
            catch { }
            try { this.ProcessID = Process.GetCurrentProcess().Id.ToString(); }
            catch { }
            try { this.ProcessName = Process.GetCurrentProcess().ProcessName; }
            catch { }

            try { this.CommandLine = Environment.CommandLine; }
            catch { }

            try
            {
                Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                // The array is sized to the assemblies loaded at this moment; if a ToString call
                // throws partway through, the later entries stay null.
                this.LoadedModules = new string[loadedAssemblies.Length];
                for (int i = 0; i < loadedAssemblies.Length; i++)
                {
                    this.LoadedModules[i] = loadedAssemblies[i].ToString();
                }
            }
            catch { }
        }
    }
}
