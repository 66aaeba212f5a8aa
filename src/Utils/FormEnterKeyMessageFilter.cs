/*
 * Application-wide key filter that turns Enter into Tab, so pressing Enter moves focus to the next
 * control on the active form. Enter is left alone for multiline text boxes, rich text boxes,
 * buttons and DevExpress controls whose Multiline property is true.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Gestao.Utils
{
    public class FormEnterKeyMessageFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int VK_RETURN = 0x0D;

        /// <summary>
        /// Returning true swallows the original Enter after a Tab has been queued; returning false
        /// lets the message reach its control unchanged.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                if (m.WParam.ToInt32() == VK_RETURN)
                {
                    // With no active form, Enter passes through untouched.
                    var form = Form.ActiveForm;
                    if (form != null)
                    {
                        var activeControl = form.ActiveControl;
                        if (activeControl is TextBox tb && tb.Multiline)
                            return false;
                        if (activeControl is RichTextBox)
                            return false;
                        if (activeControl is Button)
                            return false;
                        if (activeControl != null && activeControl.GetType().FullName.StartsWith("DevExpress."))
                        {
                            // Multiline is read by name through reflection, so only DevExpress
                            // controls that actually expose such a property are checked.
                            var multilineProp = activeControl.GetType().GetProperty("Multiline");
                            if (multilineProp != null && (bool)multilineProp.GetValue(activeControl, null))
                                return false;
                        }
                        SendKeys.Send("{TAB}");
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
