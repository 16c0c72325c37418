using BookPriceUpdate.Helpers;
using BookPriceUpdate.Settings;

namespace BookPriceUpdate.Tests;

public static class Books
{
    /// <summary>
    /// An input book with the normalised fields that ExcelReader fills.
    /// </summary>
    public static Book Input(string title, string isbn, string publisher, string translator = "",
        string format = "", string binding = "") => new()
    {
        Title = title, ISBN = isbn, Publisher = publisher, Translator = translator, Format = format, Binding = binding,
        TitleNorm = TextHelper.NormalizeTitle(title),
        ISBNNorm = TextHelper.NormalizeIsbn(isbn),
        PublisherNorm = TextHelper.NormalizePublisher(publisher),
        TranslatorNorm = TextHelper.NormalizeTranslator(translator),
        TranslatorList = TranslatorParser.Parse(translator),
        FormatNorm = TextHelper.NormalizeFormat(format),
        BindingNorm = TextHelper.NormalizeBinding(binding)
    };
}

/// <summary>
/// Sets the matcher's optional checks on AppSettings.Current and puts the earlier values back on
/// Dispose. Only for classes in the StoreBrowser collection.
/// </summary>
public sealed class MatchChecks : IDisposable
{
    private readonly (bool, bool, bool) _before;

    public MatchChecks(bool translator, bool format, bool binding)
    {
        var s = AppSettings.Current;
        _before = (s.CheckTranslator, s.CheckFormat, s.CheckBinding);
        (s.CheckTranslator, s.CheckFormat, s.CheckBinding) = (translator, format, binding);
    }

    public void Dispose()
    {
        var s = AppSettings.Current;
        (s.CheckTranslator, s.CheckFormat, s.CheckBinding) = _before;
    }
}

/// <summary>
/// Puts the given settings in AppSettings.Current (without writing the settings file) and the
/// earlier object back on Dispose. Only for classes in the StoreBrowser collection.
/// </summary>
public sealed class UseSettings : IDisposable
{
    private static readonly System.Reflection.PropertyInfo Current = typeof(AppSettings).GetProperty(nameof(AppSettings.Current))!;
    private readonly object? _before = Current.GetValue(null);

    public UseSettings(AppSettingsModel model) => Current.SetValue(null, model);

    public void Dispose() => Current.SetValue(null, _before);
}
