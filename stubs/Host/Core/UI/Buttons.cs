// Stand-in for the host's buttons: plain WinForms Buttons with the extra settings the designers write.
using System.Drawing;
using System.Windows.Forms;

namespace TORLATIX.Core.UI
{
    public class ButtonBase : Button
    {
        public enum FunctionType
        {
            Ok,
            Cancel,
        }

        /// <summary>The Infragistics appearance the designers give (kept, not drawn: the host has no reference to that suite).</summary>
        public object Appearance { get; set; }

        /// <summary>What the button does; a button without a text shows its function.</summary>
        public FunctionType Function
        {
            set { if (string.IsNullOrEmpty(Text)) Text = value == FunctionType.Ok ? "OK" : "Cancel"; }
        }

        /// <summary>An Infragistics HAlign value (kept, not drawn).</summary>
        public new object ImageAlign { get; set; }

        public Size ImageSize { get; set; }

        public string TooltipText { get; set; }

        public string TooltipTitle { get; set; }
    }

    public class ButtonOK : Button
    {
        public ButtonOK() { Text = "OK"; }
    }

    public class ButtonCancel : Button
    {
        public ButtonCancel() { Text = "Cancel"; }
    }
}
