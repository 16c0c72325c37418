/*
 * Exercises the help export paths: HelpContentProvider builds the document, HelpHtmlRenderer turns
 * it into HTML, HelpPdfExporter prints a PDF, and ExcelWriter writes the sample input workbook.
 */
using System.Net;
using System.Text;
using BookPriceUpdate;
using BookPriceUpdateUI.Help;
using ClosedXML.Excel;

namespace BookPriceUpdateUI.Tests;

public class HelpExportTests
{
    /// <summary>
    /// Titles are compared after HtmlEncode because the renderer escapes them, so raw text with
    /// special characters would not match.
    /// </summary>
    [Fact]
    public void HtmlPage_HoldsTheCoverAndEverySectionTitle()
    {
        var document = HelpContentProvider.BuildDocument();
        var html = HelpHtmlRenderer.Render(document);

        Assert.Contains("<h1 class=\"cover-title\">" + WebUtility.HtmlEncode(document.Title) + "</h1>", html);
        Assert.All(document.Sections, s => Assert.Contains(WebUtility.HtmlEncode(s.Title) + "</h2>", html));
    }

    /// <summary>
    /// A file counts as a PDF when its first four bytes are the ASCII signature %PDF; the finally
    /// block removes the file even if the export throws.
    /// </summary>
    [Fact]
    public async Task Pdf_IsPrintedByTheBundledBrowser()
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
        try
        {
            await HelpPdfExporter.ExportAsync(HelpContentProvider.BuildDocument(), path);
            Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 4));
        }
        finally { File.Delete(path); }
    }

    /// <summary>
    /// The template holds only the header row, so ExcelReader must accept its eight headers and
    /// find no books below them.
    /// </summary>
    [Fact]
    public void SampleInputTemplate_HasTheEightHeadersAndReadsAsNoBooks()
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
        try
        {
            ExcelWriter.CreateSampleInputTemplate(path);
            using (var workbook = new XLWorkbook(path))
                Assert.Equal(new[] { "عنوان", "شابک", "انتشارات", "مترجم", "قطع", "نوع جلد", "قیمت", "تعداد" },
                    Enumerable.Range(1, 8).Select(c => workbook.Worksheet(1).Cell(1, c).GetString()));
            Assert.Empty(new ExcelReader().ReadBooks(path));
        }
        finally { File.Delete(path); }
    }
}
