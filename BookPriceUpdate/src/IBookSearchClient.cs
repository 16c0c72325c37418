/*
 * A named source that returns candidate page URLs for a given book.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BookPriceUpdate
{
    public interface IBookSearchClient
    {
        string SourceName { get; }

        Task<List<string>> FindBookUrls(Book book);
    }
}
