using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RegexInWord.Helpers
{
    public static class OldVersionsCLeaner
    {
        public static void CleanOldVersions()
        {
            var path = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory ends with a directory separator, so the first cut drops only that
            // separator and the second drops this version's folder. For example, C:\x\apps\v2\
            // becomes C:\x\apps, the folder holding every version.
            var lastSlashIndex = path.LastIndexOf(Path.DirectorySeparatorChar);
            path = path.Substring(0, lastSlashIndex);
            lastSlashIndex = path.LastIndexOf(Path.DirectorySeparatorChar);
            path = path.Substring(0, lastSlashIndex);
            var dir = new DirectoryInfo(path);
            var allVersions = dir.EnumerateDirectories().OrderByDescending(d => d.CreationTime).ToList();
            List<string> appIDs = new List<string>();
            foreach (var item in allVersions)
            {
                var startIndex = item.Name.IndexOf("_");
                // The 21 characters after the first underscore are the ID; a folder without them
                // holds no version and is skipped.
                if (startIndex < 0 || item.Name.Length < startIndex + 22)
                    continue;
                var appID = item.Name.Substring(startIndex + 1, 21);
                if (appIDs.Contains(appID))
                    continue;
                var appIdVersions = item.Parent.EnumerateDirectories().Where(d => d.Name.Contains(appID)).OrderByDescending(d => d.CreationTime).ToList();
                // The newest folder by creation time is kept.
                bool isLast = true;
                foreach (var version in appIdVersions)
                {
                    if (isLast)
                    {
                        isLast = false;
                        continue;
                    }
                    try
                    {
                        SetAttributesToNormal(version);
                        version.Delete(true);
                        // The ID is recorded only after a delete succeeds.
                        if (!appIDs.Contains(appID))
                            appIDs.Add(appID);
                    }
                    catch (UnauthorizedAccessException)
                    {

                    }

                }
            }
        }
        /// <summary>
        /// Clears read-only and other file attributes so Delete(true) is not blocked.
        /// </summary>
        private static void SetAttributesToNormal(DirectoryInfo dir)
        {
            foreach (System.IO.DirectoryInfo subDir in dir.GetDirectories())
                SetAttributesToNormal(subDir);
            foreach (FileInfo file in dir.GetFiles())
            {
                file.Attributes = FileAttributes.Normal;
            }
        }
    }
}
