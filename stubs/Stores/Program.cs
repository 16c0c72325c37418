// Stand-in for the three bookstore websites (www.iranketab.ir, www.30book.com, bennubook.com), which
// cannot be reached from here. One HTTPS server on 127.0.0.1 (port from STORES_PORT, default 8443, with
// a self-signed certificate made at start) answers the three hostnames by Host header. Its pages are
// built from the catalogue files beside it, in the markup that the search clients and extractors of
// BookPriceUpdate read; nothing else is served.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

string[] hosts = ["www.iranketab.ir", "www.30book.com", "bennubook.com"];
var catalogue = new Dictionary<string, Item[]>
{
    [hosts[0]] = Load("iranketab.tsv"),
    [hosts[1]] = Load("30book.tsv"),
    [hosts[2]] = Load("bennubook.tsv"),
};
int port = int.TryParse(Environment.GetEnvironmentVariable("STORES_PORT"), out var p) ? p : 8443;

var builder = WebApplication.CreateSlimBuilder(args);
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, l => l.UseHttps(Certificate(hosts))));
var app = builder.Build();
app.Run(async context =>
{
    var request = context.Request;
    var items = catalogue.GetValueOrDefault(request.Host.Host) ?? [];
    var path = (request.Path.Value ?? "").Trim('/').Split('/');
    string? body = (request.Host.Host, path[0]) switch
    {
        ("www.iranketab.ir", "result") when path.Length == 2 => IranKetabResult(items, path[1]),
        ("www.iranketab.ir", "book") when path.Length == 2 => IranKetabBook(items, path[1]),
        ("www.30book.com", "search") when path.Length == 2 =>
            ThirtyBookSearch(items, path[1], int.TryParse(request.Query["pg"], out var pg) ? pg : 0),
        ("www.30book.com", "book") when path.Length == 2 => ThirtyBookBook(items, path[1]),
        ("bennubook.com", "all-products") => BennuSearch(items, request.Query["name"].ToString()),
        ("bennubook.com", "product") when path.Length == 2 => BennuProduct(items, path[1]),
        _ => null
    };
    context.Response.StatusCode = body == null ? 404 : 200;
    context.Response.ContentType = "text/html; charset=utf-8";
    await context.Response.WriteAsync(Html(body ?? "<h1>404</h1>"));
});
app.Run();

// /result/{isbn}: a link to each book page holding an edition with that ISBN.
static string IranKetabResult(Item[] items, string isbn) =>
    string.Concat(items.Where(b => Digits(b.Isbn) == Digits(isbn)).DistinctBy(b => b.Page)
        .Select(b => $"<div class=\"product-card\"><a href=\"/book/{b.Page}\">{E(b.Title)}</a></div>"));

// /book/{id}: one card per edition, label/value pairs; a card with more than two translators shows
// two and a «مترجم … دیگر» button (last in its row) that names a modal holding one span per name.
// An edition with no price is unavailable: its card shows «ناموجود» in place of the price.
static string? IranKetabBook(Item[] items, string id)
{
    var editions = items.Where(b => b.Page == id).ToArray();
    if (editions.Length == 0) return null;
    string cards = "", modals = "";
    for (int i = 0; i < editions.Length; i++)
    {
        var b = editions[i];
        string button = "";
        if (b.Translators.Length > 2)
        {
            button = $"<button type=\"button\" data-bs-target=\"#translators-{i}\">و {b.Translators.Length - 2} مترجم دیگر</button>";
            modals += $"<div class=\"modal\" id=\"translators-{i}\" style=\"display:none\">{string.Concat(b.Translators.Select(t => $"<span>{E(t)}</span>"))}</div>";
        }
        string Pair(string label, string value, string extra = "") =>
            $"<li><span class=\"label\">{label}:</span><span class=\"value\">{E(value)}</span>{extra}</li>";
        cards += $"""
            <div id="p-{b.Page}-{i}" class="product"><h2>{E(b.Title)}</h2><ul>
            {Pair("شابک", b.Isbn)}{Pair("انتشارات", b.Publisher)}{Pair("مترجم", string.Join("، ", b.Translators.Take(2)), button)}
            {Pair("قطع", b.Format)}{Pair("نوع جلد", b.Binding)}</ul>
            <div>{(b.Old == "" ? "" : $"<s class=\"price\">{Toman(b.Old)}</s> ")}{(b.Price == "" ? "ناموجود" : $"<strong class=\"toman\">{Toman(b.Price)}</strong> تومان")}</div></div>
            """;
    }
    return cards + modals;
}

