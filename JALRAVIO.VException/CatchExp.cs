/*
 * Shows an exception to the user in a message box whose title and icon depend on its runtime type.
 * ThrowMessage gets an information icon, VisonException a warning, and VException or any other
 * type an error icon.
 */
using System;
using System.Windows.Forms;
using JALRAVIO.Language;
 

namespace JALRAVIO.VException
{
    public class CatchExp
    {
        public static void Show(Exception e)
        {
            // Captured before the rethrow, because throw e replaces the stack trace, so es keeps
            // the original one for the fallback dialog.
            var es = e.ToString();
            try
            {
                try
                {
                    // Rethrowing lets the catch clauses choose the dialog. More specific types
                    // must stay before Exception, or they would never be reached.
                    throw e;

                }
                catch (ThrowMessage er)
                {
                    MessageBox.Show(e.Message, Local.By("提示信息"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (VisonException er)
                {
                    MessageBox.Show(e.Message, Local.By("算法错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (VException er)
                {
                    MessageBox.Show(e.Message, Local.By("错误信息"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception er)
                {
                    // Unknown types show the full ToString text with the stack trace, not just
                    // Message.
                    MessageBox.Show(es, Local.By("其它错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
