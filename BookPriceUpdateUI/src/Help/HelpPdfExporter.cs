/*
 * Prints a help document to an A4 PDF by loading the HTML from HelpHtmlRenderer into a headless
 * Chromium started from BrowserManager's path, then saving it with backgrounds and a page-number
 * footer.
 */
namespace BookPriceUpdateUI.Help;

using BookPriceUpdateUI.Helpers;
using BookPriceUpdateUI.Properties;
using Microsoft.Playwright;

public static class HelpPdfExporter
{
    public static async Task ExportAsync(HelpDocument document, string outputPath)
    {
        // Each read of the resource makes a new bitmap, so this one is disposed after rendering.
        using var logo = Resources.HelpLogo;
        var html = HelpHtmlRenderer.Render(document, logo);

        // A fresh Playwright instance and browser are started for each export and disposed when
        // the method ends.
        using var playwright = await Playwright.CreateAsync();
        await using var browser = await playwright.Chromium.LaunchAsync(new BrowserTypeLaunchOptions
        {
            Headless = true,
            ExecutablePath = BrowserManager.ExecutablePath,
        });

        var page = await browser.NewPageAsync();
        // Waiting for network idle lets the inlined images finish loading before printing.
        await page.SetContentAsync(html, new PageSetContentOptions { WaitUntil = WaitUntilState.NetworkIdle });

        // The empty header template keeps Chromium's default header off the page, and Chromium
        // fills the pageNumber and totalPages spans, giving footers such as 3 / 12.
        await page.PdfAsync(new PagePdfOptions
        {
            Path = outputPath,
            Format = "A4",
            PrintBackground = true,
            DisplayHeaderFooter = true,
            HeaderTemplate = "<div></div>",
            FooterTemplate = "<div style=\"font-size:9px;width:100%;text-align:center;color:#999999;\">" +
                "<span class=\"pageNumber\"></span> / <span class=\"totalPages\"></span></div>",
            Margin = new Margin { Top = "18mm", Bottom = "16mm", Left = "14mm", Right = "14mm" },
        });
    }
}
