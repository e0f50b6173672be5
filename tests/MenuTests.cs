/*
 * Clicks menu items and dialogs on a shown MainForm, then checks both the window and what was
 * stored. It covers view options, the inner archive option, bookmarks, favourites, reopening the
 * last file, themes, the custom theme and shortcut dialogs, and the language. Menu items are found
 * by their text, and WithDialog works a modal dialog while it is open.
 */
using D4Viewer.Contract;
using D4Viewer.Control;
using D4Viewer.enums;
using D4Viewer.Models;
using D4Viewer.Views;
using static D4Viewer.Tests.TestSupport;

namespace D4Viewer.Tests;

public class MenuTests
{
    public MenuTests() => NewDatabase();

    [Fact]
    public void A_view_option_changes_the_page_label_and_is_kept_for_the_next_start()
    {
        var path = Book(4);
        using (var window = new Window(path))
        {
            window.WaitFor("1 / 4");
            // The first item turns the spread on, and the second puts page 1 first.
            window.Item("menuView", "見開き").PerformClick();
            Assert.Equal("2 | 1 / 4", window.Page);
            window.Item("menuView", "左綴じ").PerformClick();
            Assert.Equal("1 | 2 / 4", window.Page);
            Assert.True(window.Item("menuView", "左綴じ").Checked);
            Assert.False(window.Item("menuView", "右綴じ").Checked);
        }

        // A new window on the same path starts in the stored spread with page 1 first, and the
        // spread item is checked.
        using (var window = new Window(path))
        {
            window.WaitFor("1 | 2 / 4");
            Assert.True(window.Item("menuView", "見開き").Checked);
        }
    }

    [Fact]
    public void An_archive_option_extracts_the_file_again_only_when_it_changes()
    {
        var path = Write(NewFolder(), "outer.zip", Zip(("cover.png", Page(50)), ("inner.zip", Zip(Pages(3)))));
        using var window = new Window(path);
        window.WaitFor("1 / 4");
        // Moving to page 2 first shows whether the file is read again.
        window.Key(Keys.Left);

        // Choosing the option that is already set keeps page 2. The opposite option reloads the
        // file at 1 / 1, with the inner zip no longer counted.
        window.Item("menuView", "内部書庫を展開する").PerformClick();
        Assert.Equal("2 / 4", window.Page);
        window.Item("menuView", "内部書庫を展開しない").PerformClick();
        window.WaitFor("1 / 1");
        Assert.True(window.Item("menuView", "内部書庫を展開しない").Checked);
    }

    [Fact]
    public void A_bookmark_from_the_menu_is_reached_again_and_removed()
    {
        var path = Book(5);
        using var window = new Window(path);
        window.WaitFor("1 / 5");
        window.Key(Keys.Left);
        window.Key(Keys.Left);
        // The label reads 3 / 5 but the stored page is 2, because bookmarks keep the zero-based
        // index.
        window.Get<ToolStripMenuItem>("menuBookmark").PerformClick();
        Assert.Equal([2], new BookmarkModel(path).Bookmarks.Select(x => x.Page));

        window.Key(Keys.Home);
        // Home goes back to the first page, and Control+Home jumps to the bookmark, again showing
        // 3 / 5.
        window.Key(Keys.Control | Keys.Home);
        Assert.Equal("3 / 5", window.Page);

        // On a bookmarked page the same item removes the bookmark.
        window.Get<ToolStripMenuItem>("menuBookmark").PerformClick();
        Assert.Empty(new BookmarkModel(path).Bookmarks);
    }

    [Fact]
    public void The_favourite_item_adds_and_removes_the_open_file()
    {
        var path = Book(2);
        using var window = new Window(path);
        window.WaitFor("1 / 2");
        var item = window.Get<ToolStripMenuItem>("menuFavorite");
        Assert.False(item.Checked);

        // Each click toggles the check mark and the stored favourite together.
        item.PerformClick();
        Assert.True(item.Checked);
        Assert.NotNull(new FavoriteModel().Get(path).Value);

        item.PerformClick();
        Assert.False(item.Checked);
        Assert.Null(new FavoriteModel().Get(path).Value);
    }

