/*
 * Builds a six-sheet Excel price-update report with ClosedXML from the lists of updated and
 * not-updated books, and returns the saved file's path. GenerateReport turns the raw tuples into
 * display records (prices converted from rial to toman, translator text formatted, ignored field
 * differences listed). It picks the subset whose price rose and hands everything to
 * BuildExcelReport. BuildExcelReport writes a summary sheet, a detail sheet, a top-20 sheet, full
 * updated and not-updated lists, and a field-mismatch sheet. Each data sheet starts with the
 * context bar from WriteReportContextBar, and AppSettings.Current flags shape both the record
 * contents and the layout.
 */
using BookPriceUpdate.Helpers;
using BookPriceUpdate.Settings;
using ClosedXML.Excel;

namespace BookPriceUpdate.Reporter;

/// <summary>
/// Stateless apart from the static colour palette at the bottom, so reports can be generated
/// repeatedly without setup; all sheet layout is hard-coded by row and column index.
/// </summary>
public static class ReportGenerator
{
    /// <summary>
    /// Entry point: shapes the inputs into record lists, derives the counts the summary needs,
    /// writes the workbook into outputFolder and returns the full path. hasQuantityColumn only
    /// toggles the copy-count columns and totals; Quantity is copied into the records either way.
    /// </summary>
    public static string GenerateReport(
        List<(Book Old, Book New, string SelectedSource)> updated,
        List<(Book Old, UpdateFailReason Reason, Book? MatchedNew)> notUpdated,
        string outputFolder,
        bool hasQuantityColumn)
    {
        // One matcher instance serves both the ignored-differences text of updated books and the
        // translator comparison of mismatch rows, so both use the same translator-list rule.
        var matcher = new BookMatcher();

        // Display fields come from the scraped (new) book, while the old price and Quantity come
        // from the caller's original row, so each record pairs the source sheet's stock and price
        // with the site's data.
        var allUpdatedRecords = updated.Select(u => new BookRecord
        {
            Title = FormatDisplayTitle(u.New.ScrapedTitle),
            Isbn = u.New.ScrapedISBNNorm,
            Publisher = u.New.ScrapedPublisher,
            Translator = TextHelper.FormatTranslatorForDisplay(u.New.ScrapedTranslator),
            Format = u.New.ScrapedFormat,
            CoverType = u.New.ScrapedBinding,
            OldPriceToman = ToToman(u.Old.Price),
            NewPriceToman = ToToman(u.New.ScrapedPrice),
            Quantity = u.Old.Quantity,
            SelectedSource = u.SelectedSource,
            IgnoredDifferences = string.Join("، ", GetIgnoredDifferences(u.Old, u.New, matcher))
        }).ToList();

        // Only books whose old price is above zero and whose new price is strictly higher count
        // for profit; the rest stay in allUpdatedRecords for the full list sheet but are left out
        // of every profit figure. The descending Profit order is relied on later: the first
        // element is read as the largest increase, the last as the smallest, and Take(20) gives
        // the top table.
        var eligible = allUpdatedRecords
            .Where(b => b.OldPriceToman > 0 && b.NewPriceToman > b.OldPriceToman)
            .OrderByDescending(b => b.Profit)
            .ToList();

        // Not-updated rows show the original sheet's data unchanged (no title prefix, unlike
        // updated records) plus the failure reason as display text, sorted by title for the
        // not-updated sheet.
        var notUpdatedRecords = notUpdated.Select(n => new OldBookRecord
        {
            Title = n.Old.Title,
            Isbn = n.Old.ISBNNorm,
            Publisher = n.Old.Publisher,
            Translator = TextHelper.FormatTranslatorForDisplay(n.Old.Translator),
            Format = n.Old.Format,
            CoverType = n.Old.Binding,
            Price = ToToman(n.Old.Price),
            Reason = n.Reason.ToDisplayText()
        })
            .OrderBy(b => b.Title)
            .ToList();

        // Field mismatch records: matched but rejected due to fields the user enabled
        var mismatchRecords = notUpdated
            .Where(n => IsFieldMismatch(n.Reason))
            .Select(n =>
            {
                // Null fields on either side become empty strings so the sheet shows blank cells;
                // a missing MatchedNew makes every site value empty.
                var excelPub  = n.Old.Publisher ?? "";
                var sitePub   = n.MatchedNew?.ScrapedPublisher ?? "";
                // Translators go through the same display formatter as the other sheets so the two
                // columns can be read side by side.
                var excelTran = TextHelper.FormatTranslatorForDisplay(n.Old.Translator);
                var siteTran  = TextHelper.FormatTranslatorForDisplay(n.MatchedNew?.ScrapedTranslator ?? "");
                var excelFmt  = n.Old.Format ?? "";
                var siteFmt   = n.MatchedNew?.ScrapedFormat ?? "";
                var excelBind = n.Old.Binding ?? "";
                var siteBind  = n.MatchedNew?.ScrapedBinding ?? "";
                // Display values and the Differs flags are computed separately: the strings are
                // for showing, while the flags compare the normalized values. Publisher is
                // compared whether or not any setting is on; translator, format and binding are
                // flagged only when their check is enabled.
                return new MismatchRecord
                {
                    Title = n.Old.Title,
                    Isbn = n.Old.ISBNNorm,
                    PublisherExcel  = excelPub,
                    PublisherSite   = sitePub,
                    TranslatorExcel = excelTran,
                    TranslatorSite  = siteTran,
                    FormatExcel     = excelFmt,
                    FormatSite      = siteFmt,
                    BindingExcel    = excelBind,
                    BindingSite     = siteBind,
                    Reason          = n.Reason.ToDisplayText(),
                    // Only flag as differs when the normalized values actually differ.
                    // The reason enum identifies which check failed for the book as a whole,
                    // but we also check individual fields to avoid false-positive highlights.
                    PublisherDiffers  = n.Old.PublisherNorm   != (n.MatchedNew?.ScrapedPublisherNorm ?? ""),
                    TranslatorDiffers = AppSettings.Current.CheckTranslator &&
                        !matcher.CheckTranslatorLists(n.Old.TranslatorList, n.MatchedNew?.ScrapedTranslatorList),
                    FormatDiffers     = AppSettings.Current.CheckFormat     &&
                        n.Old.FormatNorm  != (n.MatchedNew?.ScrapedFormatNorm  ?? ""),
                    BindingDiffers    = AppSettings.Current.CheckBinding    &&
                        n.Old.BindingNorm != (n.MatchedNew?.ScrapedBindingNorm ?? ""),
                };
            })
            .OrderBy(b => b.Title)
            .ToList();

        // The file name carries a Persian date-time stamp, so runs at different moments write
        // separate files into the same folder.
        var outputPath = Path.Combine(outputFolder,
            $"گزارش_آپدیت_قیمت_{PersianDate.GetPersianDateTimeForFileName()}.xlsx");

        // Every input book lands in exactly one of the two lists, so this sum is the size of the
        // original list shown on the first stat card.
        var totalOldCount = updated.Count + notUpdated.Count;

        // Counted from the raw reasons rather than the display records, so it stays correct
        // however ToDisplayText words the reason.
        var minPriceDifferenceRejectedCount = notUpdated.Count(n => n.Reason == UpdateFailReason.PriceDifferenceTooSmall);
        // The second count argument is all updated books, not just the eligible ones; the eligible
        // count is taken inside from the list itself.
        BuildExcelReport(eligible, allUpdatedRecords, notUpdatedRecords, mismatchRecords, totalOldCount,
            allUpdatedRecords.Count, minPriceDifferenceRejectedCount, outputPath, hasQuantityColumn);

        return outputPath;
    }

