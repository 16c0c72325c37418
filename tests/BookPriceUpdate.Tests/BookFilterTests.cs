using BookPriceUpdate;

namespace BookPriceUpdate.Tests;

public class BookFilterTests
{
    [Theory]
    [InlineData(false, 100000, 50000, 0, true, UpdateFailReason.None)]                       // check off: any match is written
    [InlineData(false, 100000, 0, 0, false, UpdateFailReason.PriceNotUpdated)]               // check off: an unread price is not
    [InlineData(true, 100000, 100000, 0, false, UpdateFailReason.PriceNotUpdated)]           // equal or lower
    [InlineData(true, 100000, 149990, 5000, false, UpdateFailReason.PriceDifferenceTooSmall)] // below the minimum (toman)
    [InlineData(true, 100000, 150000, 5000, true, UpdateFailReason.None)]                    // exactly the minimum
    [InlineData(true, 100000, 100010, 0, true, UpdateFailReason.None)]                       // no minimum
    public void ShouldWrite_FollowsEachBranch(bool onlyHigher, int inputRial, int scrapedRial, int minimumToman,
        bool expected, UpdateFailReason expectedReason)
    {
        var input = new Book { Price = inputRial };
        var match = new Book { ScrapedPrice = scrapedRial };

        Assert.Equal(expected, BookFilter.ShouldWrite(input, match, onlyHigher, minimumToman, out var reason));
        Assert.Equal(expectedReason, reason);
    }
}
