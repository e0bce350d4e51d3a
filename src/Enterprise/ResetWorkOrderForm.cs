/*
 * Builds a fixed-size confirmation dialog for resetting a work order: a translated question naming
 * the order, above OK and Cancel buttons. Each button's DialogResult closes the dialog and becomes
 * ShowDialog's result, and AcceptButton and CancelButton make Enter and Esc act as OK and Cancel.
 * The form does no resetting itself.
 */
using System.Drawing;
using System.Windows.Forms;
using TORLATIX.Core;
using TORLATIX.Core.UI;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    /// <summary>
    /// Asks whether a work order goes back to To Do. OK confirms; the caller then resets the order and removes its
    /// local files.
    /// </summary>
    public class ResetWorkOrderForm : Form
    {
        /// <summary>
        /// First argument of every Translation.Txt call here, together with a per-text key, an
        /// English text and, where shown, the order's name for {0}.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.ResetWorkOrderForm";

        public ResetWorkOrderForm(WorkOrderInfo workOrder)
        {
            Text = Translation.Txt(CLASS_NAME, "WindowTitle", "Enterprise Job - {0}", workOrder.Name);
            var question = new Label
            {
                Text = Translation.Txt(CLASS_NAME, "Question", "Reset the job {0} to To Do? Its files on this PC are removed and other PCs may download it again.", workOrder.Name),
                Location = new Point(12, 12),
                Size = new Size(400, 60),
            };
            var ok = new ButtonOK { Text = Translation.Txt(CLASS_NAME, "Ok", "OK"), DialogResult = DialogResult.OK, Location = new Point(206, 80), Size = new Size(100, 30) };
            var cancel = new ButtonCancel { Text = Translation.Txt(CLASS_NAME, "Cancel", "Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(312, 80), Size = new Size(100, 30) };
            Controls.AddRange(new Control[] { question, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Sized to the controls: Cancel ends at 312 + 100 = 412 and the buttons at 80 + 30 =
            // 110, so each side keeps the same 12-pixel margin as the label's left and top.
            ClientSize = new Size(424, 122);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
