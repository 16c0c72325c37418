/*
 * Reads a product page that lists several variant cards and returns the first variant the
 * BookMatcher accepts as an exact match. A variant card is a div whose id starts with p-. Each
 * card is read on its own: its title, labelled fields, translator and price become a candidate
 * Book with normalized copies, which is then compared. The helpers catch their own failures and
 * return empty text, so a missing field never stops the loop.
 */
using Microsoft.Playwright;
using BookPriceUpdate.Helpers;

namespace BookPriceUpdate
{
    public class BookExtractor : IBookExtractor
    {
        private UpdateFailReason _lastReason = UpdateFailReason.NoMatchFound;
        private Book? _lastCandidate;

        public UpdateFailReason LastReason => _lastReason;
        public Book? LastCandidate => _lastCandidate;

        public async Task<Book?> ExtractFirstMatch(IPage page, string url, Book input, BookMatcher matcher)
        {
            await page.GotoAsync(url);
            await page.WaitForLoadStateAsync(LoadState.DOMContentLoaded);

            // Waits for at least one variant card; on a page with none, this wait times out and
            // the exception reaches the caller.
            await page.WaitForSelectorAsync("div[id^='p-']");

            var variants = page.Locator("div[id^='p-']");
            int count = await variants.CountAsync();

            for (int i = 0; i < count; i++)
            {
                var card = variants.Nth(i);

                string title = await SafeText(card, "h2");
                if (string.IsNullOrWhiteSpace(title))
                    title = await SafeText(card, "h1");

                string isbn = await SafeLabel(card, "شابک");
                string publisher = await SafeLabel(card, "انتشارات");
                string translator = await ExtractTranslator(card, page);
                string format = await SafeLabel(card, "قطع");
                string binding = await SafeLabel(card, "نوع جلد");

                // A variant without a current price, such as an unavailable one, is skipped.
                if (await card.Locator("strong.toman").CountAsync() == 0)
                    continue;

                // When a struck-through s.price exists, that original price is used instead of the
                // discounted amount; otherwise the strong.toman amount is the price.
                string originalPrice;

                if (await card.Locator("s.price").CountAsync() > 0)
                {
                    originalPrice =
                        await card.Locator("s.price").First.InnerTextAsync();

                    _ = await card.Locator("strong.toman").First.InnerTextAsync();
                }
                else
                {
                    originalPrice =
                        await card.Locator("strong.toman").First.InnerTextAsync();
                }

                // ParsePrice's result is scaled by 10 to the rial unit BookFilter compares in.
                decimal price =
                    TextHelper.ParsePrice(originalPrice) * 10;

                var candidate = new Book
                {
                    ScrapedTitle = title,
                    ScrapedISBN = isbn,
                    ScrapedPublisher = publisher,
                    ScrapedTranslator = translator,
                    ScrapedFormat = format,
                    ScrapedBinding = binding,
                    ScrapedPrice = price,
                    ScrapedUrl = url,

                    ScrapedISBNNorm = TextHelper.NormalizeIsbn(isbn),
                    ScrapedTitleNorm = TextHelper.NormalizeTitle(title),
                    ScrapedPublisherNorm = TextHelper.NormalizePublisher(publisher),
                    ScrapedTranslatorNorm = TextHelper.NormalizeTranslator(translator),
                    ScrapedTranslatorList = TranslatorParser.Parse(translator),
                    ScrapedFormatNorm = TextHelper.NormalizeFormat(format),
                    ScrapedBindingNorm = TextHelper.NormalizeBinding(binding)
                };

                if (matcher.IsExactMatch(input, candidate))
                {
                    _lastReason = UpdateFailReason.None;
                    return candidate;
                }

                // Every rejected card overwrites the reason and the candidate, so after the loop
                // they describe the last card compared, not the closest one.
                _lastReason = matcher.GetMismatchReason(input, candidate);
                _lastCandidate = candidate;
            }

            return null;
        }

        /// <summary>
        /// Returns the trimmed text of the first element inside the card that matches selector, or
        /// an empty string if it is missing or reading it fails.
        /// </summary>
        private async Task<string> SafeText(ILocator card, string selector)
        {
            try
            {
                return (await card.Locator(selector).First.InnerTextAsync()).Trim();
            }
            catch { return ""; }
        }

        /// <summary>
        /// Finds a visible element in the card matched by Playwright's text= selector for key and
        /// returns the text of the sibling element right after it, which holds the value beside the
        /// label. Any failure yields an empty string.
        /// </summary>
        private async Task<string> SafeLabel(ILocator card, string key)
        {
            try
            {
                return (await card
                    .Locator($"text={key}")
                    .Filter(new() { Visible = true })
                    .Locator("xpath=following-sibling::*[1]")
                    .First
                    .InnerTextAsync()).Trim();
            }
            catch { return ""; }
        }

        /// <summary>
        /// Starts from the translator value shown on the card. If the card also has a visible
        /// button whose text contains both the translator label and a second marker word, the full
        /// list is read from the dialog that button targets. The target comes from data-twe-target,
        /// data-bs-target or data-target, tried in that order.
        /// </summary>
        private async Task<string> ExtractTranslator(ILocator card, IPage page)
        {
            string visibleText = await SafeLabel(card, "مترجم");

            ILocator fullTranslatorButton = card.Locator("button", new() { HasText = "مترجم" }).Filter(new()
            {
                HasText = "دیگر",
                Visible = true
            });

            if (await fullTranslatorButton.CountAsync() == 0)
                return visibleText;

            try
            {
                string? targetSelector =
                    await fullTranslatorButton.First.GetAttributeAsync("data-twe-target")
                    ?? await fullTranslatorButton.First.GetAttributeAsync("data-bs-target")
                    ?? await fullTranslatorButton.First.GetAttributeAsync("data-target");

                if (string.IsNullOrWhiteSpace(targetSelector))
                    return visibleText;

                var modal = page.Locator(targetSelector);

                // If the dialog is not in the DOM yet, the button is clicked and the code waits up
                // to 3 seconds for the dialog to be attached; the click also has a 3-second limit.
                if (await modal.CountAsync() == 0)
                {
                    await fullTranslatorButton.First.ClickAsync(new() { Timeout = 3000 });
                    await modal.First.WaitForAsync(new() { State = WaitForSelectorState.Attached, Timeout = 3000 });
                }

                if (await modal.CountAsync() == 0)
                    return visibleText;

                var names = modal.Locator("span");
                int nameCount = await names.CountAsync();

                if (nameCount == 0)
                    return visibleText;

                // Each non-blank span in the dialog becomes one line, so spans "A" and "B" give A
                // and B on separate lines. If every span is blank, or anything throws, the visible
                // text is returned instead.
                System.Text.StringBuilder builder = new();

                for (int i = 0; i < nameCount; i++)
                {
                    string value = (await names.Nth(i).TextContentAsync() ?? "").Trim();
                    if (value.Length == 0) continue;
                    if (builder.Length > 0) builder.Append('\n');
                    builder.Append(value);
                }

                return builder.Length > 0 ? builder.ToString() : visibleText;
            }
            catch
            {
                return visibleText;
            }
        }
    }
}
