/*
 * Decides whether a scraped price should replace the input book's price. Both prices are compared
 * as rials, and the method reports why a write is refused.
 */
namespace BookPriceUpdate
{
    public static class BookFilter
    {
        private const decimal TomanToRial = 10m;

        /// <summary>
        /// True only when the scraped price is strictly greater; an equal price returns false.
        /// </summary>
        public static bool OnlyHigherPrice(
            Book inputBook,
            Book matchedBook)
        {
            return matchedBook.ScrapedPrice > inputBook.Price;
        }

        /// <summary>
        /// Makes the same decision with no minimum difference and discards the refusal reason.
        /// </summary>
        public static bool ShouldWrite(
            Book input,
            Book match,
            bool onlyHigherPrice)
        {
            return ShouldWrite(
                input,
                match,
                onlyHigherPrice,
                0m,
                out _);
        }

        public static bool ShouldWrite(
            Book input,
            Book match,
            bool onlyHigherPrice,
            decimal minimumPriceDifferenceToman,
            out UpdateFailReason reason)
        {
            reason = UpdateFailReason.None;

            // With onlyHigherPrice off, every match with a price is written, including lower
            // prices. A price that could not be read (0) falls through to PriceNotUpdated below.
            if (!onlyHigherPrice && match.ScrapedPrice > 0)
                return true;

            // Example with onlyHigherPrice on: an input of 1,000,000 and a scraped 1,040,000 give
            // a 40,000 rial difference. A minimum of 5,000 toman is 50,000 rial, so the write is
            // refused with PriceDifferenceTooSmall.
            decimal differenceRial =
                match.ScrapedPrice
                - input.Price;

            if (differenceRial <= 0)
            {
                reason =
                    UpdateFailReason.PriceNotUpdated;

                return false;
            }

            // A minimum of zero or less turns the threshold off, so any strictly higher price is
            // written.
            if (minimumPriceDifferenceToman <= 0m)
                return true;

            decimal minimumDifferenceRial =
                minimumPriceDifferenceToman
                * TomanToRial;

            if (differenceRial >= minimumDifferenceRial)
                return true;

            reason =
                UpdateFailReason.PriceDifferenceTooSmall;

            return false;
        }
    }
}
