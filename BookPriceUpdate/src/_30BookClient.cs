/*
 * Searches 30book by title and collects the product URLs whose listed publisher matches the input
 * book's normalized publisher. FindBookUrls walks the result pages one by one on the shared
 * Playwright page. It filters each item by publisher, drops duplicate links, and stops when the
 * pager has no button for the next page. Progress is written to the console.
 */
using Microsoft.Playwright;
using BookPriceUpdate.Helpers;

namespace BookPriceUpdate
{
    public class _30BookClient : IBookSearchClient
    {
        private readonly IPage _page;

        public string SourceName => "30Book";

        public _30BookClient(IPage page)
        {
            _page = page;
        }

        public async Task<List<string>> FindBookUrls(Book book)
        {
            var urls = new List<string>();

            // A blank title becomes an empty search term, which is still escaped into the URL and
            // searched.
            string searchTitle = PrepareSearchTitle(book.Title);

            int pageNo = 0;

            while (true)
            {
                var searchUrl =
                    $"https://www.30book.com/search/{Uri.EscapeDataString(searchTitle)}?pg={pageNo}";

                await _page.GotoAsync(searchUrl);

                // No catch here: if a page shows no result items within 10 seconds, the timeout
                // exception ends the search and reaches the caller, and URLs already collected are
                // lost.
                await _page.WaitForSelectorAsync(
                    ".product-list-item-container",
                    new PageWaitForSelectorOptions
                    {
                        Timeout = 10000
                    });

                var items =
                    await _page.Locator(
                        ".product-list-item-container"
                    ).AllAsync();

                Console.WriteLine(
                    $"Search Page {pageNo} -> {items.Count} items");

                foreach (var item in items)
                {
                    var publisherLocator =
                        item.Locator(
                            ".product-list-item-producer"
                        );

                    if (await publisherLocator.CountAsync() == 0)
                        continue;

                    string publisher =
                        await publisherLocator.InnerTextAsync();

                    publisher =
                        TextHelper.NormalizePublisher(
                            publisher
                        );

                    // Uses exact string equality against PublisherNorm, which must already be
                    // normalized by TextHelper.NormalizePublisher. An empty PublisherNorm matches
                    // only items whose normalized publisher is also empty.
                    if (publisher != book.PublisherNorm)
                        continue;

                    var href =
                        await item
                            .Locator("a[href*='/book/']")
                            .First
                            .GetAttributeAsync("href");

                    if (string.IsNullOrWhiteSpace(href))
                        continue;

                    // Unlike the BennuBook client, the http check here is case-sensitive, and
                    // duplicates are compared as exact strings.
                    var fullUrl =
                        href.StartsWith("http")
                            ? href
                            : "https://www.30book.com" + href;

                    if (!urls.Contains(fullUrl))
                    {
                        urls.Add(fullUrl);

                        Console.WriteLine(
                            $"Publisher Match -> {publisher} -> {fullUrl}"
                        );
                    }
                }

                var pageButtons =
                    await _page.Locator(
                        "button.pager-btn"
                    ).AllInnerTextsAsync();

                // pageNo is zero-based while the pager shows one-based numbers, so the current
                // page is labelled pageNo + 1 and the next one pageNo + 2. On pg=0, the loop
                // continues only if a button reading 2 exists.
                bool nextExists =
                    pageButtons.Any(x =>
                        int.TryParse(
                            x.Trim(),
                            out var val)
                        &&
                        val == pageNo + 2
                    );

                Console.WriteLine(
                    $"Next Page Exists = {nextExists}"
                );

                if (!nextExists)
                    break;

                pageNo++;
            }

            return urls;
        }

        /// <summary>
        /// Trims the title. If it then starts with the fixed word shown below plus a space, those
        /// five characters are removed and the rest is trimmed again; any other title is only
        /// trimmed.
        /// </summary>
        private string PrepareSearchTitle(
            string title)
        {
            if (string.IsNullOrWhiteSpace(title))
                return "";

            title = title.Trim();

            if (title.StartsWith("کتاب "))
            {
                title =
                    title.Substring(5)
                    .Trim();
            }

            return title;
        }
    }
}