    /// <summary>
    /// The four reasons that mean a match was found but a compared field disagreed; only these feed
    /// the mismatch sheet. Other reasons, including a too-small price difference, stay only on the
    /// not-updated sheet.
    /// </summary>
    private static bool IsFieldMismatch(UpdateFailReason reason) => reason is
        UpdateFailReason.PublisherMismatch
        or UpdateFailReason.TranslatorMismatch
        or UpdateFailReason.FormatMismatch
        or UpdateFailReason.BindingMismatch;

    /// <summary>
    /// Lists a field only when its check is switched off and the values still differ, so the user
    /// sees what was accepted despite a difference. Publisher is never listed because it has no
    /// on/off check here. Example: CheckFormat false and FormatNorm differing adds the format
    /// label; an empty list joins to an empty cell.
    /// </summary>
    private static List<string> GetIgnoredDifferences(Book input, Book match, BookMatcher matcher)
    {
        var list = new List<string>();
        // Translator equality goes through the matcher's list comparison rather than a string
        // compare, so the rule matches the one used for mismatch flags.
        if (!AppSettings.Current.CheckTranslator && !matcher.CheckTranslatorLists(input.TranslatorList, match.ScrapedTranslatorList))
            list.Add("مترجم");
        if (!AppSettings.Current.CheckFormat && input.FormatNorm != match.ScrapedFormatNorm)
            list.Add("قطع");
        if (!AppSettings.Current.CheckBinding && input.BindingNorm != match.ScrapedBindingNorm)
            list.Add("نوع جلد");
        return list;
    }

    /// <summary>
    /// Divides by ten in decimal before converting to double, e.g. 1,250,000 rial becomes 125,000
    /// toman; the double is what Excel cells and the profit averages use.
    /// </summary>
    private static double ToToman(decimal rial) => (double)(rial / 10m);

    /// <summary>
    /// Ensures every updated title begins with the book prefix word; a null title becomes the bare
    /// prefix plus a space. Because sheet 4 sorts by this value, the prefix does not change the
    /// relative order.
    /// </summary>
    private static string FormatDisplayTitle(string title)
    {
        title = (title ?? "").Trim();
        if (!title.StartsWith("کتاب"))
            title = "کتاب " + title;
        return title;
    }

