using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BookPriceUpdate.Helpers
{
    /// <summary>
    /// این کلاس نام‌های مترجم خام را به فهرستی از نام‌های نرمال‌شده تبدیل می‌کند.
    ///
    /// مهم:
    /// این کلاس نباید برای نمایش یا ذخیرهٔ نهایی استفاده شود.
    /// خروجی این کلاس فقط برای مقایسه در BookMatcher است.
    /// </summary>
    public static class TranslatorParser
    {
        /// <summary>
        /// یک کاراکتر نامرئی داخلی برای علامت‌گذاری جداکننده‌ها.
        /// این کاراکتر هرگز به عنوان بخشی از نام مترجم استفاده نمی‌شود.
        /// </summary>
        private const char SeparatorMark = '\u001F';

        /// <summary>
        /// کاراکترهای نامرئی که پیش از جداسازی به فاصلهٔ عادی تبدیل می‌شوند.
        /// </summary>
        private static readonly char[] InvisibleSpaceLikeChars = new[]
        {
            '\u200C', // Zero-width non-joiner (ZWNJ / نیم‌فاصله)
            '\u200F', // Right-to-Left Mark
            '\u200E'  // Left-to-Right Mark
        };

        /// <summary>
        /// الگوی واژه «و» فارسی.
        /// فقط وقتی «و» به‌تنهایی باشد جدا می‌کنیم.
        /// </summary>
        private static readonly Regex PersianAndWord = new Regex(
            @"\bو\b",
            RegexOptions.Compiled);

        /// <summary>
        /// الگوی واژه «and» انگلیسی.
        /// </summary>
        private static readonly Regex EnglishAndWord = new Regex(
            @"\band\b",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// جداکننده‌های ساده.
        /// </summary>
        private static readonly char[] SimpleSeparators = new[]
        {
            '،',
            ',',
            '؛',
            ';',
            '/',
            '\\',
            '|',
            '&',
            '+'
        };

        /// <summary>
        /// واژه‌ای که با فاصلهٔ واقعی یا نامرئی از «اله» جدا شده باشد
        /// با نیم‌فاصله به «الله» چسبانده می‌شود.
        /// </summary>
        private static readonly Regex OllahSuffixPattern = new Regex(
            "(?<word>[؀-ۿ]{2,})[ \u200C\u200F\u200E]+اله(?![؀-ۿ])",
            RegexOptions.Compiled);

        /// <summary>
        /// این عنوان‌ها در تطبیق مترجم حذف می‌شوند.
        /// کلمه به‌تنهایی بررسی نمی‌شود تا نامی که فقط از عنوان تشکیل شده حذف نشود.
        /// فقط وقتی عنوان در ابتدای عبارت است و بعد از آن نامی وجود دارد، حذف می‌شود.
        /// </summary>
        private static readonly string[] HonorificTitles = new[]
        {
            "سید", "سیده",
            "حاج", "حاجیه",
            "دکتر", "مهندس", "پروفسور", "استاد",
            "آقای", "خانم", "جناب", "سرکار"
        };

        /// <summary>
        /// معادل نرمال‌شده عنوان‌ها — برای مقایسه با توکن حروف عربی/فارسی مختلط
        /// مثل «‌سید» که با یک ی عربی نوشته شده و با شکل فارسی عنوان مچ نمی‌شود.
        /// </summary>
        private static readonly HashSet<string> NormalizedHonorificTitles
            = new HashSet<string>(HonorificTitles.Select(TextHelper.Normalize));

        /// <summary>
        /// Returns distinct normalized names in first-seen order; blank input gives an empty list.
        /// Separators are all converted to SeparatorMark first so a single Split handles every
        /// kind.
        /// </summary>
        public static List<string> Parse(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
            {
                return new List<string>();
            }

            var text = raw;

            // فاصله‌های نامرئی را به فاصله عادی تبدیل می‌کنند تا پایپ‌لاین ما ثابت بماند.
            foreach (var ch in InvisibleSpaceLikeChars)
            {
                // Zero-width marks must be spaces before the \b regexes run, otherwise «و» stuck
                // to a name by a non-joiner would not be a separate word.
                text = text.Replace(ch, ' ');
            }

            text = text.Replace("\r\n", "\n").Replace('\r', '\n');
            // Collapses spaces and tabs but keeps newlines, which act as separators below.
            text = Regex.Replace(text, @"[ \t]+", " ").Trim();

            // «و» و «and»
            text = PersianAndWord.Replace(text, SeparatorMark.ToString());
            // IgnoreCase means "AND" and "And" also split names.
            text = EnglishAndWord.Replace(text, SeparatorMark.ToString());

            // «،» و «,» و...
            foreach (var sep in SimpleSeparators)
            {
                text = text.Replace(sep, SeparatorMark);
            }

            // هر خط جدید هم یک جداکننده است.
            text = text.Replace('\n', SeparatorMark);

            // نقطه جداکننده است، مگر بعد از مخفف لاتین یک یا دوحرفی.
            text = MarkSeparatorDots(text);

            var result = new List<string>();

            var parts = text.Split(SeparatorMark);

            foreach (var part in parts)
            {
                var candidate = part.Trim();
                if (candidate.Length == 0) continue;

                // Honorific removal uses the raw piece, which still has spaces; after
                // NormalizeTranslator no spaces remain to find the first word.
                candidate = RemoveLeadingHonorific(candidate);
                // Must run before normalization, since the pattern needs the space between the
                // word and «اله».
                candidate = MergeOllahSuffix(candidate);
                candidate = TextHelper.NormalizeTranslator(candidate);

                if (candidate.Length == 0) continue;
                // Duplicates are compared after normalization, so spelling variants of one name
                // appear once.
                if (result.Contains(candidate)) continue;

                result.Add(candidate);
            }

            return result;
        }

        private static string MergeOllahSuffix(string piece)
        {
            if (piece.Length == 0) return piece;
            // The non-joiner inserted here is then removed by Normalize, so the comparison key
            // ends up with the word joined to «الله».
            return OllahSuffixPattern.Replace(piece, "${word}\u200Cالله");
        }

        /// <summary>
        /// Strips only the first word and only when another word follows, so a piece made of a
        /// title alone is kept.
        /// </summary>
        private static string RemoveLeadingHonorific(string piece)
        {
            var trimmed = piece.TrimStart();
            var spaceIndex = trimmed.IndexOf(' ');
            // A space at index 0 cannot happen after TrimStart; -1 means a single word, returned
            // unchanged.
            if (spaceIndex <= 0) return piece;

            var firstWord = trimmed.Substring(0, spaceIndex);
            // مقایسه با شکل نرمال‌شده انجام می‌شود تا تفاوت حروف عربی و فارسی اثری نداشته باشد.
            if (!NormalizedHonorificTitles.Contains(TextHelper.Normalize(firstWord))) return piece;

            var remainder = trimmed.Substring(spaceIndex + 1);
            return remainder.TrimStart();
        }

        /// <summary>
        /// نقطه‌ها را به جداکننده تبدیل می‌کند،
        /// مگر نقطه‌ای که بعد از یک مخفف لاتین یک یا دوحرفی آمده باشد.
        /// </summary>
        private static string MarkSeparatorDots(string text)
        {
            // Fast path: with no dots the text is returned as is.
            if (text.IndexOf('.') < 0) return text;

            var builder = new StringBuilder(text.Length);

            for (var i = 0; i < text.Length; i++)
            {
                var ch = text[i];

                if (ch != '.')
                {
                    builder.Append(ch);
                    continue;
                }

                if (IsAbbreviationDot(text, i))
                {
                    builder.Append(ch);
                    continue;
                }

                builder.Append(SeparatorMark);
            }

            return builder.ToString();
        }

        /// <summary>
        /// آیا نقطه بعد از یک مخفف یک‌حرفی/دوحرفی غیرفارسی آمده است؟
        ///
        /// مثال:
        /// «J.» و «Ch.» مخفف حساب می‌شوند.
        /// نقطه بعد از حروف فارسی همیشه جداکننده است.
        /// </summary>
        private static bool IsAbbreviationDot(string text, int dotIndex)
        {
            // Walks back over the letters directly before the dot to get the token it ends.
            var tokenStart = dotIndex;

            while (tokenStart > 0 && char.IsLetter(text[tokenStart - 1]))
                tokenStart--;

            var length = dotIndex - tokenStart;
            // A dot with no letter before it (for example after a space or another dot) is a
            // separator.
            if (length == 0) return false;

            var token = text.Substring(tokenStart, length);

            if (token.Any(IsPersianLetter))
                return false;

            // Only Latin tokens of one or two letters count as abbreviations, so "J." and "Ch."
            // stay while "Smith." splits.
            return length <= 2;
        }

        private static bool IsPersianLetter(char ch)
        {
            // Covers the Arabic Unicode block U+0600–U+06FF, which includes the Persian letters.
            return ch >= '؀' && ch <= 'ۿ';
        }
    }
}
