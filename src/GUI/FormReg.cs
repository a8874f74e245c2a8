/*
 * A registration dialog that shows the e-mail and licence key stored in the global profile and
 * saves edits back to it. The key is stored as four dash-separated parts, one per small text box.
 * Those boxes are disabled in the designer, so a key is entered through textBoxKey, whose handler
 * spreads the characters across them. DoRegister joins the boxes into the stored key and persists
 * the profile; it runs from the OK button and when the user confirms a full pasted key.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace QuaviNor.GUI
{
    public partial class FormReg : Form
    {
        private YProfile profile;

        public FormReg(YProfile profile)
        {
            InitializeComponent();

            this.profile = profile;
            // The stored e-mail is shown and also cached in sEmail.
            this.textBoxEmail.Text = sEmail = profile.GetStringGlobal("sEmail");
            sKey = profile.GetStringGlobal("sKey");
            // Only a key that splits into exactly four parts fills the boxes, such as
            // ABCD-EFGH-IJKL-MNOP; an empty or differently shaped key clears them.
            string[] parts = sKey.Split(new char[] { '-' });
            if (parts.Length == 4)
            {
                textBoxKey1.Text = parts[0];
                textBoxKey2.Text = parts[1];
                textBoxKey3.Text = parts[2];
                textBoxKey4.Text = parts[3];
            }
            else
            {
                textBoxKey1.Text = "";
                textBoxKey2.Text = "";
                textBoxKey3.Text = "";
                textBoxKey4.Text = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// buttonOK has DialogResult OK, so the dialog closes after this saves.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
           DoRegister();
        }

        /// <summary>
        /// Each box is trimmed and the parts are joined with dashes, so four empty boxes give ---.
        /// </summary>
        private void DoRegister()
        {
            sEmail = textBoxEmail.Text.Trim();
            sKey = string.Format("{0}-{1}-{2}-{3}", textBoxKey1.Text.Trim(),
                textBoxKey2.Text.Trim(), textBoxKey3.Text.Trim(), textBoxKey4.Text.Trim());

            profile.WriteStringGlobal("sEmail", sEmail);
            profile.WriteStringGlobal("sKey", sKey);

            profile.StoreProfile();
        }

        /// <summary>
        /// Each KeyUp handler moves focus on once its box holds four characters, chaining box 1 to
        /// box 4 and then the OK button.
        /// </summary>
        private void textBoxKey1_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBoxKey1.Text.Trim().Length == 4)
            {
                textBoxKey2.Focus();
            }
        }

        private void textBoxKey2_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBoxKey2.Text.Trim().Length == 4)
            {
                textBoxKey3.Focus();
            }
        }

        private void textBoxKey3_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBoxKey3.Text.Trim().Length == 4)
            {
                textBoxKey4.Focus();
            }
        }

        private void textBoxKey4_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBoxKey4.Text.Trim().Length == 4)
            {
                buttonOK.Focus();
            }
        }

        /// <summary>
        /// These hold the latest e-mail and key, loaded in the constructor and overwritten by
        /// DoRegister.
        /// </summary>
        string sEmail = string.Empty;
        string sKey = string.Empty;

        #region ======================show focus on email
        private void FormReg_Load(object sender, EventArgs e)
        {
            this.textBoxEmail.Focus();
        }
        #endregion

        #region =====================move focus from email to key
        private void textBoxEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the e-mail box moves focus to the first key box.
            if (e.KeyChar == '\r')
            {
                this.textBoxKey1.Focus();
            }
        }
        #endregion

        #region =====================parse sKey input to key1.2.3.4
        private void textBoxKey_TextChanged(object sender, EventArgs e)
        {
            // Dashes and surrounding spaces are removed, so ABCD-EFGH and ABCDEFGH are handled
            // alike.
            string key1 = textBoxKey.Text;

            key1 = key1.Trim();
            key1 = key1.Replace("-", "");

            // An emptied field restores the stored key, and the four boxes stay visible only if
            // that key has four parts; any other text makes them visible.
            if (key1.Length == 0)
            {
                textBoxKey.Text = "";
                sKey = profile.GetStringGlobal("sKey");
                string[] pts = sKey.Split(new char[] { '-' });
                if (pts.Length == 4)
                {
                    textBoxKey1.Text = pts[0];
                    textBoxKey2.Text = pts[1];
                    textBoxKey3.Text = pts[2];
                    textBoxKey4.Text = pts[3];
                    textBoxKey1.Visible = true;
                    textBoxKey2.Visible = true;
                    textBoxKey3.Visible = true;
                    textBoxKey4.Visible = true;
                }
                else
                {
                    textBoxKey1.Text = "";
                    textBoxKey2.Text = "";
                    textBoxKey3.Text = "";
                    textBoxKey4.Text = "";
                    textBoxKey1.Visible = false;
                    textBoxKey2.Visible = false;
                    textBoxKey3.Visible = false;
                    textBoxKey4.Visible = false;
                }
            }
            else
            {
                textBoxKey1.Visible = true;
                textBoxKey2.Visible = true;
                textBoxKey3.Visible = true;
                textBoxKey4.Visible = true;
            }


            try
            {
                // Each prefix length i places character i into its box: characters 1-4 go to box
                // 1, 5-8 to box 2, 9-12 to box 3 and 13-16 to box 4, and later ones are ignored.
                // For ABCD-EFGH-IJ the stripped length is 10, giving ABCD, EFGH, IJ and an empty
                // box 4, because i = 8 clears boxes 3 and 4.
                for (int i = 1; i <= key1.Length; i++)
                {
                    // The first pass clears every box, so text from an earlier entry does not
                    // remain.
                    if (i == 1)
                    {
                        textBoxKey1.Text = "";
                        textBoxKey2.Text = "";
                        textBoxKey3.Text = "";
                        textBoxKey4.Text = "";
                    }

                    if (i <= 4)
                    {
                        textBoxKey1.Text = key1.Substring(0, i);
                    }
                    if (i == 4)
                    {
                        textBoxKey2.Text = "";
                        textBoxKey3.Text = "";
                        textBoxKey4.Text = "";
                    }
                    if ((i > 4) && (i <= 8))
                    {
                        textBoxKey2.Text = key1.Substring(4, i - 4);
                    }
                    if (i == 8)
                    {
                        textBoxKey3.Text = "";
                        textBoxKey4.Text = "";
                    }
                    if ((i > 8) && (i <= 12))
                    {
                        textBoxKey3.Text = key1.Substring(8, i - 8);
                    }
                    if (i == 13)
                    {
                        textBoxKey4.Text = "";
                    }
                    if ((i > 12) && (i <= 16))
                    {
                        textBoxKey4.Text = key1.Substring(12, i - 12);
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (Exception)
            {
            }

            // Sixteen or more characters count as a full key; the key is rebuilt from the boxes
            // with dashes and the user is asked to confirm it.
            if (key1.Length >= 16)
            {
                key1 = string.Format("{0}-{1}-{2}-{3}", textBoxKey1.Text.Trim(), textBoxKey2.Text.Trim(), 
                    textBoxKey3.Text.Trim(), textBoxKey4.Text.Trim());                    
                string msg = string.Format("Would you like to validate this key?\n{0}", key1);
                if (System.Windows.Forms.DialogResult.Yes ==
                    MessageBox.Show(msg, "License Key Modified", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    DoRegister();
                    // Clearing textBoxKey re-enters this handler with an empty string, which loads
                    // the key just saved into the four boxes; setting DialogResult then closes the
                    // dialog when it is shown modally.
                    textBoxKey.Text = "";
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    // Declining clears the field, which also re-enters this handler, and the
                    // stored key is put back into the boxes.
                    textBoxKey.Text = "";
                    key1 = profile.GetStringGlobal("sKey");
                    string[] pts = key1.Split(new char[] { '-' });
                    if (pts.Length == 4)
                    {
                        textBoxKey1.Text = pts[0];
                        textBoxKey2.Text = pts[1];
                        textBoxKey3.Text = pts[2];
                        textBoxKey4.Text = pts[3];
                        textBoxKey1.Visible = true;
                        textBoxKey2.Visible = true;
                        textBoxKey3.Visible = true;
                        textBoxKey4.Visible = true;
                    }
                }
            }
        }
        #endregion
    }
}