    /// <summary>
    /// Lays out all six sheets in a fixed order and saves once at the end; nothing is written to
    /// disk if any step throws. Row positions below the context bar are computed from its returned
    /// row, so changing that helper shifts every data sheet consistently.
    /// </summary>
    private static void BuildExcelReport(
        List<BookRecord> eligible,
        List<BookRecord> allUpdated,
        List<OldBookRecord> notUpdated,
        List<MismatchRecord> mismatch,
        int totalOldCount,
        int totalNewCount,
        int minPriceDifferenceRejectedCount,
        string outputPath,
        bool hasQuantityColumn)
    {
        // All financial figures come from the eligible list only. The count guards exist because
        // LINQ Average throws on an empty sequence; with no eligible books the averages show 0.
        double totalProfit = eligible.Sum(b => b.TotalProfit);
        double avgProfit   = eligible.Count > 0 ? eligible.Average(b => b.Profit) : 0;
        double avgPct      = eligible.Count > 0 ? eligible.Average(b => b.ProfitPct) : 0;
        int    totalQty    = eligible.Sum(b => b.Quantity);
        // With an empty list both are null, so their summary rows show a dangling dash with no
        // title and a value of just the currency word.
        var    maxProfit   = eligible.FirstOrDefault();
        var    minProfit   = eligible.LastOrDefault();

        // The workbook is disposed when the method returns, after SaveAs has written it.
        using var wb = new XLWorkbook();

        // Sheet 1: Summary
        var ws = wb.Worksheets.Add("خلاصه اجرایی");
        // Right-to-left so the Persian layout reads from the right. Columns A and E are narrow
        // margins and B–D carry the summary content.
        ws.RightToLeft = true;
        ws.Column(1).Width = 3;
        ws.Column(2).Width = 32;
        ws.Column(3).Width = 22;
        ws.Column(4).Width = 22;
        ws.Column(5).Width = 3;

        // Rows 2–4 form the title block and row 5 the run date; rows 6, 17 and the row after the
        // financial block are short spacers between sections.
        MergeStyle(ws, "B2:D4", "📊  گزارش آپدیت قیمت", cDark, cWhite, 16, true, XLAlignmentHorizontalValues.Center);
        ws.Row(2).Height = 22; ws.Row(3).Height = 22; ws.Row(4).Height = 22;
        MergeStyle(ws, "B5:D5", PersianDate.GetPersianDateTime(), cMid, cMuted, 10, false,
            XLAlignmentHorizontalValues.Center, italic: true);
        ws.Row(5).Height = 18; ws.Row(6).Height = 12;

        // Each stat card takes four rows and two columns, so the cards at rows 7 and 12 fill rows
        // 7–10 and 12–15, with column B (spanning B:C) and column D (spanning D:E) as the two card
        // positions.
        MakeStatCard(ws, 7, 2, "📁 کتاب در لیست اصلی", totalOldCount.ToString("N0"), "موجودی کل", cBlue, cBlueL);
        MakeStatCard(ws, 7, 4, "🔍 کتاب آپدیت‌شده", totalNewCount.ToString("N0"), "توسط نرم‌افزار یافت شده", cMid, cIndigo);
        MakeStatCard(ws, 12, 2, "✅ واجد شرایط سود", eligible.Count.ToString("N0"), "بعد از فیلترها", cGreen, cGreenL);
        MakeStatCard(ws, 12, 4, "❌ آپدیت‌نشده", notUpdated.Count.ToString("N0"), "", cRed, cRedL);
        ws.Row(17).Height = 12;

        MergeStyle(ws, "B18:D18", "💰  نتایج مالی", cGreen, cWhite, 11, true, XLAlignmentHorizontalValues.Center);
        ws.Row(18).Height = 24;

        // Each entry is label, value text, bold flag and background hex. The first row is bold,
        // and its value is drawn in the highlight green in the loop below.
        var profitValues = new (string Label, string Val, bool Bold, string BgHex)[]
        {
            ("جمع کل اختلاف قیمت",          totalProfit.ToString("N0") + " تومان",         true,  "#FFF8E1"),
            ("میانگین اختلاف هر کتاب",       avgProfit.ToString("N0") + " تومان",            false, "#FFFFFF"),
            ("میانگین درصد افزایش",          avgPct.ToString("F1") + "٪",                    false, "#FFFFFF"),
            ($"بیشترین افزایش — {maxProfit?.Title}", maxProfit?.Profit.ToString("N0") + " تومان", false, "#FFFFFF"),
            ($"کمترین افزایش — {minProfit?.Title}",  minProfit?.Profit.ToString("N0") + " تومان", false, "#FFFFFF"),
            ("تعداد کتاب‌هایی که به دلیل حداقل اختلاف قیمت آپدیت نشدند",  minPriceDifferenceRejectedCount.ToString("N0"),  false, "#FDEDEC"),
        };
        // The collection expression builds a new array with one extra entry, so the financial
        // block grows from six to seven rows and everything below it moves down one row.
        if (hasQuantityColumn)
        {
            profitValues = [.. profitValues,
                ("تعداد نسخه‌های واجد شرایط سود", $"{totalQty:N0} نسخه", false, "#FFFFFF"),
            ];
        }

        // Financial rows start at 19, directly under the section header on row 18. The label sits
        // in column B and the value is merged across C:D.
        for (int i = 0; i < profitValues.Length; i++)
        {
            int row = 19 + i;
            ws.Row(row).Height = 22;
            var (labelText, valText, bold, bgHex) = profitValues[i];
            var bg = XLColor.FromHtml(bgHex);

            var lCell = ws.Cell(row, 2);
            lCell.Value = labelText;
            ApplyFont(lCell, cText, 10, bold);
            lCell.Style.Fill.BackgroundColor = bg;
            lCell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            lCell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ApplyBorder(lCell);

            var vRange = ws.Range(row, 3, row, 4);
            vRange.Merge();
            vRange.FirstCell().Value = valText;
            ApplyFont(vRange.FirstCell(), bold ? cGreen : cText, 10, bold);
            vRange.Style.Fill.BackgroundColor = bg;
            vRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            vRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ApplyBorderRange(vRange);
        }

        // Placed after the variable-length financial block: with six rows the spacer is row 25,
        // the header row 26 and the first bin row 27; with the quantity row each shifts down by
        // one.
        int distRow = 19 + profitValues.Length;
        int distHeaderRow = distRow + 1;
        int distFirstRow = distHeaderRow + 1;

        ws.Row(distRow).Height = 12;
        MergeStyle(ws, $"B{distHeaderRow}:D{distHeaderRow}", "📈  توزیع درصد افزایش قیمت",
            cBlue, cWhite, 11, true, XLAlignmentHorizontalValues.Center);
        ws.Row(distHeaderRow).Height = 24;

        // Bins are lower-inclusive and upper-exclusive, so exactly 150.0 falls in the 150–200 bin.
        // The last bin's double.MaxValue bound catches every larger value, and a value below 0
        // would land in no bin.
        var bins = new[]
        {
            ("۰ تا ۵۰٪",     0.0,   50.0,   "#E8F5E9"),
            ("۵۰ تا ۱۰۰٪",  50.0,  100.0,  "#F1F8E9"),
            ("۱۰۰ تا ۱۵۰٪", 100.0, 150.0,  "#FFFDE7"),
            ("۱۵۰ تا ۲۰۰٪", 150.0, 200.0,  "#FFF3E0"),
            ("۲۰۰ تا ۳۰۰٪", 200.0, 300.0,  "#FCE4EC"),
            ("۳۰۰ تا ۵۰۰٪", 300.0, 500.0,  "#F3E5F5"),
            ("بالای ۵۰۰٪",   500.0, double.MaxValue, "#E8EAF6"),
        };
        for (int i = 0; i < bins.Length; i++)
        {
            int row = distFirstRow + i;
            ws.Row(row).Height = 20;
            var (label, lo, hi, bg) = bins[i];
            // The percent column is the bin's share of all eligible books, e.g. 3 of 12 gives
            // 25.0; with no eligible books every share is 0 instead of dividing by zero.
            int count = eligible.Count(b => b.ProfitPct >= lo && b.ProfitPct < hi);
            double pct = eligible.Count > 0 ? count * 100.0 / eligible.Count : 0;

            SetCell(ws, row, 2, label, cGray, cText, 9, halign: XLAlignmentHorizontalValues.Right);
            // The count is cast to double so SetCell stores it as a number rather than text.
            SetCell(ws, row, 3, (double)count, XLColor.FromHtml(bg), cText, 9, bold: true);
            SetCell(ws, row, 4, pct.ToString("F1") + "٪", cWhite, cMuted, 9);
        }

        // Sheet 2: Eligible Books
        var ws2 = wb.Worksheets.Add("جزئیات کتاب‌ها");
        ws2.RightToLeft = true;

        // Headers and widths are built as parallel lists so the optional quantity column adds one
        // entry to each; BuildHeader indexes widths by header position, so the two must stay the
        // same length.
        var h2 = new List<string> { "ردیف", "عنوان کتاب", "شابک", "قیمت قدیم (تومان)", "قیمت جدید (تومان)", "اختلاف (تومان)", "درصد افزایش" };
        var widths2 = new List<int> { 6, 44, 16, 18, 18, 18, 14 };
        if (hasQuantityColumn) { h2.Add("تعداد"); widths2.Add(10); }

        // The context bar takes rows 1–2 and returns 3, so the header lands on row 3. Freezing at
        // that row keeps both the bar and the header visible while scrolling.
        int headerRow2 = WriteReportContextBar(ws2, h2.Count);
        BuildHeader(ws2, h2.ToArray(), widths2.ToArray(), cDark, cWhite, headerRow: headerRow2);
        ws2.SheetView.FreezeRows(headerRow2);

        // Rows follow the eligible order (largest Profit first), with bands alternating from the
        // first data row.
        for (int ri = 0; ri < eligible.Count; ri++)
        {
            var b = eligible[ri];
            int row = ri + headerRow2 + 1;
            var bg = ri % 2 == 0 ? cGray : cWhite;
            ws2.Row(row).Height = 18;

            SetCell(ws2, row, 1, (double)(ri + 1), bg, cText, 9);
            SetCell(ws2, row, 2, b.Title, bg, cText, 9, halign: XLAlignmentHorizontalValues.Right);
            SetCell(ws2, row, 3, b.Isbn, bg, cText, 9);
            SetCell(ws2, row, 4, b.OldPriceToman, bg, cText, 9, fmt: "#,##0");
            SetCell(ws2, row, 5, b.NewPriceToman, bg, cText, 9, fmt: "#,##0");
            SetCell(ws2, row, 6, b.Profit, bg, cGreen, 9, bold: true, fmt: "#,##0");
            var pctColor = b.ProfitPct > 300 ? cRed : b.ProfitPct > 150 ? cOrange : cText;
            // Stored as a fraction so the percent format renders it, e.g. 175 becomes 1.75 and
            // shows as 175.0%. Above 150 it is bold orange, and above 300 red.
            SetCell(ws2, row, 7, b.ProfitPct / 100.0, bg, pctColor, 9, bold: b.ProfitPct > 150, fmt: "0.0%");
            if (hasQuantityColumn)
            {
                SetCell(ws2, row, 8, (double)b.Quantity, bg, cText, 9, fmt: "#,##0");
            }
        }

        // The total row sits directly under the last book. Columns 4 and 5 get the total styling
        // but no value; only profit and, when present, quantity are filled.
        int sumRow = eligible.Count + headerRow2 + 1;
        ws2.Row(sumRow).Height = 22;
        var sumR = ws2.Range(sumRow, 1, sumRow, 3);
        sumR.Merge();
        sumR.FirstCell().Value = hasQuantityColumn ? "جمع کل (با احتساب تعداد نسخه)" : "جمع کل";
        sumR.Style.Fill.BackgroundColor = cGreen;
        ApplyFont(sumR.FirstCell(), cWhite, 10, true);
        sumR.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        sumR.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
        ApplyBorderRange(sumR);
        var sumCols = hasQuantityColumn ? new[] { 4, 5, 6, 8 } : new[] { 4, 5, 6 };
        foreach (var c in sumCols)
        {
            var cell = ws2.Cell(sumRow, c);
            // totalProfit sums TotalProfit rather than Profit, which is why the label mentions
            // copy counts when the quantity column is on.
            if (c == 6) cell.Value = totalProfit;
            if (c == 8) cell.Value = totalQty;
            cell.Style.Fill.BackgroundColor = cGreenL;
            cell.Style.NumberFormat.Format = "#,##0";
            cell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            cell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ApplyFont(cell, cGreen, 10, true);
            ApplyBorder(cell);
        }

        // Sheet 3: Top 20
        var ws3 = wb.Worksheets.Add("برترین ۲۰ کتاب");
        ws3.RightToLeft = true;
        var h3 = new[] { "رتبه", "عنوان کتاب", "قیمت قدیم (تومان)", "قیمت جدید (تومان)", "اختلاف (تومان)", "درصد افزایش" };
        var w3 = new[] { 7, 50, 18, 18, 18, 14 };

        // With quantity data the sheet holds two tables side by side (columns 1–6 and 8–15), so
        // the context bar spans all 15 columns. Otherwise it spans just the six columns of the
        // single table.
        int headerRow3 = WriteReportContextBar(ws3, hasQuantityColumn ? 15 : 6);
        int tableHeaderRow3;

        if (hasQuantityColumn)
        {
            // In the two-table layout row 3 becomes a banner row and the headers drop to row 4.
            // Column 7 is narrowed to a gap between the tables.
            ws3.Row(headerRow3).Height = 24;
            ws3.Column(7).Width = 3;
            // Title banner for part 1 (cols 1-6)
            var titleR1 = ws3.Range(headerRow3, 1, headerRow3, 6);
            titleR1.Merge();
            titleR1.FirstCell().Value = "🏆 برترین ۲۰ کتاب بر اساس اختلاف قیمت (تومان)";
            titleR1.Style.Fill.BackgroundColor = cGold;
            ApplyFont(titleR1.FirstCell(), cWhite, 11, bold: true);
            titleR1.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            titleR1.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Title banner for part 2 (cols 8-15)
            var titleR2 = ws3.Range(headerRow3, 8, headerRow3, 15);
            titleR2.Merge();
            titleR2.FirstCell().Value = "🏆 برترین ۲۰ کتاب بر اساس سود کل (اختلاف قیمت × تعداد نسخه)";
            titleR2.Style.Fill.BackgroundColor = cGold;
            ApplyFont(titleR2.FirstCell(), cWhite, 11, bold: true);
            titleR2.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            titleR2.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            tableHeaderRow3 = headerRow3 + 1;
            // Part 1: table 1 headers (cols 1-6)
            BuildHeader(ws3, h3, w3, cGold, cWhite, headerRow: tableHeaderRow3, startCol: 1);
            // Part 2: table 2 headers (cols 8-15)
            BuildHeader(ws3, [
                "رتبه", "عنوان کتاب", "قیمت قدیم (تومان)", "قیمت جدید (تومان)",
                "اختلاف (تومان)", "درصد افزایش", "تعداد", "سود کل (تومان)"
            ], [7, 50, 18, 18, 18, 14, 10, 20], cGold, cWhite, headerRow: tableHeaderRow3, startCol: 8);
            ws3.SheetView.FreezeRows(tableHeaderRow3);
        }
        else
        {
            // Without quantity data there is no banner and the header sits directly on row 3.
            tableHeaderRow3 = headerRow3;
            BuildHeader(ws3, h3, w3, cGold, cWhite, headerRow: tableHeaderRow3);
            ws3.SheetView.FreezeRows(tableHeaderRow3);
        }

        var medals = new[] { "🥇", "🥈", "🥉" };
        // Both lists take at most 20 from the same eligible list, so they have the same length,
        // and indexing top20TotalProfit with i inside this loop stays in range.
        var top20 = eligible.Take(20).ToList();
        // Second table: sorted by TotalProfit (Profit × Quantity)
        var top20TotalProfit = hasQuantityColumn
            ? eligible.OrderByDescending(b => b.TotalProfit).Take(20).ToList()
            : null;
        // The first three ranks show a medal instead of a number and are bold on the highlight
        // background; the rest alternate bands. The rank cell is text in both cases.
        for (int i = 0; i < top20.Count; i++)
        {
            var b = top20[i];
            int row = i + tableHeaderRow3 + 1;
            bool isMedal = i < 3;
            var rowBg = isMedal ? cGoldL : i % 2 == 0 ? cGray : cWhite;
            ws3.Row(row).Height = 20;

            SetCell(ws3, row, 1, isMedal ? medals[i] : (i + 1).ToString(), rowBg, cText, 9, bold: isMedal, halign: XLAlignmentHorizontalValues.Center);
            SetCell(ws3, row, 2, b.Title, rowBg, cText, 9, bold: isMedal, halign: XLAlignmentHorizontalValues.Right);
            SetCell(ws3, row, 3, b.OldPriceToman, rowBg, cText, 9, bold: isMedal, fmt: "#,##0");
            SetCell(ws3, row, 4, b.NewPriceToman, rowBg, cText, 9, bold: isMedal, fmt: "#,##0");
            SetCell(ws3, row, 5, b.Profit, rowBg, cGreen, 9, bold: isMedal, fmt: "#,##0");
            SetCell(ws3, row, 6, b.ProfitPct / 100.0, rowBg, cText, 9, bold: isMedal, fmt: "0.0%");

            if (hasQuantityColumn)
            {
                // The right-hand table shares the row index, rank and band colour with the left
                // one but lists the book at that rank by TotalProfit, which can be a different
                // book.
                var b2 = top20TotalProfit![i];
                // Part 2: same rank, flush against part 1 (col 8 = rank)
                SetCell(ws3, row, 8, isMedal ? medals[i] : (i + 1).ToString(), rowBg, cText, 9, bold: isMedal, halign: XLAlignmentHorizontalValues.Center);
                SetCell(ws3, row, 9, b2.Title, rowBg, cText, 9, bold: isMedal, halign: XLAlignmentHorizontalValues.Right);
                SetCell(ws3, row, 10, b2.OldPriceToman, rowBg, cText, 9, bold: isMedal, fmt: "#,##0");
                SetCell(ws3, row, 11, b2.NewPriceToman, rowBg, cText, 9, bold: isMedal, fmt: "#,##0");
                SetCell(ws3, row, 12, b2.Profit, rowBg, cText, 9, bold: isMedal, fmt: "#,##0");
                SetCell(ws3, row, 13, b2.ProfitPct / 100.0, rowBg, cText, 9, bold: isMedal, fmt: "0.0%");
                SetCell(ws3, row, 14, (double)b2.Quantity, rowBg, cText, 9, bold: isMedal, fmt: "#,##0");
                SetCell(ws3, row, 15, b2.TotalProfit, rowBg, cGreen, 9, bold: true, fmt: "#,##0");
            }
        }

        // Sheet 4: All Updated Books (sorted by title)
        var ws4 = wb.Worksheets.Add("همه آپدیت‌شده‌ها");
        ws4.RightToLeft = true;
        // Lists every updated book, eligible or not, sorted by the prefixed display title; the
        // last column shows which field differences were tolerated.
        int headerRow4 = WriteReportContextBar(ws4, 10);
        BuildHeader(ws4,
            ["ردیف", "عنوان کتاب", "شابک", "ناشر", "مترجم", "قطع", "نوع جلد", "قیمت جدید (تومان)", "منبع انتخابی", "اختلاف‌های نادیده‌گرفته‌شده"],
            [6, 40, 16, 20, 16, 10, 12, 18, 14, 32],
            cBlue, cWhite,
            headerRow: headerRow4);
        ws4.SheetView.FreezeRows(headerRow4);

        var sortedAll = allUpdated
            .OrderBy(b => b.Title)
            .ToList();
        for (int ri = 0; ri < sortedAll.Count; ri++)
        {
            var b = sortedAll[ri];
            int row = ri + headerRow4 + 1;
            var bg = ri % 2 == 0 ? cGray : cWhite;
            ws4.Row(row).Height = 18;

            SetCell(ws4, row, 1, (double)(ri + 1), bg, cText, 9);
            SetCell(ws4, row, 2, b.Title, bg, cText, 9, halign: XLAlignmentHorizontalValues.Right);
            SetCell(ws4, row, 3, b.Isbn, bg, cText, 9);
            SetCell(ws4, row, 4, b.Publisher, bg, cText, 9, halign: XLAlignmentHorizontalValues.Right);
            SetCell(ws4, row, 5, b.Translator, bg, cMuted, 9);
            SetCell(ws4, row, 6, b.Format, bg, cMuted, 9);
            SetCell(ws4, row, 7, b.CoverType, bg, cMuted, 9);
            SetCell(ws4, row, 8, b.NewPriceToman, bg, cBlue, 9, bold: true, fmt: "#,##0");
            SetCell(ws4, row, 9, b.SelectedSource, bg, cMuted, 9);
            SetCell(ws4, row, 10, b.IgnoredDifferences, bg, cText, 9, halign: XLAlignmentHorizontalValues.Right);
        }

        // The copy total here sums Quantity over all updated books, unlike the summary and detail
        // sheets, which count only eligible ones.
        int sumRow4 = sortedAll.Count + headerRow4 + 1;
        ws4.Row(sumRow4).Height = 20;
        var sumR4 = ws4.Range(sumRow4, 1, sumRow4, 7);
        sumR4.Merge();
        sumR4.FirstCell().Value = hasQuantityColumn
            ? $"جمع: {sortedAll.Count:N0} کتاب آپدیت‌شده ({sortedAll.Sum(b => b.Quantity):N0} نسخه)"
            : $"جمع: {sortedAll.Count:N0} کتاب آپدیت‌شده";
        sumR4.Style.Fill.BackgroundColor = cBlue;
        ApplyFont(sumR4.FirstCell(), cWhite, 10, true);
        sumR4.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        sumR4.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
        ApplyBorderRange(sumR4);

        // Sheet 5: Not updated books
        var ws4b = wb.Worksheets.Add("آپدیت‌نشده‌ها");
        ws4b.RightToLeft = true;
        // Rows arrive already sorted by title from GenerateReport. The price shown is the original
        // one converted to toman.
        int headerRow4b = WriteReportContextBar(ws4b, 9);
        BuildHeader(ws4b,
            ["ردیف", "عنوان کتاب", "شابک", "ناشر", "مترجم", "قطع", "نوع جلد", "قیمت فعلی (تومان)", "دلیل عدم آپدیت"],
            [6, 40, 16, 20, 16, 10, 12, 18, 30],
            cPurple, cWhite,
            headerRow: headerRow4b);
        ws4b.SheetView.FreezeRows(headerRow4b);

        for (int ri = 0; ri < notUpdated.Count; ri++)
        {
            var b = notUpdated[ri];
            int row = ri + headerRow4b + 1;
            var bg = ri % 2 == 0 ? cGray : cWhite;
            ws4b.Row(row).Height = 18;
            SetCell(ws4b, row, 1, (double)(ri + 1), bg, cText, 9);
            SetCell(ws4b, row, 2, b.Title, bg, cText, 9, halign: XLAlignmentHorizontalValues.Right);
            SetCell(ws4b, row, 3, b.Isbn, bg, cText, 9);
            SetCell(ws4b, row, 4, b.Publisher, bg, cText, 9, halign: XLAlignmentHorizontalValues.Right);
            SetCell(ws4b, row, 5, b.Translator, bg, cMuted, 9);
            SetCell(ws4b, row, 6, b.Format, bg, cMuted, 9);
            SetCell(ws4b, row, 7, b.CoverType, bg, cMuted, 9);
            SetCell(ws4b, row, 8, b.Price, bg, cPurple, 9, bold: true, fmt: "#,##0");
            SetCell(ws4b, row, 9, b.Reason, bg, cText, 9, halign: XLAlignmentHorizontalValues.Right);
        }

        // The merged label covers columns 1–7, leaving the price and reason columns of the total
        // row empty.
        int sumRowNotUpdated = notUpdated.Count + headerRow4b + 1;
        ws4b.Row(sumRowNotUpdated).Height = 20;
        var sumRNotUpdated = ws4b.Range(sumRowNotUpdated, 1, sumRowNotUpdated, 7);
        sumRNotUpdated.Merge();
        sumRNotUpdated.FirstCell().Value = $"جمع: {notUpdated.Count:N0} کتاب پیدا نشده";
        sumRNotUpdated.Style.Fill.BackgroundColor = cPurple;
        ApplyFont(sumRNotUpdated.FirstCell(), cWhite, 10, true);
        sumRNotUpdated.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        sumRNotUpdated.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
        ApplyBorderRange(sumRNotUpdated);

        // Sheet 6: Field Mismatches
        var ws5 = wb.Worksheets.Add("لیست عدم تطابق");
        ws5.RightToLeft = true;
        var h5 = new[] { "ردیف", "عنوان کتاب", "شابک",
                         "ناشر (اکسل)", "ناشر (سایت)",
                         "مترجم (اکسل)", "مترجم (سایت)",
                         "قطع (اکسل)", "قطع (سایت)",
                         "نوع جلد (اکسل)", "نوع جلد (سایت)",
                         "دلیل عدم تطابق" };
        var w5 = new[] { 6, 34, 15,
                         16, 16,
                         22, 22,
                         11, 11,
                         13, 13,
                         26 };
        // Twelve columns: three identity columns, four sheet/site pairs and the reason. The pair
        // column numbers used in the loop must match this header order.
        int headerRow5 = WriteReportContextBar(ws5, 12);
        BuildHeader(ws5, h5, w5, cOrange, cWhite, headerRow: headerRow5);
        ws5.SheetView.FreezeRows(headerRow5);

        for (int ri = 0; ri < mismatch.Count; ri++)
        {
            var b = mismatch[ri];
            int row = ri + headerRow5 + 1;
            var rowBg = ri % 2 == 0 ? cGray : cWhite;
            ws5.Row(row).Height = 18;

            SetCell(ws5, row, 1, (double)(ri + 1), rowBg, cText, 9);
            SetCell(ws5, row, 2, b.Title, rowBg, cText, 9, halign: XLAlignmentHorizontalValues.Right);
            SetCell(ws5, row, 3, b.Isbn, rowBg, cText, 9);

            // Publisher: excel (col 4) + site (col 5)
            SetMismatchPair(ws5, row, 4, b.PublisherExcel, b.PublisherSite, b.PublisherDiffers, rowBg);
            // Translator: excel (col 6) + site (col 7)
            SetMismatchPair(ws5, row, 6, b.TranslatorExcel, b.TranslatorSite, b.TranslatorDiffers, rowBg);
            // Format: excel (col 8) + site (col 9)
            SetMismatchPair(ws5, row, 8, b.FormatExcel, b.FormatSite, b.FormatDiffers, rowBg);
            // Binding: excel (col 10) + site (col 11)
            SetMismatchPair(ws5, row, 10, b.BindingExcel, b.BindingSite, b.BindingDiffers, rowBg);

            SetCell(ws5, row, 12, b.Reason, rowBg, cText, 9, halign: XLAlignmentHorizontalValues.Right);
        }

        // The merge stops at column 11, leaving the reason column of the total row empty.
        int sumRow5 = mismatch.Count + headerRow5 + 1;
        ws5.Row(sumRow5).Height = 20;
        var sumR5 = ws5.Range(sumRow5, 1, sumRow5, 11);
        sumR5.Merge();
        sumR5.FirstCell().Value = $"جمع: {mismatch.Count:N0} کتاب با عدم تطابق فیلد";
        sumR5.Style.Fill.BackgroundColor = cOrange;
        ApplyFont(sumR5.FirstCell(), cWhite, 10, true);
        sumR5.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        sumR5.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
        ApplyBorderRange(sumR5);

        // The single write to disk; an existing file at the same path is replaced.
        wb.SaveAs(outputPath);
    }

