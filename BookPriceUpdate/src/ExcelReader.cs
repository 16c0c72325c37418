/*
 * Loads input books from the first worksheet of an Excel file, one per row below a header row, and
 * builds Book objects that carry both the raw cell text and the normalized forms used for
 * matching. Prices are converted to Rial as they are read. The reader also records whether any row
 * supplied a quantity, so the writer can mirror that column.
 */
using ClosedXML.Excel;
using BookPriceUpdate.Helpers;
using BookPriceUpdate.Settings;

namespace BookPriceUpdate
{
    public class ExcelReader
    {
        /// <summary>
        /// Reset at the start of each ReadBooks call and set to true as soon as any row has a
        /// non-empty cell in column 8.
        /// </summary>
        public bool HasQuantityColumn { get; private set; } = false;

        public List<Book> ReadBooks(string filePath)
        {
            var books = new List<Book>();
            HasQuantityColumn = false;

            using var wb = new XLWorkbook(filePath);
            var ws = wb.Worksheet(1);
            int row = 2;

            // Reading stops at the first row whose title cell is empty, so a blank row ends the
            // list even if later rows hold data.
            while (!ws.Cell(row, 1).IsEmpty())
            {
                string title = ws.Cell(row, 1).GetString();
                string isbn = ws.Cell(row, 2).GetString();
                string publisher = ws.Cell(row, 3).GetString();
                string translator = ws.Cell(row, 4).GetString();
                string format = ws.Cell(row, 5).GetString();
                string binding = ws.Cell(row, 6).GetString();
                // Prices are kept in Rial internally: with Toman input, 50,000 becomes 500,000.
                decimal price = TextHelper.ParsePrice(ws.Cell(row, 7).GetString());

                // If input file is in Toman, convert to Rial for internal use
                if (AppSettings.Current.InputCurrency == CurrencyType.Toman)
                    price = price * 10m;

                var quantityCell = ws.Cell(row, 8);
                if (!quantityCell.IsEmpty()) HasQuantityColumn = true;
                int quantity = ParseQuantity(quantityCell);

                books.Add(new Book
                {
                    Title = title,
                    ISBN = isbn,
                    Publisher = publisher,
                    Translator = translator,
                    Format = format,
                    Binding = binding,
                    Price = price,
                    Quantity = quantity,
                    TitleNorm = TextHelper.NormalizeTitle(title),
                    ISBNNorm = TextHelper.NormalizeIsbn(isbn),
                    PublisherNorm = TextHelper.NormalizePublisher(publisher),
                    TranslatorNorm = TextHelper.NormalizeTranslator(translator),
                    TranslatorList = TranslatorParser.Parse(translator),
                    FormatNorm = TextHelper.NormalizeFormat(format),
                    BindingNorm = TextHelper.NormalizeBinding(binding)
                });

                row++;
            }

            return books;
        }

        private static int ParseQuantity(IXLCell cell)
        {
            // Empty or non-numeric cells give 1. Values below 1 also become 1, and fractions are
            // truncated, so 2.7 gives 2.
            if (!cell.TryGetValue(out double n)) return 1;
            return n < 1 ? 1 : (int)n;
        }
    }
}
