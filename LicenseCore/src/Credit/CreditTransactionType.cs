/*
 * Credit transaction kinds, written to and read from JSON as their names, e.g. "Usage", not as
 * numbers.
 */
using System.Text.Json.Serialization;

namespace License.Core.Credit;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum CreditTransactionType
{
    Purchase,
    AdminAdd,
    AdminSubtract,
    Usage,
    Refund,
    Adjustment
}
