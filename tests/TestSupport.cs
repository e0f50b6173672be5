using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Reflection;
using D4Viewer.Models;
using D4Viewer.Views;
using SharpCompress.Archives.Zip;
using SharpCompress.Common;

// Viewer is static and MainForm shares it, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace D4Viewer.Tests;

/// <summary>
/// A test database, generated archives, and the message loop that Viewer's awaits post back to.
/// </summary>
internal static class TestSupport
{
    /// <summary>
    /// A fresh in-memory database handed to the Api, never the user's.
    /// </summary>
    public static void NewDatabase()
    {
        var connection = new SQLiteConnection("Data Source=:memory:");
        connection.Open();
        Api.Api.Init(connection);
    }

    public static string NewFolder()
    {
        var folder = Path.Combine(Path.GetTempPath(), "d4viewer-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>
    /// A PNG page; its width tells the tests which page is shown.
    /// </summary>
    public static byte[] Page(int width)
    {
        using var bitmap = new Bitmap(width, 30);
        using var stream = new MemoryStream();
        bitmap.Save(stream, ImageFormat.Png);
        return stream.ToArray();
    }

    /// <summary>
    /// Pages p1.png to pN.png, page n being 10 + n pixels wide.
    /// </summary>
    public static (string, byte[])[] Pages(int count)
        => Enumerable.Range(1, count).Select(n => ($"p{n}.png", Page(10 + n))).ToArray();

    public static byte[] Zip(params (string Name, byte[] Data)[] entries)
    {
        using var archive = ZipArchive.Create();
        foreach (var (name, data) in entries)
        {
            archive.AddEntry(name, new MemoryStream(data));
        }
        using var stream = new MemoryStream();
        archive.SaveTo(stream, CompressionType.Deflate);
        return stream.ToArray();
    }

    public static string Write(string folder, string name, byte[] data)
    {
        var path = Path.Combine(folder, name);
        File.WriteAllBytes(path, data);
        return path;
    }

    public static string Book(int pages) => Write(NewFolder(), "book.zip", Zip(Pages(pages)));

    /// <summary>
    /// Stores the viewer settings that the next MainForm starts with.
    /// </summary>
    public static void Settings(bool single = true, bool dir = true, bool circulation = false)
        => new SettingModel().Update(0, 0, 800, 600, single, dir, true, true, "Default", false, circulation, false);

    /// <summary>
    /// Runs the message loop until done holds.
    /// </summary>
    public static void Pump(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    public static void Raise(object target, string method, EventArgs e)
        => typeof(System.Windows.Forms.Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(target, [e]);

    public static T Field<T>(object target, string name)
        => (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(target);

    /// <summary>
    /// Runs open, which shows a modal dialog of type T, and uses the dialog once it is shown,
    /// then closes it.
    /// </summary>
    public static void WithDialog<T>(Action open, Action<T> use) where T : Form
    {
        Exception? error = null;
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
            if (dialog == null)
            {
                return;
            }
            timer.Stop();
            try
            {
                use(dialog);
            }
            catch (Exception exception)
            {
                error = exception;
            }
            dialog.Close();
        };
        timer.Start();
        open();
        if (error != null)
        {
            throw error;
        }
    }
}

/// <summary>
/// MainForm as the program shows it, driven through its own events.
/// </summary>
internal sealed class Window : IDisposable
{
    public MainForm Form { get; }

    public Window(string? path = null)
    {
        Form = new MainForm(path);
        Form.Show();
    }

    public T Get<T>(string name) => TestSupport.Field<T>(Form, name);

    /// <summary>
    /// The item of a menu by its text.
    /// </summary>
    public ToolStripMenuItem Item(string menu, string text)
        => Get<ToolStripMenuItem>(menu).DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == text);

    public string Page => Get<Label>("lblPage").Text;
    public string Path => Get<Label>("lblPath").Text;
    public bool StopLeft => Get<Panel>("pnlStopL").Visible;
    public bool StopRight => Get<Panel>("pnlStopR").Visible;

    public void Key(Keys keys)
    {
        TestSupport.Raise(Form, "OnKeyDown", new KeyEventArgs(keys));
        TestSupport.Raise(Form, "OnKeyUp", new KeyEventArgs(keys));
    }

    public void Wheel(int delta) => TestSupport.Raise(Form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, delta));

    public void WaitFor(string page) => TestSupport.Pump(() => Page == page);

    public void Dispose()
    {
        Form.Close();
        Form.Dispose();
    }
}
