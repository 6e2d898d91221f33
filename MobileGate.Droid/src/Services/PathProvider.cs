using System;
using System.IO;
using MobileGate.DB;

namespace MobileGate.Droid.Services
{
    public class PathProvider : IPathProvider
    {
        /// <summary>
        /// Names the folder to use instead of the app's own one, e.g. a temporary folder.
        /// </summary>
        private const string DataDirVariable = "MOBILEGATE_DATA_DIR";

        /// <summary>
        /// The file lives in the app's private data folder, which is kept across restarts and
        /// updates, unless MOBILEGATE_DATA_DIR names another folder. The folder is created when
        /// it does not exist yet.
        /// </summary>
        public string GetLocalFilePath(string filename)
        {
            string folder = Environment.GetEnvironmentVariable(DataDirVariable);
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MobileGate");
            }
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, filename);
        }
    }
}
