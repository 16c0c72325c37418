/*
 * The help guide is modelled as immutable data: a document holds sections, and each section holds
 * an ordered list of blocks of six kinds, all derived from HelpBlock. Every value is set once
 * through the primary constructor and exposed through a get-only property, and the lists passed in
 * are kept as given rather than copied.
 */
namespace BookPriceUpdateUI.Help;

using System.Drawing;

/// <summary>
/// The help guide as data: sections of blocks, shown by HelpForm and printed by HelpHtmlRenderer.
/// </summary>
public sealed class HelpDocument(string title, string subtitle, IReadOnlyList<HelpSection> sections)
{
    public string Title { get; } = title;
    public string Subtitle { get; } = subtitle;
    public IReadOnlyList<HelpSection> Sections { get; } = sections;
}

public sealed class HelpSection(string id, string title, string icon, IReadOnlyList<HelpBlock> blocks)
{
    /// <summary>
    /// Id gives the section a key distinct from its displayed Title.
    /// </summary>
    public string Id { get; } = id;
    public string Title { get; } = title;
    public string Icon { get; } = icon;
    public IReadOnlyList<HelpBlock> Blocks { get; } = blocks;
}

/// <summary>
/// Carries no members; it only groups the block kinds so one list can hold all of them.
/// </summary>
public abstract class HelpBlock;

public sealed class HelpParagraph(string text) : HelpBlock
{
    public string Text { get; } = text;
}

public sealed class HelpSubheading(string text) : HelpBlock
{
    public string Text { get; } = text;
}

public sealed class HelpBullets(IReadOnlyList<string> items, bool ordered = false) : HelpBlock
{
    public IReadOnlyList<string> Items { get; } = items;
    /// <summary>
    /// False unless given, so a list is unnumbered by default.
    /// </summary>
    public bool Ordered { get; } = ordered;
}

public enum HelpCalloutKind { Tip, Warning, Note, Important }

public sealed class HelpCallout(HelpCalloutKind kind, string text) : HelpBlock
{
    public HelpCalloutKind Kind { get; } = kind;
    public string Text { get; } = text;
}

/// <summary>
/// A picture with its caption; a null Image is shown as a placeholder box.
/// </summary>
public sealed class HelpImage(Bitmap? image, string caption) : HelpBlock
{
    public Bitmap? Image { get; } = image;
    public string Caption { get; } = caption;
}

public sealed class HelpTable(IReadOnlyList<string> headers, IReadOnlyList<IReadOnlyList<string>> rows) : HelpBlock
{
    public IReadOnlyList<string> Headers { get; } = headers;
    /// <summary>
    /// Each row is a list of cell texts given in the same order as Headers.
    /// </summary>
    public IReadOnlyList<IReadOnlyList<string>> Rows { get; } = rows;
}
