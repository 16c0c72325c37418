/*
 * Search client for the source named in the application settings; FindBookUrls ignores the book
 * and always returns the same single fixed URL.
 */
using Microsoft.Playwright;

namespace BookPriceUpdate
{
    public class BookSearchClient : IBookSearchClient
    {
        public string SourceName =>
            Settings.AppSettings.Current.ActiveSearchSource;

        private readonly IPage _page;

        public BookSearchClient(IPage page)
        {
            _page = page;
        }

        public async Task<List<string>> FindBookUrls(Book book)
        {
            return new List<string>
            {
                "www.bookshop.com/",
            };
        }
    }
}
