/*
 * Turns a HelpDocument into one self-contained right-to-left HTML page. Render writes the head
 * with the embedded stylesheet, then a cover, a table of contents and one section per document
 * section. Each block goes to RenderBlock, which picks a helper by the block's runtime type.
 * Bitmaps are inlined as base64 PNG data URIs through ToDataUri, so the page needs no external
 * files. Document titles and block text pass through Escape before being written, and the
 * stylesheet's page-break rules put the cover, the contents list and every section on their own
 * printed pages.
 */
namespace BookPriceUpdateUI.Help;

using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Text;

public static class HelpHtmlRenderer
{
    /// <summary>
    /// Lists are padded on the right and table cells align right because the page is right-to-left.
    /// The break-inside rules only matter in print, where they keep callouts, figures and tables
    /// from splitting across pages.
    /// </summary>
    private const string Css = @"
            * { box-sizing: border-box; }
            html, body {
                margin: 0; padding: 0;
                font-family: 'Segoe UI', 'Tahoma', 'Vazirmatn', sans-serif;
                color: #333333;
                background: #ffffff;
                font-size: 13px;
                line-height: 1.9;
            }
            .cover {
                min-height: 90vh;
                display: flex; flex-direction: column; align-items: center; justify-content: center;
                text-align: center;
                page-break-after: always;
            }
            .cover-logo { width: 96px; height: 96px; object-fit: contain; margin-bottom: 28px; }
            .cover-title { font-size: 30px; font-weight: 700; color: #1f1f1f; margin: 0 0 12px 0; }
            .cover-subtitle { font-size: 15px; color: #7a7a7a; margin: 0; }
            .toc { page-break-after: always; padding: 40px 56px; }
            .toc h2 { font-size: 20px; color: #378add; border-bottom: 2px solid #378add; padding-bottom: 8px; }
            .toc-list { list-style: none; padding: 0; margin: 18px 0 0 0; columns: 1; }
            .toc-list li { padding: 8px 0; font-size: 13.5px; border-bottom: 1px dashed #e4e4e0; display: flex; gap: 10px; }
            .toc-icon { width: 22px; text-align: center; }
            .help-section { padding: 0 56px 24px 56px; page-break-before: always; }
            .section-title {
                font-size: 21px; color: #1f1f1f; margin: 24px 0 18px 0;
                padding-bottom: 10px; border-bottom: 2px solid #378add;
                display: flex; align-items: center; gap: 10px;
            }
            .section-icon { font-size: 22px; }
            .subheading { font-size: 15.5px; color: #378add; margin: 22px 0 8px 0; font-weight: 700; }
            .paragraph { margin: 0 0 12px 0; text-align: justify; }
            .bullets { margin: 0 0 14px 0; padding-right: 22px; padding-left: 0; }
            .bullets li { margin-bottom: 6px; }
            .callout {
                border-radius: 10px; padding: 14px 18px; margin: 10px 0 18px 0;
                break-inside: avoid; page-break-inside: avoid;
            }
            .callout-header { font-weight: 700; margin-bottom: 6px; display: flex; align-items: center; gap: 8px; }
            .callout-icon { font-size: 15px; }
            .callout-body { color: #4a4a4a; }
            .callout-tip { background: #eafaf1; }
            .callout-tip .callout-header { color: #27ae60; }
            .callout-warning { background: #fff3e0; }
            .callout-warning .callout-header { color: #d3821a; }
            .callout-note { background: #e8f4fd; }
            .callout-note .callout-header { color: #2980b9; }
            .callout-important { background: #fdebeb; }
            .callout-important .callout-header { color: #c0392b; }
            .figure { margin: 12px 0 20px 0; text-align: center; break-inside: avoid; page-break-inside: avoid; }
            .figure img { max-width: 100%; max-height: 380px; border-radius: 8px; border: 1px solid #e4e4e0; }
            .figure figcaption { margin-top: 8px; font-size: 11.5px; color: #8c8c8c; font-style: italic; }
            .placeholder-box {
                width: 100%; height: 130px; border-radius: 8px;
                background: #f7f7f5; border: 1px dashed #d2d2cd;
                display: flex; align-items: center; justify-content: center;
                font-size: 30px; color: #b4b4af;
            }
            .help-table { width: 100%; border-collapse: collapse; margin: 10px 0 20px 0; break-inside: avoid; }
            .help-table th, .help-table td { border: 1px solid #e4e4e0; padding: 8px 10px; text-align: right; font-size: 12.5px; }
            .help-table th { background: #378add; color: #ffffff; font-weight: 700; }
            .help-table tr:nth-child(even) td { background: #f8f8f6; }
            @page { margin: 18mm 14mm; }
        ";

    /// <summary>
    /// Builds the whole page in one StringBuilder; when the logo is null the cover shows only the
    /// title and subtitle. Sections are walked twice, once for the contents list and once for the
    /// bodies, so both appear in the same order.
    /// </summary>
    public static string Render(HelpDocument document, Bitmap? logo = null)
    {
        var sb = new StringBuilder();

        sb.Append("<!doctype html><html lang=\"fa\" dir=\"rtl\"><head><meta charset=\"utf-8\" />");
        sb.Append("<meta name=\"hz:canvas-width\" content=\"0\" />");
        sb.Append($"<title>{Escape(document.Title)}</title>");
        sb.Append("<style>").Append(Css).Append("</style></head><body>");

        // Cover page
        sb.Append("<section class=\"cover\">");
        if (logo is not null)
        {
            // The logo is encoded here, so the caller may dispose the bitmap once Render returns.
            sb.Append($"<img class=\"cover-logo\" src=\"{ToDataUri(logo)}\" alt=\"\" />");
        }

        sb.Append($"<h1 class=\"cover-title\">{Escape(document.Title)}</h1>");
        sb.Append($"<p class=\"cover-subtitle\">{Escape(document.Subtitle)}</p>");
        sb.Append("</section>");

        // Table of contents
        sb.Append("<section class=\"toc\"><h2>فهرست مطالب</h2><ol class=\"toc-list\">");
        foreach (var section in document.Sections)
        {
            // Contents entries carry the icon and title only, with no link or page number.
            sb.Append("<li><span class=\"toc-icon\">").Append(section.Icon).Append("</span>")
              .Append("<span class=\"toc-text\">").Append(Escape(section.Title)).Append("</span></li>");
        }

        sb.Append("</ol></section>");

        // Sections
        foreach (var section in document.Sections)
        {
            sb.Append("<section class=\"help-section\">");
            sb.Append("<h2 class=\"section-title\"><span class=\"section-icon\">").Append(section.Icon).Append("</span>")
              .Append(Escape(section.Title)).Append("</h2>");
            // Blocks are rendered in list order; an empty block list yields a section with just
            // its heading.
            foreach (var block in section.Blocks)
            {
                sb.Append(RenderBlock(block));
            }

            sb.Append("</section>");
        }

        sb.Append("</body></html>");
        return sb.ToString();
    }

    /// <summary>
    /// A block type not listed here, or null, matches the discard arm and adds nothing to the page.
    /// </summary>
    private static string RenderBlock(HelpBlock block) => block switch
    {
        HelpSubheading s => "<h3 class=\"subheading\">" + Escape(s.Text) + "</h3>",
        HelpParagraph p => "<p class=\"paragraph\">" + Escape(p.Text) + "</p>",
        HelpBullets b => RenderBullets(b),
        HelpCallout c => RenderCallout(c),
        HelpImage i => RenderImage(i),
        HelpTable t => RenderTable(t),
        _ => "",
    };

    private static string RenderBullets(HelpBullets bullets)
    {
        // Ordered lists become ol so the browser numbers the items; otherwise ul.
        var tag = bullets.Ordered ? "ol" : "ul";
        var sb = new StringBuilder();
        sb.Append($"<{tag} class=\"bullets\">");
        foreach (var item in bullets.Items)
        {
            sb.Append("<li>").Append(Escape(item)).Append("</li>");
        }

        sb.Append($"</{tag}>");
        return sb.ToString();
    }

    private static string RenderCallout(HelpCallout callout)
    {
        // Each kind maps to a CSS class, a fixed icon and a fixed label, so the callout itself
        // supplies only body text. Any other enum value falls back to note styling with a bullet
        // and an empty label.
        var (css, icon, defaultLabel) = callout.Kind switch
        {
            HelpCalloutKind.Tip => ("callout-tip", "\U0001F4A1", "نکته"),
            HelpCalloutKind.Warning => ("callout-warning", "\u26A0\uFE0F", "هشدار"),
            HelpCalloutKind.Note => ("callout-note", "\U0001F4DD", "توجه"),
            HelpCalloutKind.Important => ("callout-important", "\u2757", "مهم"),
            _ => ("callout-note", "•", ""),
        };

        return $"<div class=\"callout {css}\">" +
               $"<div class=\"callout-header\"><span class=\"callout-icon\">{icon}</span>{defaultLabel}</div>" +
               $"<div class=\"callout-body\">{Escape(callout.Text)}</div>" +
               "</div>";
    }

    private static string RenderImage(HelpImage image)
    {
        // With no bitmap, a dashed placeholder box is drawn and the caption is shown in brackets
        // after a fixed word, so a missing screenshot stays visible in the output.
        if (image.Image is not null)
        {
            // The caption serves both as the img alt text and as the visible figcaption.
            return "<figure class=\"figure\">" +
                   $"<img src=\"{ToDataUri(image.Image)}\" alt=\"{Escape(image.Caption)}\" />" +
                   "<figcaption>" + Escape(image.Caption) + "</figcaption></figure>";
        }

        return "<figure class=\"figure figure-placeholder\"><div class=\"placeholder-box\">🖼</div>" +
               "<figcaption>[تصویر " + Escape(image.Caption) + "]</figcaption></figure>";
    }

    /// <summary>
    /// Headers and each row are written exactly as given; a row's cell count is not checked against
    /// the header count.
    /// </summary>
    private static string RenderTable(HelpTable table)
    {
        var sb = new StringBuilder();
        sb.Append("<table class=\"help-table\"><thead><tr>");
        foreach (var header in table.Headers)
        {
            sb.Append("<th>").Append(Escape(header)).Append("</th>");
        }

        sb.Append("</tr></thead><tbody>");
        foreach (var row in table.Rows)
        {
            sb.Append("<tr>");
            foreach (var cell in row)
            {
                sb.Append("<td>").Append(Escape(cell)).Append("</td>");
            }

            sb.Append("</tr>");
        }

        sb.Append("</tbody></table>");
        return sb.ToString();
    }

    /// <summary>
    /// Saves the bitmap as PNG into memory and base64-encodes the bytes, which adds about a third:
    /// a 30,000-byte PNG becomes a 40,000-character payload after the prefix.
    /// </summary>
    private static string ToDataUri(Bitmap bitmap)
    {
        using var stream = new MemoryStream();
        bitmap.Save(stream, ImageFormat.Png);
        return "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
    }

    /// <summary>
    /// HTML-encodes characters such as &lt; and &amp; so document text cannot open tags or end an
    /// attribute's quotes.
    /// </summary>
    private static string Escape(string text) => WebUtility.HtmlEncode(text);
}
