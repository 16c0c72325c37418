/*
 * Builds the application's whole help text, in Persian, as an in-memory tree of objects rather
 * than reading it from a file. BuildDocument calls one private builder per topic in a fixed order
 * and wraps the resulting sections in a HelpDocument with a title and subtitle. Each builder
 * returns a HelpSection made from a short key, a heading, an emoji icon and a list of content
 * blocks: paragraphs, subheadings, bullet lists, callouts of a given kind, tables, and screenshots
 * taken from the project resources. No state is shared between builders, and each call constructs
 * new section and block objects.
 */
namespace BookPriceUpdateUI.Help
{
    /// <summary>
    /// All user-facing help content for this application, written Persian-first as
    /// structured data.
    /// </summary>
    public static class HelpContentProvider
    {
        public static HelpDocument BuildDocument()
        {
            // The order of this list is the order in which sections reach HelpDocument, and some
            // text depends on it. The search-settings section twice says the full explanation is
            // in "the next section", and that only holds while BuildOnlyHigherPrice comes directly
            // after BuildSearchSettings. Moving either entry without rewording those callouts
            // would send the reader to the wrong place.
            List<HelpSection> sections =
            [
                BuildIntroduction(),
                BuildWhatItDoes(),
                BuildBeforeYouStart(),
                BuildLicenseActivation(),
                BuildCreditSystem(),
                BuildInputExcel(),
                BuildAliasMatching(),
                BuildSearchSettings(),
                BuildOnlyHigherPrice(),
                BuildRunningSearch(),
                BuildOutputExcel(),
                BuildReportFile(),
                BuildUpdateStatus(),
                BuildIgnoredDifferences(),
                BuildMismatchList(),
                BuildTips(),
                BuildCommonMistakes(),
                BuildFaq(),
                BuildTroubleshooting(),
                BuildContactSupport(),
            ];

            // The first string is the document title, the second a subtitle meaning "complete
            // guide, in plain language", followed by the ordered section list built above.
            return new HelpDocument(
                "راهنمای نرم‌افزار به‌روزرسانی قیمت کتاب",
                "راهنمای کامل استفاده — به زبان ساده",
                sections);
        }

        /// <summary>
        /// Opening section: two paragraphs welcome the reader, say no technical background is
        /// needed, and suggest reading once in full and then jumping via the side menu. The tip
        /// callout points to a PDF export button at the top of the help window. Both controls are
        /// only mentioned in this text, so it has to change with them.
        /// </summary>
        private static HelpSection BuildIntroduction()
        {
            // Every builder passes the same four values in the same order: a lowercase hyphenated
            // key, the visible heading, an emoji icon, and a collection expression of blocks. The
            // blocks appear in the order listed.
            return new HelpSection(
                "intro", "خوش‌آمدید", "📖",
                [
                    new HelpParagraph("این راهنما به شما کمک می‌کند تا با «نرم‌افزار به‌روزرسانی قیمت کتاب» آشنا شوید و از تمام امکانات آن به‌درستی استفاده کنید. نیازی نیست برنامه‌نویس یا متخصص کامپیوتر باشید — همه‌ی بخش‌ها با زبان ساده و مثال واقعی توضیح داده شده‌اند."),
                    new HelpParagraph("پیشنهاد می‌کنیم این راهنما را یک‌بار از ابتدا تا انتها بخوانید، سپس هر وقت لازم شد به بخش مربوطه برگردید. از منوی سمت راست می‌توانید مستقیماً به هر بخش بروید."),
                    new HelpCallout(HelpCalloutKind.Tip, "همیشه می‌توانید همین محتوا را به‌صورت یک فایل PDF کامل ذخیره کنید تا آفلاین هم در دسترستان باشد — دکمه‌ی «خروجی PDF» در بالای پنجره‌ی راهنما."),
                ]);
        }

        /// <summary>
        /// Gives the workflow in five numbered steps. The user supplies an Excel list, each book is
        /// searched on the enabled sites, each result is checked to be the very same book, a higher
        /// price is recorded, and an output workbook plus an analytical report are returned. The
        /// closing note says matching is never approximate and points to the search-settings
        /// section.
        /// </summary>
        private static HelpSection BuildWhatItDoes()
        {
            // ordered: true is passed only for lists that are sequential steps: here, license
            // activation, running a search, and reusing the output file. Other bullet lists omit
            // the flag.
            return new HelpSection(
                "what-it-does", "این نرم‌افزار چه کاری انجام می‌دهد", "🧭",
                [
                    new HelpParagraph("کار اصلی این نرم‌افزار، به‌روزرسانی خودکار قیمت کتاب‌های موجود در انبار شماست. به‌جای اینکه قیمت هر کتاب را یکی‌یکی و به‌صورت دستی از سایت‌های فروش کتاب پیدا کنید، کافی است لیست کتاب‌های خود را در یک فایل اکسل بدهید تا نرم‌افزار این کار را برایتان انجام دهد."),
                    new HelpSubheading("مراحل کار به‌طور خلاصه"),
                    new HelpBullets(
                    [
                        "شما یک فایل اکسل شامل مشخصات و قیمت فعلی کتاب‌ها به برنامه می‌دهید.",
                        "برنامه هر کتاب را در سایت‌های فروش کتاب فعال‌شده جست‌وجو می‌کند.",
                        "برای هر کتاب، نتیجه‌ی پیداشده را با دقت با اطلاعات همان کتاب در فایل شما مقایسه می‌کند تا مطمئن شود دقیقاً همان کتاب است، نه یک کتاب مشابه یا چاپ دیگر.",
                        "اگر «همان کتاب» با قیمت بالاتری پیدا شود، قیمت جدید ثبت می‌شود.",
                        "در پایان، یک فایل اکسل با قیمت‌های به‌روزشده و یک گزارش تحلیلی کامل به شما تحویل داده می‌شود.",
                    ], ordered: true),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "برنامه هرگز یک کتاب را «حدسی» یا «تقریبی» تطبیق نمی‌دهد. تطبیق کاملاً دقیق است — در بخش «تنظیمات جست‌وجو» توضیح می‌دهیم که این دقت دقیقاً یعنی چه."),
                ]);
        }

        /// <summary>
        /// Lists four prerequisites: a .lic license file, either an active time package or enough
        /// credit, a correctly formatted input workbook, and an internet connection for both
        /// license checks and site searches. The important callout states that a search does not
        /// start without these. It also says credit, when no time package is active, is deducted
        /// once and only after the run finishes and the user confirms.
        /// </summary>
        private static HelpSection BuildBeforeYouStart()
        {
            return new HelpSection(
                "before-you-start", "قبل از شروع چه چیزهایی لازم است", "✅",
                [
                    new HelpParagraph("پیش از اولین استفاده، این چند مورد را آماده داشته باشید:"),
                    new HelpBullets(
                    [
                        "یک فایل لایسنس (.lic) معتبر که از فروشنده دریافت کرده‌اید.",
                        "یکی از این دو نوع دسترسی روی همان لایسنس: یک بسته‌ی زمانی (Time Package) فعال، یا اعتبار (Credit) کافی — هر کتابی که واقعاً آپدیت شود، یک واحد اعتبار مصرف می‌کند (مگر وقتی بسته‌ی زمانی فعال است، که هیچ اعتباری کسر نمی‌شود؛ توضیح کامل در بخش «فعال‌سازی لایسنس»).",
                        "یک فایل اکسل ورودی شامل لیست کتاب‌ها با ستون‌های درست (در بخش «فرمت فایل ورودی اکسل» دقیقاً توضیح داده شده).",
                        "اتصال به اینترنت — هم برای بررسی لایسنس/اعتبار و هم برای جست‌وجو در سایت‌های فروش کتاب.",
                    ]),
                    new HelpCallout(
                        HelpCalloutKind.Important,
                        "بدون یک لایسنس فعال و بدون بسته‌ی زمانی فعال یا اعتبار باقی‌مانده، جست‌وجو اصلاً شروع نمی‌شود. نیازی نیست نگران این باشید که وسط کار، اعتبار به‌اشتباه کم شود — اعتبار (در حالتی که بسته‌ی زمانی فعال نیست) فقط یک‌بار و فقط بعد از پایان کامل و تأیید شما کسر می‌شود (توضیح کامل در بخش «سامانه‌ی اعتبار»)."),
                ]);
        }