    // ── Helpers ──────────────────────────────────────────────────────────────

    private static void ApplyFont(IXLCell cell, XLColor color, int size,
                                   bool bold = false, bool italic = false)
    {
        // Every cell in the report uses the same font family; size, weight, slant and colour vary
        // per call.
        cell.Style.Font.FontName = "Arial";
        cell.Style.Font.FontSize = size;
        cell.Style.Font.Bold = bold;
        cell.Style.Font.Italic = italic;
        cell.Style.Font.FontColor = color;
    }

    private static void ApplyFont(IXLRange range, XLColor color, int size, bool bold = false)
    {
        range.Style.Font.FontName = "Arial";
        range.Style.Font.FontSize = size;
        range.Style.Font.Bold = bold;
        range.Style.Font.FontColor = color;
    }

    private static void ApplyBorder(IXLCell cell)
    {
        // A thin light-grey outline around one cell gives the grid look of the tables.
        cell.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
        cell.Style.Border.OutsideBorderColor = XLColor.FromHtml("#CCCCCC");
    }

    private static void ApplyBorderRange(IXLRange range)
    {
        range.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
        range.Style.Border.OutsideBorderColor = XLColor.FromHtml("#CCCCCC");
    }

    /// <summary>
    /// Merges the address range, writes the value into its top-left cell (where a merged range
    /// keeps its content) and styles the whole range. The address uses A1 notation, such as
    /// "B2:D4".
    /// </summary>
    private static void MergeStyle(IXLWorksheet ws, string address, string value,
                                    XLColor bg, XLColor fg, int size, bool bold,
                                    XLAlignmentHorizontalValues halign,
                                    bool italic = false)
    {
        var range = ws.Range(address);
        range.Merge();
        range.FirstCell().Value = value;
        range.Style.Fill.BackgroundColor = bg;
        range.Style.Font.FontName = "Arial";
        range.Style.Font.FontSize = size;
        range.Style.Font.Bold = bold;
        range.Style.Font.Italic = italic;
        range.Style.Font.FontColor = fg;
        range.Style.Alignment.Horizontal = halign;
        range.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
    }

