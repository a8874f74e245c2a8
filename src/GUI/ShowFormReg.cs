/*
 * Opens the registration dialog on the profile, above other windows when the caller is.
 */
using System.Windows.Forms;

namespace QuaviNor.GUI
{
    public class ShowFormReg
    {
        public DialogResult ShowDialog(YProfile profile, bool topMost)
        {
            using (FormReg form = new FormReg(profile))
            {
                form.TopMost = topMost;
                return form.ShowDialog();
            }
        }
    }
}
