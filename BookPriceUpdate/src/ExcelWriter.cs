/*
 * Builds a right-to-left result workbook in memory. The constructor lays out a merged title row, a
 * merged settings summary row and a column header row. WriteBook then appends one data row per
 * book, and Save styles every data row, adds a merged totals row, writes the file and disposes the
 * workbook. Values are written first and styled only at save time, and a per-row updated flag
 * carried between the two steps decides which rows get green text. A separate static method
 * produces an empty input template whose columns follow the order the reader expects.
 */
using ClosedXML.Excel;
using BookPriceUpdate.Helpers;
using BookPriceUpdate.Settings;

namespace BookPriceUpdate
{
    public class ExcelWriter
    {
        private readonly XLWorkbook _workbook;
        private readonly IXLWorksheet _ws;
        private int _row;
        /// <summary>
        /// Set once from the reader. It decides whether a ninth quantity column exists in the
        /// header, the data rows and every merged range.
        /// </summary>
        private readonly bool _hasQuantityColumn;
        /// <summary>
        /// Width of every merged range and styled row: 8 columns, or 9 when the quantity column is
        /// present.
        /// </summary>
        private readonly int _colCount;
        /// <summary>
        /// Holds one entry per WriteBook call in write order, so index i describes data row
        /// DATA_START + i.
        /// </summary>
        private readonly List<bool> _updatedFlags = new();

        private static readonly XLColor cBlue = XLColor.FromHtml("#2471A3");
        private static readonly XLColor cDark = XLColor.FromHtml("#1A1A2E");
        private static readonly XLColor cWhite = XLColor.White;
        private static readonly XLColor cGray = XLColor.FromHtml("#F2F3F4");
        private static readonly XLColor cText = XLColor.FromHtml("#1C1C1C");
        private static readonly XLColor cMuted = XLColor.FromHtml("#717D7E");
        private static readonly XLColor cBorder = XLColor.FromHtml("#CCCCCC");
        private static readonly XLColor cGreen = XLColor.FromHtml("#0F7A3C");
        private static readonly XLColor cGreenL = XLColor.FromHtml("#E8F5EE");
        private static readonly XLColor cInfoBg = XLColor.FromHtml("#EBF5FB");

        /// <summary>
        /// Rows 1 and 2 hold the title and the settings summary, row 3 the header, and data starts
        /// at row 4. Changing INFO_ROWS shifts all three together.
        /// </summary>
        private const int INFO_ROWS = 2;
        private const int HEADER_ROW = INFO_ROWS + 1;
        private const int DATA_START = INFO_ROWS + 2;

        public ExcelWriter(bool hasQuantityColumn)
        {
            _hasQuantityColumn = hasQuantityColumn;
            _colCount = hasQuantityColumn ? 9 : 8;
            _workbook = new XLWorkbook();
            _ws = _workbook.AddWorksheet("Result");
            // The data cursor starts at the first data row and advances by one for each written
            // book.
            _row = DATA_START;
            BuildInfoSection();
            BuildTableHeader();
        }