        /// <summary>
        /// Walks through activation in three numbered steps, then shows the license window
        /// screenshot. It explains that the license is tied to the machine's hardware and that the
        /// displayed Hardware ID is what to send when moving it. It then describes the two access
        /// types. An active time package takes priority and consumes no credit, and credit applies
        /// only when no package is valid. The final note says this check is made once before each
        /// search and holds until that search ends, even if the package expires midway.
        /// </summary>
        private static HelpSection BuildLicenseActivation()
        {
            return new HelpSection(
                "license-activation", "فعال‌سازی لایسنس", "🔑",
                [
                    new HelpParagraph("پیش از استفاده از برنامه، باید فایل لایسنسی را که از فروشنده دریافت کرده‌اید فعال کنید. این کار فقط یک‌بار روی هر دستگاه لازم است."),
                    new HelpSubheading("مراحل فعال‌سازی"),
                    new HelpBullets(
                    [
                        "از منوی «تنظیمات» گزینه‌ی «لایسنس» را باز کنید.",
                        "روی دکمه‌ی انتخاب فایل بزنید و فایل لایسنس (پسوند .lic) دریافتی از فروشنده را انتخاب کنید.",
                        "روی دکمه‌ی فعال‌سازی بزنید. اگر فایل معتبر باشد، وضعیت به «فعال» تغییر می‌کند.",
                    ], ordered: true),
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpLicenseActivation,
                        "پنجره‌ی لایسنس — وضعیت، اطلاعات مشتری و اعتبار باقی‌مانده"),
                    new HelpParagraph("لایسنس به سخت‌افزار همان دستگاهی که روی آن فعال شده «قفل» می‌شود؛ به همین دلیل یک شناسه‌ی سخت‌افزاری (Hardware ID) در همین پنجره نمایش داده می‌شود. اگر برای فعال‌سازی روی دستگاه جدید یا انتقال لایسنس به مشکل خوردید، همین شناسه را برای فروشنده ارسال کنید."),
                    new HelpCallout(
                        HelpCalloutKind.Warning,
                        "اگر لایسنس شما منقضی شده یا با پیام «عدم تطابق سخت‌افزار» مواجه شدید، جست‌وجو تا رفع مشکل شروع نخواهد شد. برای تمدید یا انتقال لایسنس با پشتیبانی تماس بگیرید (بخش «پشتیبانی و تماس»)."),
                    new HelpSubheading("دو نوع دسترسی: بسته‌ی زمانی (Time Package) و اعتبار (Credit)"),
                    new HelpParagraph("روی همین صفحه‌ی لایسنس، علاوه بر اعتبار باقی‌مانده (توضیح کامل در بخش «سامانه‌ی اعتبار»)، دو مقدار دیگر هم نمایش داده می‌شود: «تاریخ انقضای بسته‌ی زمانی» و «زمان باقی‌مانده» (تعداد روز). اگر تا کنون هیچ بسته‌ی زمانی برایتان فعال نشده باشد، هر دوی این مقادیر به‌صورت «-» نمایش داده می‌شوند."),
                    new HelpParagraph("وقتی یک بسته‌ی زمانی روی لایسنس شما فعال و معتبر باشد، همان بسته اولویت دارد: در تمام مدتی که معتبر است، جست‌وجو بدون هیچ محدودیتی در تعداد کتاب و بدون کسر حتی یک واحد اعتبار انجام می‌شود — اعتبار (Credit) شما دست‌نخورده باقی می‌ماند. فقط وقتی بسته‌ی زمانی فعالی وجود نداشته باشد (یا منقضی شده باشد)، برنامه به‌طور خودکار به سامانه‌ی اعتباری برمی‌گردد و همان قوانین همیشگی اعتبار اعمال می‌شود."),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "این بررسی («آیا بسته‌ی زمانی فعالی وجود دارد؟») دقیقاً یک‌بار، درست پیش از شروع هر جست‌وجو انجام می‌شود و تا پایان همان جست‌وجو تغییر نمی‌کند — حتی اگر بسته‌ی زمانی وسط یک جست‌وجوی درحال‌اجرا منقضی شود، آن جست‌وجو قطع نخواهد شد."),
                ]);
        }

        /// <summary>
        /// Explains credit use when no time package is active: one unit per title whose price is
        /// actually updated. Books not found or left unchanged cost nothing. The first note gives a
        /// worked case: a row with quantity 20 that gets updated costs exactly one unit, the same
        /// as a row with quantity 1. The bullets fix when deduction happens: never during the
        /// search, once at the end, after the user confirms the shown count. With zero updates
        /// nothing is deducted and only an optional report is offered.
        /// </summary>
        private static HelpSection BuildCreditSystem()
        {
            return new HelpSection(
                "credit-system", "سامانه‌ی اعتبار (Credit)", "💳",
                [
                    new HelpParagraph("استفاده از این نرم‌افزار — وقتی بسته‌ی زمانی فعالی وجود نداشته باشد (بخش «فعال‌سازی لایسنس» را ببینید) — بر اساس «اعتبار» است: به ازای هر کتابی که واقعاً قیمتش آپدیت شود، یک واحد اعتبار از حساب لایسنس شما کم می‌شود. کتاب‌هایی که پیدا نشوند یا قیمت‌شان تغییر نکند، اعتباری مصرف نمی‌کنند."),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "اعتبار مصرفی به تعداد «عنوان‌های» واقعاً آپدیت‌شده بستگی دارد، نه به ستون اختیاری «تعداد» (تعداد نسخه‌ی فیزیکی). مثلاً کتابی با تعداد=۲۰ در فایل ورودی، اگر آپدیت شود، دقیقاً همان یک واحد اعتباری را مصرف می‌کند که یک کتاب با تعداد=۱ مصرف می‌کرد — نه ۲۰ واحد."),
                    new HelpSubheading("اعتبار دقیقاً چه زمانی کم می‌شود؟"),
                    new HelpBullets(
                    [
                        "اعتبار هرگز وسط جست‌وجو کم نمی‌شود — فقط یک‌بار، در پایان کامل جست‌وجو.",
                        "پس از پایان، برنامه تعداد کتاب‌های واقعاً آپدیت‌شده را نشان می‌دهد و از شما تأیید می‌خواهد.",
                        "فقط بعد از تأیید شما، همان تعداد اعتبار کسر و فایل خروجی/گزارش ساخته می‌شود.",
                        "اگر هیچ کتابی آپدیت نشده باشد، هیچ اعتباری کسر نمی‌شود و فایل خروجی اکسل ساخته نمی‌شود — فقط از شما پرسیده می‌شود که آیا مایلید فایل گزارش (بدون خروجی اکسل) ساخته شود یا نه (توضیح کامل در بخش «اجرای یک جست‌وجو»).",
                    ]),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "اگر نمی‌خواهید هر بار این دیالوگ تأیید را ببینید (مثلاً وقتی برنامه را بدون نظارت مستقیم اجرا می‌کنید)، گزینه‌ی «خودکار» را در تنظیمات جست‌وجو روشن کنید — توضیح کامل در بخش «تنظیمات جست‌وجو»."),
                    new HelpParagraph("میزان اعتبار باقی‌مانده را همیشه می‌توانید از پنجره‌ی «لایسنس» با دکمه‌ی «به‌روزرسانی اعتبار» به‌صورت آنلاین از سرور بگیرید."),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "خرید اعتبار یا تمدید لایسنس در حال حاضر از داخل برنامه انجام نمی‌شود؛ برای شارژ اعتبار یا خرید لایسنس جدید با پشتیبانی تماس بگیرید (بخش «پشتیبانی و تماس»)."),
                ]);
        }

        /// <summary>
        /// Describes the input workbook: a fixed column order of seven required columns plus an
        /// optional eighth, quantity. A tip points to a sample-download button under the PDF button
        /// that produces an empty eight-column workbook. The quantity rules are spelled out with
        /// examples. A missing column, blank cell, text, or any value below 1 (0 or negative)
        /// counts as 1, and fractions are truncated rather than rounded, so 1.5 becomes 1 and 2.9
        /// becomes 2.
        /// </summary>
        private static HelpSection BuildInputExcel()
        {
            return new HelpSection(
                "input-excel", "فرمت فایل ورودی اکسل", "📥",
                [
                    new HelpParagraph("فایل ورودی همان فایل اکسلی است که فهرست کتاب‌ها و قیمت فعلی‌شان در آن نوشته شده. ترتیب ستون‌ها ثابت است و باید دقیقاً همان‌طور که در ادامه آمده رعایت شود:"),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "لازم نیست این فایل را از صفر بسازید — در همین پنجره‌ی راهنما، درست زیر دکمه‌ی «خروجی PDF»، دکمه‌ای با عنوان «دانلود نمونه اکسل ورودی» وجود دارد که یک فایل اکسل خالی و آماده (فقط با همین ۸ ستون، بدون هیچ کتاب نمونه‌ای) برایتان می‌سازد؛ کافی است آن را ذخیره کنید و کتاب‌های خودتان را در آن بنویسید."),
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpSampleInput,
                        "نمونه‌ی واقعی یک فایل ورودی اکسل"),
                    new HelpTable(
                        ["عنوان", "شابک", "ناشر", "مترجم", "قطع", "نوع جلد", "قیمت", "تعداد (اختیاری)"],
                        new List<IReadOnlyList<string>>
                        {
                            new[] { "عنوان کتاب", "شابک (ISBN) کتاب — همیشه در تطبیق بررسی می‌شود", "نام ناشر — همیشه در تطبیق بررسی می‌شود", "نام مترجم؛ اگر کتاب چند مترجم دارد، می‌تواند بیش از یک نام باشد", "مثل رقعی، وزیری، جیبی و غیره", "مثل شومیز، گالینگور و غیره", "قیمت فعلی کتاب، طبق واحد پولی انتخاب‌شده در تنظیمات (تومان یا ریال)", "تعداد نسخه‌ی فیزیکی این کتاب در انبار — کاملاً اختیاری" },
                        }),
                    new HelpCallout(
                        HelpCalloutKind.Important,
                        "شابک و ناشر همیشه بررسی می‌شوند و هیچ‌وقت قابل غیرفعال‌کردن نیستند، چون بدون این دو، اطمینان از «همان کتاب بودن» ممکن نیست. مترجم/قطع/نوع جلد اختیاری‌اند — در بخش «تنظیمات جست‌وجو» توضیح می‌دهیم چرا."),
                    new HelpSubheading("ستون «تعداد» (اختیاری)"),
                    new HelpParagraph("اگر می‌خواهید بدانید از هر کتابِ آپدیت‌شده چند نسخه‌ی فیزیکی باید در انبار قیمت‌گذاری شود — مثلاً برای اینکه هنگام دادن لیست به نیروهایتان بدانند دقیقاً چند نسخه از هر عنوان را باید تغییر بدهند — می‌توانید یک ستون هشتم با عنوان «تعداد» به فایل ورودی اضافه کنید و برای هر کتاب، تعداد نسخه‌های موجودش را بنویسید. این ستون کاملاً اختیاری است؛ اگر آن را اضافه نکنید، برنامه دقیقاً مثل همیشه رفتار می‌کند."),
                    new HelpBullets(
                    [
                        "اگر ستون «تعداد» اصلاً در فایل نباشد، یا سلولش برای یک کتاب خالی باشد، یا عددی غیرمعتبر (مثل متن) در آن نوشته شده باشد، یا عددی کمتر از ۱ (مثل ۰ یا عدد منفی) باشد — تعداد آن کتاب برابر با ۱ در نظر گرفته می‌شود.",
                        "اگر مقدار سلول اعشاری باشد (مثل ۱.۵ یا ۲.۹)، فقط جزء صحیح آن در نظر گرفته می‌شود (۱.۵ می‌شود ۱، ۲.۹ می‌شود ۲) — نه گرد شدن به نزدیک‌ترین عدد.",
                    ]),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "تعداد هیچ تأثیری روی جست‌وجو، تطبیق، فیلترها یا تعداد اعتبار مصرفی ندارد — هر کتاب دقیقاً همیشه یک‌بار جست‌وجو می‌شود و مصرف اعتبار هم بر اساس تعداد عنوان‌های واقعاً آپدیت‌شده است، نه تعداد نسخه. این ستون فقط روی دو چیز اثر می‌گذارد: یک ستون «تعداد» به‌عنوان آخرین ستونِ فایل خروجی اضافه می‌شود (فقط اگر خودتان این ستون را در فایل ورودی داشته باشید)، و محاسبات مالی/آماری فایل گزارش (سود کل، و یک جدول دوم در شیت «برترین ۲۰ کتاب» که این‌بار بر اساس سود کل با احتساب تعداد نسخه رتبه‌بندی می‌کند) بر همین اساس محاسبه می‌شوند."),
                    new HelpSubheading("چند مترجم برای یک کتاب"),
                    new HelpParagraph("اگر کتابی بیش از یک مترجم دارد، می‌توانید همه‌ی نام‌ها را در همان یک سلول ستون «مترجم» بنویسید (با «و» یا کاما یا خط جدید از هم جدا کنید). لازم نیست ترتیب یا تعداد اسم‌ها دقیقاً با سایت مطابقت داشته باشد؛ همین‌که حداقل یک مترجم مشترک بین فایل شما و سایت پیدا شود کافی است."),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "نام‌های عربی/فارسی مشابه (مثل «ي» عربی و «ی» فارسی، یا نیم‌فاصله‌های اضافه) به‌صورت خودکار یکسان در نظر گرفته می‌شوند؛ نیازی به یکسان‌سازی دستی نام‌ها در فایل ورودی نیست."),
                ]);
        }

        /// <summary>
        /// Lists the equivalences the user can rely on. Two spellings of one size name both count
        /// as the pocket size. Several hard-cover words map to one hard-cover value, and several
        /// soft-cover words map to the paperback value. The generic words for "publishing" and
        /// "publications" are dropped from publisher names, and five specific publisher pairs are
        /// treated as the same publisher. A single leading honorific on a translator's name is
        /// ignored only when it is the whole first word, so a name that merely starts with the same
        /// letters stays intact.
        /// </summary>
        private static HelpSection BuildAliasMatching()
        {
            return new HelpSection(
                "alias-matching", "تشخیص خودکار معادل‌ها", "🔗",
                [
                    new HelpParagraph("برای دو فیلد «قطع» و «نوع جلد»، برنامه از پیش می‌داند که برخی مقادیر گوناگون در واقع همان یک چیز هستند و آن‌ها را «عدم تطابق» به حساب نمی‌آورد. مثلاً اگر در فایل شما نوشته شده «سخت» و در سایت نوشته شده «گالینگور»، برنامه این دو را یکسان می‌داند، چون هر دو در واقع همان جلد سخت‌اند."),
                    new HelpSubheading("قطع کتاب"),
                    new HelpBullets(
                    [
                        "«پالتویی» و «پالتوئی» (دو رسم‌الخط رایج همین یک کلمه) با هم معادل در نظر گرفته می‌شوند و هر دو به‌عنوان «جیبی» شناخته می‌شوند.",
                    ]),
                    new HelpSubheading("نوع جلد"),
                    new HelpBullets(
                    [
                        "«سخت»، «جلد سخت»، «گالینگور» و «سلفونی» همگی معادل هم و به‌عنوان «جلد سخت» در نظر گرفته می‌شوند.",
                        "«نرم»، «جلد نرم» و «شومیز» همگی معادل هم و به‌عنوان «شومیز» در نظر گرفته می‌شوند.",
                    ]),
                    new HelpSubheading("ناشر"),
                    new HelpParagraph("کلمات عمومیِ «نشر» و «انتشارات» در نام ناشر نادیده گرفته می‌شوند — یعنی «نشر نی»، «انتشارات نی» و «نی» هر سه یک ناشر محسوب می‌شوند. این حذف فقط برای همین دو کلمه‌ی عمومی است؛ بقیه‌ی نام ناشر دقیقاً همان‌طور که نوشته شده مقایسه می‌شود."),
                    new HelpBullets(
                    [
                        "«نو» با «فرهنگ نشر نو» یکی در نظر گرفته می‌شود.",
                        "«نوین» با «نوین توسعه» (و «نشر نوین توسعه») یکی در نظر گرفته می‌شود.",
                        "«ماهور» با «موسسه فرهنگی و هنری ماهور» یکی در نظر گرفته می‌شود.",
                        "«کتاب کوله پشتی» با «کوله پشتی» یکی در نظر گرفته می‌شود.",
                        "«موسسه فرهنگی هنری جهان کتاب» با «جهان کتاب» یکی در نظر گرفته می‌شود.",
                    ]),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "خارج از همین فهرستِ محدود، تطبیقِ نام ناشر همیشه دقیق است — یعنی دو نام ناشر که واقعاً متفاوت‌اند (نه یکی از این معادل‌های شناخته‌شده)، هیچ‌وقت به‌اشتباه یکی در نظر گرفته نمی‌شوند."),
                    new HelpSubheading("مترجم — عناوین و القاب"),
                    new HelpParagraph("یک عنوان/لقبِ ابتدای نامِ مترجم — مثل «دکتر»، «مهندس»، «پروفسور»، «استاد»، «آقای»، «خانم»، «سید» یا «حاج» — در مقایسه نادیده گرفته می‌شود؛ یعنی «دکتر مهدی فروغ» و «مهدی فروغ» یک مترجم شناخته می‌شوند. این حذف فقط وقتی رخ می‌دهد که این کلمه دقیقاً اولین کلمه‌ی نام باشد، نه بخشی از یک نام دیگر — برای مثال نام «سیدین» دست‌نخورده باقی می‌ماند."),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "این قابلیت فقط عنوان/لقب را نادیده می‌گیرد؛ تفاوت‌های املایی/اسمی واقعی بین دو مترجم (مثلاً یک حرف متفاوت در نام خانوادگی) هرگز به‌طور خودکار یکسان در نظر گرفته نمی‌شود."),
                ]);
        }

        /// <summary>
        /// Covers each setting in the search-settings window, with its screenshot. Input and output
        /// currencies are chosen independently. The optional translator, size and binding filters
        /// are explained. A minimum price difference in toman defaults to zero, so any positive
        /// increase counts, and applies only when "only higher price" is on. The automatic option
        /// skips the confirmation dialog after normal or credit-exhausted endings, but never after
        /// a manual stop. Enabling more than one site turns "only higher price" on and locks it.
        /// </summary>
        private static HelpSection BuildSearchSettings()
        {
            return new HelpSection(
                "search-settings", "تنظیمات جست‌وجو", "⚙️",
                [
                    new HelpParagraph("پیش از اجرای جست‌وجو، بهتر است سری به «تنظیمات جست‌وجو» بزنید و مطابق نیاز خودتان تنظیم کنید. این تنظیمات تا وقتی دوباره تغییرشان ندهید، برای جست‌وجوهای بعدی هم همین‌طور می‌مانند."),
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpSearchSettings,
                        "پنجره‌ی تنظیمات جست‌وجو"),
                    new HelpSubheading("واحد پولی (تومان / ریال)"),
                    new HelpParagraph("می‌توانید واحد پولی فایل ورودی و فایل خروجی را جداگانه انتخاب کنید — مثلاً فایل ورودی‌تان به تومان باشد اما خروجی را به ریال بخواهید. این دو کاملاً مستقل از هم هستند."),
                    new HelpCallout(
                        HelpCalloutKind.Important,
                        "واحد قیمتِ ورودی انتخاب‌شده در همین تنظیمات باید دقیقاً با واحد واقعیِ قیمت‌های نوشته‌شده در فایل ورودی یکسان باشد. مثلاً اگر قیمت‌های فایل ورودی‌تان بر حسب ریال هستند اما واحد قیمت ورودی در تنظیمات روی «تومان» انتخاب شده باشد، برنامه همان عددهای ریالی را ده برابر بزرگ‌تر از مقدار واقعی‌شان تفسیر می‌کند (چون هر عدد ورودی، وقتی واحدش «تومان» انتخاب شده باشد، در ۱۰ ضرب می‌شود تا به ریال — واحد ذخیره‌سازی داخلی برنامه — تبدیل شود). همین جابه‌جایی می‌تواند باعث شود مقایسه‌ی قیمت‌ها کاملاً اشتباه شود و در نتیجه هیچ کتابی واجد شرایط آپدیت شناخته نشود. پیش از هر جست‌وجو، این تنظیم را با واحد واقعی قیمت‌های فایل ورودی‌تان مطابقت بدهید."),
                    new HelpSubheading("فیلترهای اختیاری تطبیق: مترجم، قطع، نوع جلد"),
                    new HelpParagraph("این سه چک‌باکس مشخص می‌کنند که در تشخیص «همان کتاب بودن»، علاوه بر شابک و ناشر، این فیلدها هم بررسی شوند یا نه."),
                    new HelpBullets(
                    [
                        "روشن‌کردن هر فیلد دقت تطبیق را بالاتر می‌برد — یعنی احتمال کمتر می‌شود که کتاب اشتباهی (مثلاً چاپ یا ترجمه‌ی دیگری از همان کتاب) به‌جای کتاب واقعی شما در نظر گرفته شود.",
                        "خاموش‌کردن یک فیلد باعث می‌شود کتاب‌هایی که فقط در همان فیلد فرق دارند هم «تطابق» در نظر گرفته شوند — مفید وقتی می‌دانید داده‌ی آن فیلد در فایل شما یا در سایت‌ها ناقص یا نامنظم است و نمی‌خواهید به‌خاطر آن، کتاب‌های درست هم رد شوند.",
                    ]),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "اگر یک فیلد را خاموش کنید اما آن کتاب باز هم آپدیت شود، در فایل گزارش (ستون «اختلاف‌های نادیده‌گرفته‌شده») می‌بینید که آیا واقعاً در آن فیلد فرقی وجود داشته یا نه — بخش «ستون اختلاف‌های نادیده‌گرفته‌شده» را ببینید."),
                    new HelpSubheading("حداقل اختلاف قیمت"),
                    new HelpParagraph("می‌توانید حداقل مقدار اختلاف قیمت (به تومان) را تعیین کنید تا فقط زمانی که قیمت سایت به‌اندازه‌ی کافی از قیمت فعلی شما بیشتر باشد، آپدیت انجام شود. اگر این مقدار را صفر بگذارید (پیش‌فرض)، هر اختلاف مثبتی، هرچند کوچک، کافی است."),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "این گزینه فقط وقتی معنا دارد که «فقط بالاترین قیمت» روشن باشد؛ در غیر این صورت غیرفعال نمایش داده می‌شود (توضیح کامل در بخش بعد)."),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "از این گزینه می‌توانید برای مدیریت هوشمندانه‌ی مصرف اعتبار هم استفاده کنید: وقتی افزایش قیمت یک کتاب خیلی ناچیز باشد، معمولاً ارزش مصرف یک واحد اعتبار برای ثبت همان تغییر کوچک را ندارد. با تعیین یک حداقل اختلاف معقول، فقط کتاب‌هایی آپدیت و از اعتبار شما کسر می‌شوند که افزایش قیمتشان واقعاً به‌اندازه‌ی هزینه‌ی همان یک واحد اعتبار می‌ارزد."),
                    new HelpSubheading("گزینه‌ی «خودکار»"),
                    new HelpParagraph("وقتی این گزینه روشن باشد، در پایان جست‌وجوهایی که بدون دخالت مستقیم شما تمام شده‌اند (پایان عادی یا تمام‌شدن اعتبار)، دیالوگ تأیید کسر اعتبار نمایش داده نمی‌شود و برنامه خودش ادامه می‌دهد: اعتبار کسر می‌شود و فایل خروجی و گزارش ساخته می‌شوند. این برای زمانی مفید است که می‌خواهید برنامه را اجرا کنید و بدون نشستن پای سیستم کار دیگری انجام دهید."),
                    new HelpCallout(
                        HelpCalloutKind.Important,
                        "اگر خودتان با دکمه‌ی «توقف» جست‌وجو را متوقف کنید، دیالوگ تأیید همیشه نمایش داده می‌شود — حتی اگر «خودکار» روشن باشد. دلیلش ساده است: وقتی خودتان دستی جست‌وجو را متوقف می‌کنید، یعنی پای سیستم هستید و بهتر است خودتان تصمیم نهایی را برای مصرف اعتبار روی یک نتیجه‌ی ناتمام بگیرید."),
                    new HelpSubheading("انتخاب سایت‌های جست‌وجو"),
                    new HelpParagraph("می‌توانید مشخص کنید جست‌وجو در کدام سایت(های) فروش کتاب انجام شود. اگر بیش از یک سایت را هم‌زمان فعال کنید، برنامه هر کتاب را در همه‌ی آن سایت‌ها جست‌وجو می‌کند و در نهایت بالاترین قیمت پیداشده را در نظر می‌گیرد."),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "اگر بیش از یک سایت را هم‌زمان فعال کنید، گزینه‌ی «فقط بالاترین قیمت» به‌طور خودکار روشن و قفل می‌شود و امکان خاموش‌کردنش نیست. دلیل این محدودیت در بخش بعد توضیح داده شده."),
                ]);
        }

        /// <summary>
        /// Contrasts the two states of the "only higher price" option. On, which the heading marks
        /// as default, only books whose site price exceeds the file price are updated. Off, any
        /// matched book is written whether its price went up, down or stayed the same. The warning
        /// links this to higher credit use and mentions a confirmation prompt before the option can
        /// be turned off. A closing paragraph names full price synchronisation as the typical
        /// reason to disable it.
        /// </summary>
        private static HelpSection BuildOnlyHigherPrice()
        {
            return new HelpSection(
                "only-higher-price", "گزینه‌ی «فقط بالاترین قیمت»", "📈",
                [
                    new HelpParagraph("این یکی از مهم‌ترین تنظیمات برنامه است، چون مستقیم روی مصرف اعتبار شما اثر می‌گذارد."),
                    new HelpSubheading("وقتی روشن است (پیش‌فرض)"),
                    new HelpParagraph("فقط کتاب‌هایی آپدیت می‌شوند که قیمت پیداشده در سایت، واقعاً از قیمت فعلی فایل شما بیشتر باشد. کتاب‌هایی که قیمت‌شان تغییر نکرده یا حتی کمتر شده، دست‌نخورده باقی می‌مانند و اعتباری هم برایشان مصرف نمی‌شود."),
                    new HelpSubheading("وقتی خاموش است"),
                    new HelpParagraph("شرط «قیمت باید بیشتر باشد» به‌کلی نادیده گرفته می‌شود. یعنی هر کتابی که با موفقیت در سایت پیدا و تطبیق داده شود، در فایل خروجی نوشته می‌شود — چه قیمتش بیشتر شده باشد، چه کمتر، چه یکسان باشد."),
                    new HelpCallout(
                        HelpCalloutKind.Warning,
                        "چون هر کتاب تطبیق‌یافته آپدیت می‌شود (نه فقط آن‌هایی که واقعاً گران‌تر شده‌اند)، خاموش‌کردن این گزینه معمولاً باعث می‌شود تعداد بیشتری کتاب آپدیت شود — و در نتیجه اعتبار بیشتری هم مصرف شود. برنامه پیش از غیرفعال‌کردن این گزینه، همین هشدار را با یک پیام تأیید به شما نشان می‌دهد."),
                    new HelpParagraph("این گزینه معمولاً برای کارهایی مثل همگام‌سازی کامل قیمت‌ها (نه فقط گران‌شده‌ها) یا بررسی وضعیت همه‌ی کتاب‌ها بدون توجه به جهت تغییر قیمت مفید است."),
                ]);
        }

        /// <summary>
        /// Follows one run from start to finish with two main-window screenshots, one idle and one
        /// during processing. It gives three numbered steps and then describes a summary dialog
        /// shown before any book is searched, which uses already-fetched license data without a new
        /// server call. Cancelling there changes nothing. It then covers the stop button, the
        /// locked license menu and read-only settings during a run, and the three ways a run ends.
        /// The separate zero-update case offers a yes/no choice: yes builds only the report, no
        /// builds nothing, and no credit is taken either way.
        /// </summary>
        private static HelpSection BuildRunningSearch()
        {
            return new HelpSection(
                "running-search", "اجرای یک جست‌وجو", "▶️",
                [
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpMainEmpty,
                        "پنجره‌ی اصلی — پیش از شروع جست‌وجو"),
                    new HelpBullets(
                    [
                        "فایل اکسل ورودی را انتخاب کنید.",
                        "سایت(های) موردنظر برای جست‌وجو را از پنجره‌ی اصلی فعال کنید.",
                        "روی دکمه‌ی شروع بزنید.",
                    ], ordered: true),
                    new HelpSubheading("دیالوگ تأیید پیش از شروع"),
                    new HelpParagraph("بلافاصله بعد از کلیک روی «شروع»، و پیش از اینکه هیچ کتابی واقعاً جست‌وجو شود، یک دیالوگ خلاصه نمایش داده می‌شود تا تنظیمات همان اجرا را یک‌بار مرور کنید: واحد قیمت ورودی/خروجی، منابع فعال، وضعیت فیلترهای اختیاری (مترجم/قطع/نوع جلد) و «فقط بالاترین قیمت»، آستانه‌ی حداقل اختلاف قیمت (اگر فعال باشد)، و نوع دسترسی — بسته‌ی زمانی فعال، یا اعتبار همراه با مقدار باقی‌مانده‌اش. این دیالوگ هیچ تماس جدیدی با سرور لایسنس برقرار نمی‌کند؛ فقط همان اطلاعاتی را که لحظاتی قبل گرفته شده خلاصه نشان می‌دهد."),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "اگر روی «خیر»/لغو بزنید، جست‌وجو اصلاً شروع نمی‌شود، هیچ اعتباری کسر نمی‌شود و هیچ تنظیمی تغییر نمی‌کند — برنامه دقیقاً به همان حالت قبل از زدن دکمه‌ی «شروع» برمی‌گردد."),
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpMainProcessing,
                        "پنجره‌ی اصلی حین اجرای جست‌وجو — نوار پیشرفت و وضعیت هر کتاب"),
                    new HelpParagraph("در حین اجرا، نوار پیشرفت و زمان سپری‌شده نمایش داده می‌شود. می‌توانید هر لحظه با دکمه‌ی «توقف»، جست‌وجو را متوقف کنید — در این حالت هم، هر کتابی که تا آن لحظه با موفقیت آپدیت شده، در نتیجه‌ی نهایی لحاظ می‌شود."),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "در طول یک جست‌وجوی درحال‌اجرا، منوی «لایسنس» غیرفعال می‌شود. «تنظیمات جست‌وجو» بسته نمی‌شود، اما به‌صورت فقط‌خواندنی باز می‌شود — می‌توانید تنظیمات همان اجرا را ببینید، اما تغییرشان نمی‌توانید بدهید. این عمدی است: تنظیماتی که با آن‌ها جست‌وجو شروع شده، تا پایان همان جست‌وجو ثابت می‌مانند."),
                    new HelpParagraph("جست‌وجو به یکی از این سه صورت پایان می‌یابد: تمام‌شدن عادی لیست کتاب‌ها، توقف دستی توسط شما، یا تمام‌شدن اعتبار حساب لایسنس. در هر سه حالت — به‌جز وقتی هیچ کتابی آپدیت نشده باشد که رفتارش جدا توضیح داده شده — پس از پایان (مگر در حالت «خودکار» طبق توضیح قبل)، یک دیالوگ خلاصه‌ی نتیجه و تأیید کسر اعتبار نمایش داده می‌شود."),
                    new HelpSubheading("وقتی هیچ کتابی آپدیت نشود"),
                    new HelpParagraph("اگر جست‌وجو کامل شود اما هیچ کتابی واجد شرایط آپدیت نباشد، برنامه فایل خروجی اکسل نمی‌سازد — چون چیزی برای نوشتن در آن وجود ندارد. در عوض، از شما پرسیده می‌شود که آیا می‌خواهید فایل گزارش ساخته شود یا نه. این گزارش، حتی بدون هیچ کتاب آپدیت‌شده‌ای، می‌تواند مفید باشد چون شیت‌های «آپدیت‌نشده‌ها» و «لیست عدم تطابق» را دارد و دلیل دقیق رد‌شدن هر کتاب را نشان می‌دهد."),
                    new HelpBullets(
                    [
                        "اگر «بله» را انتخاب کنید: فقط فایل گزارش ساخته می‌شود (بدون فایل خروجی اکسل، چون کتاب آپدیت‌شده‌ای وجود ندارد).",
                        "اگر «خیر» را انتخاب کنید: هیچ فایلی ساخته نمی‌شود و جست‌وجو همان‌جا تمام می‌شود.",
                    ]),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "در این حالت، چون هیچ کتابی آپدیت نشده، هیچ اعتباری هم کسر نمی‌شود — چه گزارش را بسازید، چه نه."),
                ]);
        }

        /// <summary>
        /// Describes the output workbook. It holds one row per input book, in input order, not only
        /// the updated ones. Its name carries the creation date and time, shown by the literal
        /// example in the second paragraph. A header line records date, sites, filters, price mode
        /// and currency. Updated rows take every field from the confirmed site result and are shown
        /// in green font. Other rows copy the input unchanged. Three numbered steps turn the output
        /// back into an input file, and the quantity column appears last only when the input had
        /// one.
        /// </summary>
        private static HelpSection BuildOutputExcel()
        {
            return new HelpSection(
                "output-excel", "فایل خروجی اکسل", "📤",
                [
                    new HelpParagraph("بعد از تأیید نهایی، یک فایل اکسل جدید ساخته می‌شود. این فایل شامل همه‌ی کتاب‌های فایل ورودی است — نه فقط آن‌هایی که قیمت‌شان آپدیت شده — و دقیقاً به همان ترتیبی که در فایل ورودی بودند. نام فایل شامل تاریخ و ساعت ساخت آن است، مثل:"),
                    new HelpParagraph("BookNewPrice_1405-05-09_20-32-44.xlsx"),
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpSampleOutput,
                        "نمونه‌ی واقعی یک فایل خروجی اکسل"),
                    new HelpParagraph("این فایل یک ردیف اطلاعاتی در بالای جدول دارد که تاریخ ساخت گزارش، سایت‌های فعال، فیلترهای فعال، حالت قیمت (فقط بالاترین قیمت یا همه) و واحد پولی را نشان می‌دهد — تا ماه‌ها بعد هم بدانید این فایل دقیقاً با چه تنظیماتی ساخته شده."),
                    new HelpSubheading("کدام کتاب‌ها با فونت سبز مشخص می‌شوند"),
                    new HelpParagraph("برای هر کتاب فایل ورودی، دقیقاً یک ردیف در این فایل نوشته می‌شود:"),
                    new HelpBullets(
                    [
                        "اگر قیمت آن کتاب واقعاً آپدیت شده باشد: تمام اطلاعات آن ردیف (عنوان، شابک، ناشر، مترجم، قطع، نوع جلد و قیمت) از همان نتیجه‌ای می‌آید که از سایت پیدا و تأیید شده  و رنگ فونتِ کل ردیف سبز می‌شود تا در نگاه اول مشخص باشد کدام کتاب‌ها آپدیت شده‌اند.",
                        "اگر آن کتاب آپدیت نشده باشد (چه قیمتی برایش پیدا نشده، چه پیدا شده ولی طبق تنظیمات شرایط آپدیت را نداشته)، همان اطلاعات و قیمتِ فایل ورودی بدون هیچ تغییری در آن ردیف نوشته می‌شود.",
                    ]),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "برخلاف کتاب‌های آپدیت‌نشده — که همان مقادیر فایل ورودی را نگه می‌دارند — عنوان، شابک، ناشر، مترجم، قطع و نوع جلدِ یک کتابِ واقعاً آپدیت‌شده از سایت خوانده می‌شود، نه از فایل ورودی"),
                    new HelpSubheading("استفاده از این فایل به‌عنوان ورودیِ جست‌وجوی بعدی"),
                    new HelpParagraph("چون این فایل همه‌ی کتاب‌های ورودی را (با قیمت‌های به‌روزشده) دارد، می‌توانید آن را مستقیماً به فایل ورودیِ جست‌وجوی بعدی تبدیل کنید:"),
                    new HelpBullets(
                    [
                        "دو ردیف اطلاعاتیِ بالای جدول را حذف کنید.",
                        "ستون «ردیف» را حذف کنید.",
                        "بقیه‌ی جدول را همان‌طور که هست، به‌عنوان فایل ورودیِ جست‌وجوی بعدی استفاده کنید.",
                    ], ordered: true),
                    new HelpParagraph("اگر فایل ورودی‌تان ستون اختیاری «تعداد» را داشته باشد (بخش «فرمت فایل ورودی اکسل» را ببینید)، همین فایل خروجی هم یک ستون «تعداد» به‌عنوان آخرین ستون خودش دارد — مقدار تعداد همان کتاب، دقیقاً همان‌طور که در فایل ورودی نوشته و نرمال‌سازی شده بود. اگر فایل ورودی‌تان این ستون را نداشته باشد، فایل خروجی هم آن را ندارد و دقیقاً همان قالب همیشگی‌اش را حفظ می‌کند."),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "این ستون فقط برای نمایش است — روی هیچ‌کدام از ستون‌های دیگر یا نتیجه‌ی جست‌وجو اثری ندارد؛ فقط به شما نشان می‌دهد از هر کتاب چند نسخه باید قیمت‌گذاری شود."),
                ]);
        }

        /// <summary>
        /// Describes the analytical report. The opening paragraph calls it six-sheet, and the table
        /// that follows has exactly six rows, one per sheet name with its contents. Adding or
        /// dropping a sheet means updating both. When the input has a quantity column, the top-20
        /// sheet shows two tables side by side: one ranked by per-copy price increase and one by
        /// total profit including copies. The final callout explains that without quantities every
        /// total assumes one copy per title, so real profit is the shown increase multiplied by
        /// stock held.
        /// </summary>
        private static HelpSection BuildReportFile()
        {
            return new HelpSection(
                "report-file", "فایل گزارش تحلیلی", "📊",
                [
                    new HelpParagraph("علاوه بر فایل خروجی، یک فایل گزارش کامل و شش‌شیتی هم ساخته می‌شود که تحلیل کاملی از کل جست‌وجو به شما می‌دهد — نه‌فقط لیست کتاب‌های آپدیت‌شده."),
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpSampleReportAllUpdated,
                        "نمونه‌ای از شیت «همه آپدیت‌شده‌ها» در یک فایل گزارش واقعی"),
                    new HelpTable(
                        ["نام شیت", "محتوا"],
                        new List<IReadOnlyList<string>>
                        {
                            new[] { "خلاصه اجرایی", "آمار کلی جست‌وجو: تعداد کتاب‌های بررسی‌شده، آپدیت‌شده، جمع سود و مواردی از این دست." },
                            new[] { "جزئیات کتاب‌ها", "لیست کامل کتاب‌های واجد شرایط با جزئیات هر کدام (اگر فایل ورودی ستون «تعداد» را داشته باشد، یک ستون «تعداد» هم به این جدول اضافه می‌شود)." },
                            new[] { "برترین ۲۰ کتاب", "۲۰ کتابی که بیشترین افزایش قیمت را داشته‌اند. اگر فایل ورودی ستون «تعداد» را داشته باشد، یک جدول دوم هم کنار همین جدول (نه زیر آن) اضافه می‌شود که بر اساس سود کل (با احتساب تعداد نسخه) رتبه‌بندی می‌کند — توضیح کامل زیر همین جدول." },
                            new[] { "همه آپدیت‌شده‌ها", "لیست کامل تمام کتاب‌های آپدیت‌شده، همراه با ستون «اختلاف‌های نادیده‌گرفته‌شده»." },
                            new[] { "آپدیت‌نشده‌ها", "کتاب‌هایی که آپدیت نشدند، به همراه دلیل هرکدام." },
                            new[] { "لیست عدم تطابق", "از میان کتاب‌های آپدیت‌نشده، فقط آن‌هایی که دلیل رد‌شدن‌شان «عدم تطابق یکی از فیلدها» بوده — با مقایسه‌ی مقدار فایل شما و مقدار سایت." },
                        }),
                    new HelpSubheading("دو رتبه‌بندی در شیت «برترین ۲۰ کتاب»"),
                    new HelpParagraph("وقتی فایل ورودی‌تان ستون «تعداد» را داشته باشد، این شیت به‌جای یک جدول، دو جدول کنار هم نشان می‌دهد — چون این دو جدول به دو سؤال متفاوت جواب می‌دهند:"),
                    new HelpBullets(
                    [
                        "جدول سمت راست («بر اساس اختلاف قیمت»): کدام کتاب‌ها، برای هر نسخه، بیشترین افزایش قیمت را داشته‌اند — بدون توجه به تعداد نسخه.",
                        "جدول سمت چپ («بر اساس سود کل»): با احتساب تعداد نسخه‌ی هر کتاب، کدام کتاب‌ها بیشترین سود کل را برای شما به همراه داشته‌اند.",
                    ]),
                    new HelpParagraph("این دو ترتیب می‌توانند کاملاً متفاوت باشند: کتابی با افزایش قیمت زیاد ولی فقط یک نسخه، ممکن است در جدول «سود کل» رتبه‌ی پایینی داشته باشد؛ درحالی‌که کتابی با افزایش قیمت کمتر ولی تعداد نسخه‌ی زیاد، در همان جدول رتبه‌ی بالاتری بگیرد."),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "اگر فایل ورودی‌تان ستون «تعداد» را نداشته باشد، این شیت فقط همان یک جدول همیشگی (بر اساس اختلاف قیمت) را دارد — جدول دوم اصلاً نمایش داده نمی‌شود."),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "همه‌ی شیت‌ها (به‌جز «خلاصه اجرایی») در بالای جدول خودشان یک خط اطلاعاتی دارند: تاریخ ساخت گزارش، سایت‌های فعال و فیلترهای فعال آن اجرا — تا هر شیت به‌تنهایی هم قابل‌فهم باشد."),
                    new HelpCallout(
                        HelpCalloutKind.Important,
                        "اگر فایل ورودی‌تان ستون اختیاری «تعداد» را نداشته باشد، همه‌ی محاسبات و اعداد این فایل (از جمله جمع سود در «خلاصه اجرایی») بر مبنای فقط یک نسخه از هر عنوان کتاب حساب می‌شوند — یعنی صرفاً میزان افزایش قیمت همان یک نسخه، نه موجودی واقعی آن کتاب در انبار شما. اگر از یک عنوان چند نسخه در انبار داشته باشید، سود واقعی شما برای آن کتاب چند برابر عددی است که در گزارش می‌بینید؛ برای رسیدن به سود واقعی، باید افزایش قیمت هر کتاب را در تعداد نسخه‌های موجود از آن در انبار ضرب کنید. اگر ستون «تعداد» را داشته باشید (بخش «فرمت فایل ورودی اکسل» را ببینید)، این ضرب را خودِ گزارش برایتان انجام می‌دهد و اعداد مالی از قبل بر مبنای تعداد نسخه‌ی واقعی محاسبه شده‌اند."),
                ]);
        }

        /// <summary>
        /// Lists every reason the report can give for a book not being updated, as an eight-row
        /// table with two cells per row under two headers. The reasons cover no matching book by
        /// ISBN, publisher mismatch, the three optional-field mismatches, no higher price, an
        /// increase below the configured minimum, and temporary site or timeout errors. The note
        /// adds that the optional-field mismatches appear only for filters that were switched on,
        /// so a disabled size filter never rejects a book.
        /// </summary>
        private static HelpSection BuildUpdateStatus()
        {
            return new HelpSection(
                "update-status", "وضعیت‌های آپدیت — چرا یک کتاب آپدیت نشد", "🔍",
                [
                    new HelpParagraph("برای هر کتابی که آپدیت نشود، برنامه دلیل مشخصی را در شیت «آپدیت‌نشده‌ها»ی فایل گزارش ثبت می‌کند. دلایل ممکن اینها هستند:"),
                    new HelpTable(
                        ["دلیل", "یعنی چه"],
                        new List<IReadOnlyList<string>>
                        {
                            new[] { "کتاب منطبقی یافت نشد", "کتاب اصلاً در سایت(های) فعال پیدا نشد، یا شابک آن با هیچ نتیجه‌ای یکی نبود." },
                            new[] { "عدم تطابق ناشر", "کتابی با همان شابک پیدا شد اما نام ناشرش با فایل شما فرق داشت." },
                            new[] { "عدم تطابق مترجم", "فقط وقتی رخ می‌دهد که فیلتر «مترجم» روشن باشد؛ یعنی هیچ مترجم مشترکی بین فایل شما و سایت پیدا نشد." },
                            new[] { "عدم تطابق قطع", "فقط وقتی فیلتر «قطع» روشن باشد؛ قطع کتاب با فایل شما فرق داشت." },
                            new[] { "عدم تطابق نوع جلد", "فقط وقتی فیلتر «نوع جلد» روشن باشد؛ نوع جلد با فایل شما فرق داشت." },
                            new[] { "قیمت آپدیت نشد (قیمت بالاتری یافت نشد)", "کتاب دقیقاً پیدا و تطبیق داده شد، اما قیمت سایت بیشتر از قیمت فایل شما نبود." },
                            new[] { "قیمت آپدیت نشد (اختلاف قیمت کمتر از حد تعیین‌شده بود)", "قیمت سایت بیشتر بود اما به‌اندازه‌ی «حداقل اختلاف قیمت» تعیین‌شده در تنظیمات نبود." },
                            new[] { "خطای سایت / اتمام زمان درخواست / جست‌وجو ناموفق بود", "مشکل فنی موقت هنگام باز کردن یا خواندن صفحه‌ی سایت — معمولاً با اجرای دوباره برطرف می‌شود." },
                        }),
                    new HelpCallout(
                        HelpCalloutKind.Note,
                        "«عدم تطابق مترجم/قطع/نوع جلد» فقط برای فیلدهایی ثبت می‌شود که فیلترشان در تنظیمات جست‌وجو روشن بوده. اگر مثلاً فیلتر «قطع» را خاموش کرده باشید، تفاوت در قطع هرگز باعث رد‌شدن کتاب نمی‌شود."),
                ]);
        }

        /// <summary>
        /// Explains the report column that lists differences in filters the user had turned off.
        /// Such books were updated even though, for example, the size on the site differed from the
        /// input. The column is informational only and helps decide whether to re-enable that
        /// filter. The caption places the column at the left edge of the screenshot, consistent
        /// with the right-to-left sheet.
        /// </summary>
        private static HelpSection BuildIgnoredDifferences()
        {
            return new HelpSection(
                "ignored-differences", "ستون «اختلاف‌های نادیده‌گرفته‌شده»", "🧩",
                [
                    new HelpParagraph("این ستون در شیت «همه آپدیت‌شده‌ها»ی فایل گزارش قرار دارد و برای بررسی و اطمینان بیشتر شماست، نه چیزی که روی نتیجه‌ی جست‌وجو اثر بگذارد."),
                    new HelpParagraph("اگر یکی از فیلترهای اختیاری (مترجم، قطع، نوع جلد) را در تنظیمات خاموش کرده باشید، ممکن است کتابی آپدیت شود درحالی‌که در همان فیلد خاموش‌شده، واقعاً با سایت فرق داشته — چون آن فیلد اصلاً بررسی نشده. این ستون دقیقاً همین موارد را برای شما فهرست می‌کند."),
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpSampleReportAllUpdated,
                        "ستون «اختلاف‌های نادیده‌گرفته‌شده» در انتهای شیت «همه آپدیت‌شده‌ها» (ستون سمت چپ تصویر)"),
                    new HelpParagraph("مثلاً اگر مقدار این ستون برای یک کتاب «قطع» باشد، یعنی: این کتاب آپدیت شده، اما قطع آن در سایت با قطع نوشته‌شده در فایل ورودی شما یکی نبوده — و چون فیلتر «قطع» خاموش بوده، همین تفاوت مانع آپدیت‌شدن نشده است."),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "این ستون به شما کمک می‌کند تصمیم بگیرید که آیا باید آن فیلتر را دوباره روشن کنید یا نه — مثلاً اگر می‌بینید این تفاوت‌ها زیاد و واقعی هستند، شاید بهتر باشد فیلتر مربوطه را روشن کنید."),
                ]);
        }

        /// <summary>
        /// Explains the mismatch sheet. It holds only not-updated books rejected for a field
        /// mismatch on publisher, translator, size or binding, never those not found or priced
        /// lower. Each of the four fields appears as two adjacent columns, input value and site
        /// value, and real differences are highlighted in pale red. The tip presents it as a way to
        /// spot typing errors in the input file.
        /// </summary>
        private static HelpSection BuildMismatchList()
        {
            return new HelpSection(
                "mismatch-list", "شیت «لیست عدم تطابق»", "🧾",
                [
                    new HelpParagraph("این شیت از فایل گزارش، از میان همه‌ی کتاب‌های آپدیت‌نشده، فقط آن‌هایی را نشان می‌دهد که دلیل رد‌شدن‌شان «عدم تطابق» یکی از فیلدها بوده (ناشر، مترجم، قطع یا نوع جلد) — نه دلایلی مثل «پیدا نشد» یا «قیمت پایین‌تر بود»."),
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpSampleReportMismatch,
                        "نمونه‌ی واقعی شیت «لیست عدم تطابق» — مقدار فایل اکسل و مقدار سایت کنار هم"),
                    new HelpParagraph("برای هر کدام از این چهار فیلد، دو ستون کنار هم نمایش داده می‌شود: مقداری که در فایل ورودی شما بوده، و مقداری که در سایت پیدا شده. جایی که این دو واقعاً باهم فرق دارند، با رنگ قرمز کم‌رنگ مشخص می‌شود تا سریع بفهمید مشکل دقیقاً کجاست."),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "این شیت خیلی به شناسایی اشتباهات تایپی در فایل ورودی کمک می‌کند — مثلاً اگر نام ناشر در فایل شما کمی متفاوت از نام رسمی ثبت‌شده در سایت نوشته شده باشد، این‌جا مشخص می‌شود."),
                ]);
        }

        /// <summary>
        /// A single unheaded bullet list of practical advice. Test with a small file first, check
        /// the not-updated and mismatch sheets when counts are low, disable a filter whose data is
        /// messy, and check remaining credit before large runs.
        /// </summary>
        private static HelpSection BuildTips()
        {
            return new HelpSection(
                "tips", "نکات کاربردی", "💡",
                [
                    new HelpBullets(
                    [
                        "پیش از یک اجرای بزرگ، اول با یک فایل کوچک (چند کتاب) تست کنید تا از درستی فرمت فایل ورودی مطمئن شوید.",
                        "اگر تعداد کتاب‌های آپدیت‌شده کمتر از انتظارتان بود، اول شیت «آپدیت‌نشده‌ها» و «لیست عدم تطابق» را چک کنید — معمولاً دلیل آن‌جا مشخص است.",
                        "اگر می‌دانید فایل ورودی‌تان در یکی از فیلدهای مترجم/قطع/نوع جلد داده‌ی ناقص یا نامنظم دارد، همان فیلتر را موقتاً خاموش کنید.",
                        "همیشه پیش از اجراهای بزرگ، اعتبار باقی‌مانده را از پنجره‌ی لایسنس بررسی کنید.",
                    ]),
                ]);
        }

        /// <summary>
        /// A single bullet list of frequent mistakes. These include moving or deleting input
        /// columns, starting with no site selected, assuming that disabling "only higher price"
        /// only speeds things up when it also raises credit use, keeping the input or output file
        /// open in Excel during a run, and not checking credit beforehand.
        /// </summary>
        private static HelpSection BuildCommonMistakes()
        {
            return new HelpSection(
                "common-mistakes", "اشتباهات رایج", "⚠️",
                [
                    new HelpBullets(
                    [
                        "جابه‌جایی یا حذف یکی از ستون‌های فایل ورودی — ترتیب ستون‌ها ثابت است و باید دقیقاً رعایت شود.",
                        "فراموش‌کردن انتخاب حداقل یک سایت جست‌وجو پیش از شروع.",
                        "تصور اینکه خاموش‌کردن «فقط بالاترین قیمت» فقط سرعت کار را بیشتر می‌کند — درحالی‌که مصرف اعتبار را هم افزایش می‌دهد.",
                        "بازکردن فایل ورودی یا خروجی در اکسل هم‌زمان با اجرای جست‌وجو (ممکن است باعث خطای دسترسی به فایل شود).",
                        "فراموش‌کردن بررسی اعتبار باقی‌مانده پیش از یک اجرای بزرگ.",
                    ]),
                ]);
        }

        /// <summary>
        /// Each question is a HelpSubheading immediately followed by the HelpParagraph that answers
        /// it, five pairs in all. New entries should keep that pairing so questions and answers
        /// stay together. The answers point back to the status and support sections by heading, and
        /// state that the input file is only read and results always go to a new file.
        /// </summary>
        private static HelpSection BuildFaq()
        {
            return new HelpSection(
                "faq", "سوالات متداول", "❓",
                [
                    new HelpSubheading("آیا می‌توانم جست‌وجو را وسط راه متوقف کنم؟"),
                    new HelpParagraph("بله. با دکمه‌ی «توقف» می‌توانید هر لحظه متوقف کنید. کتاب‌هایی که تا آن لحظه با موفقیت آپدیت شده‌اند از دست نمی‌روند و در نتیجه‌ی نهایی لحاظ می‌شوند."),
                    new HelpSubheading("اگر وسط جست‌وجو اینترنت قطع شود چه می‌شود؟"),
                    new HelpParagraph("کتاب‌های بررسی‌نشده با دلیل خطای فنی (خطای سایت/اتمام زمان درخواست) در گزارش ثبت می‌شوند. کافی است بعداً همان فایل را دوباره اجرا کنید."),
                    new HelpSubheading("چرا تعداد کتاب‌های آپدیت‌شده کمتر از چیزی است که انتظار داشتم؟"),
                    new HelpParagraph("شیت‌های «آپدیت‌نشده‌ها» و «لیست عدم تطابق» را ببینید — دلیل دقیق هر کتاب آن‌جا نوشته شده (بخش «وضعیت‌های آپدیت» را ببینید)."),
                    new HelpSubheading("آیا فایل ورودی من تغییر می‌کند؟"),
                    new HelpParagraph("خیر. فایل ورودی شما فقط خوانده می‌شود و هیچ‌وقت تغییر نمی‌کند. نتیجه همیشه در یک فایل خروجی جدید و جداگانه نوشته می‌شود."),
                    new HelpSubheading("اعتبارم تمام شده، الان چه کار کنم؟"),
                    new HelpParagraph("برای شارژ اعتبار با پشتیبانی تماس بگیرید (بخش «پشتیبانی و تماس»). جست‌وجوهای انجام‌شده تا لحظه‌ی تمام‌شدن اعتبار از بین نمی‌روند."),
                ]);
        }

        /// <summary>
        /// Starts with the "license not active" screenshot, then groups problems under subheadings.
        /// A search that will not start gets a checklist for license, credit and connection. A
        /// hardware-mismatch message is explained as activation on another machine. A workbook that
        /// fails to open means checking the .xlsx format and column order. A stale credit figure
        /// means pressing the refresh button in the license window.
        /// </summary>
        private static HelpSection BuildTroubleshooting()
        {
            return new HelpSection(
                "troubleshooting", "عیب‌یابی", "🛠️",
                [
                    new HelpImage(
                        BookPriceUpdateUI.Properties.Resources.HelpLicenseNotActive,
                        "نمونه‌ی پیام وضعیت «لایسنس فعال نیست» در پنجره‌ی اصلی"),
                    new HelpSubheading("جست‌وجو اصلاً شروع نمی‌شود"),
                    new HelpBullets(
                    [
                        "از پنجره‌ی «لایسنس» مطمئن شوید وضعیت «فعال» است.",
                        "مطمئن شوید اعتبار باقی‌مانده صفر نیست (دکمه‌ی «به‌روزرسانی اعتبار» را بزنید).",
                        "اتصال اینترنت را بررسی کنید.",
                    ]),
                    new HelpSubheading("پیام «عدم تطابق سخت‌افزار»"),
                    new HelpParagraph("یعنی این لایسنس روی دستگاه دیگری فعال شده. برای انتقال لایسنس به این دستگاه با پشتیبانی تماس بگیرید و شناسه‌ی سخت‌افزاری (Hardware ID) نمایش‌داده‌شده در پنجره‌ی لایسنس را برایشان ارسال کنید."),
                    new HelpSubheading("فایل اکسل باز نمی‌شود یا خطا می‌دهد"),
                    new HelpBullets(
                    [
                        "مطمئن شوید فایل، فرمت اکسل (.xlsx) است و باز نبودن آن در برنامه‌ی دیگری (مثل Excel) هنگام اجرا.",
                        "ترتیب و نام ستون‌ها را با بخش «فرمت فایل ورودی اکسل» مقایسه کنید.",
                    ]),
                    new HelpSubheading("عدد اعتبار به‌روز نمی‌شود"),
                    new HelpParagraph("روی دکمه‌ی «به‌روزرسانی اعتبار» در پنجره‌ی لایسنس بزنید تا آخرین مقدار از سرور گرفته شود. اگر با خطا مواجه شدید، اتصال اینترنت را بررسی و دوباره تلاش کنید."),
                ]);
        }

        /// <summary>
        /// Closing section: why to contact support (expired license, moving to a new machine, which
        /// needs the target machine's Hardware ID, and unresolved problems), followed by the
        /// contact channels as literal bullet strings and a final tip naming where to buy licenses
        /// or credit. Other sections send readers here by the heading «پشتیبانی و تماس», so that
        /// heading has to stay in step with their references.
        /// </summary>
        private static HelpSection BuildContactSupport()
        {
            return new HelpSection(
                "contact-support", "پشتیبانی و تماس", "📞",
                [
                    new HelpParagraph("برای هرکدام از موارد زیر، لطفاً با پشتیبانی این نرم‌افزار تماس بگیرید:"),
                    new HelpBullets(
                    [
                        "تمدید لایسنسی که منقضی شده.",
                        "انتقال لایسنس به دستگاه جدید (نیاز به Hardware ID دستگاه مقصد دارد).",
                        "هر مشکل فنی که در بخش «عیب‌یابی» راه‌حلی برایش پیدا نکردید.",
                    ]),
                    new HelpSubheading("راه‌های تماس با پشتیبانی"),
                    new HelpBullets(
                    [
                        "تلفن: 09000000000",
                        "ایمیل: support@bookprice.example",
                    ]),
                    new HelpCallout(
                        HelpCalloutKind.Tip,
                        "برای خرید لایسنس جدید یا افزایش اعتبار، به ربات بله bookprice_license_bot@ مراجعه کنید."),
                ]);
        }
    }
}
