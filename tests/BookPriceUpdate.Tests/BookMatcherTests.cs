/*
 * Each test builds a candidate's normalised scraped fields and asks a fresh BookMatcher for both
 * GetMismatchReason and IsExactMatch. MatchChecks writes the shared AppSettings.Current, so the
 * class joins the StoreBrowser collection, whose classes xUnit never runs in parallel with each
 * other.
 */
using BookPriceUpdate.Helpers;
using static BookPriceUpdate.UpdateFailReason;

namespace BookPriceUpdate.Tests;

/// <summary>
/// B3 rules: the order of BookMatcher's checks, their switches and the translator overlap rule.
/// </summary>
[Collection(StoreBrowser.Collection)]
public class BookMatcherTests
{
    /// <summary>
    /// The tests expect normalisation to make this agree with the candidate spellings 9781,
    /// انتشارات ققنوس, علي, رقعی and جلد نرم, so each check passes only after normalising.
    /// </summary>
    private static readonly Book Input = Books.Input("", "978-1", "ققنوس", "علی", "رقعی", "شومیز");

    /// <summary>
    /// Fills only the scraped normalised fields and the parsed translator list; every other field
    /// stays at its default.
    /// </summary>
    private static Book Candidate(string isbn, string publisher, string translator, string format, string binding) => new()
    {
        ScrapedISBNNorm = TextHelper.NormalizeIsbn(isbn),
        ScrapedPublisherNorm = TextHelper.NormalizePublisher(publisher),
        ScrapedTranslatorList = TranslatorParser.Parse(translator),
        ScrapedFormatNorm = TextHelper.NormalizeFormat(format),
        ScrapedBindingNorm = TextHelper.NormalizeBinding(binding)
    };

    /// <summary>
    /// IsExactMatch must be true exactly when GetMismatchReason gives None, so each case checks
    /// both.
    /// </summary>
    private static void AssertMatcher(UpdateFailReason expected, Book input, Book candidate)
    {
        Assert.Equal(expected, new BookMatcher().GetMismatchReason(input, candidate));
        Assert.Equal(expected == None, new BookMatcher().IsExactMatch(input, candidate));
    }

    // The candidate agrees with the input on the first `same` of ISBN, publisher, translator, format
    // and binding, and differs in the rest.
    [Theory]
    [InlineData(0, true, true, true, NoMatchFound)]
    [InlineData(1, true, true, true, PublisherMismatch)]
    [InlineData(2, true, true, true, TranslatorMismatch)]
    [InlineData(3, true, true, true, FormatMismatch)]
    [InlineData(4, true, true, true, BindingMismatch)]
    [InlineData(5, true, true, true, None)]
    [InlineData(2, false, true, true, FormatMismatch)]
    [InlineData(2, false, false, true, BindingMismatch)]
    [InlineData(2, false, false, false, None)]
    public void Reason_IsTheFirstFailingCheckThatIsOn(int same, bool translator, bool format, bool binding,
        UpdateFailReason expected)
    {
        using var checks = new MatchChecks(translator, format, binding);
        // Example: same = 2 keeps ISBN and publisher equal but gives translator رضا, so with every
        // check on the answer is TranslatorMismatch; with the translator check off, the next
        // differing field gives FormatMismatch; same = 0 gives NoMatchFound.
        var candidate = Candidate(same > 0 ? "9781" : "9782", same > 1 ? "انتشارات ققنوس" : "ماهی",
            same > 2 ? "علي" : "رضا", same > 3 ? "رقعی" : "وزیری", same > 4 ? "جلد نرم" : "گالینگور");

        AssertMatcher(expected, Input, candidate);
    }

    // Translators match on any shared name; a field blank on one side only is a mismatch.
    [Theory]
    [InlineData("علی و رضا", "رضا", "رقعی", "رقعی", None)]
    [InlineData("علی", "حسن، علی", "رقعی", "رقعی", None)]
    [InlineData("علی و رضا", "حسن", "رقعی", "رقعی", TranslatorMismatch)]
    [InlineData("", "علی", "رقعی", "رقعی", TranslatorMismatch)]
    [InlineData("علی", "", "رقعی", "رقعی", TranslatorMismatch)]
    [InlineData("", "", "", "", None)]
    [InlineData("علی", "علی", "", "رقعی", FormatMismatch)]
    public void Translators_OverlapAndBlankFields(string inputTranslator, string candidateTranslator,
        string inputFormat, string candidateFormat, UpdateFailReason expected)
    {
        using var checks = new MatchChecks(true, true, true);
        // Only translator and format vary: علی و رضا against رضا share a name and match, a
        // translator blank on one side gives TranslatorMismatch, and blank fields on both sides
        // pass.
        var input = Books.Input("", "978-1", "ققنوس", inputTranslator, inputFormat, "شومیز");

        AssertMatcher(expected, input, Candidate("9781", "ققنوس", candidateTranslator, candidateFormat, "شومیز"));
    }
}
