/*
 * Shows a help document in two panes. On load, HelpContentProvider builds the document, the
 * sidebar gets one button per section, and picking a button renders that section's blocks into a
 * scrolling flow panel. _document and _currentSection hold the shared state: the load handler sets
 * both, SelectSection changes the current section, and RenderCurrentSection rebuilds every content
 * control from it, including on each resize of the content panel. Each block kind has its own
 * builder. The builders measure wrapped text with TextRenderer at the width it is drawn in and
 * give each label a fixed height. The two header buttons save either the whole document as a PDF
 * or a sample Excel input file, after a save dialog, and disable the button while the work runs.
 */
using BookPriceUpdate;
using BookPriceUpdateUI.Help;
using Guna.UI2.WinForms;

namespace BookPriceUpdateUI.Forms.Help;

public partial class HelpForm : Form
{
    /// <summary>
    /// The array is indexed by digit value: entry 0 stands for '0' and entry 9 for '9'.
    /// ToPersianDigits depends on this order.
    /// </summary>
    private static readonly char[] PersianDigits = "۰۱۲۳۴۵۶۷۸۹".ToCharArray();
    /// <summary>
    /// These pixels are kept out of the content width for contentFlow's vertical scrollbar, so
    /// blocks are not measured wider than the area left visible once the scrollbar appears.
    /// </summary>
    private const int ScrollbarReserve = 28;

    /// <summary>
    /// The document is built once in the load handler and is null before that, which BuildSidebar
    /// and the PDF export both check for.
    /// </summary>
    private HelpDocument? _document;
    /// <summary>
    /// This is the section now shown. RenderCurrentSection does nothing while it is null, so
    /// resizes before the first selection are harmless.
    /// </summary>
    private HelpSection? _currentSection;
    /// <summary>
    /// Sidebar buttons are keyed by section Id and used to recolour the active one. A later section
    /// with the same Id replaces the earlier entry, so the earlier button is never highlighted.
    /// </summary>
    private readonly Dictionary<string, Guna2Button> _sidebarButtons = new();

    public HelpForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The order matters here. The labels get their text before ConfigureHeaderLabel measures it,
    /// and the sidebar buttons exist before SelectSection colours them.
    /// </summary>
    private void HelpForm_Load(object? sender, EventArgs e)
    {
        // AutoScaleMode stays None so that the pixel sizes set in code and measured with
        // TextRenderer are not rescaled afterwards.
        AutoScaleMode = AutoScaleMode.None;
        _document = HelpContentProvider.BuildDocument();

        lblTitle.Text = _document.Title;
        lblSubtitle.Text = _document.Subtitle;

        ConfigureHeaderLabel(lblTitle, ContentAlignment.MiddleLeft);
        ConfigureHeaderLabel(lblSubtitle, ContentAlignment.TopLeft);

        BuildSidebar();

        // With an empty document the content panel stays blank and _currentSection stays null.
        if (_document.Sections.Count > 0)
        {
            SelectSection(_document.Sections[0]);
        }

        // The resize handler is attached after the first render. After that, every resize
        // re-measures the current section at the new width by discarding and recreating all of its
        // content controls.
        contentFlow.Resize += (_, _) => RenderCurrentSection();
    }

    /// <summary>
    /// Turns an auto-sized header label into a fixed-width wrapping label that ends 16px left of
    /// the PDF button. Its height is the measured wrapped text plus 4px of slack.
    /// </summary>
    private void ConfigureHeaderLabel(Label label, ContentAlignment align)
    {
        const TextFormatFlags flags = TextFormatFlags.WordBreak
                                    | TextFormatFlags.TextBoxControl
                                    | TextFormatFlags.NoPadding;

        // With the button at x=820 and the label at x=24, the width is 820 - 16 - 24 = 780. The
        // width never drops below 100 when the button is pushed left.
        int width = Math.Max(btnExportPdf.Left - 16 - label.Left, 100);
        Size size = TextRenderer.MeasureText(label.Text, label.Font, new Size(width, int.MaxValue), flags);

        label.AutoSize = false;
        label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        label.TextAlign = align;
        label.Width = width;
        label.Height = size.Height + 4;
    }

