// Stand-in for the host's base of its user controls.
using System;
using System.Windows.Forms;

namespace TORLATIX.Core.UI
{
    public class BaseControl : UserControl
    {
        /// <summary>Called by the host's list when its selection changes; the designers set it to null.</summary>
        public EventHandler AdvancedList_SelectedIndexChanged { get; set; }

        public Orientation Orientation { get; set; }
    }
}