    // Stat card: 4 rows — row1=label, row2-3=merged value, row4=sub
    private static void MakeStatCard(IXLWorksheet ws, int startRow, int startCol,
                                      string label, string value, string sub,
                                      XLColor bgDark, XLColor bgLight)
    {
        // Label row
        var lRange = ws.Range(startRow, startCol, startRow, startCol + 1);
        // Each part of the card is a merged range spanning startCol and the next column, so a card
        // placed at column D also covers column E.
        lRange.Merge();
        lRange.FirstCell().Value = label;
        lRange.Style.Fill.BackgroundColor = bgDark;
        lRange.Style.Font.FontName = "Arial";
        lRange.Style.Font.FontSize = 9;
        lRange.Style.Font.Bold = true;
        lRange.Style.Font.FontColor = cWhite;
        lRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        lRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
        ws.Row(startRow).Height = 20;

        // Value row
        var vRange = ws.Range(startRow + 1, startCol, startRow + 2, startCol + 1);
        vRange.Merge();
        vRange.FirstCell().Value = value;
        vRange.Style.Fill.BackgroundColor = bgLight;
        vRange.Style.Font.FontName = "Arial";
        vRange.Style.Font.FontSize = 18;
        vRange.Style.Font.Bold = true;
        vRange.Style.Font.FontColor = cText;
        vRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        vRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
        ws.Row(startRow + 1).Height = 28;
        ws.Row(startRow + 2).Height = 10;

        // Sub row
        var sRange = ws.Range(startRow + 3, startCol, startRow + 3, startCol + 1);
        sRange.Merge();
        sRange.FirstCell().Value = sub;
        sRange.Style.Fill.BackgroundColor = bgLight;
        sRange.Style.Font.FontName = "Arial";
        sRange.Style.Font.FontSize = 8;
        sRange.Style.Font.Italic = true;
        sRange.Style.Font.FontColor = cMuted;
        sRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        sRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
        ws.Row(startRow + 3).Height = 16;
    }