    private void BuildSidebar()
    {
        // Clearing both the panel and the dictionary keeps the dictionary matching the buttons on
        // screen, so the method can run again.
        sidebarFlow.Controls.Clear();
        _sidebarButtons.Clear();

        if (_document == null)
        {
            return;
        }

        // Buttons fill the sidebar inside its 12px padding, giving 280 - 24 = 256 at the designer
        // size. Math.Max below keeps them at least 200 wide.
        int buttonWidth = sidebarFlow.ClientSize.Width
                        - sidebarFlow.Padding.Horizontal;

        foreach (var section in _document.Sections)
        {
            var button = new Guna2Button
            {
                Text = section.Icon + "   " + section.Title,
                Width = Math.Max(buttonWidth, 200),
                Height = 42,
                Margin = new Padding(0, 0, 0, 6),
                TextAlign = HorizontalAlignment.Left,
                RightToLeft = RightToLeft.Yes,
                Font = new Font("Segoe UI", 9.5f),
                ForeColor = Color.FromArgb(60, 60, 60),
                FillColor = Color.Transparent,
                BorderRadius = 8,
                Animated = false
            };
            button.HoverState.FillColor = Color.FromArgb(233, 233, 230);

            // Each foreach iteration has its own section variable, so every lambda selects the
            // section of its own button.
            button.Click += (_, _) => SelectSection(section);

            sidebarFlow.Controls.Add(button);
            _sidebarButtons[section.Id] = button;
        }
    }

    /// <summary>
    /// The button whose key equals section.Id turns blue with white text, and every other button is
    /// reset to transparent. The content is then rebuilt for the new section.
    /// </summary>
    private void SelectSection(HelpSection section)
    {
        _currentSection = section;

        foreach (var kvp in _sidebarButtons)
        {
            bool active = kvp.Key == section.Id;
            kvp.Value.FillColor = active ? Color.FromArgb(55, 138, 221) : Color.Transparent;
            kvp.Value.ForeColor = active ? Color.White : Color.FromArgb(60, 60, 60);
        }

        RenderCurrentSection();
        // The scroll reset comes after rendering, so a new section starts at its top rather than
        // at the previous section's scroll offset.
        contentFlow.AutoScrollPosition = new Point(0, 0);
    }

    private void RenderCurrentSection()
    {
        if (_currentSection == null)
        {
            return;
        }

        // Layout is suspended while the old controls are cleared and the new ones added, so the
        // flow panel arranges them once instead of once per block. The old controls are disposed
        // with the fonts made for them; a control without a font of its own shows the panel's,
        // which stays.
        contentFlow.SuspendLayout();
        var oldControls = contentFlow.Controls.Cast<Control>().ToList();
        // The fonts are collected before Clear and Dispose, while the controls can still be read.
        // Distinct stops a font shared by several labels, such as the one BuildBullets gives every
        // item, from being disposed more than once.
        var oldFonts = oldControls.SelectMany(Descendants).Select(c => c.Font).Where(f => f != contentFlow.Font).Distinct().ToList();
        contentFlow.Controls.Clear();
        oldControls.ForEach(c => c.Dispose());
        oldFonts.ForEach(f => f.Dispose());

        // This is the width every block is built at: the panel's client width less its 64px
        // horizontal padding and the scrollbar reserve. At 760 wide that is 760 - 64 - 28 = 668,
        // and it never goes below 320.
        int contentWidth = Math.Max(
            contentFlow.ClientSize.Width - contentFlow.Padding.Horizontal - ScrollbarReserve,
            320);

        var title = BuildWrappedLabel(
            _currentSection.Icon + "  " + _currentSection.Title,
            new Font("Segoe UI Semibold", 16f, FontStyle.Bold),
            Color.FromArgb(35, 35, 35),
            contentWidth,
            ContentAlignment.MiddleLeft,
            new Padding(0, 0, 0, 16));

        contentFlow.Controls.Add(title);

        foreach (var block in _currentSection.Blocks)
        {
            // A block of any other kind becomes an empty zero-height label. It takes a place in
            // the flow but shows nothing.
            Control rendered = block switch
            {
                HelpSubheading sub => BuildSubheading(sub, contentWidth),
                HelpParagraph par => BuildParagraph(par, contentWidth),
                HelpBullets bullets => BuildBullets(bullets, contentWidth),
                HelpCallout callout => BuildCallout(callout, contentWidth),
                HelpImage image => BuildImage(image, contentWidth),
                HelpTable table => BuildTable(table, contentWidth),
                _ => new Label { Width = contentWidth, Height = 0 }
            };

            contentFlow.Controls.Add(rendered);
        }

        // ResumeLayout(true) runs the pending layout at once, so the flow stacks the title and
        // blocks top-down in the order they were added.
        contentFlow.ResumeLayout(true);
    }

