/*
 * Deletes a directory tree bottom-up. It sets each file to normal attributes and deletes it,
 * clears each subdirectory by recursion, and then deletes the now-empty directory.
 */
using System.IO;

namespace Cyreza.Lib.CsMissingMethods.File
{
    public class File
    {
        public static void RecursivelyDeleteDirectory(string targetDir)
        {
            // A path shorter than 10 characters, such as C:\Temp, is refused before anything is
            // touched.
            if (targetDir.Length < 10) throw new System.Exception("Invalid Deletion, for safety only directories greater then 10 characters can be deleted.");

            // A missing directory is a no-op.
            if(!Directory.Exists(targetDir)) return;

            var files = Directory.GetFiles(targetDir);
            var dirs = Directory.GetDirectories(targetDir);

            foreach (var file in files)
            {
                System.IO.File.SetAttributes(file, FileAttributes.Normal);
                System.IO.File.Delete(file);
            }

            foreach (var dir in dirs)
            {
                RecursivelyDeleteDirectory(dir);
            }

            // The false flag requires the directory to be empty, which the steps above ensure.
            Directory.Delete(targetDir, false);
        }
    }
}
