// Stand-in for the Guna.UI2.WinForms control library (the Guna2 controls the forms use), which the
// package registry here does not serve: the standard WinForms controls with only the members the
// forms use. Fill colours map onto the plain BackColor; border and state colours, radii, shadows and
// animations are accepted and do nothing.
using Guna.UI2.WinForms.Suite;

namespace Guna.UI2.WinForms.Suite
{
    public class CustomizableEdges { }
}

namespace Guna.UI2.WinForms
{
    /// <summary>
    /// Only the members the forms use; Guna's own MessageDialog enums offer more choices, such as
    /// OKCancel and a Light style.
    /// </summary>
    public enum MessageDialogButtons { OK, YesNo }
    public enum MessageDialogIcon { Information, Question, Warning, Error }
    public enum MessageDialogStyle { Dark }

    /// <summary>The colours of one state (disabled, hover, checked, unchecked).</summary>
    public class ControlState
    {
        public Color BorderColor { get; set; }
        public Color CustomBorderColor { get; set; }
        public Color FillColor { get; set; }
        public Color ForeColor { get; set; }
        public int BorderRadius { get; set; }
        public int BorderThickness { get; set; }
    }

    public class ShadowDecoration
    {
        public CustomizableEdges CustomizableEdges { get; set; }
        public Color Color { get; set; }
        public int BorderRadius { get; set; }
        public int Depth { get; set; }
        public bool Enabled { get; set; }
    }

    public class Guna2Button : Button
    {
        public Guna2Button()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color BorderColor { get; set; }
        public Color PressedColor { get; set; }
        public int BorderThickness { get; set; }
        public int BorderRadius { get; set; }
        public bool AutoRoundedCorners { get; set; }
        public bool Animated { get; set; }
        public Point TextOffset { get; set; }
        public CustomizableEdges CustomizableEdges { get; set; }
        public ControlState DisabledState { get; } = new();
        public ControlState HoverState { get; } = new();
        public ShadowDecoration ShadowDecoration { get; } = new();

        /// <summary>
        /// Set-only here and mapped onto the base ContentAlignment on the middle row, while
        /// Guna2Button's TextAlign can also be read.
        /// </summary>
        public new HorizontalAlignment TextAlign
        {
            set => base.TextAlign = value == HorizontalAlignment.Left ? ContentAlignment.MiddleLeft
                : value == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
        }
    }

    /// <summary>
    /// Draws as the same rectangular flat button as Guna2Button here, where Guna's control is
    /// round.
    /// </summary>
    public class Guna2CircleButton : Guna2Button { }

    public class Guna2Panel : Panel
    {
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public int BorderThickness { get; set; }
        public CustomizableEdges CustomizableEdges { get; set; }
        public ShadowDecoration ShadowDecoration { get; } = new();
    }

    public class Guna2GroupBox : GroupBox
    {
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public Padding CustomBorderThickness { get; set; }
        public CustomizableEdges CustomizableEdges { get; set; }
        public ShadowDecoration ShadowDecoration { get; } = new();
    }

    public class Guna2CheckBox : CheckBox
    {
        public ControlState CheckedState { get; } = new();
        public ControlState UncheckedState { get; } = new();
    }

    public class Guna2TextBox : TextBox
    {
        public string DefaultText { get => Text; set => Text = value; }
        public string PlaceholderText { get; set; }
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public CustomizableEdges CustomizableEdges { get; set; }
        public ShadowDecoration ShadowDecoration { get; } = new();
    }
}