    /// <summary>
    /// Sets column widths as well as header cells, so a later header written to the same columns
    /// replaces earlier widths. widths must have at least as many entries as headers.
    /// </summary>
    private static void BuildHeader(IXLWorksheet ws, string[] headers, int[] widths,
                                     XLColor bg, XLColor fg, int headerRow = 1, int startCol = 1)
    {
        for (int i = 0; i < headers.Length; i++)
        {
            ws.Column(startCol + i).Width = widths[i];
            var cell = ws.Cell(headerRow, startCol + i);
            cell.Value = headers[i];
            cell.Style.Fill.BackgroundColor = bg;
            cell.Style.Font.FontName = "Arial";
            cell.Style.Font.FontSize = 10;
            cell.Style.Font.Bold = true;
            cell.Style.Font.FontColor = fg;
            cell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            cell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ApplyBorder(cell);
        }
        ws.Row(headerRow).Height = 24;
    }

    /// <summary>
    /// Context header row before data tables.
    /// Shows: date/time, active sites, active filters.
    /// </summary>
    private static int WriteReportContextBar(IXLWorksheet ws, int lastCol)
    {
        // Reads the current settings at call time, so every sheet shows the same sites and filters
        // only if settings are not changed mid-report; with nothing enabled a section ends right
        // after its label.
        var s = AppSettings.Current;
        var sitesUsed = new List<string>();
        if (s.UseIranKetab) sitesUsed.Add("ایران کتاب");
        if (s.Use30Book)    sitesUsed.Add("30بوک");
        if (s.UseBennuBook) sitesUsed.Add("بنو بوک");
        var filters = new List<string>();
        if (s.CheckTranslator) filters.Add("مترجم");
        if (s.CheckFormat)     filters.Add("قطع");
        if (s.CheckBinding)    filters.Add("نوع جلد");
        string contextText =
            $"📅 {PersianDate.GetPersianDateTime()}   |   " +
            $"🌐 سایت‌ها: {string.Join("، ", sitesUsed)}   |   " +
            $"🔍 فیلترها: {string.Join("، ", filters)}";

        // Always uses row 1 and merges across columns 1..lastCol; lastCol should match the widest
        // table below so the bar spans it.
        int ctxRow = 1;
        var ctxRange = ws.Range(ctxRow, 1, ctxRow, lastCol);
        ctxRange.Merge();
        ctxRange.FirstCell().Value = contextText;
        ApplyFont(ctxRange.FirstCell(), cMuted, 9, bold: false, italic: false);
        ctxRange.FirstCell().Style.Alignment.WrapText = false;
        ctxRange.Style.Fill.BackgroundColor = cGray;
        ctxRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        ctxRange.Style.Alignment.Vertical   = XLAlignmentVerticalValues.Center;
        ctxRange.Style.Alignment.ReadingOrder = XLAlignmentReadingOrderValues.RightToLeft;
        ws.Row(ctxRow).Height = 20;

        // Blank spacer row
        ctxRow++;
        ws.Row(ctxRow).Height = 6;
        ctxRow++;

        return ctxRow;
    }

