/*
 * Tests the bookmark, favourite, history, review, setting, theme and shortcut models, and the Api
 * list routes, against an empty in-memory database. Many checks build a second model after a
 * change to show that the change reached the database and is not only held by the first model. The
 * paging test counts pages at a page size of 2. The filter test sends the same table of date
 * bounds and titles to each of the four list routes. It then counts the items of whichever
 * response type comes back.
 */
using D4Viewer.Contract;
using D4Viewer.enums;
using D4Viewer.Models;
using static D4Viewer.Tests.TestSupport;

namespace D4Viewer.Tests;

public class DataTests
{
    // Bounds before and after every stored time.
    private const string Before = "0000";
    private const string After = "9999";

    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts on its own empty database.
    /// </summary>
    public DataTests() => NewDatabase();

    [Fact]
    public void Bookmarks_are_kept_one_a_page_and_found_for_either_page_of_a_spread()
    {
        var model = new BookmarkModel("a.zip");
        // A new page returns the stored bookmark, while a second create on page 4 returns no
        // value, so there is one bookmark per page.
        Assert.NotNull(model.Create("a.zip", 4).Value);
        model.Create("a.zip", 1);
        Assert.Null(model.Create("a.zip", 4).Value);

        // A spread on pages 3 and 4 finds the bookmark on 4, but 2 and 3 find nothing.
        Assert.Equal(4, model.Get("a.zip", 3, 4).Value.Page);
        Assert.Null(model.Get("a.zip", 2, 3).Value);
        // A new model reads the stored rows, listed by page ascending.
        Assert.Equal([1, 4], new BookmarkModel("a.zip").Bookmarks.Select(x => x.Page));

        // Deleting by the spread's two pages removes the bookmark on page 4.
        Assert.True(model.Delete("a.zip", 3, 4).IsSuccess);
        Assert.Equal([1], new BookmarkModel("a.zip").Bookmarks.Select(x => x.Page));
        Assert.False(model.HasBookmarkOnPage(3, 4));

        // A create that fails leaves nothing in the cache, and deleting all empties it.
        new BookmarkModel("a.zip").Create("a.zip", 7);
        // Page 7 was already stored through another model, so this create returns no value.
        Assert.Null(model.Create("a.zip", 7).Value);
        Assert.False(model.HasBookmarkOnPage(8));
        // After DeleteAll, both this model and a freshly read one hold no bookmarks.
        Assert.True(model.DeleteAll("a.zip").IsSuccess);
        Assert.False(model.HasBookmark);
        Assert.Empty(new BookmarkModel("a.zip").Bookmarks);
    }

    [Fact]
    public void Favourites_are_created_found_listed_by_title_and_deleted()
    {
        var model = new FavoriteModel();
        model.Create("/books/alpha.zip");
        model.Create("/books/beta.zip");

        Assert.Equal("/books/alpha.zip", model.Get("/books/alpha.zip").Value.Path);
        // The title filter "bet" keeps only the beta path. The arguments are from, to, title, a
        // flag and page 1.
        Assert.Equal(["/books/beta.zip"], model.GetList(null, null, "bet", false, 1).Value.Items.Select(x => x.Path));

        model.Delete("/books/alpha.zip");
        Assert.Null(model.Get("/books/alpha.zip").Value);
    }

    [Fact]
    public void History_keeps_one_row_a_path_newest_first()
    {
        var model = new HistoryModel();
        Assert.False(model.HasHistory);
        // The time is the row's id, so each create waits for a new millisecond.
        model.Create("a.zip", 1);
        Thread.Sleep(5);
        model.Create("b.zip", 2);
        Thread.Sleep(5);
        model.Create("a.zip", 3);

        // Creating a.zip again replaces its row with a newer time, so a.zip now leads.
        // LatestList(1) cuts the list to one row.
        Assert.Equal(["a.zip", "b.zip"], model.LatestList(5).Value.Items.Select(x => x.Path));
        Assert.Equal(["a.zip"], model.LatestList(1).Value.Items.Select(x => x.Path));
        // A new model's History holds the newest row, the page-3 visit to a.zip.
        Assert.Equal(3, new HistoryModel().History.Page);
        // List with these arguments returns the oldest row first, the reverse of LatestList.
        Assert.Equal(["b.zip", "a.zip"], model.List(null, null, null, false, 1).Value.Items.Select(x => x.Path));

        model.Delete("a.zip");
        Assert.Null(model.Get("a.zip").Value);
        // Once a.zip is deleted, b.zip is the newest row left.
        Assert.Equal("b.zip", model.Latest().Value.Path);
    }

    [Fact]
    public void Reviews_are_created_updated_listed_by_score_and_deleted()
    {
        var model = new ReviewModel();
        var created = model.Create("a.zip", "Alpha", 3, "good").Value;
        model.Create("b.zip", "Beta", 5, "great");

        // The read-back shows that Update changes the score and comment but keeps the stored title
        // "Alpha".
        model.Update("a.zip", "Changed", 4, "better", created.CreateAt);
        var read = model.Get("a.zip").Value;
        Assert.Equal((4, "better", "Alpha"), (read.Score, read.Comment, read.Title));
        // A score filter of 5 keeps only the review of b.zip.
        Assert.Equal(["b.zip"], model.GetList(null, null, 5, null, false, 1).Value.Items.Select(x => x.Path));

        Assert.True(model.Delete("b.zip").IsSuccess);
        Assert.False(model.HasReview);
        Assert.Null(model.Get("b.zip").Value);
    }

