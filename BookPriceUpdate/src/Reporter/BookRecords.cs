/*
 * Data holders for a price-update report. BookRecord pairs an old and a new price in toman and
 * derives profit figures from them. OldBookRecord keeps a single price and a reason text.
 * MismatchRecord flags which of four fields differ between an Excel value and a site value, and
 * keeps both values for each field.
 */
namespace BookPriceUpdate.Reporter
{
    public class BookRecord
    {
        public string Title { get; set; }
        public string Isbn { get; set; }
        public string Publisher { get; set; }
        public string Translator { get; set; }
        public string Format { get; set; }
        public string CoverType { get; set; }
        public double OldPriceToman { get; set; }
        public double NewPriceToman { get; set; }

        /// <summary>
        /// These two start as empty strings, not null, unlike the text fields above.
        /// </summary>
        public string SelectedSource { get; set; } = "";
        public string IgnoredDifferences { get; set; } = "";

        // تعداد نسخه (پیش‌فرض 1)
        public int Quantity { get; set; } = 1;

        // === محاسبات ===

        public double Profit => NewPriceToman - OldPriceToman;

        /// <summary>
        /// Percentage change against the old price: old 200 and new 250 give Profit 50 and 25. An
        /// old price of zero or below returns 0 instead of dividing by it.
        /// </summary>
        public double ProfitPct => OldPriceToman > 0
            ? (Profit / OldPriceToman) * 100
            : 0;

        /// <summary>
        /// Scales the per-copy Profit by Quantity: Profit 50 with Quantity 3 gives 150. A price
        /// drop gives a negative total.
        /// </summary>
        public double TotalProfit => Profit * Quantity;
    }

    public class OldBookRecord
    {
        public string Title { get; set; }
        public string Isbn { get; set; }
        public string Publisher { get; set; }
        public string Translator { get; set; }
        public string Format { get; set; }
        public string CoverType { get; set; }
        public double Price { get; set; }

        public string Reason { get; set; } = "";
    }

    public class MismatchRecord
    {
        public string Title { get; set; } = "";
        public string Isbn { get; set; } = "";

        /// <summary>
        /// Nothing here ties a flag to its Excel and Site strings below, so callers must set them
        /// consistently.
        /// </summary>
        public bool PublisherDiffers { get; set; }
        public bool TranslatorDiffers { get; set; }
        public bool FormatDiffers { get; set; }
        public bool BindingDiffers { get; set; }

        public string PublisherExcel { get; set; } = "";
        public string PublisherSite { get; set; } = "";
        public string TranslatorExcel { get; set; } = "";
        public string TranslatorSite { get; set; } = "";
        public string FormatExcel { get; set; } = "";
        public string FormatSite { get; set; } = "";
        public string BindingExcel { get; set; } = "";
        public string BindingSite { get; set; } = "";

        public string Reason { get; set; } = "";
    }
}
