/*
 * Walks directory trees depth-first to collect the files or directories whose names match a search
 * pattern. It also builds a relative path between two backslash-separated paths by comparing their
 * text, and passes a path to Process.Start. The recursive methods make the path absolute first, so
 * every returned entry is absolute. At each level, the matches come before the entries found in
 * its subdirectories.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Cyreza.Lib.CsMissingMethods.File
{
    public class DirectoryTools
    {
        public static List<string> RecursivelyGetAllFilesMatchingGlob(string path, string glob = "*")
        {
            var output = new List<string>();

            path = Path.GetFullPath(path);

            string[] files = Directory.GetFiles(path, glob);
            output.AddRange(files);

            // Every subdirectory is searched, not only those matching glob, so matches inside
            // folders whose names do not match are still found.
            foreach (string directory in Directory.GetDirectories(path))
            {
                output.AddRange(RecursivelyGetAllFilesMatchingGlob(directory, glob));
            }

            return output;
        }

        public static List<string> RecursivelyGetAllDirectoriesMatchingGlob(string path, string glob = "*")
        {
            var output = new List<string>();

            path = Path.GetFullPath(path);

            string[] directories = Directory.GetDirectories(path, glob);
            output.AddRange(directories);

            // Recursion covers all subdirectories, while glob only filters which directories are
            // returned.
            foreach (string directory in Directory.GetDirectories(path))
            {
                output.AddRange(RecursivelyGetAllDirectoriesMatchingGlob(directory, glob));
            }

            return output;
        }

        public static string GetRelativePathFromTo(string fromPath, string toPath)
        {
            // Only backslash separates segments, and segments compare case-sensitively.
            string[] fromDirectories = fromPath.Split('\\');
            string[] toDirectories = toPath.Split('\\');

            int length = fromDirectories.Length < toDirectories.Length ? fromDirectories.Length : toDirectories.Length;
            // The value stays -1 when even the first segment differs, for example on different
            // drive letters.
            int lastCommonRoot = -1;

            for (int x = 0; x < length; x++)
            {
                if (fromDirectories[x] != toDirectories[x]) break;
                lastCommonRoot = x;
            }

            if (lastCommonRoot == -1) throw new ArgumentException(" Paths do not have a common base ");

            StringBuilder relativePath = new StringBuilder();

            // fromPath counts as a directory, and empty segments from a trailing backslash add no
            // "..". Example: from C:\a\b to C:\a\c\d.txt gives lastCommonRoot 1, then "..\", then
            // "c\", then "d.txt", so the result is ..\c\d.txt.
            for (int x = lastCommonRoot + 1; x < fromDirectories.Length; x++)
            {
                if (fromDirectories[x].Length > 0) relativePath.Append("..\\");
            }

            // This loop stops before the last target segment, which is appended below without a
            // trailing backslash.
            for (int x = lastCommonRoot + 1; x < toDirectories.Length - 1; x++)
            {
                relativePath.Append(toDirectories[x] + "\\");
            }

            // A target that is the source or one of its ancestors has no segment of its own left.
            if (lastCommonRoot < toDirectories.Length - 1) relativePath.Append(toDirectories[toDirectories.Length - 1]);

            return relativePath.ToString();
        }

        public static void Explore(string path)
        {
            System.Diagnostics.Process.Start(path);
        }
    }
}
