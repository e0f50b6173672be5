/*
 * Opens MainForm through Window on an empty database and drives it with keys and the wheel. It
 * reads the page label, the path label, the stop panels and the picture width. Book(n) pages are
 * 10 plus n pixels wide, so the width tells which page is shown. Waits pump the message loop until
 * the label reaches the expected text.
 */
using D4Viewer.Models;
using static D4Viewer.Tests.TestSupport;

namespace D4Viewer.Tests;

public class MainFormTests
{
    public MainFormTests() => NewDatabase();

    [Fact]
    public void The_archive_named_at_start_opens_on_its_first_page()
    {
        var path = Book(3);
        using var window = new Window(path);

        window.WaitFor("1 / 3");
        Assert.Equal(path, window.Path);
        // Width 11 is page 1.
        Assert.Equal(11, window.Get<PictureBox>("pictureBox").Image.Width);
    }

    [Fact]
    public void Keys_and_wheel_turn_pages_and_the_end_shows_the_stop()
    {
        using var window = new Window(Book(3));
        window.WaitFor("1 / 3");

        // Right binding: the left arrow and the wheel up turn forward.
        window.Key(Keys.Left);
        Assert.Equal("2 / 3", window.Page);
        window.Wheel(120);
        Assert.Equal("3 / 3", window.Page);
        window.Key(Keys.Left);
        // A forward key on the last page stays on 3 and shows only the left stop panel.
        Assert.Equal("3 / 3", window.Page);
        Assert.True(window.StopLeft);
        Assert.False(window.StopRight);

        // Wheel down turns back a page and hides the stop panel.
        window.Wheel(-120);
        Assert.Equal("2 / 3", window.Page);
        Assert.False(window.StopLeft);
    }

    [Fact]
    public void Circulation_wraps_from_the_last_page_to_the_first()
    {
        Settings(circulation: true);
        using var window = new Window(Book(3));
        window.WaitFor("1 / 3");

        // End jumps to the last page, and with circulation the next forward key wraps to page 1
        // with no stop shown.
        window.Key(Keys.End);
        Assert.Equal("3 / 3", window.Page);
        window.Key(Keys.Left);
        Assert.Equal("1 / 3", window.Page);
        Assert.False(window.StopLeft);
    }

    [Fact]
    public void A_spread_shows_two_pages_in_the_order_of_its_binding()
    {
        Settings(single: false, dir: true);
        using (var window = new Window(Book(4)))
        {
            // With the right binding, the spread label lists its right-hand page first.
            window.WaitFor("2 | 1 / 4");
            window.Key(Keys.Left);
            Assert.Equal("4 | 3 / 4", window.Page);
            // Pages 3 and 4 are 13 and 14 pixels wide.
            Assert.Equal(13 + 14, window.Get<PictureBox>("pictureBox").Image.Width);
            // Space leaves the spread and shows page 3 on its own.
            window.Key(Keys.Space);
            Assert.Equal("3 / 4", window.Page);
        }

        Settings(single: false, dir: false);
        using (var window = new Window(Book(4)))
        {
            // With the left binding the order flips, and the right arrow turns forward.
            window.WaitFor("1 | 2 / 4");
            window.Key(Keys.Right);
            Assert.Equal("3 | 4 / 4", window.Page);
        }
    }

    [Fact]
    public void The_next_and_previous_file_are_the_folder_neighbours()
    {
        var folder = NewFolder();
        var first = Write(folder, "a.zip", Zip(Pages(2)));
        var second = Write(folder, "b.zip", Zip(Pages(3)));
        // The text file is not listed; only the two zips count.
        Write(folder, "notes.txt", [1, 2, 3]);
        using var window = new Window(first);
        window.WaitFor("1 / 2");
        // The folder is listed in the background; file moves wait for it.
        Pump(() => Viewer.Files.Count == 2);
        Thread.Sleep(200);

        // Control+Left opens the next file in the folder, b.zip. On the last file it shows the
        // stop instead, and Control+Right goes back to a.zip.
        window.Key(Keys.Control | Keys.Left);
        window.WaitFor("1 / 3");
        Assert.Equal(second, window.Path);

        window.Key(Keys.Control | Keys.Left);
        Assert.True(window.StopLeft);

        window.Key(Keys.Control | Keys.Right);
        window.WaitFor("1 / 2");
        Assert.Equal(first, window.Path);
        Assert.False(window.StopLeft);
    }

    [Fact]
    public void An_inner_archive_is_counted_and_jumped_to()
    {
        var inner = Zip(Pages(3));
        // The inner zip's three pages are expanded into the count, which with the 50-pixel cover
        // makes 4 pages.
        var path = Write(NewFolder(), "outer.zip", Zip(("cover.png", Page(50)), ("inner.zip", inner)));
        using var window = new Window(path);
        window.WaitFor("1 / 4");

        // Control+Up jumps to the first page of the inner archive, which is 11 wide. Control+Down
        // goes back to the cover.
        window.Key(Keys.Control | Keys.Up);
        Assert.Equal("2 / 4", window.Page);
        Assert.Equal(11, window.Get<PictureBox>("pictureBox").Image.Width);
        window.Key(Keys.Control | Keys.Down);
        Assert.Equal("1 / 4", window.Page);
    }
}
