using Microsoft.Playwright;
using BookPriceUpdate.Reporter;
using BookPriceUpdate.Settings;

namespace BookPriceUpdate
{
    /// <summary>
    /// One search run: each input book is searched on the stores switched on in the settings, the
    /// outcome is recorded for the report, and at the end the output workbook and the report are
    /// written. The licence and access gates are the caller's; so are the credits.
    /// </summary>
    public class PriceUpdateRun
    {
        public List<(Book Old, Book New, string SelectedSource)> Updated { get; } = new();

        public List<(Book Old, UpdateFailReason Reason, Book? MatchedNew)> NotUpdated { get; } = new();

        /// <summary>
        /// Takes each store's first exact match; with matches from several stores the highest
        /// price wins when UseHigherPrice is on, else the first. Returns None when the book is
        /// updated, otherwise the reason it is not.
        /// </summary>
        public async Task<UpdateFailReason> ProcessBookAsync(IPage page, Book input)
        {
            var settings = AppSettings.Current;
            var stores = new List<(IBookSearchClient Client, IBookExtractor Extractor)>();
            if (settings.UseIranKetab) stores.Add((new IranKetabClient(page), new BookExtractor()));
            if (settings.Use30Book) stores.Add((new _30BookClient(page), new _30bookExtractor()));
            if (settings.UseBennuBook) stores.Add((new BennuBookClient(page), new BennuBookExtractor()));

            var matcher = new BookMatcher();
            Book? best = null;
            string bestSource = "";
            Book? candidate = null;
            var reason = UpdateFailReason.NoMatchFound;

            foreach (var (client, extractor) in stores)
            {
                List<string> urls;
                try
                {
                    urls = await client.FindBookUrls(input);
                }
                catch (Exception ex)
                {
                    if (candidate is null)
                        reason = ex is TimeoutException ? UpdateFailReason.NetworkTimeout : UpdateFailReason.SearchFailed;
                    continue;
                }

                foreach (var url in urls)
                {
                    Book? match;
                    try
                    {
                        match = await extractor.ExtractFirstMatch(page, url, input, matcher);
                    }
                    catch (Exception ex)
                    {
                        if (candidate is null)
                            reason = ex is TimeoutException ? UpdateFailReason.NetworkTimeout : UpdateFailReason.WebsiteError;
                        continue;
                    }

                    if (match is null)
                    {
                        if (extractor.LastCandidate is not null)
                        {
                            reason = extractor.LastReason;
                            candidate = extractor.LastCandidate;
                        }
                        continue;
                    }

                    if (best is null || (settings.UseHigherPrice && match.ScrapedPrice > best.ScrapedPrice))
                    {
                        best = match;
                        bestSource = client.SourceName;
                    }
                    break;
                }
            }

            if (best is null)
            {
                NotUpdated.Add((input, reason, candidate));
                return reason;
            }

            if (!BookFilter.ShouldWrite(input, best, settings.UseHigherPrice, settings.MinimumPriceDifference, out var filterReason))
            {
                NotUpdated.Add((input, filterReason, best));
                return filterReason;
            }

            Updated.Add((input, best, bestSource));
            return UpdateFailReason.None;
        }

        /// <summary>
        /// Writes every input row in input order (updated rows from their match, the others as
        /// read) and then the report; with nothing updated only the report is written.
        /// </summary>
        public (string? OutputPath, string ReportPath) Save(IReadOnlyList<Book> books, string outputFolder, bool hasQuantityColumn)
        {
            string? outputPath = null;

            if (Updated.Count > 0)
            {
                var writer = new ExcelWriter(hasQuantityColumn);
                foreach (var book in books)
                {
                    var match = Updated.FirstOrDefault(u => ReferenceEquals(u.Old, book)).New;
                    writer.WriteBook(book, match, book.Quantity, match is not null);
                }
                outputPath = writer.Save(outputFolder);
            }

            var reportPath = ReportGenerator.GenerateReport(Updated, NotUpdated, outputFolder, hasQuantityColumn);
            return (outputPath, reportPath);
        }
    }
}
