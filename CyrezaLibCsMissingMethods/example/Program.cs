using System;
using Cyreza.Lib.CsMissingMethods.File;
using Cyreza.Lib.CsMissingMethods.String;

namespace Cyreza.Lib.CsMissingMethods.Example
{
    /// <summary>
    /// Splits its first argument with SplitWithQuotes, and gives the relative path from its
    /// second argument to its third with GetRelativePathFromTo.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            foreach (string piece in args[0].SplitWithQuotes(" "))
            {
                Console.WriteLine("piece: " + piece);
            }
            if (args.Length >= 3)
            {
                Console.WriteLine("relative path: " + DirectoryTools.GetRelativePathFromTo(args[1], args[2]));
            }
        }
    }
}
