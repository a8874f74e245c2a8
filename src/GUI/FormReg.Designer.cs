namespace QuaviNor.GUI
{
    partial class FormReg
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReg));
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxKey1 = new System.Windows.Forms.TextBox();
            this.textBoxKey2 = new System.Windows.Forms.TextBox();
            this.textBoxKey3 = new System.Windows.Forms.TextBox();
            this.textBoxKey4 = new System.Windows.Forms.TextBox();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(27, 145);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(206, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "Validate Email and License Key";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(24, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Email Address :";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.BackColor = System.Drawing.Color.White;
            this.textBoxEmail.Location = new System.Drawing.Point(27, 34);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(206, 20);
            this.textBoxEmail.TabIndex = 1;
            this.textBoxEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEmail_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(24, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "License Key :";
            // 
            // textBoxKey1
            // 
            this.textBoxKey1.BackColor = System.Drawing.Color.LightBlue;
            this.textBoxKey1.Enabled = false;
            this.textBoxKey1.Location = new System.Drawing.Point(27, 99);
            this.textBoxKey1.MaxLength = 4;
            this.textBoxKey1.Name = "textBoxKey1";
            this.textBoxKey1.Size = new System.Drawing.Size(47, 20);
            this.textBoxKey1.TabIndex = 2;
            this.textBoxKey1.TabStop = false;
            this.textBoxKey1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxKey1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxKey1_KeyUp);
            // 
            // textBoxKey2
            // 
            this.textBoxKey2.BackColor = System.Drawing.Color.LightBlue;
            this.textBoxKey2.Enabled = false;
            this.textBoxKey2.Location = new System.Drawing.Point(80, 99);
            this.textBoxKey2.Name = "textBoxKey2";
            this.textBoxKey2.Size = new System.Drawing.Size(47, 20);
            this.textBoxKey2.TabIndex = 3;
            this.textBoxKey2.TabStop = false;
            this.textBoxKey2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxKey2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxKey2_KeyUp);
            // 
            // textBoxKey3
            // 
            this.textBoxKey3.BackColor = System.Drawing.Color.LightBlue;
            this.textBoxKey3.Enabled = false;
            this.textBoxKey3.Location = new System.Drawing.Point(133, 99);
            this.textBoxKey3.Name = "textBoxKey3";
            this.textBoxKey3.Size = new System.Drawing.Size(47, 20);
            this.textBoxKey3.TabIndex = 4;
            this.textBoxKey3.TabStop = false;
            this.textBoxKey3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxKey3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxKey3_KeyUp);
            // 
            // textBoxKey4
            // 
            this.textBoxKey4.BackColor = System.Drawing.Color.LightBlue;
            this.textBoxKey4.Enabled = false;
            this.textBoxKey4.Location = new System.Drawing.Point(186, 99);
            this.textBoxKey4.Name = "textBoxKey4";
            this.textBoxKey4.Size = new System.Drawing.Size(47, 20);
            this.textBoxKey4.TabIndex = 5;
            this.textBoxKey4.TabStop = false;
            this.textBoxKey4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxKey4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxKey4_KeyUp);
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new System.Drawing.Point(27, 73);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(206, 20);
            this.textBoxKey.TabIndex = 2;
            this.textBoxKey.TextChanged += new System.EventHandler(this.textBoxKey_TextChanged);
            // 
            // FormReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::QuaviNor.Properties.Resources.PanelRect;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(263, 194);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.textBoxKey4);
            this.Controls.Add(this.textBoxKey3);
            this.Controls.Add(this.textBoxKey2);
            this.Controls.Add(this.textBoxKey1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Registration";
            this.Load += new System.EventHandler(this.FormReg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxKey1;
        private System.Windows.Forms.TextBox textBoxKey2;
        private System.Windows.Forms.TextBox textBoxKey3;
        private System.Windows.Forms.TextBox textBoxKey4;
        private System.Windows.Forms.TextBox textBoxKey;
    }
}
