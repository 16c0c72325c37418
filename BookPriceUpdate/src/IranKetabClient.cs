/*
 * Searches the IranKetab site by normalized ISBN using a shared Playwright page, and returns the
 * distinct absolute URLs of the book pages linked from the results.
 */
using Microsoft.Playwright;

namespace BookPriceUpdate
{
    public class IranKetabClient : IBookSearchClient
    {
        private readonly IPage _page;
        public string SourceName => "IranKetab";

        public IranKetabClient(IPage page) => _page = page;

        public async Task<List<string>> FindBookUrls(Book book)
        {
            var urls = new List<string>();
            // Without a normalized ISBN, no search is made and an empty list is returned.
            if (string.IsNullOrWhiteSpace(book.ISBNNorm)) return urls;

            string url = $"https://www.iranketab.ir/result/{book.ISBNNorm}";
            await _page.GotoAsync(url);
            try
            {
                await _page.WaitForLoadStateAsync(LoadState.DOMContentLoaded);
                // If no book link appears within 5 seconds, or waiting fails, the search counts as
                // having no results. Navigation errors from GotoAsync above are not caught here.
                await _page.WaitForSelectorAsync("a[href^='/book/']", new() { Timeout = 5000 });
            }
            catch { return urls; }

            var links = _page.Locator("a[href^='/book/']");
            int count = await links.CountAsync();
            for (int i = 0; i < count; i++)
            {
                string? href = await links.Nth(i).GetAttributeAsync("href");
                if (!string.IsNullOrWhiteSpace(href))
                {
                    // Relative links are prefixed with the site origin.
                    string absoluteUrl = href.StartsWith("http") ? href : "https://www.iranketab.ir" + href;
                    urls.Add(absoluteUrl);
                }
            }

            return urls.Distinct().ToList();
        }
    }
}
