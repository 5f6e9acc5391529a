/*
 * Turns the process's arguments into a beta switch, a button-UI switch and a file name. Arguments
 * are read in order, so when several apply, later ones overwrite earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyreza.EcuSim
{
    /// <summary>
    /// The program's command line: --beta, --button-ui and a file name to open.
    /// </summary>
    public class CommandLineOptions
    {
        public bool enableBetaFeatures;
        public string filename = "";
        public bool enableButtonUI;

        public static CommandLineOptions getOptions()
        {
            // Skip(1) drops the first element, which GetCommandLineArgs fills with the program's
            // own path before the user's arguments.
            return parse(Environment.GetCommandLineArgs().Skip(1));
        }

        public static CommandLineOptions parse(IEnumerable<string> args)
        {
            CommandLineOptions options = new CommandLineOptions();
            foreach (string arg in args)
            {
                if (arg == "--beta")
                {
                    options.enableBetaFeatures = true;
                }
                else if (arg == "--button-ui")
                {
                    // The button UI is a beta feature.
                    options.enableButtonUI = true;
                    options.enableBetaFeatures = true;
                }
                else if (!arg.StartsWith("--"))
                {
                    // Any argument that doesn't start with -- is taken as the file name, so with
                    // several the last one wins. A -- switch that isn't known is ignored.
                    options.filename = arg;
                }
            }
            return options;
        }
    }
}
