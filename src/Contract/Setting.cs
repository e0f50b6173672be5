/*
 * Window and viewer settings loaded from one SQLite row: window bounds X, Y, W and H, a theme
 * name, and eight boolean options. Integer columns become booleans by a non-zero test. The class
 * implements both IApiRequest and IApiResponse, and Update overwrites every field at once.
 */
namespace D4Viewer.Contract
{
    using D4Viewer.Extension;
    using System.Data;
    using System.Data.SQLite;

    public class Setting
        : IApiResponse,
        IApiRequest
    {
        public long X { get; set; }
        public long Y { get; set; }
        public long W { get; set; }
        public long H { get; set; }

        public bool Single { get; set; }
        public bool Dir { get; set; }
        public bool InnerArchive { get; set; }
        public bool MatchDigit { get; set; }

        public string ThemeType { get; set; }
        public bool IsDark { get; set; }
        public bool IsCirculation { get; set; }
        public bool FolderSkip { get; set; }


        public Setting(
            SQLiteDataReader reader
        )
        {
            // A null reader leaves the bounds at 0, every flag false and ThemeType null.
            if (reader is not null)
            {
                // Direct (long) casts unbox the column values, so each of these columns must hold
                // an integer. A NULL (DBNull) or a value of another type throws
                // InvalidCastException.
                this.X = (long)reader["x"];
                this.Y = (long)reader["y"];
                this.W = (long)reader["w"];
                this.H = (long)reader["h"];

                // Flags are stored as integers, and any non-zero value counts as true: 1 or 2
                // gives true, 0 gives false.
                this.Single = (long)reader["single"] != 0;
                this.Dir = (long)reader["dir"] != 0;
                this.InnerArchive = (long)reader["inner_archive"] != 0;
                this.MatchDigit = (long)reader["match_digit"] != 0;
                this.ThemeType = reader["theme_type"].GetValue<string>();
                // IsDark is read from the mode column.
                this.IsDark = (long)reader["mode"] != 0;
                this.IsCirculation = (long)reader["circulation"] != 0;
                // folder_skip is the only column checked for NULL first, so a NULL reads as false
                // instead of failing the cast.
                if (reader.IsDBNull("folder_skip"))
                {
                    this.FolderSkip = false;
                }
                else
                {
                    this.FolderSkip = (long)reader["folder_skip"] != 0;
                }
            }
        }


        /// <summary>
        /// The bounds arrive as int and are widened to long. Every other value is copied as given.
        /// </summary>
        public void Update(int x, int y, int w, int h, bool single, bool dir, bool innerArchive, bool matchDigit, string themeType, bool isDark, bool isCirculation, bool folderSkip)
        {
            this.X = x;
            this.Y = y;
            this.W = w;
            this.H = h;
            this.Single = single;
            this.Dir = dir;
            this.InnerArchive = innerArchive;
            this.MatchDigit = matchDigit;
            this.ThemeType = themeType;
            this.IsDark = isDark;
            this.IsCirculation = isCirculation;
            this.FolderSkip = folderSkip;
        }
    }
}
