/*
 * Opens a SQLite database file in the user's roaming application-data folder and passes the open
 * connection to Api.Init. One lazily created shared instance holds the connection, and Close and
 * Dispose act on it afterwards. Init shows any failure in a message box instead of throwing.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace D4Viewer.Api;

public class DbManager : IDisposable
{
    public static DbManager? _instance = null;
    
    private SQLiteConnection? _connection;

    public static DbManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new DbManager();
            }

            return _instance;
        }
    }

    public void Init()
    {
        try
        {
            var appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appDataDir = Path.Combine(appDataDir, "D4Viewer");
            if (!Directory.Exists(appDataDir))
            {
                Directory.CreateDirectory(appDataDir);
            }
            // From here on appDataDir holds the full file path, ending in D4Viewer\d4viewer.db,
            // not the folder.
            appDataDir = Path.Combine(appDataDir, "d4viewer.db");

            var builder = new SQLiteConnectionStringBuilder
            {
                DataSource = appDataDir
            };
            _connection = new SQLiteConnection(builder.ToString());
            _connection.Open();
            Api.Init(_connection);
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message);
        }
    }

    public void Close()
    {
        // Close and Dispose do nothing when Init never assigned a connection.
        _connection?.Close();
    }
    
    public void Dispose()
    {
        _connection?.Dispose();
    }
}
