namespace BookPriceUpdateUI.Forms.BookData;

/// <summary>
/// Defines a credit deduction rule for book search operations.
/// Each rule specifies a threshold and corresponding credit cost.
/// </summary>
public class CreditRule
{
    /// <summary>
    /// Minimum amount threshold for this rule to apply.
    /// Example: 1000001 (if amount > 1,000,000)
    /// </summary>
    public double FromAmount { get; set; }

    /// <summary>
    /// Credits to deduct when this rule applies.
    /// Example: 4 (deduct 4 credits)
    /// </summary>
    public int CreditsToDeduct { get; set; }

    /// <summary>
    /// Default credit rules for the system.
    /// Defines how many credits to deduct based on search amount ranges.
    /// </summary>
    public static CreditRule[] DefaultRules => new[]
    {
        new CreditRule { FromAmount = 1000001, CreditsToDeduct = 4 },
        new CreditRule { FromAmount = 100001, CreditsToDeduct = 3 },
        new CreditRule { FromAmount = 10000, CreditsToDeduct = 2 },
        new CreditRule { FromAmount = 0, CreditsToDeduct = 1 }
    };
}
