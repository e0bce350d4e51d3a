// Stand-in for the host's drop-down list of items with display texts and values.
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WinFormsControls
{
    public class AdvancedItem
    {
        public AdvancedItem(string[] displayTexts, string value)
        {
            Display = string.Join(" ", displayTexts);
            Value = value;
        }

        public string Display { get; }

        public string Value { get; }
    }

    public class AdvancedCombo : ComboBox
    {
        public ImageList ImageList { get; set; }

        public string SelectedDisplay { get; set; }

        public bool TextSyncInProgress { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0) TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
