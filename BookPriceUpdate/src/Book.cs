/*
 * One mutable class serves both as the input book and as a scraped candidate. Input fields hold
 * the source data, Scraped fields hold what was read from a product page, and the Norm fields hold
 * normalized copies that the matcher and the search clients compare.
 */
using BookPriceUpdate.Helpers;

namespace BookPriceUpdate
{
    public class Book
    {
        public string ISBN { get; set; } = "";

        public string Title { get; set; } = "";

        public string Publisher { get; set; } = "";

        public string Translator { get; set; } = "";

        public string Author { get; set; } = "";

        public string Format { get; set; } = "";

        public string Binding { get; set; } = "";

        public int Quantity { get; set; } = 1;

        /// <summary>
        /// BookFilter subtracts this directly from ScrapedPrice, so it must be in the same unit,
        /// rials.
        /// </summary>
        public decimal Price { get; set; }

        public string ScrapedISBN { get; set; } = "";

        public string ScrapedTitle { get; set; } = "";

        public string ScrapedPublisher { get; set; } = "";

        public string ScrapedTranslator { get; set; } = "";

        public string ScrapedFormat { get; set; } = "";

        public string ScrapedBinding { get; set; } = "";

        public decimal ScrapedPrice { get; set; }

        public string ScrapedUrl { get; set; } = "";

        /// <summary>
        /// Nothing in this class fills the normalized input fields, so callers must set them. An
        /// empty ISBNNorm stops the BennuBook search outright, and the 30book search compares
        /// PublisherNorm.
        /// </summary>
        public string ISBNNorm { get; set; } = "";

        public string TitleNorm { get; set; } = "";

        public string PublisherNorm { get; set; } = "";

        public string TranslatorNorm { get; set; } = "";

        public string FormatNorm { get; set; } = "";

        public string BindingNorm { get; set; } = "";

        public decimal PriceNorm { get; set; }

        public List<string> TranslatorList { get; set; } = new();

        public string ScrapedISBNNorm { get; set; } = "";

        public string ScrapedTitleNorm { get; set; } = "";

        public string ScrapedPublisherNorm { get; set; } = "";

        public string ScrapedTranslatorNorm { get; set; } = "";

        public string ScrapedFormatNorm { get; set; } = "";

        public string ScrapedBindingNorm { get; set; } = "";

        public List<string> ScrapedTranslatorList { get; set; } = new();
    }
}
