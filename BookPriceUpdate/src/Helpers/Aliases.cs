/*
 * Maps spellings of binding, format, publisher, translator and title values to one canonical
 * spelling, so that values written differently compare as equal. TextHelper's Normalize* methods
 * first run Normalize, which trims, lowercases, unifies Arabic and Persian letters and strips
 * spaces and zero-width marks. They then look the result up here and return the mapped value, or
 * the normalized input when no key matches. Keys must therefore be written in that normalized
 * form, without spaces.
 */
using System.Collections.Generic;

namespace BookPriceUpdate.Helpers
{
    public static class Aliases
    {
        public static readonly Dictionary<string, string> Binding = new Dictionary<string, string>
        {
            {
                "سخت",
                "جلدسخت"
            },
            {
                "جلدسخت",
                "جلدسخت"
            },
            {
                "گالینگور",
                "جلدسخت"
            },
            {
                "سلفونی",
                "جلدسخت"
            },
            {
                "نرم",
                "شومیز"
            },
            {
                "جلدنرم",
                "شومیز"
            },
            {
                "شومیز",
                "شومیز"
            }
        };

        public static readonly Dictionary<string, string> Format = new Dictionary<string, string>
        {
            {
                "پالتویی",
                "جیبی"
            },
            {
                "پالتوئی",
                "جیبی"
            }
        };

        /// <summary>
        /// Keys leave out the generic publisher words, because NormalizePublisher removes them
        /// before Normalize and the lookup run.
        /// </summary>
        public static readonly Dictionary<string, string> Publisher = new Dictionary<string, string>
        {
            {
                "نو",
                "فرهنگنو"
            },
            {
                "نوین",
                "نوینتوسعه"
            },
            {
                "ماهور",
                "موسسهفرهنگیوهنریماهور"
            },
            {
                "کتابکولهپشتی",
                "کولهپشتی"
            },
            {
                "موسسهفرهنگیهنریجهانکتاب",
                "جهانکتاب"
            }
        };

        public static readonly Dictionary<string, string> Translator = new Dictionary<string, string>
        {
            {
                "اسدالهامرایی",
                "اسداللهامرایی"
            }
        };

        /// <summary>
        /// Empty, so NormalizeTitle returns the normalized title unchanged.
        /// </summary>
        public static readonly Dictionary<string, string> Title = new Dictionary<string, string>();
    }
}
