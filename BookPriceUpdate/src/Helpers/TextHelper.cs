using System.Linq;
using System.Text.RegularExpressions;

namespace BookPriceUpdate.Helpers
{
    public static class TextHelper
    {
        public static bool Has(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        public static string FormatTranslatorForDisplay(string translator)
        {
            if (!Has(translator)) return "";

            var people = new System.Collections.Generic.List<string>();

            // Expects one translator per line; blank lines are dropped.
            foreach (var piece in translator.Split('\n'))
            {
                var p = piece.Trim();
                if (p.Length > 0) people.Add(p);
            }

            return string.Join(" و ", people);
        }

        /// <summary>
        /// Produces a comparison key only: lowercased, Arabic letter variants folded to Persian,
        /// all whitespace and zero-width marks removed. Null or blank input gives "".
        /// </summary>
        public static string Normalize(string input)
        {
            if (!Has(input)) return "";

            input = input.Trim().ToLower();

            input = input
                .Replace('ي', 'ی')
                .Replace('ى', 'ی')
                .Replace('ك', 'ک')
                .Replace('ة', 'ه')
                .Replace('ۀ', 'ه')
                .Replace('أ', 'ا')
                .Replace('إ', 'ا')
                .Replace('ؤ', 'و')
                .Replace('ئ', 'ی');

            // حذف اتصال عربی
            input = input.Replace("ـ", "");

            // حذف فاصله معمولی + نیم‌فاصله + علامت‌های راست‌به‌چپ/چپ‌به‌راست غیرقابل دید
            input = input.Replace(" ", "")
                         .Replace("\u200C", "")
                         .Replace("\u200F", "")
                         .Replace("\u200E", "");

            // Removes tabs, newlines and other whitespace left after the explicit replacements.
            input = Regex.Replace(input, @"\s+", "");
            return input;
        }

        public static string NormalizeTitle(string title)
        {
            title = Normalize(title);

            if (Aliases.Title.TryGetValue(title, out var mapped))
                return mapped;

            return title;
        }

        // حذف واژه‌های عمومی ناشر مثل نشر / انتشارات
        private static readonly Regex PublisherGenericWordPattern = new Regex(
            @"\b(نشر|انتشارات)\b",
            RegexOptions.Compiled);

        /// <summary>
        /// Zero-width marks become real spaces first so the \b word boundaries can isolate
        /// نشر/انتشارات when they are joined to the name.
        /// </summary>
        private static string RemovePublisherGenericWords(string publisher)
        {
            if (!Has(publisher)) return publisher;

            // نیم‌فاصله‌هایی مثل انتشارات‌ثالث هم باید به فاصله تبدیل شوند.
            var cleaned = publisher
                .Replace('\u200C', ' ')
                .Replace('\u200F', ' ')
                .Replace('\u200E', ' ');

            cleaned = PublisherGenericWordPattern.Replace(cleaned, " ");
            cleaned = Regex.Replace(cleaned, @"\s+", " ").Trim();

            return cleaned;
        }

        /// <summary>
        /// Order matters: Normalize removes spaces, so the generic words must be stripped before it
        /// runs.
        /// </summary>
        public static string NormalizePublisher(string publisher)
        {
            // اول کلمه نشر/انتشارات حذف می‌شود، بعد Normalize انجام می‌گیرد
            publisher = RemovePublisherGenericWords(publisher);

            publisher = Normalize(publisher);

            if (Aliases.Publisher.TryGetValue(publisher, out var mapped))
                return mapped;

            return publisher;
        }

        public static string NormalizeTranslator(string translator)
        {
            translator = Normalize(translator);

            if (Aliases.Translator.TryGetValue(translator, out var mapped))
                return mapped;

            return translator;
        }

        public static string NormalizeFormat(string format)
        {
            format = Normalize(format);

            if (Aliases.Format.TryGetValue(format, out var mapped))
                return mapped;

            return format;
        }

        public static string NormalizeBinding(string binding)
        {
            binding = Normalize(binding);

            if (Aliases.Binding.TryGetValue(binding, out var mapped))
                return mapped;

            return binding;
        }

        public static string NormalizeIsbn(string isbn)
        {
            if (!Has(isbn)) return "";
            // Keeps only digits, as Latin digits, so hyphens and spaces disappear; "978-600-1" and
            // "۹۷۸-۶۰۰-۱" both become "9786001".
            return new string(isbn.Where(char.IsDigit).Select(ToLatinDigit).ToArray());
        }

        /// <summary>
        /// A decimal digit of any script (Persian, Arabic-Indic or Latin) as its Latin digit, the
        /// only digits that decimal and long parsing accept.
        /// </summary>
        public static char ToLatinDigit(char digit)
        {
            return (char)('0' + (int)char.GetNumericValue(digit));
        }

        /// <summary>
        /// Returns 0 for blank text, text with no digits, or a value too large for decimal, so 0
        /// means "no price". Separators are dropped: "125,000 تومان" and "۱۲۵٬۰۰۰ تومان" give 125000.
        /// </summary>
        public static decimal ParsePrice(string text)
        {
            if (!Has(text)) return 0;

            var digits = new string(Regex.Replace(text, @"[^\d]", "").Select(ToLatinDigit).ToArray());
            if (!decimal.TryParse(digits, out var value))
                return 0;

            return value;
        }
    }
}
