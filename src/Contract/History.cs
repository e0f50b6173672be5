/*
 * A viewing-history record holding a CreateAt string, a file path and a page number. It is built
 * from explicit values or from a SQLite row, and Update replaces all three values.
 */
namespace D4Viewer.Contract
{
    using D4Viewer.Extension;
    using System.Data.SQLite;

    public class History
    {
        public string CreateAt { get; set; }
        public string Path { get; set; }
        public int Page { get; set; }


        public History(string date, string path, int page)
        {
            this.CreateAt = date;
            this.Path = path;
            this.Page = page;
        }


        public History(
            SQLiteDataReader? reader
        )
        {
            // A null reader leaves CreateAt and Path null and Page 0.
            if (reader is not null)
            {
                // CreateAt is read from the id column.
                this.CreateAt = reader["id"].GetValue<string>();
                this.Path = reader["path"].GetValue<string>();
                // SQLite integers arrive as long and are narrowed to int here.
                this.Page = (int)reader["page"].GetValue<long>();
            }
        }


        public void Update(string id, string path, int page)
        {
            this.CreateAt = id;
            this.Path = path;
            this.Page = page;
        }
    }
}