        /// <summary>
        /// Fills rows 1 and 2 from the current settings, so AppSettings.Current must already be set
        /// when the writer is created.
        /// </summary>
        private void BuildInfoSection()
        {
            var s = AppSettings.Current;
            var ws = _ws;
            ws.RightToLeft = true;

            var titleRange = ws.Range(1, 1, 1, _colCount);
            titleRange.Merge();
            titleRange.FirstCell().Value = "📋  گزارش آپدیت قیمت کتاب";
            titleRange.Style.Fill.BackgroundColor = cDark;
            titleRange.Style.Font.FontName = "Arial";
            titleRange.Style.Font.FontSize = 13;
            titleRange.Style.Font.Bold = true;
            titleRange.Style.Font.FontColor = cWhite;
            titleRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            titleRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Row(1).Height = 28;

            // Names of the enabled sites are joined with a Persian comma and a space. TrimEnd then
            // strips the trailing separator, and a dash is shown when no site is enabled.
            string sitesStr = "";
            if (s.UseIranKetab) sitesStr += "ایران کتاب، ";
            if (s.Use30Book) sitesStr += "30بوک، ";
            if (s.UseBennuBook) sitesStr += "بنوبوک، ";
            sitesStr = string.IsNullOrWhiteSpace(sitesStr) ? "—" : sitesStr.TrimEnd(' ', '،');

            // The enabled match filters are joined the same way, and a fixed no-filter label is
            // used when none is enabled.
            string filtersStr = "";
            if (s.CheckTranslator) filtersStr += "مترجم، ";
            if (s.CheckFormat) filtersStr += "قطع، ";
            if (s.CheckBinding) filtersStr += "نوع جلد، ";
            filtersStr = string.IsNullOrWhiteSpace(filtersStr) ? "بدون فیلتر" : filtersStr.TrimEnd(' ', '،');

            string infoText =
                $"📅 {PersianDate.GetPersianDateTime()}   |   " +
                $"🌐 سایت\u200Cها: {sitesStr}   |   " +
                $"🔍 فیلترها: {filtersStr}   |   " +
                $"💡 {(s.UseHigherPrice ? "بالاترین قیمت" : "اولین قیمت")}   |   " +
                $"💰 فایل مرجع: {(s.InputCurrency == CurrencyType.Toman ? "تومان" : "ریال")}";

            var infoRange = ws.Range(2, 1, 2, _colCount);
            infoRange.Merge();
            infoRange.FirstCell().Value = infoText;
            infoRange.Style.Fill.BackgroundColor = cInfoBg;
            infoRange.Style.Font.FontName = "Arial";
            infoRange.Style.Font.FontSize = 9;
            infoRange.Style.Font.FontColor = XLColor.FromHtml("#2C2C2A");
            infoRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            infoRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Wrapping, together with the taller row, lets the long summary fit within the merged
            // width.
            infoRange.Style.Alignment.WrapText = true;
            infoRange.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            infoRange.Style.Border.OutsideBorderColor = cBorder;
            infoRange.Style.Alignment.ReadingOrder = XLAlignmentReadingOrderValues.RightToLeft;
            ws.Row(2).Height = 34;
        }

        /// <summary>
        /// Writes a label merged over columns 1-2 and a value merged over columns 3-8 on one row.
        /// Both are right-aligned and share a background and a thin border.
        /// </summary>
        private static void AddInfoRow(IXLWorksheet ws, int row, string label, string value, XLColor bg)
        {
            ws.Row(row).Height = 22;
            var labelRange = ws.Range(row, 1, row, 2);
            labelRange.Merge();
            labelRange.FirstCell().Value = label;
            labelRange.Style.Fill.BackgroundColor = bg;
            labelRange.Style.Font.FontName = "Arial";
            labelRange.Style.Font.FontSize = 9;
            labelRange.Style.Font.Bold = true;
            labelRange.Style.Font.FontColor = XLColor.FromHtml("#2C2C2A");
            labelRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            labelRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            labelRange.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            labelRange.Style.Border.OutsideBorderColor = cBorder;

            var valueRange = ws.Range(row, 3, row, 8);
            valueRange.Merge();
            valueRange.FirstCell().Value = value;
            valueRange.Style.Fill.BackgroundColor = bg;
            valueRange.Style.Font.FontName = "Arial";
            valueRange.Style.Font.FontSize = 9;
            valueRange.Style.Font.FontColor = cText;
            valueRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            valueRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            valueRange.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            valueRange.Style.Border.OutsideBorderColor = cBorder;
        }

        private void BuildTableHeader()
        {
            var ws = _ws;
            // The price header names the output currency, matching the conversion done in
            // WriteBook.
            string outUnit = AppSettings.Current.OutputCurrency == CurrencyType.Toman ? "قیمت: تومان" : "قیمت: ریال";
            // Headers and widths are parallel lists indexed together below. The quantity column is
            // appended to both only when it is present.
            var headers = new List<string> { "ردیف", "عنوان", "شابک", "انتشارات", "مترجم", "قطع", "نوع جلد", outUnit };
            var widths = new List<int> { 6, 40, 16, 20, 16, 10, 12, 18 };
            if (_hasQuantityColumn) { headers.Add("تعداد"); widths.Add(10); }

            for (int i = 0; i < headers.Count; i++)
            {
                ws.Column(i + 1).Width = widths[i];
                var cell = ws.Cell(HEADER_ROW, i + 1);
                cell.Value = headers[i];
                cell.Style.Fill.BackgroundColor = cBlue;
                cell.Style.Font.FontName = "Arial";
                cell.Style.Font.FontSize = 10;
                cell.Style.Font.Bold = true;
                cell.Style.Font.FontColor = cWhite;
                cell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                cell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                cell.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                cell.Style.Border.OutsideBorderColor = cBorder;
            }

            ws.Row(HEADER_ROW).Height = 24;
            // Freezing through row 3 keeps the title, summary and header visible while scrolling.
            ws.SheetView.FreezeRows(HEADER_ROW);
        }