    [Fact]
    public void Settings_start_from_the_seeded_row_and_read_back_an_update()
    {
        var seeded = new SettingModel().Setting;
        // The seeded row starts as a single page with the right binding, the Default theme and
        // dark off.
        Assert.Equal(("Default", true, true, false), (seeded.ThemeType, seeded.Single, seeded.Dir, seeded.IsDark));

        // The argument order is X, Y, W, H, Single, Dir, InnerArchive, MatchDigit, ThemeType,
        // IsDark, IsCirculation and FolderSkip, as the three asserts below confirm.
        new SettingModel().Update(1, 2, 300, 400, false, false, false, false, "Akane", true, true, true);
        var read = new SettingModel().Setting;
        Assert.Equal((1L, 2L, 300L, 400L), (read.X, read.Y, read.W, read.H));
        Assert.Equal((false, false, false, false), (read.Single, read.Dir, read.InnerArchive, read.MatchDigit));
        Assert.Equal(("Akane", true, true, true), (read.ThemeType, read.IsDark, read.IsCirculation, read.FolderSkip));
    }

    [Fact]
    public void The_custom_theme_is_stored_on_first_use_and_an_update_is_read_back()
    {
        // Before any ThemeModel exists, the theme route has no row. Creating ThemeModel(false)
        // stores one, so Get then finds it.
        Assert.Null(new ApiResponse<Theme>(Api.Api.Call("theme")).Value);
        var model = new ThemeModel(false);
        Assert.NotNull(model.Get().Value);

        var theme = new Theme();
        // Copies the custom palette into a new Theme and changes one colour. A new model must read
        // that colour back.
        model.Get(ThemeType.Custom).CopyTo(theme);
        theme.BackColorD = Color.FromArgb(255, 1, 2, 3);
        model.Update(theme);
        Assert.Equal(Color.FromArgb(255, 1, 2, 3), new ThemeModel(false).Get().Value.BackColorD);

        // System has no palette of its own and reads as Default.
        Assert.Same(model.Get(ThemeType.Default), model.Get(ThemeType.System));
        // Choosing System as current returns the very same Default object.
        model.SetCurrentType(ThemeType.System);
        Assert.Same(model.Get(ThemeType.Default), model.GetCurrentTheme());
    }

    [Fact]
    public void Shortcut_defaults_are_stored_once_and_a_keyboard_update_keeps_the_mouse()
    {
        var model = new ShortcutModel();
        // Creating the first model stores thirteen default shortcuts, and a second model reads
        // those thirteen rows back.
        Assert.Equal(13, new ShortcutModel().GetList().Value.Count);

        // Only Keyboard is set. NextPage gets N on the right binding and M on the left, while the
        // other operations keep their keys. The Mouse binding is left out, so the check on "Plus"
        // shows that a keyboard update keeps the stored mouse binding.
        var items = model.Shortcut.Values.Select(x => new Contract.Shortcut
        {
            Type = x.Type,
            Keyboard = x.Type == ShortcutOperationType.NextPage
                ? new ShortcutItem(ShortcutCategory.Keyboard, false, false, false, "N", false, false, false, "M", false)
                : x.Keyboard,
        }).ToList();
        model.UpdateList(items);

        var next = new ShortcutModel().Shortcut[ShortcutOperationType.NextPage];
        Assert.Equal(("N", "M"), (next.Keyboard.RightBinding.Key, next.Keyboard.LeftBinding.Key));
        Assert.Equal("Plus", next.Mouse.RightBinding.Key);
        // True checks the right binding, which now holds N.
        Assert.True(model.NextPage(new KeyEventArgs(Keys.N), true));
    }

    [Fact]
    public void Key_and_wheel_events_match_the_operation_of_the_binding()
    {
        var model = new ShortcutModel();
        // By default the left arrow is next page on the right binding and the right arrow on the
        // left binding, so each arrow matches only on its own side.
        Assert.True(model.NextPage(new KeyEventArgs(Keys.Left), true));
        Assert.True(model.NextPage(new KeyEventArgs(Keys.Right), false));
        Assert.False(model.NextPage(new KeyEventArgs(Keys.Left), false));
        // Control+Left is not next page; it is next file.
        Assert.False(model.NextPage(new KeyEventArgs(Keys.Left | Keys.Control), true));
        Assert.True(model.NextFile(new KeyEventArgs(Keys.Left | Keys.Control), true));

        // A delta of 120 is one wheel notch up.
        var up = new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120);
        // Wheel up alone is next page and not previous page. With Control it becomes next bookmark
        // instead, so the modifier picks the operation.
        Assert.True(model.NextPage(up, false, Keys.None, 120));
        Assert.False(model.PrevPage(up, false, Keys.None, 120));
        Assert.True(model.NextBookmark(up, true, Keys.Control, 120));
        Assert.False(model.NextPage(up, true, Keys.Control, 120));

