using static BookPriceUpdate.Tests.Books;

namespace BookPriceUpdate.Tests;

/// <summary>
/// B2: each store's search client against the stores stand-in (catalogue in stubs/Stores/*.tsv).
/// </summary>
[Collection(StoreBrowser.Collection)]
public class StoreSearchTests(StoreBrowser browser)
{
    [Fact]
    public async Task IranKetab_FindsBookPageByIsbn()
    {
        var client = new IranKetabClient(await browser.NewPageAsync());

        Assert.Equal(new[] { "https://www.iranketab.ir/book/1001" },
            await client.FindBookUrls(Input("صد سال تنهایی", "978-600-00-0010-3", "ققنوس")));
        Assert.Empty(await client.FindBookUrls(Input("ناموجود", "9786000000905", "ققنوس")));
    }

    [Fact]
    public async Task ThirtyBook_FollowsPagerAndKeepsOnlyThePublishersItems()
    {
        var client = new _30BookClient(await browser.NewPageAsync());

        // Three books share the title, two a page; the خوارزمی one is on the second page.
        Assert.Equal(new[] { "https://www.30book.com/book/2003" },
            await client.FindBookUrls(Input("کتاب جنایت و مکافات", "", "نشر خوارزمی")));
        Assert.Empty(await client.FindBookUrls(Input("جنایت و مکافات", "", "چشمه")));
        // No result items at all: the client waits 10 s and throws.
        await Assert.ThrowsAsync<TimeoutException>(
            () => client.FindBookUrls(Input("ناموجود", "", "چشمه")));
    }

    [Fact]
    public async Task BennuBook_FindsProductPageByIsbn()
    {
        var client = new BennuBookClient(await browser.NewPageAsync());

        Assert.Equal(new[] { "https://bennubook.com/product/3006" },
            await client.FindBookUrls(Input("ناطور دشت", "9786000000608", "ماهی")));
        Assert.Empty(await client.FindBookUrls(Input("ناموجود", "9786000000905", "ماهی")));
    }
}
