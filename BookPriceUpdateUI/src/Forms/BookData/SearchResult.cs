namespace BookPriceUpdateUI.Forms.BookData;

/// <summary>
/// Represents the result of a book search operation including credit information.
/// </summary>
public class SearchResult
{
    /// <summary>
    /// Indicates whether the search was successful.
    /// </summary>
    public bool IsSuccess { get; set; }
    
    /// <summary>
    /// Remaining credit balance after search completion.
    /// </summary>
    public int RemainingCredits { get; set; }
    
    /// <summary>
    /// Number of credits deducted for this specific search.
    /// </summary>
    public int CreditsDeducted { get; set; }
    
    /// <summary>
    /// Human-readable message describing the search result status.
    /// Examples: "جستجوی کتاب با موفقیت انجام شد", "عدم موجودی کافی برای جستجو"
    /// </summary>
    public string Message { get; set; }

    /// <summary>
    /// Optional trace identifier for correlating usage ledger entries.
    /// </summary>
    public string? TraceId { get; set; }

    /// <summary>
    /// Optional stable batch identifier for correlating sibling search rows from one search operation.
    /// </summary>
    public string? SearchBatchId { get; set; }
}
