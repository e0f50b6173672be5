using D4Viewer.Api;
using D4Viewer.Views;

namespace D4Viewer;

internal static class Program
{
  /// <summary>
  /// Opens the database, shows the main window with the file named on the command line, if any,
  /// and closes the database when the window closes.
  /// </summary>
  [STAThread]
  static void Main(string[] args)
  {
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    DbManager.Instance.Init();
    Application.Run(new MainForm(args.FirstOrDefault()));
    DbManager.Instance.Close();
  }
}
