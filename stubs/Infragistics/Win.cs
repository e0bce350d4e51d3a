// Stands in for the Infragistics control suite: shared appearance, enums, value lists and UI elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum UIElementBorderStyle { Default, None, Solid }
    public enum UIElementButtonStyle { Default, Borderless, Office2013Button, WindowsVistaButton }
    public enum GradientStyle { Default, None, Vertical, Horizontal }
    public enum ImageBackgroundStyle { Default, Stretched }
    public enum TextRenderingMode { Default, GDIPlus }
    public enum DropDownStyle { Default, DropDown }
    public enum AutoCompleteMode { Default, None }
    public enum EmbeddableElementDisplayStyle { Default, Office2010 }
    public enum ShowInkButton { Default, Never }

    /// <summary>Colours, alignment and images of an element; the controls read what they can show.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Alpha ForegroundAlpha { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public Alpha ImageBackgroundAlpha { get; set; }
        public short AlphaLevel { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Cursor Cursor { get; set; }
        public object Image { get; set; }
        public Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public FontData FontData { get; } = new FontData();

        public string TextHAlignAsString
        {
            get => TextHAlign.ToString();
            set => TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true);
        }

        public string TextVAlignAsString
        {
            get => TextVAlign.ToString();
            set => TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true);
        }

        internal ContentAlignment ContentAlignment()
        {
            int h = TextHAlign == HAlign.Center ? 1 : TextHAlign == HAlign.Right ? 2 : 0;
            int v = TextVAlign == VAlign.Top ? 0 : TextVAlign == VAlign.Bottom ? 2 : 1;
            return (System.Drawing.ContentAlignment)(1 << (v * 4 + h));
        }

        /// <summary>Puts the colours and font that are set onto a WinForms control.</summary>
        internal void ApplyTo(Control control)
        {
            if (!BackColor.IsEmpty && BackColor.A == 255) control.BackColor = BackColor;
            if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
            if (Cursor != null) control.Cursor = Cursor;
            var style = control.Font.Style;
            if (FontData.BoldAsString != null) style = FontData.BoldAsString == "True" ? style | FontStyle.Bold : style & ~FontStyle.Bold;
            if (FontData.UnderlineAsString != null) style = FontData.UnderlineAsString == "True" ? style | FontStyle.Underline : style & ~FontStyle.Underline;
            if (style != control.Font.Style || FontData.Name != null || FontData.SizeInPoints > 0)
                control.Font = new Font(FontData.Name ?? control.Font.FontFamily.Name, FontData.SizeInPoints > 0 ? FontData.SizeInPoints : control.Font.SizeInPoints, style);
        }
    }

    public class FontData
    {
        public string BoldAsString { get; set; }
        public string UnderlineAsString { get; set; }
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
    }

    /// <summary>Object with a Tag, base of the items the suite hands to event handlers.</summary>
    public class SubObjectBase
    {
        public object Tag { get; set; }
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; }
        public string DisplayText { get; }
        public CheckState CheckState { get; set; }
        public override string ToString() => DisplayText;
    }

    /// <summary>Items of a combo editor, kept in the WinForms combo box that shows them.</summary>
    public class ValueListItemsCollection : IEnumerable
    {
        private readonly ComboBox.ObjectCollection items;

        internal ValueListItemsCollection(ComboBox.ObjectCollection items) { this.items = items; }

        public int Count => items.Count;
        public ValueListItem this[int index] => (ValueListItem)items[index];
        public void Clear() => items.Clear();
        public void Add(ValueListItem item) => items.Add(item);
        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            items.Add(item);
            return item;
        }
        public void AddRange(ValueListItem[] range) => items.AddRange(range);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class UIElementEventArgs : EventArgs { }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public interface IUIElementCreationFilter
    {
        bool BeforeCreateChildElements(UIElement parent);
        void AfterCreateChildElements(UIElement parent);
    }

    public interface IToolTipItem
    {
        ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault);
    }

    public class ToolTipInfo
    {
        public int AutoPopDelay { get; set; }
        public string ToolTipText { get; set; }
        public string Title { get; set; }
    }

    public struct UIElementDrawParams { }

    /// <summary>A rectangle of a control that draws itself and can hold child elements.</summary>
    public abstract class UIElement
    {
        private readonly object context;

        protected UIElement(UIElement parent, object context = null)
        {
            Parent = parent;
            this.context = context;
        }

        public UIElement Parent { get; }
        public Rectangle Rect { get; set; }
        public Rectangle RectInsideBorders => Rectangle.Inflate(Rect, -1, -1);
        public List<UIElement> ChildElements { get; } = new List<UIElement>();
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public IToolTipItem ToolTipItem { get; set; }

        public object GetContext(Type type) =>
            type.IsInstanceOfType(context) ? context : Parent?.GetContext(type);

        public UIElement GetDescendant(Type type)
        {
            foreach (var child in ChildElements)
            {
                if (type.IsInstanceOfType(child))
                    return child;
                var found = child.GetDescendant(type);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal UIElement ElementAt(Point point)
        {
            foreach (var child in ChildElements)
                if (child.Rect.Contains(point))
                    return child.ElementAt(point) ?? child;
            return null;
        }

        internal virtual void Draw(Graphics g)
        {
            foreach (var child in ChildElements)
                child.Draw(g);
        }

        internal virtual void Click() { }
    }

    public class ButtonUIElement : UIElement
    {
        public ButtonUIElement(UIElement parent) : base(parent) { }

        public string Text { get; set; }
        public virtual UIElementButtonStyle ButtonStyle => UIElementButtonStyle.Default;
        public event UIElementEventHandler ElementClick;

        protected virtual bool DrawTheme(ref UIElementDrawParams drawParams) => true;

        protected virtual void OnClick() => ElementClick?.Invoke(this, new UIElementEventArgs());

        internal override void Draw(Graphics g)
        {
            var drawParams = new UIElementDrawParams();
            if (DrawTheme(ref drawParams) && ButtonStyle != UIElementButtonStyle.Borderless)
                ButtonRenderer.DrawButton(g, Rect, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            if (Appearance?.ImageBackground != null)
                g.DrawImage(Appearance.ImageBackground, Rect);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, SystemFonts.DefaultFont, Rect, SystemColors.ControlText);
            base.Draw(g);
        }

        internal override void Click() => OnClick();
    }
}

namespace Infragistics.Win.Notifications
{
    public enum NotificationBadgeVisibility { Default, Hidden }
}

namespace Infragistics.Win.IGControls
{
    public class IGMenuItem : MenuItem
    {
        public IGMenuItem(string text, EventHandler onClick) : base(text, onClick) { }
    }
}

namespace Infragistics.Win.UltraMessageBox
{
    public class UltraMessageBoxInfo
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public int MinimumWidth { get; set; }
    }

    public static class UltraMessageBoxManager
    {
        /// <summary>
        /// Only the text, caption and buttons go to the standard WinForms message box, so
        /// MinimumWidth has no effect here, while the Infragistics message box uses it to widen its
        /// window.
        /// </summary>
        public static DialogResult Show(UltraMessageBoxInfo info) => MessageBox.Show(info.Text, info.Caption, info.Buttons);
    }
}
