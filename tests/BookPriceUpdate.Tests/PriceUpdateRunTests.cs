/*
 * Runs PriceUpdateRun end to end on pages from StoreBrowser, in the order the code requires: read
 * the workbook with ExcelReader, pass each book through ProcessBookAsync on one shared page, then
 * call Save once with the whole book list. Each test swaps in its own settings through UseSettings
 * for its length, and Save writes into a temp folder owned by the test instance. The first test
 * checks the per-book fail reasons, the output sheet and the report; the second covers a store
 * search that times out.
 */
using BookPriceUpdate.Settings;
using ClosedXML.Excel;
using static BookPriceUpdate.UpdateFailReason;

namespace BookPriceUpdate.Tests;

/// <summary>
/// The search run as the main window drives it, behind the licence gate: read the input workbook,
/// search each book on the stores stand-in, then write the output workbook and the report.
/// </summary>
[Collection(StoreBrowser.Collection)]
public class PriceUpdateRunTests(StoreBrowser browser) : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own random folder; Dispose
    /// deletes it recursively together with everything Save wrote there.
    /// </summary>
    private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

    public void Dispose() => Directory.Delete(_dir, true);

    [Fact]
    public async Task Run_UpdatesOnlyHigherPricesAndWritesOutputAndReport()
    {
        // Two stores on, only raises accepted, and a raise must be at least 10,000 to count; the
        // two later checks rely on these values.
        using var settings = new UseSettings(new AppSettingsModel
        {
            UseIranKetab = true, UseBennuBook = true, UseHigherPrice = true, MinimumPriceDifference = 10000
        });
        var input = Path.Combine(_dir, "books.xlsx");
        using (var wb = new XLWorkbook())
        {
            var ws = wb.AddWorksheet("Books");
            // Data starts on row 2 and row 1 stays empty; columns 1 to 7 are title, ISBN,
            // publisher, translator, format, binding and price, in that order.
            object[][] rows =
            {
                new object[] { "بیگانه", "978-600-00-0020-2", "نیلوفر", "لیلی گلستان", "رقعی", "شومیز", 140000 },   // 150,000 / 165,000
                new object[] { "مسخ", "978-600-00-0030-1", "چشمه", "علی‌اصغر حداد", "جیبی", "شومیز", 80000 },        // another publisher
                new object[] { "کتاب ناموجود", "978-600-00-0090-5", "نیلوفر", "", "", "", 50000 },                 // on no store
                new object[] { "شازده کوچولو", "978-600-00-0040-0", "مرکز", "احمد شاملو", "رقعی", "گالینگور", 130000 }, // 120,000
                new object[] { "خشم و هیاهو", "978-600-00-0050-9", "نیلوفر", "صالح حسینی", "وزیری", "گالینگور", 305000 }, // +5,000
            };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    ws.Cell(r + 2, c + 1).Value = XLCellValue.FromObject(rows[r][c]);
            wb.SaveAs(input);
        }

        var reader = new ExcelReader();
        var books = reader.ReadBooks(input);
        var run = new PriceUpdateRun();
        var page = await browser.NewPageAsync();
        var reasons = new List<UpdateFailReason>();
        foreach (var book in books)
            reasons.Add(await run.ProcessBookAsync(page, book));
        var (outputPath, reportPath) = run.Save(books, _dir, reader.HasQuantityColumn);

        // Traced: row 1 gains 165,000 − 140,000 = 25,000, which reaches the 10,000 minimum; row
        // 4's 120,000 is below 130,000 and only raises count; row 5 gains 5,000, under 10,000.
        Assert.Equal(new UpdateFailReason[] { None, PublisherMismatch, NoMatchFound, PriceNotUpdated, PriceDifferenceTooSmall }, reasons.ToArray());
        Assert.Equal("BennuBook", run.Updated.Single().SelectedSource);

        using (var output = new XLWorkbook(outputPath))
        {
            var ws = output.Worksheet(1);
            // Output data starts at row 4, with titles in column 2 and prices in column 8; only
            // the updated row takes the store's title, the higher price and the green font.
            Assert.Equal(new[] { "کتاب بیگانه", "مسخ", "کتاب ناموجود", "شازده کوچولو", "خشم و هیاهو" },
                Enumerable.Range(4, 5).Select(r => ws.Cell(r, 2).GetString()));
            Assert.Equal(new[] { 165000d, 80000, 50000, 130000, 305000 }, Enumerable.Range(4, 5).Select(r => ws.Cell(r, 8).GetDouble()));
            Assert.Equal(new[] { true, false, false, false, false },
                Enumerable.Range(4, 5).Select(r => ws.Cell(r, 8).Style.Font.FontColor == XLColor.FromHtml("#0F7A3C")));
        }

        using var report = new XLWorkbook(reportPath);
        Assert.Equal(6, report.Worksheets.Count);
        // EndsWith is used because the updated row carries the store's title, which ends with the
        // input title.
        string[] Titles(string sheet) => report.Worksheet(sheet).CellsUsed()
            .Where(c => c.Address.ColumnNumber == 2 && books.Any(b => c.GetString().EndsWith(b.Title)))
            .Select(c => c.GetString()).ToArray();
        Assert.Equal(new[] { "کتاب بیگانه" }, Titles("همه آپدیت‌شده‌ها"));
        Assert.Equal(4, Titles("آپدیت‌نشده‌ها").Length);
        Assert.Equal(new[] { "مسخ" }, Titles("لیست عدم تطابق"));
    }

    [Fact]
    public async Task Run_StoreSearchTimeoutGivesNetworkTimeout_AndNothingUpdatedWritesReportAlone()
    {
        // StoreSearchTests shows this store's search throwing TimeoutException when no result
        // items appear; ProcessBookAsync reports that as NetworkTimeout.
        using var settings = new UseSettings(new AppSettingsModel { UseIranKetab = false, Use30Book = true });
        var book = Books.Input("کتاب ناموجود", "978-600-00-0090-5", "نیلوفر");
        var run = new PriceUpdateRun();

        Assert.Equal(NetworkTimeout, await run.ProcessBookAsync(await browser.NewPageAsync(), book));

        var (outputPath, reportPath) = run.Save(new[] { book }, _dir, false);
        // With nothing updated, Save writes no output workbook and returns null for its path, but
        // it still writes the report.
        Assert.Null(outputPath);
        Assert.True(File.Exists(reportPath));
    }
}