        var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        // A left click is next single page on the right binding and previous single page on the
        // left binding.
        Assert.True(model.NextSinglePage(click, true, Keys.None));
        Assert.True(model.PrevSinglePage(click, false, Keys.None));
    }

    [Fact]
    public void An_unknown_route_answers_an_error()
    {
        // An unknown route answers a failure whose message names that route.
        var response = Api.Api.Call("nothing/here");
        Assert.False(response.IsSuccess);
        Assert.Contains("nothing/here", response.Message);
    }

    [Fact]
    public void Lists_are_paged_with_the_last_page_rounded_up()
    {
        // Calls the favourite list route with a page size of 2 and the given page number.
        ResponseFavoriteList List(int page)
            => (ResponseFavoriteList)Api.Api.Call("favorite/list", new RequestFavoriteList(null, null, null, false, page, 2)).Value;

        // An empty table still reports page 1 of 1, with no items.
        Assert.Equal((1, 1, 0), (List(1).CurrentPage, List(1).MaxPage, List(1).Items.Count));
        var model = new FavoriteModel();
        foreach (var name in new[] { "a", "b", "c", "d", "e" })
        {
            model.Create(name);
        }
        // Five rows at two per page round up to 3 pages. Page 1 holds 2 rows and page 3 holds the
        // last one.
        Assert.Equal((1, 3, 2), (List(1).CurrentPage, List(1).MaxPage, List(1).Items.Count));
        Assert.Equal((3, 3, 1), (List(3).CurrentPage, List(3).MaxPage, List(3).Items.Count));
    }

    [Fact]
    public void Every_list_filters_by_either_end_of_the_dates_title_and_score()
    {
        new BookmarkModel("x").Create("/alpha.zip", 1);
        new BookmarkModel("x").Create("/beta.zip", 1);
        new FavoriteModel().Create("/alpha.zip");
        new FavoriteModel().Create("/beta.zip");
        new HistoryModel().Create("/alpha.zip", 1);
        // History rows are keyed by time, so the second create waits for a new millisecond.
        Thread.Sleep(5);
        new HistoryModel().Create("/beta.zip", 1);
        new ReviewModel().Create("/alpha.zip", "alpha", 3, "");
        new ReviewModel().Create("/beta.zip", "beta", 5, "");

        // A review score of 0 lets both reviews through, as the expected counts of 2 show.
        var lists = new Dictionary<string, Func<string, string, string, ApiResponse>>
        {
            ["bookmark"] = (from, to, title) => Api.Api.Call("bookmark/list", new RequestBookmarkList(from, to, title, false, 1, 25)),
            ["favorite"] = (from, to, title) => Api.Api.Call("favorite/list", new RequestFavoriteList(from, to, title, false, 1, 25)),
            ["history"] = (from, to, title) => Api.Api.Call("history/list", new RequestHistoryList(from, to, title, false, 1, 25)),
            ["review"] = (from, to, title) => Api.Api.Call("review/list", new RequestReviewList(from, to, 0, title, false, 1, 25)),
        };
        (string From, string To, string Title, int Count)[] cases =
        [
            (null, null, null, 2), (Before, null, null, 2), (After, null, null, 0), (null, After, null, 2),
            (null, Before, null, 0), (Before, After, null, 2), (Before, null, "bet", 1), (null, After, "bet", 1),
            (Before, After, "bet", 1), (null, null, "bet", 1),
        ];
        // Every route must succeed for every case. A from of Before or a to of After keeps both
        // rows, while a from of After or a to of Before keeps none. The title "bet" keeps only
        // beta.
        foreach (var list in lists)
        {
            foreach (var (from, to, title, count) in cases)
            {
                var response = list.Value(from, to, title);
                // The message names the route and the case, so a failing row can be found.
                Assert.True(response.IsSuccess, $"{list.Key} {from} {to} {title}: {response.Message}");
                Assert.Equal(count, Count(response.Value));
            }
        }

        int Reviews(string from, string to, int score)
            => ((ResponseReviewList)Api.Api.Call("review/list", new RequestReviewList(from, to, score, null, false, 1, 25)).Value).Items.Count;
        // The score-5 review counts once under each bound that includes it, and none from After
        // onward.
        Assert.Equal((1, 1, 1, 0), (Reviews(null, null, 5), Reviews(Before, null, 5), Reviews(null, After, 5), Reviews(After, null, 5)));
    }

    /// <summary>
    /// Any other response type gives -1, so a wrong type fails the count check.
    /// </summary>
    private static int Count(object response) => response switch
    {
        ResponseBookmarkList x => x.Items.Count,
        ResponseFavoriteList x => x.Items.Count,
        ResponseHistoryList x => x.Items.Count,
        ResponseReviewList x => x.Items.Count,
        _ => -1,
    };
}
