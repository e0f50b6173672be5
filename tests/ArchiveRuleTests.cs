/*
 * Checks how Archive orders pages, skips folders and builds spreads, using zips that are written
 * to temporary folders. Each page is a PNG whose width is its number, so the tests can tell pages
 * apart by image width. Load writes the entries and opens the zip with the given digit and folder
 * flags. Widths visits every page with SetPage and ShowItem and collects the widths in order.
 */
using D4Viewer.Models;
using static D4Viewer.Tests.TestSupport;

namespace D4Viewer.Tests;

public class ArchiveRuleTests
{
    /// <summary>
    /// Each call writes to a new folder, so loading the same entries twice opens two separate
    /// files.
    /// </summary>
    private static Archive Load(bool matchDigit, bool folderSkip, params (string, byte[])[] entries)
    {
        var archive = new Archive();
        archive.Create(Write(NewFolder(), "a.zip", Zip(entries)), true, matchDigit, folderSkip);
        return archive;
    }

    private static List<int> Widths(Archive archive)
    {
        var widths = new List<int>();
        for (var page = 0; page < archive.EntriesCount; page++)
        {
            archive.SetPage(page);
            // With true as the first argument the image is one page wide, so each width is exactly
            // one page number.
            using var image = archive.ShowItem(true, true);
            widths.Add(image.Width);
        }
        return widths;
    }

    [Fact]
    public void Digit_matching_orders_pages_by_number_instead_of_by_text()
    {
        (string, byte[])[] entries = [("p10.png", Page(10)), ("p2.png", Page(2)), ("p1.png", Page(1))];

        using (var plain = Load(false, false, entries))
        {
            // Plain text order puts "p10" before "p2", because '1' sorts before '2' as a
            // character.
            Assert.Equal([1, 10, 2], Widths(plain));
        }
        using (var matched = Load(true, false, entries))
        {
            Assert.Equal([1, 2, 10], Widths(matched));
        }
        // Only the last number is padded, not the same digits inside an earlier one.
        using (var repeated = Load(true, false, ("p21_2.png", Page(2)), ("p21_1.png", Page(1))))
        {
            // Both names share the digits 21, and only the trailing 1 and 2 decide the order.
            Assert.Equal([1, 2], Widths(repeated));
        }
    }

    [Fact]
    public void Folder_skip_makes_the_first_page_of_each_folder_an_entry_point()
    {
        (string, byte[])[] entries = [("a/1.png", Page(1)), ("a/2.png", Page(2)), ("b/1.png", Page(3)), ("b/2.png", Page(4))];

        using (var skipping = Load(true, true, entries))
        {
            // From page 0 the jump lands on index 2, the first page of folder b. The second call
            // finds no later folder, reports false and leaves the page where it is.
            Assert.True(skipping.NextInnerArchive(1, true).Item2);
            Assert.Equal(2, skipping.Page);
            Assert.False(skipping.NextInnerArchive(1, true).Item2);
            Assert.Equal(2, skipping.Page);
        }
        using (var plain = Load(true, false, entries))
        {
            // Without folder skip there is no entry point to jump to, so the page stays at 0.
            Assert.False(plain.NextInnerArchive(1, true).Item2);
            Assert.Equal(0, plain.Page);
        }
    }

    [Fact]
    public void A_spread_keeps_two_pages_and_pairs_an_odd_last_page_with_a_blank()
    {
        using var archive = Load(false, false, Pages(3));

        archive.SetPage(2);
        using (var odd = archive.ShowItem(false, true))
        {
            // Pages(3) are 11, 12 and 13 wide. The odd last page 13 is paired with a blank of its
            // own width, giving 26.
            Assert.Equal(2 * 13, odd.Width);
        }
        // Toggling moves back to index 1 so that the spread holds pages 12 and 13, which gives 25.
        Assert.Equal((1, true), archive.GetToggleValidPos(false));
        using (var pair = archive.ShowItem(false, true))
        {
            Assert.Equal(12 + 13, pair.Width);
        }
    }

    [Fact]
    public void A_spread_of_a_single_page_stays_on_it_at_either_end()
    {
        using var archive = Load(false, false, Pages(1));

        Assert.Equal(0, archive.Page);
        // With one page, going to the bottom, forward or back all leave the page at 0, and
        // NextPage reports no move.
        archive.BottomItem(false, true).Item1.Dispose();
        Assert.Equal(0, archive.Page);
        Assert.False(archive.NextPage(1, false, false).Item2);
        Assert.Equal(0, archive.Page);
        archive.PrevPage(1, false, true).Item1.Dispose();
        Assert.Equal(0, archive.Page);
    }
}
