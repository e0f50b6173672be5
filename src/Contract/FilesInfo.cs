/*
 * Keeps the sorted list of archive files in one folder and the index of the current file within
 * it. UpdateFileList takes a full file name. When that file's folder differs from CurrentPath, it
 * rebuilds Files from the folder's entries whose extension is in ValidArchive, and points
 * CurrentIndex at the matching entry.
 */
namespace D4Viewer.Contract
{
    using static D4Viewer.Models.Archive;
    using System.Linq;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;

    public class FilesInfo
    {
        public List<string> Files { get; private set; }
        public int CurrentIndex { get; set; }
        public string CurrentPath { get; set; }
        public string CurrentFolder { get; set; }


        public FilesInfo()
        {
            this.Files = new List<string>();
        }


        private async Task UpdateFileList(string name)
        {
            try
            {
                string path = Path.GetDirectoryName(name);
                // GetDirectoryName returns null for a root path or a null name, and then nothing
                // is changed.
                if (path is null)
                {
                    return;
                }

                // A result of 0 means the same folder, so neither Files nor CurrentIndex is
                // touched.
                if (this.CurrentPath.CompareTo(path) != 0)
                {
                    this.Files.Clear();
                    // Sorting uses the default string comparer, so CurrentIndex is a position in
                    // the sorted, filtered list. For example, with b.zip, a.txt and c.zip in the
                    // folder, name c.zip, and .zip in ValidArchive, Files becomes [b.zip, c.zip]
                    // and CurrentIndex becomes 1.
                    foreach (string fname in Directory.GetFiles(path).OrderBy(x => x))
                    {
                        string ext = Path.GetExtension(fname);
                        if (ValidArchive.Contains(ext))
                        {
                            this.Files.Add(fname);
                            if (fname.CompareTo(name) == 0)
                            {
                                // Count - 1 is the index of the entry just added. If name is not
                                // among the kept files, CurrentIndex keeps its previous value.
                                this.CurrentIndex = this.Files.Count - 1;
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