    /// <summary>
    /// Yields the control itself, then its children depth-first. RenderCurrentSection uses it to
    /// reach the fonts of labels nested inside bullet, callout, image and table panels.
    /// </summary>
    private static IEnumerable<Control> Descendants(Control control) =>
        control.Controls.Cast<Control>().SelectMany(Descendants).Prepend(control);

    private static Label BuildSubheading(HelpSubheading sub, int width)
    {
        return BuildWrappedLabel(
            sub.Text,
            new Font("Segoe UI Semibold", 12f, FontStyle.Bold),
            Color.FromArgb(55, 138, 221),
            width,
            ContentAlignment.MiddleLeft,
            new Padding(0, 18, 0, 8));
    }

    private static Label BuildParagraph(HelpParagraph par, int width)
    {
        return BuildWrappedLabel(
            par.Text,
            new Font("Segoe UI", 10f),
            Color.FromArgb(70, 70, 70),
            width,
            ContentAlignment.TopLeft,
            new Padding(0, 0, 0, 10));
    }

    /// <summary>
    /// Measuring with WordBreak at the given width and unbounded height returns the height of the
    /// wrapped lines, and 4px is added as slack. The returned label keeps the font passed in, which
    /// RenderCurrentSection disposes when the section is next rebuilt.
    /// </summary>
    private static Label BuildWrappedLabel(string text, Font font, Color color, int width, ContentAlignment align, Padding margin)
    {
        const TextFormatFlags flags = TextFormatFlags.WordBreak
                                    | TextFormatFlags.TextBoxControl
                                    | TextFormatFlags.NoPadding;

        Size size = TextRenderer.MeasureText(text, font, new Size(width, int.MaxValue), flags);

        return new Label
        {
            Text = text,
            Font = font,
            ForeColor = color,
            RightToLeft = RightToLeft.Yes,
            TextAlign = align,
            AutoSize = false,
            Width = width,
            Height = size.Height + 4,
            Margin = margin
        };
    }

    /// <summary>
    /// Places one fixed-size label per item at a running y, 6px apart, all sharing one font.
    /// Ordered lists are numbered from 1 through ToPersianDigits; other lists get a bullet.
    /// </summary>
    private static Panel BuildBullets(HelpBullets bullets, int width)
    {
        var font = new Font("Segoe UI", 10f);
        const TextFormatFlags flags = TextFormatFlags.WordBreak
                                    | TextFormatFlags.TextBoxControl
                                    | TextFormatFlags.NoPadding;

        var panel = new Panel
        {
            Width = width,
            Margin = new Padding(0, 0, 0, 10),
            BackColor = Color.Transparent
        };

        int y = 0;
        for (int i = 0; i < bullets.Items.Count; i++)
        {
            string content = (bullets.Ordered ? ToPersianDigits(i + 1) + "." : "•") + "  " + bullets.Items[i];

            Size size = TextRenderer.MeasureText(content, font, new Size(width, int.MaxValue), flags);
            var label = new Label
            {
                Text = content,
                Font = font,
                ForeColor = Color.FromArgb(70, 70, 70),
                RightToLeft = RightToLeft.Yes,
                TextAlign = ContentAlignment.TopLeft,
                Location = new Point(0, y),
                Size = new Size(width, size.Height + 4)
            };
            panel.Controls.Add(label);
            // y moves down by the label height (the text plus 4) and then a 6px gap.
            y += size.Height + 4 + 6;
        }

        // The trailing gap is dropped. Two items with 20px of text give y = 24 + 6 + 24 + 6 = 60,
        // so the height is 54. An empty list gives 0 rather than -6.
        panel.Height = Math.Max(y - 6, 0);
        return panel;
    }

    /// <summary>
    /// Each decimal digit is swapped by its offset from '0', so 12 becomes the entries at index 1
    /// and 2. Only i + 1 is passed in, which is never negative, so no minus sign reaches the
    /// lookup.
    /// </summary>
    private static string ToPersianDigits(int number)
    {
        string source = number.ToString();
        var target = new char[source.Length];
        for (int i = 0; i < source.Length; i++)
        {
            target[i] = PersianDigits[source[i] - '0'];
        }
        return new string(target);
    }

