/*
 * Looks up a book on the BennuBook storefront by its normalized ISBN and returns the product page
 * URLs listed in the search results. FindBookUrls drives the shared Playwright page. It opens the
 * search URL, waits for result cards, then reads the link in each card title and makes relative
 * links absolute. If navigation or either wait fails, it returns an empty list instead of
 * throwing.
 */
using Microsoft.Playwright;

namespace BookPriceUpdate
{
    public class BennuBookClient : IBookSearchClient
    {
        private readonly IPage _page;

        public string SourceName => "BennuBook";

        public BennuBookClient(IPage page)
        {
            _page = page;
        }

        public async Task<List<string>> FindBookUrls(Book book)
        {
            var urls = new List<string>();

            // Without a normalized ISBN there is nothing to search for, so the empty list is
            // returned and the page is never touched.
            if (string.IsNullOrWhiteSpace(book.ISBNNorm))
                return urls;

            string searchUrl =
                $"https://bennubook.com/all-products?name={book.ISBNNorm}";

            try
            {
                await _page.GotoAsync(
                    searchUrl,
                    new PageGotoOptions
                    {
                        WaitUntil = WaitUntilState.DOMContentLoaded,
                        Timeout = 10000
                    });

                // A search with no hits never shows a card, so this 5-second wait times out and
                // the catch below returns the empty list.
                await _page.WaitForSelectorAsync(
                    "article.text-book-card",
                    new PageWaitForSelectorOptions
                    {
                        Timeout = 5000
                    });

                await _page.WaitForTimeoutAsync(1000);
            }
            catch
            {
                return urls;
            }

            var links =
                _page.Locator(
                    "article.text-book-card h3.text-book-card__title a"
                );

            int count =
                await links.CountAsync();

            for (int i = 0;
                     i < count;
                     i++)
            {
                string? href =
                    await links
                        .Nth(i)
                        .GetAttributeAsync("href");

                if (string.IsNullOrWhiteSpace(href))
                    continue;

                string fullUrl =
                    href.StartsWith(
                        "http",
                        StringComparison.OrdinalIgnoreCase)
                    ? href
                    : "https://bennubook.com" + href;

                urls.Add(fullUrl);
            }

            // Duplicates are dropped ignoring letter case, keeping the order in which each URL
            // first appeared.
            return urls
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }
    }
}