        /// <summary>
        /// Uses the scraped values when the book was updated and a match exists; otherwise it
        /// repeats the input row unchanged. Quantity is written only when the quantity column
        /// exists.
        /// </summary>
        public void WriteBook(Book input, Book? match, int quantity, bool isUpdated)
        {
            string title, isbn, publisher, translator, format, binding;
            decimal price;

            if (isUpdated && match != null)
            {
                title = (match.ScrapedTitle ?? "").Trim();
                // Scraped titles get the fixed prefix word unless they already start with it. A
                // null scraped title yields just the prefix and a space.
                if (!title.StartsWith("کتاب"))
                    title = "کتاب " + title;
                isbn = match.ScrapedISBN;
                publisher = match.ScrapedPublisher;
                // Translator text is reformatted for display only in this branch; the input branch
                // writes the raw input text.
                translator = TextHelper.FormatTranslatorForDisplay(match.ScrapedTranslator);
                format = match.ScrapedFormat;
                binding = match.ScrapedBinding;
                price = match.ScrapedPrice; // always Rial internally
            }
            else
            {
                title = input.Title;
                isbn = input.ISBN;
                publisher = input.Publisher;
                translator = input.Translator;
                format = input.Format;
                binding = input.Binding;
                price = input.Price; // always Rial internally
            }

            // Convert to output currency only at the moment of saving to Excel
            // Internal calculations always stay in Rial
            double priceOutput = AppSettings.Current.OutputCurrency == CurrencyType.Toman
                ? (double)price / 10.0
                : (double)price;

            // The row number counts from 1: the first data row, row 4, gets 4 - 4 + 1 = 1.
            _ws.Cell(_row, 1).Value = _row - DATA_START + 1;
            _ws.Cell(_row, 2).Value = title;
            _ws.Cell(_row, 3).Value = isbn;
            _ws.Cell(_row, 4).Value = publisher;
            _ws.Cell(_row, 5).Value = translator;
            _ws.Cell(_row, 6).Value = format;
            _ws.Cell(_row, 7).Value = binding;
            // With Toman output, a stored 500,000 Rial is written as 50,000. The number format is
            // applied later, in Save.
            _ws.Cell(_row, 8).Value = priceOutput;
            if (_hasQuantityColumn) _ws.Cell(_row, 9).Value = quantity;

            // A flag must be added for every row, in step with _row, so that ApplyDataFormatting
            // can find it by row offset.
            _updatedFlags.Add(isUpdated);
            _row++;
        }

        /// <summary>
        /// Independent of any writer instance. The eight header columns follow the order
        /// ExcelReader reads: title, ISBN, publisher, translator, format, binding, price, quantity.
        /// </summary>
        public static void CreateSampleInputTemplate(string filePath)
        {
            using var wb = new XLWorkbook();
            var ws = wb.AddWorksheet("Books");
            ws.RightToLeft = true;

            string[] headers = { "عنوان", "شابک", "انتشارات", "مترجم", "قطع", "نوع جلد", "قیمت", "تعداد" };
            int[] widths = { 40, 16, 20, 16, 10, 12, 14, 10 };

            for (int i = 0; i < headers.Length; i++)
            {
                ws.Column(i + 1).Width = widths[i];

                var cell = ws.Cell(1, i + 1);
                cell.Value = headers[i];
                cell.Style.Fill.BackgroundColor = cBlue;
                cell.Style.Font.FontName = "Arial";
                cell.Style.Font.FontSize = 10;
                cell.Style.Font.Bold = true;
                cell.Style.Font.FontColor = cWhite;
                cell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                cell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                cell.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                cell.Style.Border.OutsideBorderColor = cBorder;
            }

            ws.Row(1).Height = 24;
            ws.SheetView.FreezeRows(1);

            // Thousands separators for the price and quantity columns of the template.
            ws.Column(7).Style.NumberFormat.Format = "#,##0";
            ws.Column(8).Style.NumberFormat.Format = "#,##0";

            wb.SaveAs(filePath);
        }