    private static Guna2Panel BuildCallout(HelpCallout callout, int width)
    {
        // The kind picks the fill colour, accent colour, symbol and headline word. Any other kind
        // falls back to grey with a bullet and an empty headline word.
        var (fill, accent, symbol, title) = callout.Kind switch
        {
            HelpCalloutKind.Tip => (Color.FromArgb(234, 250, 241), Color.FromArgb(39, 174, 96), "💡", "نکته"),
            HelpCalloutKind.Warning => (Color.FromArgb(255, 243, 224), Color.FromArgb(211, 130, 26), "⚠️", "هشدار"),
            HelpCalloutKind.Note => (Color.FromArgb(232, 244, 253), Color.FromArgb(41, 128, 185), "📝", "توجه"),
            HelpCalloutKind.Important => (Color.FromArgb(253, 235, 235), Color.FromArgb(192, 57, 43), "❗", "مهم"),
            _ => (Color.WhiteSmoke, Color.Gray, "•", "")
        };

        const TextFormatFlags flags = TextFormatFlags.WordBreak
                                    | TextFormatFlags.TextBoxControl
                                    | TextFormatFlags.NoPadding;

        // Text sits inside 16px margins on both sides, hence width - 32, with a minimum of 100.
        int innerWidth = Math.Max(width - 32, 100);
        var titleFont = new Font("Segoe UI Semibold", 10f, FontStyle.Bold);
        var bodyFont = new Font("Segoe UI", 9.5f);

        string headline = symbol + "  " + title;
        Size titleSize = TextRenderer.MeasureText(headline, titleFont, new Size(innerWidth, int.MaxValue), flags);
        Size bodySize = TextRenderer.MeasureText(callout.Text, bodyFont, new Size(innerWidth, int.MaxValue), flags);
        // The height stacks 16px above, the title, a 6px gap, the body and 16px below. With a 19px
        // title and a 40px body: 16 + 19 + 6 + 40 + 16 = 97. The body label starts at 14 + 19 + 6
        // = 39 and ends at 39 + 44 = 83, leaving 14px below it.
        int height = 16 + titleSize.Height + 6 + bodySize.Height + 16;

        var panel = new Guna2Panel
        {
            Width = width,
            Height = height,
            FillColor = fill,
            BorderRadius = 8,
            Margin = new Padding(0, 6, 0, 14)
        };

        var titleLabel = new Label
        {
            Text = headline,
            Font = titleFont,
            ForeColor = accent,
            BackColor = Color.Transparent,
            RightToLeft = RightToLeft.Yes,
            TextAlign = ContentAlignment.TopLeft,
            Location = new Point(16, 14),
            Size = new Size(innerWidth, titleSize.Height + 4)
        };

        var bodyLabel = new Label
        {
            Text = callout.Text,
            Font = bodyFont,
            ForeColor = Color.FromArgb(60, 60, 60),
            BackColor = Color.Transparent,
            RightToLeft = RightToLeft.Yes,
            TextAlign = ContentAlignment.TopLeft,
            Location = new Point(16, 14 + titleSize.Height + 6),
            Size = new Size(innerWidth, bodySize.Height + 4)
        };

        panel.Controls.Add(titleLabel);
        panel.Controls.Add(bodyLabel);

        return panel;
    }

    /// <summary>
    /// Wraps either the picture or a 130px placeholder, followed by a caption 6px below it, in a
    /// panel whose height is the final running y.
    /// </summary>
    private static Control BuildImage(HelpImage image, int width)
    {
        var wrapper = new Panel
        {
            Width = width,
            Margin = new Padding(0, 6, 0, 16),
            BackColor = Color.Transparent
        };

        int y = 0;

        if (image.Image != null)
        {
            // The height follows the image's aspect ratio at the content width and is capped at
            // 420px; Zoom keeps the ratio inside the box. An 800x600 image at width 668 has ratio
            // 0.75, giving 501, which is capped to 420.
            double ratio = image.Image.Height / (double)image.Image.Width;
            int targetHeight = Math.Min((int)(width * ratio), 420);

            var picture = new PictureBox
            {
                Image = image.Image,
                SizeMode = PictureBoxSizeMode.Zoom,
                Location = new Point(0, y),
                Size = new Size(width, targetHeight)
            };
            wrapper.Controls.Add(picture);
            y += targetHeight;
        }
        else
        {
            var placeholder = new Guna2Panel
            {
                Location = new Point(0, y),
                Size = new Size(width, 130),
                FillColor = Color.FromArgb(247, 247, 245),
                BorderColor = Color.FromArgb(210, 210, 205),
                BorderThickness = 1,
                BorderRadius = 8
            };

            var placeholderLabel = new Label
            {
                Text = "🖼",
                Font = new Font("Segoe UI", 22f),
                ForeColor = Color.FromArgb(180, 180, 175),
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill
            };

            placeholder.Controls.Add(placeholderLabel);
            wrapper.Controls.Add(placeholder);
            y += 130;
        }

        y += 6;

        // When there is no picture, the caption is wrapped in brackets after a fixed word, so the
        // reader sees which image is missing.
        string caption = image.Image != null ? image.Caption : ("[تصویر " + image.Caption + "]");

        var captionFont = new Font("Segoe UI", 8.5f, FontStyle.Italic);
        const TextFormatFlags flags = TextFormatFlags.WordBreak
                                    | TextFormatFlags.TextBoxControl
                                    | TextFormatFlags.NoPadding;
        Size captionSize = TextRenderer.MeasureText(caption, captionFont, new Size(width, int.MaxValue), flags);

        var captionLabel = new Label
        {
            Text = caption,
            Font = captionFont,
            ForeColor = Color.FromArgb(140, 140, 140),
            RightToLeft = RightToLeft.Yes,
            TextAlign = ContentAlignment.TopLeft,
            Location = new Point(0, y),
            Size = new Size(width, captionSize.Height + 4)
        };
        wrapper.Controls.Add(captionLabel);
        y += captionSize.Height + 4;

        wrapper.Height = y;
        return wrapper;
    }

