/*
 * The About box: the text it is given and an OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuaviNor.GUI
{
    public class YFormAbout : Form
    {
        public YFormAbout(string text)
        {
            ClientSize = new Size(320, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Label labelText = new Label();
            labelText.Text = text;
            // The label's 110-pixel height ends at y 126, above the OK button at y 140, so the
            // text stays clear of the button.
            labelText.SetBounds(16, 16, 288, 110);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.SetBounds(224, 140, 80, 26);
            Controls.AddRange(new Control[] { labelText, buttonOK });
            // Enter and Escape both press OK, so when shown with ShowDialog the box closes with
            // DialogResult.OK whichever key or button ends it.
            AcceptButton = CancelButton = buttonOK;
        }
    }
}
