// Stand-in for FastColoredTextBox's text styles (Style, TextStyle, MarkerStyle) and ServiceColors
// (namespace FastColoredTextBoxNS, not served by the package registry here). A style says how the
// editor (FastColoredTextBox.cs) paints the characters a Range gives it.
using System;
using System.Drawing;

namespace FastColoredTextBoxNS
{
    /// <summary>
    /// How styled text is painted: a null colour keeps the editor's own.
    /// </summary>
    public abstract class Style
    {
        internal abstract Color? ForeColor { get; }
        internal abstract Color? BackColor { get; }
        internal abstract FontStyle FontStyle { get; }

        internal static Color? ColorOf(Brush brush)
        {
            SolidBrush solid = brush as SolidBrush;
            if (solid == null)
                return null;
            return solid.Color;
        }
    }

    /// <summary>
    /// Text colour, background and font style; null brushes leave the editor's colours.
    /// </summary>
    public class TextStyle : Style
    {
        private readonly Brush foreBrush;
        private readonly Brush backgroundBrush;
        private readonly FontStyle fontStyle;

        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
        {
            this.foreBrush = foreBrush;
            this.backgroundBrush = backgroundBrush;
            this.fontStyle = fontStyle;
        }

        internal override Color? ForeColor { get { return ColorOf(foreBrush); } }
        internal override Color? BackColor { get { return ColorOf(backgroundBrush); } }
        internal override FontStyle FontStyle { get { return fontStyle; } }
    }

    /// <summary>
    /// Background marking only, e.g. words like the one at the caret.
    /// </summary>
    public class MarkerStyle : Style
    {
        private readonly Brush backgroundBrush;

        public MarkerStyle(Brush backgroundBrush)
        {
            this.backgroundBrush = backgroundBrush;
        }

        internal override Color? ForeColor { get { return null; } }
        internal override Color? BackColor { get { return ColorOf(backgroundBrush); } }
        internal override FontStyle FontStyle { get { return FontStyle.Regular; } }
    }

    /// <summary>
    /// Colours of the editor's own marks, kept as the designer's resources hand them over.
    /// </summary>
    [Serializable]
    public class ServiceColors
    {
    }
}
