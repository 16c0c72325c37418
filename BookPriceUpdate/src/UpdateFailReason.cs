/*
 * Reasons a book's price update can fail, from matching mismatches to site, network and search
 * errors.
 */
namespace BookPriceUpdate
{
    public enum UpdateFailReason
    {
        None,
        NoMatchFound,
        PublisherMismatch,
        TranslatorMismatch,
        FormatMismatch,
        BindingMismatch,
        PriceNotUpdated,
        PriceDifferenceTooSmall,
        WebsiteError,
        NetworkTimeout,
        SearchFailed
    }
}
