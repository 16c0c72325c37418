/*
 * Turns a failure reason into Persian text for display. Any value without its own case, including
 * an undefined numeric cast, yields an empty string.
 */
using ClosedXML.Excel;
using Microsoft.Playwright;
using System.Collections.Concurrent;
using BookPriceUpdate.Reporter; 
using BookPriceUpdate.Settings;
namespace BookPriceUpdate
{
    public static class UpdateFailReasonExtensions
    {
        public static string ToDisplayText(this UpdateFailReason reason)
        {
            // There are ten cases. Two of them share the "price not updated" wording and differ
            // only in whether no higher price was found or the difference was below the set
            // minimum.
            return reason switch
            {
                UpdateFailReason.NoMatchFound => "کتاب منطبقی یافت نشد",
                UpdateFailReason.PublisherMismatch => "عدم تطابق ناشر",
                UpdateFailReason.TranslatorMismatch => "عدم تطابق مترجم",
                UpdateFailReason.FormatMismatch => "عدم تطابق قطع",
                UpdateFailReason.BindingMismatch => "عدم تطابق نوع جلد",
                UpdateFailReason.PriceNotUpdated => "قیمت آپدیت نشد (قیمت بالاتری یافت نشد)",
                UpdateFailReason.PriceDifferenceTooSmall => "قیمت آپدیت نشد (اختلاف قیمت کمتر از حد تعیین‌شده بود)",
                UpdateFailReason.WebsiteError => "خطای سایت",
                UpdateFailReason.NetworkTimeout => "اتمام زمان درخواست (Timeout)",
                UpdateFailReason.SearchFailed => "جست‌وجو ناموفق بود",
                _ => ""
            };
        }
    }
}