    /// <summary>
    /// Builds a grid with one header row and one row per data row. Row heights are measured, and
    /// the panel height is set to fit every row exactly, so the table never scrolls on its own.
    /// </summary>
    private static TableLayoutPanel BuildTable(HelpTable table, int width)
    {
        const TextFormatFlags flags = TextFormatFlags.WordBreak
                                    | TextFormatFlags.TextBoxControl
                                    | TextFormatFlags.NoPadding;

        var headerFont = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold);
        var cellFont = new Font("Segoe UI", 9.5f);

        int columnCount = table.Headers.Count;
        // Headers decide the column count. The column width has a minimum of 60, and
        // Math.Max(..., 1) prevents dividing by zero when there are no headers. Text is measured
        // at the width it is drawn in: the column less its 1px border, the label's 3px side
        // margins and its 8px side paddings.
        int columnWidth = Math.Max(width / Math.Max(columnCount, 1), 60);
        // For example, width 668 with 4 headers gives columns of 167, so the text is measured at
        // 167 - 23 = 144.
        int textWidth = columnWidth - 1 - 6 - 16;

        // RowCount counts the header row plus one row for each data row.
        var panel = new TableLayoutPanel
        {
            ColumnCount = columnCount,
            RowCount = table.Rows.Count + 1,
            Width = width,
            RightToLeft = RightToLeft.Yes,
            Margin = new Padding(0, 6, 0, 16),
            CellBorderStyle = TableLayoutPanelCellBorderStyle.Single,
            AutoSize = false
        };