    private static void SetCell(IXLWorksheet ws, int row, int col, object value,
                                 XLColor bg, XLColor fg, int size,
                                 bool bold = false, string? fmt = null,
                                 XLAlignmentHorizontalValues halign = XLAlignmentHorizontalValues.Center)
    {
        var cell = ws.Cell(row, col);
        // Only double values are stored as numbers; ints, strings and other types become text via
        // ToString and null becomes an empty cell. That is why callers cast counts and quantities
        // to double before passing them.
        if (value is double d) cell.Value = d;
        else cell.Value = value?.ToString() ?? "";

        cell.Style.Fill.BackgroundColor = bg;
        cell.Style.Font.FontName = "Arial";
        cell.Style.Font.FontSize = size;
        cell.Style.Font.Bold = bold;
        cell.Style.Font.FontColor = fg;
        cell.Style.Alignment.Horizontal = halign;
        cell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
        cell.Style.Alignment.WrapText = false;
        ApplyBorder(cell);
        // The number format is applied only when given, so text cells keep the default format.
        if (fmt is not null) cell.Style.NumberFormat.Format = fmt;
    }

    /// <summary>
    /// Writes one Excel-old/Site-new mismatch pair into two adjacent columns.
    /// When <paramref name="differs"/> is true, both cells are highlighted red and bold;
    /// otherwise both cells are left empty with normal (row-band) styling.
    /// </summary>
    private static void SetMismatchPair(IXLWorksheet ws, int row, int excelCol,
        string excelValue, string siteValue, bool differs, XLColor rowBg)
    {
        // Differing pairs get the light red background with bold red text. Matching pairs keep the
        // row band and are written as empty strings rather than skipped, so the cells still get
        // borders.
        var bg   = differs ? cRedL : rowBg;
        var fg   = differs ? cRed  : cMuted;
        var eVal = differs ? excelValue : "";
        var sVal = differs ? siteValue  : "";
        SetCell(ws, row, excelCol,     eVal, bg, fg, 9, bold: differs, halign: XLAlignmentHorizontalValues.Right);
        SetCell(ws, row, excelCol + 1, sVal, bg, fg, 9, bold: differs, halign: XLAlignmentHorizontalValues.Right);
    }

