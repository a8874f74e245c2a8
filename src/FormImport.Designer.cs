using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace QuaviNor
{
	public partial class FormImport : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxImportFile;
		private System.Windows.Forms.CheckBox checkBoxImportAll;
		private System.Windows.Forms.GroupBox groupBoxImport;
		private System.Windows.Forms.TextBox textBoxImportLength;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxImportStartPosition;
		private System.Windows.Forms.Label labelImportStartTime;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.ProgressBar progressBarImport;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImport));
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxImportFile = new System.Windows.Forms.TextBox();
			this.checkBoxImportAll = new System.Windows.Forms.CheckBox();
			this.groupBoxImport = new System.Windows.Forms.GroupBox();
			this.textBoxImportLength = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxImportStartPosition = new System.Windows.Forms.TextBox();
			this.labelImportStartTime = new System.Windows.Forms.Label();
			this.buttonImport = new System.Windows.Forms.Button();
			this.progressBarImport = new System.Windows.Forms.ProgressBar();
			this.groupBoxImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(26, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(58, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Import File:";
			// 
			// textBoxImportFile
			// 
			this.textBoxImportFile.BackColor = System.Drawing.Color.White;
			this.textBoxImportFile.Location = new System.Drawing.Point(90, 31);
			this.textBoxImportFile.Name = "textBoxImportFile";
			this.textBoxImportFile.ReadOnly = true;
			this.textBoxImportFile.Size = new System.Drawing.Size(299, 20);
			this.textBoxImportFile.TabIndex = 1;
			// 
			// checkBoxImportAll
			// 
			this.checkBoxImportAll.AutoSize = true;
			this.checkBoxImportAll.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxImportAll.Location = new System.Drawing.Point(28, 80);
			this.checkBoxImportAll.Name = "checkBoxImportAll";
			this.checkBoxImportAll.Size = new System.Drawing.Size(101, 17);
			this.checkBoxImportAll.TabIndex = 2;
			this.checkBoxImportAll.Text = "import whole file";
			this.checkBoxImportAll.UseVisualStyleBackColor = false;
			this.checkBoxImportAll.CheckedChanged += new System.EventHandler(this.checkBoxImportAll_CheckedChanged);
			// 
			// groupBoxImport
			// 
			this.groupBoxImport.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxImport.Controls.Add(this.textBoxImportLength);
			this.groupBoxImport.Controls.Add(this.label2);
			this.groupBoxImport.Controls.Add(this.textBoxImportStartPosition);
			this.groupBoxImport.Controls.Add(this.labelImportStartTime);
			this.groupBoxImport.Location = new System.Drawing.Point(28, 113);
			this.groupBoxImport.Name = "groupBoxImport";
			this.groupBoxImport.Size = new System.Drawing.Size(361, 110);
			this.groupBoxImport.TabIndex = 3;
			this.groupBoxImport.TabStop = false;
			this.groupBoxImport.Text = "import only this segment";
			// 
			// textBoxImportLength
			// 
			this.textBoxImportLength.Location = new System.Drawing.Point(142, 59);
			this.textBoxImportLength.Name = "textBoxImportLength";
			this.textBoxImportLength.Size = new System.Drawing.Size(100, 20);
			this.textBoxImportLength.TabIndex = 3;
			this.textBoxImportLength.Text = "10";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(47, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "length in second:";
			// 
			// textBoxImportStartPosition
			// 
			this.textBoxImportStartPosition.Location = new System.Drawing.Point(141, 27);
			this.textBoxImportStartPosition.Name = "textBoxImportStartPosition";
			this.textBoxImportStartPosition.Size = new System.Drawing.Size(100, 20);
			this.textBoxImportStartPosition.TabIndex = 1;
			this.textBoxImportStartPosition.Text = "0";
			// 
			// labelImportStartTime
			// 
			this.labelImportStartTime.AutoSize = true;
			this.labelImportStartTime.Location = new System.Drawing.Point(17, 30);
			this.labelImportStartTime.Name = "labelImportStartTime";
			this.labelImportStartTime.Size = new System.Drawing.Size(118, 13);
			this.labelImportStartTime.TabIndex = 0;
			this.labelImportStartTime.Text = "start position in second:";
			// 
			// buttonImport
			// 
			this.buttonImport.Location = new System.Drawing.Point(114, 247);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(216, 23);
			this.buttonImport.TabIndex = 4;
			this.buttonImport.Text = "Import now";
			this.buttonImport.UseVisualStyleBackColor = true;
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// progressBarImport
			// 
			this.progressBarImport.ForeColor = System.Drawing.Color.Fuchsia;
			this.progressBarImport.Location = new System.Drawing.Point(90, 57);
			this.progressBarImport.Name = "progressBarImport";
			this.progressBarImport.Size = new System.Drawing.Size(299, 10);
			this.progressBarImport.Step = 1;
			this.progressBarImport.TabIndex = 5;
			this.progressBarImport.Visible = false;
			// 
			// FormImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(452, 294);
			this.Controls.Add(this.progressBarImport);
			this.Controls.Add(this.buttonImport);
			this.Controls.Add(this.groupBoxImport);
			this.Controls.Add(this.checkBoxImportAll);
			this.Controls.Add(this.textBoxImportFile);
			this.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import";
			this.groupBoxImport.ResumeLayout(false);
			this.groupBoxImport.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		YProfile profile;
		bool STOP;	// stop 钮按过没有
		bool CANCEL;

		public FormImport(YProfile profile)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			this.profile = profile;
			textBoxImportFile.Text = System.IO.Path.GetFileName(profile.GetString("sImportFile"));
			checkBoxImportAll.Checked = profile.GetBool("bCheckBoxImportAll", false);
			groupBoxImport.Enabled = !profile.GetBool("bCheckBoxImportAll");
			profile.WriteBool("bStopImport", true);
		}

		public void Import()
		{
			bool bCheckBoxImportAll = profile.GetBool("bCheckBoxImportAll");
			profile.WriteBool("bCheckBoxImportAll", true);
			FormImport formImport = new FormImport(profile);
			ModelImport modelImport = new ModelImport(profile);
			modelImport.DoWork(false);
			profile.WriteBool("bCheckBoxImportAll", bCheckBoxImportAll);
		}
		void modelImport_Model_Event_ReportProgress(object sender, EventArgs e)
		{
			try
			{
				EventCallback d = new EventCallback(OnReportProgress);
				this.Invoke(d, new object[] { sender, e });
			}
			catch
			{ 
			}
		}

		private void OnReportProgress(object sender, EventArgs e)
		{
			YEventProgressArgs yea = e as YEventProgressArgs;

			progressBarImport.Value = yea.progress;
		}

		void modelImport_Model_Event_ReportProgressDone(object sender, EventArgs e)
		{
			try
			{
				EventCallback d = new EventCallback(OnReportProgressDone);
				this.Invoke(d, new object[] { sender, e });
			}
			catch
			{ 
			}
		}

		private void OnReportProgressDone(object sender, EventArgs e)
		{
			YEventProgressArgs yea = e as YEventProgressArgs;
			progressBarImport.Value = yea.progress;

			profile.WriteBool("bModelImportCancel", false);
			profile.WriteBool("bStopImport", true);

			buttonImport.Text = "Import now";
			if (CANCEL)
			{
				DialogResult = DialogResult.Cancel;
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
		}
		
		private void buttonImport_Click(object sender, EventArgs e)
		{
			if (STOP)
			{
				CANCEL = true;
				profile.WriteBool("bModelImportCancel", true);
				progressBarImport.Visible = false;
				return;
			}

			double startPosition = 0;
			profile.WriteDouble("dImportStartPosition", startPosition);
			if (double.TryParse(textBoxImportStartPosition.Text, out startPosition))
			{
				profile.WriteDouble("dImportStartPosition", startPosition);
			}
			double length = 1.0;
			profile.WriteDouble("dImportLength", length);
			if (double.TryParse(textBoxImportLength.Text, out length))
			{
				profile.WriteDouble("dImportLength", length);
			}

			buttonImport.Text = "Stop importing";
			STOP = true;

			progressBarImport.Visible = true;

			Thread workerThread = new Thread(new ThreadStart(WorkerThread));
			workerThread.Start();
		}
		void WorkerThread()
		{
			ModelImport modelImport = new ModelImport(profile);
			modelImport.Model_Event_ReportProgress += new EventHandler(modelImport_Model_Event_ReportProgress);
			modelImport.Model_Event_ReportProgressDone += new EventHandler(modelImport_Model_Event_ReportProgressDone);
			try
			{
				modelImport.DoWork(true);
			}
			catch (Exception ex)
			{
				// A file that cannot be read or written ends the import: the user is told why, and
				// the dialog closes as cancelled.
				CANCEL = true;
				this.Invoke(new MethodInvoker(delegate { MessageBox.Show(this, ex.Message, Text); }));
				modelImport.ReportProgressDone();
			}
		}

		private void checkBoxImportAll_CheckedChanged(object sender, EventArgs e)
		{
			profile.WriteBool("bCheckBoxImportAll", checkBoxImportAll.Checked);
			groupBoxImport.Enabled = !profile.GetBool("bCheckBoxImportAll");
		}

	}
}
