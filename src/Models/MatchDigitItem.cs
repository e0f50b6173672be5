/*
 * Plain mutable holder that pairs a SharpCompress archive entry with its name, a converted form of
 * that name and its extension. The constructor only copies its arguments.
 */
using D4Viewer.enums;
using D4Viewer.Extension;
using SharpCompress.Archives;

namespace D4Viewer.Models
{
    class MatchDigitItem
    {
        public IArchiveEntry Entry { get; set; }
        public string Name { get; set; }
        public string ConvertedName { get; set; }
        public string Ext { get; set; }

        public MatchDigitItem(IArchiveEntry entry, string name, string convertedName, string ext)
        {
            Entry = entry;
            Name = name;
            ConvertedName = convertedName;
            Ext = ext;
        }
    }
}