// /search/{title}?pg=N (zero-based): two items a page, with a numbered pager button per page.
static string ThirtyBookSearch(Item[] items, string title, int page)
{
    var found = items.Where(b => Key(b.Title).Contains(Key(title))).ToArray();
    if (found.Length == 0) return "<p>نتیجه‌ای یافت نشد</p>";
    var list = found.Skip(page * 2).Take(2).Select(b =>
        $"<div class=\"product-list-item-container\"><a href=\"/book/{b.Page}\">{E(b.Title)}</a><div class=\"product-list-item-producer\">{E(b.Publisher)}</div></div>");
    var pager = Enumerable.Range(1, (found.Length + 1) / 2).Select(n => $"<button class=\"pager-btn\">{n}</button>");
    return string.Concat(list) + "<nav>" + string.Concat(pager) + "</nav>";
}

// /book/{id}: detail table rows (label in .col-5, value in the last .col); .product-price is the list
// price (struck through when discounted) and .product-final-price the discounted price.
static string? ThirtyBookBook(Item[] items, string id)
{
    var b = items.FirstOrDefault(x => x.Page == id);
    if (b == null) return null;
    string Row(string label, string value) =>
        $"<div class=\"product-table-row row\"><div class=\"col-5\">{label}</div><div class=\"col\">{E(value)}</div></div>";
    string price = b.Old == ""
        ? $"<span class=\"product-price\">{Toman(b.Price)} تومان</span>"
        : $"<del class=\"product-price\">{Toman(b.Old)}</del> <span class=\"product-final-price\">{Toman(b.Price)} تومان</span>";
    return $"<div class=\"product-title\"><h1>{E(b.Title)}</h1></div><div class=\"product-table\">" +
        Row("شابک", b.Isbn) + Row("نشر", b.Publisher) + Row("مترجم", string.Join("، ", b.Translators)) +
        Row("قطع کتاب", b.Format) + Row("جلد کتاب", b.Binding) + $"</div><div>{price}</div>";
}

// /all-products?name={isbn}: a card per book with that ISBN.
static string BennuSearch(Item[] items, string isbn) =>
    string.Concat(items.Where(b => Digits(b.Isbn) == Digits(isbn)).Select(b =>
        $"<article class=\"text-book-card\"><h3 class=\"text-book-card__title\"><a href=\"/product/{b.Page}\">{E(b.Title)}</a></h3></article>"));

// /product/{id}: meta items (publisher, translators) and highlight items (barcode, size, cover).
static string? BennuProduct(Item[] items, string id)
{
    var b = items.FirstOrDefault(x => x.Page == id);
    if (b == null) return null;
    string Meta(string label, string value) =>
        $"<div class=\"product-meta-item\"><span class=\"product-meta-label\">{label}:</span> <span class=\"product-meta-value\">{E(value)}</span></div>";
    string Highlight(string label, string value) =>
        $"<div class=\"highlight-item\"><strong>{label}</strong><div class=\"highlight-desc\">{E(value)}</div></div>";
    return $"<h1 class=\"product-title-fa\">{E(b.Title)}</h1>" +
        Meta("ناشر", b.Publisher) + Meta("مترجم", string.Join(" و ", b.Translators)) +
        Highlight("بارکد", b.Isbn) + Highlight("قطع", b.Format) + Highlight("نوع جلد", b.Binding) +
        "<div class=\"price-block\">" + (b.Old == "" ? "" : $"<del class=\"price-old\">{Toman(b.Old)}</del> ") +
        $"<span class=\"price-current\">{Toman(b.Price)} تومان</span></div>";
}

static string Html(string body) =>
    $"<!DOCTYPE html><html lang=\"fa\" dir=\"rtl\"><head><meta charset=\"utf-8\"><title>stand-in</title></head><body>{body}</body></html>";

static string E(string text) => WebUtility.HtmlEncode(text);
static string Toman(string amount) => long.Parse(amount).ToString("N0", System.Globalization.CultureInfo.InvariantCulture);
static string Digits(string text) => new(text.Where(char.IsAsciiDigit).ToArray());
static string Key(string text) => new(text.Replace('ي', 'ی').Replace('ك', 'ک').Where(c => !char.IsWhiteSpace(c) && c != '\u200C').ToArray());

// Rows of a catalogue file: page id, title, ISBN, publisher, translators (split by |), format,
// binding, price and an optional struck-through old price, both in toman. Lines starting with # and
// the header are skipped.
static Item[] Load(string file) =>
    File.ReadLines(Path.Combine(AppContext.BaseDirectory, file)).Where(l => l != "" && l[0] != '#').Skip(1)
        .Select(l => l.Split('\t'))
        .Select(c => new Item(c[0], c[1], c[2], c[3], c[4].Split('|', StringSplitOptions.RemoveEmptyEntries), c[5], c[6], c[7], c[8]))
        .ToArray();

static X509Certificate2 Certificate(string[] hosts)
{
    using var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
    var request = new CertificateRequest("CN=stores stand-in", key, HashAlgorithmName.SHA256);
    var names = new SubjectAlternativeNameBuilder();
    foreach (var host in hosts) names.AddDnsName(host);
    request.CertificateExtensions.Add(names.Build());
    using var cert = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
    return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
}

record Item(string Page, string Title, string Isbn, string Publisher, string[] Translators, string Format,
    string Binding, string Price, string Old);