        for (int i = 0; i < columnCount; i++)
        {
            // Columns share the width equally by percentage, which matches the equal columnWidth
            // that the measuring width is taken from.
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columnCount));
        }

        int totalHeight = 0;

        int headerHeight = 0;
        foreach (var header in table.Headers)
        {
            var size = TextRenderer.MeasureText(header, headerFont, new Size(textWidth, int.MaxValue), flags);
            headerHeight = Math.Max(headerHeight, size.Height);
        }
        // Each row gets a fixed height of its tallest measured text plus 16px, which covers the
        // label's 4px top and 4px bottom padding. The panel height is then set to the sum of these
        // rows plus the 1px border lines above, between and below them.
        panel.RowStyles.Add(new RowStyle(SizeType.Absolute, headerHeight + 16));
        totalHeight += headerHeight + 16;

        for (int col = 0; col < columnCount; col++)
        {
            var headerLabel = new Label
            {
                Text = table.Headers[col],
                Font = headerFont,
                ForeColor = Color.White,
                BackColor = Color.FromArgb(55, 138, 221),
                RightToLeft = RightToLeft.Yes,
                TextAlign = ContentAlignment.MiddleLeft,
                Dock = DockStyle.Fill,
                Padding = new Padding(8, 4, 8, 4)
            };
            panel.Controls.Add(headerLabel, col, 0);
        }

        for (int row = 0; row < table.Rows.Count; row++)
        {
            var cells = table.Rows[row];
            int rowHeight = 0;
            // Cells beyond the header count are neither measured nor shown. A short row gets empty
            // labels for its missing cells, so every grid position is filled.
            for (int col = 0; col < columnCount && col < cells.Count; col++)
            {
                var size = TextRenderer.MeasureText(cells[col], cellFont, new Size(textWidth, int.MaxValue), flags);
                rowHeight = Math.Max(rowHeight, size.Height);
            }
            panel.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight + 16));
            totalHeight += rowHeight + 16;

            // Data rows alternate between white and light grey, starting with white on the first
            // data row.
            var background = row % 2 == 0 ? Color.White : Color.FromArgb(248, 248, 246);

            for (int col = 0; col < columnCount; col++)
            {
                string text = col < cells.Count ? cells[col] : "";
                var cellLabel = new Label
                {
                    Text = text,
                    Font = cellFont,
                    ForeColor = Color.FromArgb(60, 60, 60),
                    BackColor = background,
                    RightToLeft = RightToLeft.Yes,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Dock = DockStyle.Fill,
                    Padding = new Padding(8, 4, 8, 4)
                };
                panel.Controls.Add(cellLabel, col, row + 1);
            }
        }

        // For example, a 17px header and data rows measuring 17 and 34 give 33 + 33 + 50 = 116,
        // plus RowCount 3 + 1 border lines, so the height is 120.
        panel.Height = totalHeight + panel.RowCount + 1;
        return panel;
    }

    /// <summary>
    /// In this async void handler, any exception from the export is caught and shown as an error
    /// dialog instead of escaping the handler. The button stays disabled and relabelled while the
    /// export runs, so it cannot be started twice, and the finally block restores it in every case.
    /// </summary>
    private async void btnExportPdf_Click(object? sender, EventArgs e)
    {
        if (_document == null)
        {
            return;
        }

        // The using declaration disposes the dialog when the handler finishes, after the awaited
        // work. Its FileName has already been passed on by then.
        using var dialog = new SaveFileDialog
        {
            Filter = "PDF Document (*.pdf)|*.pdf",
            FileName = "راهنمای نرم‌افزار به‌روزرسانی قیمت کتاب.pdf"
        };

        if (dialog.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        btnExportPdf.Enabled = false;
        btnExportPdf.Text = "در حال ساخت PDF...";

        try
        {
            await HelpPdfExporter.ExportAsync(_document, dialog.FileName);
            MessageDialog.Show(
                this,
                "فایل PDF راهنما با موفقیت ساخته شد.",
                "خروجی PDF",
                MessageDialogButtons.OK,
                MessageDialogIcon.Information,
                MessageDialogStyle.Dark);
        }
        catch (Exception)
        {
            MessageDialog.Show(
                this,
                "ساخت فایل PDF با خطا مواجه شد. لطفاً دوباره تلاش کنید.",
                "خروجی PDF",
                MessageDialogButtons.OK,
                MessageDialogIcon.Error,
                MessageDialogStyle.Dark);
        }
        finally
        {
            btnExportPdf.Enabled = true;
            btnExportPdf.Text = "خروجی PDF";
        }
    }

    private async void btnSampleExcel_Click(object? sender, EventArgs e)
    {
        using var dialog = new SaveFileDialog
        {
            Filter = "Excel Workbook (*.xlsx)|*.xlsx",
            FileName = "نمونه فایل ورودی.xlsx"
        };

        if (dialog.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        btnSampleExcel.Enabled = false;
        btnSampleExcel.Text = "در حال ساخت...";

        try
        {
            // Task.Run writes the template on a thread-pool thread so the form stays responsive.
            // The await resumes on the UI thread, where the message dialog and the button are
            // updated.
            await Task.Run(() => ExcelWriter.CreateSampleInputTemplate(dialog.FileName));
            MessageDialog.Show(
                this,
                "فایل نمونه اکسل ورودی با موفقیت ساخته شد.",
                "نمونه اکسل ورودی",
                MessageDialogButtons.OK,
                MessageDialogIcon.Information,
                MessageDialogStyle.Dark);
        }
        catch (Exception)
        {
            // Any failure, such as the file being locked, shows the same generic message; the
            // exception details are not shown to the user.
            MessageDialog.Show(
                this,
                "ساخت فایل نمونه اکسل با خطا مواجه شد. لطفاً دوباره تلاش کنید.",
                "نمونه اکسل ورودی",
                MessageDialogButtons.OK,
                MessageDialogIcon.Error,
                MessageDialogStyle.Dark);
        }
        finally
        {
            btnSampleExcel.Enabled = true;
            btnSampleExcel.Text = "دانلود نمونه اکسل ورودی";
        }
    }
}