        /// <summary>
        /// Call once, after all rows are written. It applies formatting, saves and disposes the
        /// workbook, so later WriteBook or Save calls cannot use it. It returns the full path of
        /// the new file.
        /// </summary>
        public string Save(string basePath)
        {
            if (string.IsNullOrWhiteSpace(basePath))
                throw new Exception("Output folder is empty");

            // The name carries the Persian-calendar date and time down to seconds, so two saves to
            // one folder in the same second produce the same path.
            string fileName = "BookNewPrice_" + PersianDate.GetPersianDateTimeForFileName() + ".xlsx";
            string path = Path.Combine(basePath, fileName);
            ApplyDataFormatting();
            _workbook.SaveAs(path);
            _workbook.Dispose();
            return path;
        }

        private void ApplyDataFormatting()
        {
            var ws = _workbook.Worksheet(1);
            ws.RightToLeft = true;
            // With no data rows, the last used row is the header. The loop below is then skipped
            // and the totals row reports 0 books.
            int lastDataRow = ws.LastRowUsed()?.RowNumber() ?? HEADER_ROW;

            for (int r = DATA_START; r <= lastDataRow; r++)
            {
                int dataIdx = r - DATA_START;
                // The bounds check styles any row without a matching flag as not updated.
                bool updated = dataIdx < _updatedFlags.Count && _updatedFlags[dataIdx];
                // Even offsets (rows 4, 6, ...) get gray and odd ones white, giving alternating
                // stripes.
                var rowBg = (dataIdx % 2 == 0) ? cGray : cWhite;
                var rowFont = updated ? cGreen : cText;

                var rowRange = ws.Range(r, 1, r, _colCount);
                rowRange.Style.Fill.BackgroundColor = rowBg;
                rowRange.Style.Font.FontName = "Arial";
                rowRange.Style.Font.FontSize = 9;
                rowRange.Style.Font.FontColor = rowFont;
                rowRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                rowRange.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                rowRange.Style.Border.OutsideBorderColor = cBorder;
                rowRange.Style.Border.InsideBorder = XLBorderStyleValues.Thin;
                rowRange.Style.Border.InsideBorderColor = cBorder;
                ws.Row(r).Height = 18;

                ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                // The translator, format and binding columns use muted text unless the row was
                // updated.
                foreach (int c in new[] { 5, 6, 7 })
                    ws.Cell(r, c).Style.Font.FontColor = updated ? cGreen : cMuted;

                var priceCell = ws.Cell(r, 8);
                priceCell.Style.Font.FontColor = updated ? cGreen : cBlue;
                priceCell.Style.Font.Bold = true;
                priceCell.Style.NumberFormat.Format = "#,##0";
                priceCell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                if (_hasQuantityColumn)
                {
                    var qCell = ws.Cell(r, 9);
                    qCell.Style.NumberFormat.Format = "#,##0";
                    qCell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                }
            }

            // The totals row sits directly under the last data row. For example, three books fill
            // rows 4-6, so totals go in row 7 with totalBooks 6 - 4 + 1 = 3.
            int totalRow = lastDataRow + 1;
            int totalBooks = lastDataRow - DATA_START + 1;
            // Updated rows are counted from the flags, not read back from the sheet.
            int updCount = _updatedFlags.Count(f => f);

            ws.Row(totalRow).Height = 20;
            var totalRange = ws.Range(totalRow, 1, totalRow, _colCount);
            totalRange.Merge();
            totalRange.FirstCell().Value = $"جمع: {totalBooks:N0} کتاب — {updCount:N0} کتاب آپدیت\u200Cشده";
            totalRange.Style.Fill.BackgroundColor = cGreen;
            totalRange.Style.Font.FontName = "Arial";
            totalRange.Style.Font.FontSize = 10;
            totalRange.Style.Font.Bold = true;
            totalRange.Style.Font.FontColor = cWhite;
            totalRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            totalRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            totalRange.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            totalRange.Style.Border.OutsideBorderColor = cBorder;
        }
    }
}
