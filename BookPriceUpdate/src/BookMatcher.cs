using BookPriceUpdate.Helpers;
using BookPriceUpdate.Settings;

namespace BookPriceUpdate
{
    public class BookMatcher
    {
        /// <summary>
        /// Checks run in a fixed order: ISBN, then publisher, then the optional translator, format
        /// and binding checks, each switched on by the current settings.
        /// </summary>
        public bool IsExactMatch(Book input, Book candidate)
        {
            if (!CheckField(input.ISBNNorm, candidate.ScrapedISBNNorm)) return false;
            if (!CheckField(input.PublisherNorm, candidate.ScrapedPublisherNorm)) return false;

            if (AppSettings.Current.CheckTranslator &&
                !CheckTranslatorLists(input.TranslatorList, candidate.ScrapedTranslatorList))
                return false;

            if (AppSettings.Current.CheckFormat &&
                !CheckField(input.FormatNorm, candidate.ScrapedFormatNorm)) return false;
            if (AppSettings.Current.CheckBinding &&
                !CheckField(input.BindingNorm, candidate.ScrapedBindingNorm)) return false;

            return true;
        }

        /// <summary>
        /// Uses the same order as IsExactMatch, so the reason returned is the first check that
        /// fails. A failed ISBN check is reported as NoMatchFound rather than as a field mismatch.
        /// </summary>
        public UpdateFailReason GetMismatchReason(Book input, Book candidate)
        {
            if (!CheckField(input.ISBNNorm, candidate.ScrapedISBNNorm))
                return UpdateFailReason.NoMatchFound;
            if (!CheckField(input.PublisherNorm, candidate.ScrapedPublisherNorm))
                return UpdateFailReason.PublisherMismatch;
            if (AppSettings.Current.CheckTranslator &&
                !CheckTranslatorLists(input.TranslatorList, candidate.ScrapedTranslatorList))
                return UpdateFailReason.TranslatorMismatch;
            if (AppSettings.Current.CheckFormat &&
                !CheckField(input.FormatNorm, candidate.ScrapedFormatNorm))
                return UpdateFailReason.FormatMismatch;
            if (AppSettings.Current.CheckBinding &&
                !CheckField(input.BindingNorm, candidate.ScrapedBindingNorm))
                return UpdateFailReason.BindingMismatch;
            return UpdateFailReason.None;
        }

        /// <summary>
        /// A value that is blank on only one side is a mismatch, and a value blank on both sides is
        /// a match. Only when both sides have a value are the normalized strings compared exactly.
        /// </summary>
        private bool CheckField(string inputValue, string candidateValue)
        {
            var inputHasValue = TextHelper.Has(inputValue);
            var candidateHasValue = TextHelper.Has(candidateValue);
            if (inputHasValue != candidateHasValue) return false;
            if (!inputHasValue && !candidateHasValue) return true;
            return inputValue == candidateValue;
        }

        // Two-way subset match: any overlap counts as a match
        // Input: [A, B], DB: [A]    → match (overlap on A)
        // Input: [A],    DB: [A, B] → match (overlap on A)
        // Input: [A, B], DB: [B]    → match (overlap on B)
        // Input: [A, B], DB: [C]    → no match
        internal bool CheckTranslatorLists(List<string> inputTranslators, List<string> candidateTranslators)
        {
            // A null list counts the same as an empty one.
            bool inputHasValue = inputTranslators != null && inputTranslators.Count > 0;
            bool candidateHasValue = candidateTranslators != null && candidateTranslators.Count > 0;

            if (inputHasValue != candidateHasValue) return false; // one has translator, other doesn't
            if (!inputHasValue && !candidateHasValue) return true; // both empty = match

            return inputTranslators.Intersect(candidateTranslators).Any(); // at least one overlap
        }
    }
}
