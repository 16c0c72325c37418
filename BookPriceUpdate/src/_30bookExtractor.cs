/*
 * Reads one 30book product page into a candidate Book and checks it against the input with a
 * BookMatcher, keeping the outcome in LastReason and LastCandidate. Labelled fields come from the
 * product table, where each row pairs a .col-5 label with a value in its last .col cell. Title and
 * price use their own selectors, and only one candidate is built per page.
 */
using Microsoft.Playwright;
using BookPriceUpdate.Helpers;

namespace BookPriceUpdate
{
    public class _30bookExtractor : IBookExtractor
    {
        /// <summary>
        /// Stays NoMatchFound until the first call; after that it holds the result of the most
        /// recent call.
        /// </summary>
        private UpdateFailReason _lastReason =
            UpdateFailReason.NoMatchFound;

        private Book? _lastCandidate;

        public UpdateFailReason LastReason => _lastReason;

        public Book? LastCandidate => _lastCandidate;

        public async Task<Book?> ExtractFirstMatch(
            IPage page,
            string url,
            Book input,
            BookMatcher matcher)
        {
            await page.GotoAsync(url);

            await page.WaitForLoadStateAsync(
                LoadState.DOMContentLoaded);

            // The translator is read once and shared by the raw field, its normalized copy and the
            // parsed list.
            string translator =
                await ExtractTranslator(page);

            // The other normalized fields call their extractors again instead of reusing the raw
            // values, so each of those rows is read from the page twice within this initializer.
            var candidate = new Book
            {
                ScrapedTitle =
                    await ExtractTitle(page),

                ScrapedISBN =
                    await ExtractISBN(page),

                ScrapedPublisher =
                    await ExtractPublisher(page),

                ScrapedTranslator =
                    translator,

                ScrapedFormat =
                    await ExtractFormat(page),

                ScrapedBinding =
                    await ExtractBinding(page),

                ScrapedPrice =
                    await ExtractPrice(page),

                ScrapedUrl = url,

                ScrapedTitleNorm =
                    TextHelper.NormalizeTitle(
                        await ExtractTitle(page)
                    ),

                ScrapedISBNNorm =
                    TextHelper.NormalizeIsbn(
                        await ExtractISBN(page)
                    ),

                ScrapedPublisherNorm =
                    TextHelper.NormalizePublisher(
                        await ExtractPublisher(page)
                    ),

                ScrapedTranslatorNorm =
                    TextHelper.NormalizeTranslator(
                        translator
                    ),

                ScrapedTranslatorList =
                    TranslatorParser.Parse(
                        translator
                    ),

                ScrapedFormatNorm =
                    TextHelper.NormalizeFormat(
                        await ExtractFormat(page)
                    ),

                ScrapedBindingNorm =
                    TextHelper.NormalizeBinding(
                        await ExtractBinding(page)
                    )
            };

            if (matcher.IsExactMatch(
                input,
                candidate))
            {
                _lastReason =
                    UpdateFailReason.None;

                return candidate;
            }

            // On a mismatch the matcher's reason and the rejected candidate are stored for the
            // caller, and null is returned; a match sets None and returns the candidate.
            _lastReason =
                matcher.GetMismatchReason(
                    input,
                    candidate);

            _lastCandidate =
                candidate;

            return null;
        }

        /// <summary>
        /// Returns the trimmed value of the first .product-table-row whose .col-5 label contains
        /// labelText as a substring, or an empty string when no row matches. Rows without a label
        /// are skipped.
        /// </summary>
        private async Task<string> GetRowValue(
            IPage page,
            string labelText)
        {
            var rows =
                page.Locator(
                    ".product-table-row");

            int count =
                await rows.CountAsync();

            for (int i = 0;
                     i < count;
                     i++)
            {
                var row = rows.Nth(i);

                var label =
                    row.Locator(
                        ".col-5");

                if (await label.CountAsync()
                    == 0)
                    continue;

                string text =
                    await label
                    .InnerTextAsync();

                // Because matching is by substring, a short label also matches any longer label
                // that contains it, and the first such row in page order wins.
                if (!text.Trim()
                    .Contains(labelText))
                    continue;

                var value =
                    row.Locator(
                        ".col:last-child");

                // The first matching row decides the result: if it lacks a value cell, the result
                // is empty and later rows are not tried.
                if (await value.CountAsync()
                    == 0)
                    return "";

                return
                    (await value
                    .InnerTextAsync())
                    .Trim();
            }

            return "";
        }

        private async Task<string> ExtractTitle(
            IPage page)
        {
            // The selectors run from most to least specific. A present but blank element falls
            // through to the next selector, and finding no non-blank title gives an empty string.
            string[] selectors =
            {
                ".product-title h1",
                "h1.product-title",
                "h1"
            };

            foreach (var selector in selectors)
            {
                var locator =
                    page.Locator(selector);

                if (await locator.CountAsync() > 0)
                {
                    string value =
                        (await locator
                        .First
                        .InnerTextAsync())
                        .Trim();

                    if (!string.IsNullOrWhiteSpace(value))
                        return value;
                }
            }

            return "";
        }

        /// <summary>
        /// The labels are passed verbatim and matched against the table's own wording.
        /// </summary>
        private async Task<string> ExtractISBN(
            IPage page)
            => await GetRowValue(
                page,
                "شابک");

        private async Task<string> ExtractPublisher(
            IPage page)
            => await GetRowValue(
                page,
                "نشر");

        private async Task<string> ExtractTranslator(
            IPage page)
            => await GetRowValue(
                page,
                "مترجم");

        private async Task<string> ExtractFormat(
            IPage page)
            => await GetRowValue(
                page,
                "قطع کتاب");

        private async Task<string> ExtractBinding(
            IPage page)
            => await GetRowValue(
                page,
                "جلد کتاب");

        /// <summary>
        /// Reads ".product-price", or else ".product-final-price". Unparseable or empty text, or
        /// neither element, gives 0.
        /// </summary>
        private async Task<long> ExtractPrice(
            IPage page)
        {
            string? priceText = null;

            if (await page.Locator(
                ".product-price")
                .CountAsync() > 0)
            {
                priceText =
                    await page.Locator(
                        ".product-price")
                        .First
                        .TextContentAsync();
            }
            else if (await page.Locator(
                ".product-final-price")
                .CountAsync() > 0)
            {
                priceText =
                    await page.Locator(
                        ".product-final-price")
                        .First
                        .TextContentAsync();
            }

            if (string.IsNullOrWhiteSpace(
                priceText))
                return 0;

            // Keeps only digit characters, including non-Latin digits that char.IsDigit accepts,
            // converted to Latin; for example, "85,000 T" becomes "85000".
            string numeric =
                new string(
                    priceText
                    .Where(char.IsDigit)
                    .Select(TextHelper.ToLatinDigit)
                    .ToArray());

            // Scaled by 10 to rials, so 85000 becomes 850000. A string with no digits, or with
            // more than a long can hold, fails TryParse and gives 0.
            return
                long.TryParse(
                    numeric,
                    out long value)
                    ? value * 10
                    : 0;
        }
    }
}
