/*
 * Writes small workbooks with ClosedXML, runs ExcelReader, ExcelWriter and ReportGenerator on them
 * and reads the results back. Each test swaps AppSettings.Current through Set, since the
 * currencies come from it; Dispose restores it and deletes the temporary folder. xUnit makes a new
 * instance, and so a new folder, for each test.
 */
using System.Text.RegularExpressions;
using BookPriceUpdate;
using BookPriceUpdate.Reporter;
using BookPriceUpdate.Settings;
using ClosedXML.Excel;

namespace BookPriceUpdate.Tests;

[Collection(StoreBrowser.Collection)]
public class ExcelTests : IDisposable
{
    private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
    private UseSettings? _settings;

    public void Dispose()
    {
        _settings?.Dispose();
        Directory.Delete(_dir, true);
    }

    private void Set(AppSettingsModel model)
    {
        // Disposing the previous swap first restores the original settings, so the new UseSettings
        // records the original as its earlier value and the final Dispose leaves no test model
        // behind.
        _settings?.Dispose();
        _settings = new UseSettings(model);
    }

    /// <summary>
    /// Row 1 holds only a title header; row array r fills row r+2 from column 1, which the tests
    /// use as title, ISBN, publisher, translator, format, binding, price and an optional quantity.
    /// Each call overwrites the same input.xlsx.
    /// </summary>
    private string WriteInput(params object?[][] rows)
    {
        var path = Path.Combine(_dir, "input.xlsx");
        using var wb = new XLWorkbook();
        var ws = wb.AddWorksheet("Books");
        ws.Cell(1, 1).Value = "عنوان";
        for (int r = 0; r < rows.Length; r++)
            for (int c = 0; c < rows[r].Length; c++)
                ws.Cell(r + 2, c + 1).Value = XLCellValue.FromObject(rows[r][c]);
        wb.SaveAs(path);
        return path;
    }

    [Fact]
    public void ReadBooks_ConvertsTomanAppliesQuantityRulesAndStopsAtFirstEmptyTitle()
    {
        Set(new AppSettingsModel { InputCurrency = CurrencyType.Toman });
        // Example: toman 12,500 becomes 125000 rial; quantity 2.7 gives 2, while blank, text and
        // zero quantities give 1; the empty title in the fifth row ends reading, so the sixth row
        // is never returned.
        var path = WriteInput(
            new object?[] { "کتاب یک", "978-600-1", "ققنوس", "", "رقعی", "شومیز", "12,500", 2.7 },
            new object?[] { "کتاب دو", "", "", "", "", "", 1000, null },
            new object?[] { "کتاب سه", "", "", "", "", "", 1000, "سه" },
            new object?[] { "کتاب چهار", "", "", "", "", "", 1000, 0 },
            new object?[] { null },
            new object?[] { "بعد از ردیف خالی", "", "", "", "", "", 1000, 5 });

        var reader = new ExcelReader();
        var books = reader.ReadBooks(path);

        Assert.Equal(new[] { "کتاب یک", "کتاب دو", "کتاب سه", "کتاب چهار" }, books.Select(b => b.Title));
        Assert.Equal(new[] { 2, 1, 1, 1 }, books.Select(b => b.Quantity));
        Assert.Equal(125000m, books[0].Price);
        Assert.Equal("9786001", books[0].ISBNNorm);
        Assert.True(reader.HasQuantityColumn);

        // The same reader with rial input keeps 12500 unchanged, and a sheet with no eighth column
        // gives HasQuantityColumn false.
        Set(new AppSettingsModel { InputCurrency = CurrencyType.Rial });
        books = reader.ReadBooks(WriteInput(new object?[] { "کتاب یک", "", "", "", "", "", 12500 }));
        Assert.Equal(12500m, books.Single().Price);
        Assert.False(reader.HasQuantityColumn);
    }

    [Fact]
    public void Save_NamesFileByDateConvertsToOutputUnitAndAddsTotalRow()
    {
        Set(new AppSettingsModel { OutputCurrency = CurrencyType.Toman });
        var writer = new ExcelWriter(hasQuantityColumn: true);
        // Output is toman, so 100000 rial is expected as 10000 in column 8 of row 4, under the
        // row-3 unit header, and 250000 as 25000; only the second call passes true, matching the
        // one updated book that the row-6 total counts.
        writer.WriteBook(new Book { Title = "کتاب یک", Price = 100000 }, null, 3, false);
        writer.WriteBook(new Book { Title = "کتاب دو", Price = 100000 },
            new Book { ScrapedTitle = "دو", ScrapedPrice = 250000 }, 1, true);

        var path = writer.Save(_dir);

        Assert.Matches(new Regex(@"BookNewPrice_\d{4}-\d{2}-\d{2}_\d{2}-\d{2}-\d{2}\.xlsx$"), path);
        using var wb = new XLWorkbook(path);
        var ws = wb.Worksheet(1);
        Assert.Equal("قیمت: تومان", ws.Cell(3, 8).GetString());
        Assert.Equal(10000, ws.Cell(4, 8).GetDouble());
        Assert.Equal(3, ws.Cell(4, 9).GetDouble());
        Assert.Equal("کتاب دو", ws.Cell(5, 2).GetString());
        Assert.Equal(25000, ws.Cell(5, 8).GetDouble());
        Assert.Equal("جمع: 2 کتاب — 1 کتاب آپدیت\u200Cشده", ws.Cell(6, 1).GetString());
    }

    [Theory]
    [InlineData(true, "🏆 برترین ۲۰ کتاب بر اساس سود کل (اختلاف قیمت × تعداد نسخه)")]
    [InlineData(false, "")]
    public void Report_TopTwentySheetHasSecondTableOnlyWithQuantities(bool hasQuantity, string secondTitle)
    {
        Set(new AppSettingsModel());
        var old = new Book { Title = "یک", Price = 100000, Quantity = 2 };
        var updated = new List<(Book, Book, string)> { (old, new Book { ScrapedTitle = "یک", ScrapedPrice = 150000 }, "IranKetab") };

        // One updated book with quantity 2 and an empty second list; the six-sheet workbook should
        // carry the 🏆 banner in column 8 of the top-twenty sheet only when hasQuantity is true.
        var path = ReportGenerator.GenerateReport(updated, new(), _dir, hasQuantity);

        using var wb = new XLWorkbook(path);
        Assert.Equal(6, wb.Worksheets.Count);
        var top = wb.Worksheet("برترین ۲۰ کتاب");
        var banner = top.CellsUsed().FirstOrDefault(c => c.Address.ColumnNumber == 8 && c.GetString().StartsWith("🏆"));
        Assert.Equal(secondTitle, banner?.GetString() ?? "");
    }
}
