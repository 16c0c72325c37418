using static BookPriceUpdate.UpdateFailReason;

namespace BookPriceUpdate.Tests;

/// <summary>
/// B3: each store's extractor on a product page of the stores stand-in, all match checks on.
/// </summary>
[Collection(StoreBrowser.Collection)]
public class StoreExtractorTests(StoreBrowser browser)
{
    // ناطور دشت is on each store with a struck-through list price: 210,000 / 215,000 / 220,000 toman.
    // The input differs from the page in the field named by the expected reason, or in none.
    [Theory]
    [InlineData("https://www.iranketab.ir/book/1006", 2100000, None)]
    [InlineData("https://www.iranketab.ir/book/1006", 2100000, PublisherMismatch)]
    [InlineData("https://www.iranketab.ir/book/1006", 2100000, TranslatorMismatch)]
    [InlineData("https://www.iranketab.ir/book/1006", 2100000, FormatMismatch)]
    [InlineData("https://www.iranketab.ir/book/1006", 2100000, BindingMismatch)]
    [InlineData("https://www.30book.com/book/2006", 2150000, None)]
    [InlineData("https://www.30book.com/book/2006", 2150000, PublisherMismatch)]
    [InlineData("https://www.30book.com/book/2006", 2150000, TranslatorMismatch)]
    [InlineData("https://www.30book.com/book/2006", 2150000, FormatMismatch)]
    [InlineData("https://www.30book.com/book/2006", 2150000, BindingMismatch)]
    [InlineData("https://bennubook.com/product/3006", 2200000, None)]
    [InlineData("https://bennubook.com/product/3006", 2200000, PublisherMismatch)]
    [InlineData("https://bennubook.com/product/3006", 2200000, TranslatorMismatch)]
    [InlineData("https://bennubook.com/product/3006", 2200000, FormatMismatch)]
    [InlineData("https://bennubook.com/product/3006", 2200000, BindingMismatch)]
    public async Task Extractor_ReturnsExactMatchOrNamesTheMismatch(string url, int rial, UpdateFailReason differs)
    {
        using var checks = new MatchChecks(true, true, true);
        IBookExtractor extractor = url.Contains("iranketab") ? new BookExtractor()
            : url.Contains("30book") ? new _30bookExtractor() : new BennuBookExtractor();
        var input = Books.Input("ناطور دشت", "978-600-00-0060-8",
            differs == PublisherMismatch ? "چشمه" : "نشر ماهی",
            differs == TranslatorMismatch ? "نازی عظیما" : "محمد نجفی",
            differs == FormatMismatch ? "جیبی" : "رقعی",
            differs == BindingMismatch ? "گالینگور" : "شومیز");

        var match = await extractor.ExtractFirstMatch(await browser.NewPageAsync(), url, input, new BookMatcher());

        Assert.Equal(differs == None, match != null);
        Assert.Equal(differs, extractor.LastReason);
        var page = match ?? extractor.LastCandidate;
        Assert.Equal(("ناطور دشت", "9786000000608", (decimal)rial, url),
            (page.ScrapedTitle, page.ScrapedISBNNorm, page.ScrapedPrice, page.ScrapedUrl));
    }

    [Fact]
    public async Task IranKetab_MatchesLaterEditionWithTranslatorsFromModal()
    {
        using var checks = new MatchChecks(true, true, true);
        // The page's first edition is unavailable (no price) and is skipped; the second has another
        // ISBN; the third shows two of its three translators and names the modal that holds all
        // three. The input names only the third.
        var input = Books.Input("صد سال تنهایی", "9786000000103", "ققنوس", "فرزانه طاهری", "وزیری", "گالینگور");

        var match = await new BookExtractor().ExtractFirstMatch(
            await browser.NewPageAsync(), "https://www.iranketab.ir/book/1001", input, new BookMatcher());

        Assert.Equal(new[] { "کاوهمیرعباسی", "احمدگلشیری", "فرزانهطاهری" }, match?.ScrapedTranslatorList);
        Assert.Equal(2400000m, match.ScrapedPrice);
    }
}
