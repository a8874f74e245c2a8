/*
 * The trial dialog shown at start while no licence is set: it shows message, and OK goes on to
 * the vocoder while Cancel ends the program.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuaviNor.GUI
{
    public class FormStart : Form
    {
        private YProfile profile;
        private Label labelMessage = new Label();

        public FormStart(YProfile profile)
        {
            this.profile = profile;
            ClientSize = new Size(400, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            labelMessage.SetBounds(16, 16, 368, 90);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.SetBounds(214, 120, 80, 26);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(304, 120, 80, 26);
            Controls.AddRange(new Control[] { labelMessage, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        public string message
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; }
        }
    }
}
