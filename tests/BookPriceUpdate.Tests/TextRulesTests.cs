/*
 * Pins the text folding that book matching relies on: general normalisation, publisher names,
 * translator lists, prices and ISBNs, each as pure static calls with no shared state.
 */
using BookPriceUpdate.Helpers;

namespace BookPriceUpdate.Tests;

/// <summary>
/// B7: the normalisation behind matching (TextHelper, TranslatorParser, Aliases).
/// </summary>
public class TextRulesTests
{
    /// <summary>
    /// Arabic kaf and yeh become Persian, tatweel, spaces, tabs, ZWNJ and direction marks are
    /// removed, hamza and ta-marbuta forms fold to plain letters, and Latin text is lower-cased.
    /// </summary>
    [Theory]
    [InlineData("كتـاب علي", "کتابعلی")]
    [InlineData("مسئول مؤسسۀ إسلامي دارة", "مسیولموسسهاسلامیداره")]
    [InlineData("می\u200Cخواهم\u200F\u200E", "میخواهم")]
    [InlineData(" Tom\tSawyer\n", "tomsawyer")]
    public void Normalize_FoldsArabicFormsAndDropsSpacesAndMarks(string raw, string expected)
        => Assert.Equal(expected, TextHelper.Normalize(raw));

    /// <summary>
    /// A leading generic word such as انتشارات or نشر is removed, even when joined by a ZWNJ,
    /// before the alias map runs; the last case shows a word that only begins with نشر is kept
    /// whole.
    /// </summary>
    [Theory]
    [InlineData("انتشارات ققنوس", "ققنوس")]
    [InlineData("نشر\u200Cثالث", "ثالث")]
    [InlineData("نشر نو", "فرهنگنو")]
    [InlineData("مؤسسه فرهنگی هنری جهان کتاب", "جهانکتاب")]
    [InlineData("نشرینه", "نشرینه")]
    public void NormalizePublisher_DropsGenericWordsThenMapsAliases(string raw, string expected)
        => Assert.Equal(expected, TextHelper.NormalizePublisher(raw));

    /// <summary>
    /// Names split on و, AND, Persian or Latin commas and line breaks; a title such as دکتر or سيد
    /// is dropped unless it is the whole name; spellings that fold to one name are kept once; a
    /// dotted Latin name stays a single entry.
    /// </summary>
    [Theory]
    [InlineData("علی و رضا", "علی|رضا")]
    [InlineData("Ali AND Reza", "ali|reza")]
    [InlineData("علی،رضا, حسن", "علی|رضا|حسن")]
    [InlineData("علی\r\nرضا", "علی|رضا")]
    [InlineData("علی\u200Cو\u200Cرضا", "علی|رضا")]
    [InlineData("دکتر علی شریعتی و سيد رضا", "علیشریعتی|رضا")]
    [InlineData("دکتر", "دکتر")]
    [InlineData("اسد اله امرایی، اسداله امرایی", "اسداللهامرایی")]
    [InlineData("J. K. Rowling. علی", "j.k.rowling|علی")]
    public void TranslatorParser_SplitsAndNormalisesNames(string raw, string expected)
        => Assert.Equal(expected, string.Join("|", TranslatorParser.Parse(raw)));

    /// <summary>
    /// Persian digits and the Persian thousands mark read like Latin ones; empty text, text with no
    /// digits and a value too large to fit all give 0.
    /// </summary>
    [Theory]
    [InlineData("125,000 تومان", 125000)]
    [InlineData("۱۲۵٬۰۰۰ تومان", 125000)]
    [InlineData("", 0)]
    [InlineData("ناموجود", 0)]
    [InlineData("99999999999999999999999999999999", 0)]
    public void ParsePrice_KeepsDigitsOrGivesZero(string text, int expected)
        => Assert.Equal(expected, TextHelper.ParsePrice(text));

    /// <summary>
    /// Only the digits matter for the key, so dashes and the script of the digits make no
    /// difference.
    /// </summary>
    [Fact]
    public void NormalizeIsbn_GivesOneKeyForPersianAndLatinDigits()
        => Assert.Equal(TextHelper.NormalizeIsbn("978-600-00-0060-8"), TextHelper.NormalizeIsbn("۹۷۸-۶۰۰-۰۰-۰۰۶۰-۸"));
}