    [Fact]
    public void A_start_without_a_file_reopens_the_last_one_at_its_page()
    {
        var path = Book(5);
        using (var window = new Window(path))
        {
            window.WaitFor("1 / 5");
            window.Key(Keys.Left);
            window.Key(Keys.Left);
        }

        // Closing the first window at 3 / 5 stored it, so a window started without a path reopens
        // that file there.
        using (var window = new Window())
        {
            window.WaitFor("3 / 5");
            Assert.Equal(path, window.Path);
        }
    }

    [Fact]
    public void A_theme_from_the_menu_recolours_the_window_and_is_saved()
    {
        var akane = new ThemeModel(false).Get(ThemeType.Akane);
        using (var window = new Window())
        {
            // Choosing Akane paints the picture box with its BackColorL and the gauge with its
            // GuageColorL.
            window.Item("menuTheme", "Akane").PerformClick();
            Assert.Equal(akane.BackColorL, window.Get<PictureBox>("pictureBox").BackColor);
            Assert.Equal(akane.GuageColorL, window.Get<Panel>("pnlGuage").BackColor);
        }

        Assert.Equal("Akane", new SettingModel().Setting.ThemeType);
    }

    [Fact]
    public void The_custom_theme_dialog_saves_its_colours_and_selects_them()
    {
        var kohaku = new ThemeModel(false).Get(ThemeType.Kohaku);
        using var window = new Window();
        // In the dialog, Kohaku is chosen and saved. Its colours are stored as the custom theme,
        // applied at once, and Custom is checked.
        WithDialog<ThemeDialog>(() => window.Get<ToolStripMenuItem>("menuCustomTheme").PerformClick(), dialog =>
        {
            Field<ComboBox>(dialog, "cbTheme").SelectedItem = "Kohaku";
            Field<Button>(dialog, "btnSave").PerformClick();
        });

        Assert.Equal(kohaku.BackColorL, new ThemeModel(false).Get().Value.BackColorL);
        Assert.Equal(kohaku.BackColorL, window.Get<PictureBox>("pictureBox").BackColor);
        Assert.True(window.Item("menuTheme", "Custom").Checked);
    }

    [Fact]
    public void A_key_saved_in_the_shortcut_dialog_turns_the_page_at_once()
    {
        using var window = new Window(Book(3));
        window.WaitFor("1 / 3");
        WithDialog<ShortcutDialog>(() => window.Get<ToolStripMenuItem>("menuShortcut").PerformClick(), dialog =>
        {
            // Reaches the right-binding key box of the next-page control and raises a key-down of
            // N in it, as typing would.
            var binding = Field<ShortcutItemControl>(Field<ShortcutControl>(dialog, "pnlNextPage"), "pnlRightBinding");
            Raise(Field<TextBox>(binding, "tbKey"), "OnKeyDown", new KeyEventArgs(Keys.N));
            Field<Button>(dialog, "btnSave").PerformClick();
        });

        // After saving, N turns the page and the left arrow no longer does, without reopening the
        // window.
        window.Key(Keys.N);
        Assert.Equal("2 / 3", window.Page);
        window.Key(Keys.Left);
        Assert.Equal("2 / 3", window.Page);
    }

    [Fact]
    public void The_language_item_changes_the_operation_texts()
    {
        using var window = new Window();
        // Exactly one operation item carries the Japanese next-page text, and switching to English
        // replaces it with "Next page".
        Assert.Single(window.Get<ToolStripMenuItem>("menuOperation").DropDownItems.OfType<ToolStripMenuItem>(), x => x.Text == "次のページ");

        window.Get<ToolStripMenuItem>("menuEnglish").PerformClick();
        Assert.Single(window.Get<ToolStripMenuItem>("menuOperation").DropDownItems.OfType<ToolStripMenuItem>(), x => x.Text == "Next page");
        window.Get<ToolStripMenuItem>("menuJapanese").PerformClick();
    }
}