    /// <summary>
    /// Shared palette used by every sheet; built once when the class is first used and referenced
    /// by the helpers above.
    /// </summary>
    private static readonly XLColor cDark   = XLColor.FromHtml("#1A1A2E");
    private static readonly XLColor cMid    = XLColor.FromHtml("#16213E");
    private static readonly XLColor cGreen  = XLColor.FromHtml("#0F7A3C");
    private static readonly XLColor cGreenL = XLColor.FromHtml("#E8F5EE");
    private static readonly XLColor cGold   = XLColor.FromHtml("#D4A017");
    private static readonly XLColor cGoldL  = XLColor.FromHtml("#FFF8E1");
    private static readonly XLColor cRed    = XLColor.FromHtml("#C0392B");
    private static readonly XLColor cRedL   = XLColor.FromHtml("#FDEDEC");
    private static readonly XLColor cBlue   = XLColor.FromHtml("#2471A3");
    private static readonly XLColor cBlueL  = XLColor.FromHtml("#EBF5FB");
    private static readonly XLColor cGray   = XLColor.FromHtml("#F2F3F4");
    private static readonly XLColor cWhite  = XLColor.White;
    private static readonly XLColor cText   = XLColor.FromHtml("#1C1C1C");
    private static readonly XLColor cMuted  = XLColor.FromHtml("#717D7E");
    private static readonly XLColor cOrange = XLColor.FromHtml("#E67E22");
    private static readonly XLColor cIndigo = XLColor.FromHtml("#E8EAF6");
    private static readonly XLColor cPurple  = XLColor.FromHtml("#6C3483");
    private static readonly XLColor cPurpleL = XLColor.FromHtml("#F5EEF8");
}
