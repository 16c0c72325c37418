/*
 * Result types for credit calls: a plain result for balance and operations, one transaction
 * record, and a history result holding a list of them. Each has a Failed factory for error cases.
 */
using System;
using System.Collections.Generic;

namespace License.Core.Credit;

public class CreditResult
{
    public bool Success { get; init; }

    public int Balance { get; init; }

    public string Message { get; init; } = "";

    public bool WasDuplicate { get; init; }

    /// <summary>
    /// Leaves Balance at 0 and WasDuplicate false, so a 0 balance means nothing unless Success is
    /// true.
    /// </summary>
    public static CreditResult Failed(string message) => new()
    {
        Success = false,
        Message = message
    };
}

public class CreditTransactionInfo
{
    public CreditTransactionType Type { get; set; }
    public int Amount { get; set; }
    public int BalanceAfter { get; set; }
    public string Operator { get; set; } = "";
    public string Reason { get; set; } = "";
    public string ReferenceId { get; set; } = "";
    public DateTime TimestampUtc { get; set; }
}

public class CreditHistoryResult
{
    public bool Success { get; init; }

    public int Balance { get; init; }

    public List<CreditTransactionInfo> Transactions { get; init; } = new();

    public string Message { get; init; } = "";

    /// <summary>
    /// Transactions stays as the empty default list on failure.
    /// </summary>
    public static CreditHistoryResult Failed(string message) => new()
    {
        Success = false,
        Message = message
    };
}
