/*
 * Reads one BennuBook product page into a candidate Book and checks it against the input book with
 * a BookMatcher. ExtractFirstMatch opens the page and pulls each field through small helpers. It
 * stores raw and normalized copies on the candidate, then asks the matcher for an exact match.
 * Labelled fields come from two layouts: meta items, with separate label and value elements, and
 * highlight items, with a strong label and an optional description. LastReason and LastCandidate
 * keep the outcome so the caller can report why a page was rejected.
 */
using Microsoft.Playwright;
using BookPriceUpdate.Helpers;

namespace BookPriceUpdate
{
    public class BennuBookExtractor : IBookExtractor
    {
        /// <summary>
        /// Reported until the first call to ExtractFirstMatch replaces it with None or with the
        /// matcher's mismatch reason.
        /// </summary>
        private UpdateFailReason _lastReason =
            UpdateFailReason.NoMatchFound;

        /// <summary>
        /// Written only on a mismatch, so it holds the most recently rejected candidate; a
        /// successful match leaves it unchanged.
        /// </summary>
        private Book? _lastCandidate;

        public UpdateFailReason LastReason =>
            _lastReason;

        public Book? LastCandidate =>
            _lastCandidate;

        /// <summary>
        /// Treats the URL as a single product, so exactly one candidate is built and compared, with
        /// no loop over variants. Navigation errors are not caught here and reach the caller.
        /// </summary>
        public async Task<Book?> ExtractFirstMatch(
            IPage page,
            string url,
            Book input,
            BookMatcher matcher)
        {
            await page.GotoAsync(url);

            await page.WaitForLoadStateAsync(
                LoadState.DOMContentLoaded);

            // Each raw field is read into a local first, so the same text feeds both the Scraped
            // field and its normalized copy. A field the page lacks comes back as an empty string,
            // not null.
            string title =
                await ExtractTitle(page);

            string isbn =
                await ExtractISBN(page);

            string publisher =
                await ExtractPublisher(page);

            string translator =
                await ExtractTranslator(page);

            string format =
                await ExtractFormat(page);

            string binding =
                await ExtractBinding(page);

            var candidate = new Book
            {
                ScrapedTitle =
                    title,

                ScrapedISBN =
                    isbn,

                ScrapedPublisher =
                    publisher,

                ScrapedTranslator =
                    translator,

                ScrapedFormat =
                    format,

                ScrapedBinding =
                    binding,

                ScrapedPrice =
                    await ExtractPrice(page),

                ScrapedUrl =
                    url,

                ScrapedTitleNorm =
                    TextHelper.NormalizeTitle(
                        title
                    ),

                ScrapedISBNNorm =
                    TextHelper.NormalizeIsbn(
                        isbn
                    ),

                ScrapedPublisherNorm =
                    TextHelper.NormalizePublisher(
                        publisher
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
                        format
                    ),

                ScrapedBindingNorm =
                    TextHelper.NormalizeBinding(
                        binding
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

            // On a mismatch the matcher's reason and the rejected candidate are kept for the
            // caller, and null is returned.
            _lastReason =
                matcher.GetMismatchReason(
                    input,
                    candidate);

            _lastCandidate =
                candidate;

            return null;
        }

        /// <summary>
        /// Scans every .product-meta-item and returns the trimmed value text of the first one whose
        /// label contains labelText as a substring. Items without a label element are skipped, and
        /// no matching label gives an empty string.
        /// </summary>
        private async Task<string> GetMetaValue(
            IPage page,
            string labelText)
        {
            var items =
                page.Locator(
                    ".product-meta-item");

            int count =
                await items.CountAsync();

            for (int i = 0;
                     i < count;
                     i++)
            {
                var item =
                    items.Nth(i);

                var label =
                    item.Locator(
                        ".product-meta-label");

                if (await label.CountAsync()
                    == 0)
                    continue;

                string text =
                    await label
                    .InnerTextAsync();

                if (!text.Trim()
                    .Contains(labelText))
                    continue;

                var value =
                    item.Locator(
                        ".product-meta-value");

                // The first matching item decides the result: if it has no value element, an empty
                // string is returned and later items are not checked.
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

        /// <summary>
        /// Works like GetMetaValue but on .highlight-item blocks, where the label is a strong
        /// element. The value comes from .highlight-desc when that element exists and has non-blank
        /// text; otherwise it is taken from the whole text of the item.
        /// </summary>
        private async Task<string> GetHighlightValue(
            IPage page,
            string labelText)
        {
            var items =
                page.Locator(
                    ".highlight-item");

            int count =
                await items.CountAsync();

            for (int i = 0;
                     i < count;
                     i++)
            {
                var item =
                    items.Nth(i);

                var label =
                    item.Locator(
                        "strong");

                if (await label.CountAsync()
                    == 0)
                    continue;

                string labelValue =
                    (await label
                    .InnerTextAsync())
                    .Trim();

                if (!labelValue.Contains(
                    labelText))
                    continue;

                var desc =
                    item.Locator(
                        ".highlight-desc");

                if (await desc.CountAsync()
                    > 0)
                {
                    string value =
                        (await desc
                        .InnerTextAsync())
                        .Trim();

                    if (!string.IsNullOrWhiteSpace(
                        value))
                    {
                        return value;
                    }
                }

                // Fallback that removes the label from the item's full text. For an item reading
                // "Label: 978-600" whose strong label is "Label:", the result is "978-600".
                // Replace removes every occurrence of the label, not only the first.
                string fullText =
                    (await item
                    .InnerTextAsync())
                    .Trim();

                return fullText
                    .Replace(
                        labelValue,
                        "")
                    .Trim();
            }

            return "";
        }

        /// <summary>
        /// Tries the selectors from most to least specific and returns the first non-blank text. An
        /// element that is present but blank moves on to the next selector, and the bare h1 is the
        /// last resort.
        /// </summary>
        private async Task<string> ExtractTitle(
            IPage page)
        {
            string[] selectors =
            {
                "h1.product-title-fa",
                ".product-title-fa",
                "h1"
            };

            foreach (var selector in selectors)
            {
                var locator =
                    page.Locator(selector);

                if (await locator.CountAsync()
                    > 0)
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
        /// The labels passed below are matched as substrings of the page's own label text, so they
        /// have to appear there verbatim.
        /// </summary>
        private async Task<string> ExtractISBN(
            IPage page)
            => await GetHighlightValue(
                page,
                "بارکد");

        private async Task<string> ExtractPublisher(
            IPage page)
            => await GetMetaValue(
                page,
                "ناشر");

        private async Task<string> ExtractTranslator(
            IPage page)
            => await GetMetaValue(
                page,
                "مترجم");

        private async Task<string> ExtractFormat(
            IPage page)
            => await GetHighlightValue(
                page,
                "قطع");

        private async Task<string> ExtractBinding(
            IPage page)
            => await GetHighlightValue(
                page,
                "نوع جلد");

        /// <summary>
        /// Prefers the struck-out old price over the current price, so a discounted book yields its
        /// undiscounted price. No price block, blank text or text with no digits gives 0.
        /// </summary>
        private async Task<long> ExtractPrice(
            IPage page)
        {
            var oldPrice =
                page.Locator(
                    ".price-block .price-old");

            string? priceText;

            if (await oldPrice
                .CountAsync() > 0)
            {
                priceText =
                    await oldPrice
                        .First
                        .TextContentAsync();
            }
            else
            {
                var currentPrice =
                    page.Locator(
                        ".price-block .price-current");

                if (await currentPrice
                    .CountAsync() == 0)
                    return 0;

                priceText =
                    await currentPrice
                        .First
                        .TextContentAsync();
            }

            if (string.IsNullOrWhiteSpace(priceText))
                return 0;

            // Keeps only digit characters, including non-Latin digits that char.IsDigit accepts,
            // mapped to Latin ones; separators and the currency word drop out. For example,
            // "120,000 T" becomes "120000".
            string numeric =
                new string(
                    priceText
                    .Where(char.IsDigit)
                    .Select(TextHelper.ToLatinDigit)
                    .ToArray());

            // The parsed number is multiplied by 10, so 120000 becomes 1200000, the rial scale in
            // which BookFilter compares ScrapedPrice. An empty or overlong digit string fails
            // TryParse and gives 0.
            return
                long.TryParse(
                    numeric,
                    out long value)
                    ? value * 10
                    : 0;
        }
    }
}
