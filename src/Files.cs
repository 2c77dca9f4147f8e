/*
 * Collects every file path under a folder tree without recursion, using an explicit stack of
 * folders still to visit. Files of a folder are recorded before its subfolders are pushed, and the
 * last pushed subfolder is visited next.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ConflictManager
{
    public class Files
    {
        /// <summary>
        /// Gets a recursive list of files begining at a given folder.
        /// </summary>
        /// <param name="root">The root folder to begin.</param>
        /// <returns></returns>
        public static List<string> GetList(string root)
        {
            // A missing root throws instead of returning an empty list.
            if (!Directory.Exists(root))
            {
                throw new ArgumentException();
            }
            var folders     = new Stack<string>(20);
            var files       = new List<string>(100);

            folders.Push(root);

            while (folders.Count > 0)
            {
                var folderName = folders.Pop();
                string[] subDirectories;
                try
                {
                    // A folder that cannot be listed, or that disappeared after being pushed, is
                    // skipped with all of its files and subfolders. Because subdirectories are
                    // read first, a failure in GetFiles also drops the subfolders.
                    subDirectories = Directory.GetDirectories(folderName);
                }
                catch (UnauthorizedAccessException)
                {
                    continue;
                }
                catch (DirectoryNotFoundException)
                {
                    continue;
                }

                string[] fileNames;
                try
                {
                    fileNames = Directory.GetFiles(folderName);
                }
                catch (UnauthorizedAccessException)
                {
                    continue;
                }
                catch (DirectoryNotFoundException)
                {
                    continue;
                }

                foreach (var fileName in fileNames)
                    files.Add(fileName);

                foreach (var subDirectory in subDirectories)
                    folders.Push(subDirectory);
            }

            return files;
        }
    }
}
