namespace BookPriceUpdate.Helpers
{
    public static class SearchHelper
    {
        /// <summary>
        /// برای جستجو، اول عنوان و اگر نبود شابک استفاده می‌شود
        /// </summary>
        public static string BuildSearchQuery(Book book)
        {
            // Title takes priority over ISBN; whitespace-only values count as missing.
            if (!string.IsNullOrWhiteSpace(book.Title))
            {
                return book.Title;
            }

            if (!string.IsNullOrWhiteSpace(book.ISBN))
            {
                return book.ISBN;
            }

            // Returns an empty query when both title and ISBN are blank.
            return "";
        }
    }
}
