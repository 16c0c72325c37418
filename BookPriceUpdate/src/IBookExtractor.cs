/*
 * Extracts from a page the first book that a BookMatcher accepts; LastReason and LastCandidate
 * report the outcome.
 */
using System.Threading.Tasks;
using Microsoft.Playwright;

namespace BookPriceUpdate
{
    public interface IBookExtractor
    {
        UpdateFailReason LastReason { get; }
        Book LastCandidate { get; }

        Task<Book> ExtractFirstMatch(IPage page, string url, Book input, BookMatcher matcher);
    }
}
