/*
 * Sets up Windows Forms styles and hands the arguments to Start, whose constructor runs the whole
 * application. It restores the named profile and stores product globals. When bLicense is not set
 * it shows the start dialog first. It then runs the main form between the NativeSound initialize
 * and terminate calls and saves the profile once that form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuaviNor.Properties;

namespace QuaviNor
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] Args)
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			
			Start start = new Start(Args);
		}
	}

	class Start
	{
		string sProfilename = "TalviViaWin";

		YProfile profile;

		string sProductCode = "VOCWINDOWS";
		string sProductVersion = QuaviNor.YAPI.GetShortVersion(Application.ProductVersion);
		string sPurchaseLink = "http://www.regsoft.net/purchase.php3?productid=PRODUCT_ID";

		public Start(string[] Args)
		{
			profile = new YProfile();

			// An argument beginning with Uninstall<> returns before the profile is restored, so
			// nothing is stored.
			if ((Args.Length >= 1) && (Args[0].StartsWith("Uninstall<>")))
			{
				// uninstall
				return;
			}

			profile.RestoreProfile(sProfilename);
			profile.WriteStringGlobal("sProductCode", sProductCode);
			profile.WriteStringGlobal("sProductVersion", sProductVersion);
			profile.WriteStringGlobal("sPurchaseLink", sPurchaseLink);
			
			if (!profile.GetBoolGlobal("bLicense"))
			{
				DialogResult DialogResult = System.Windows.Forms.DialogResult.None;
	
				System.ComponentModel.ComponentResourceManager ComponentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormVocoder));
				// Kept as a global profile object; the start form below takes its icon from there.
				profile.WriteObjectGlobal("$this.Icon", ComponentResourceManager.GetObject("$this.Icon"));
	
				FormStart form = new FormStart(profile);
				form.Icon = (Icon)profile.GetObjectGlobal("$this.Icon");
				form.Text = System.Windows.Forms.Application.ProductName;
				form.message = string.Format("Thank you for trying {0}.\r\n\r\nSaving is disabled in trial mode. " + "To convert it to a full version, please purchase a license key.",
				                            System.Windows.Forms.Application.ProductName);

				DialogResult = form.ShowDialog();

				// Any result other than OK ends the program without running the main form or
				// storing the profile.
				if (DialogResult.OK != DialogResult)
				{
					return;
				}
			}

			NativeSound.Initialize_WMA();
			System.Windows.Forms.Application.Run(new FormVocoder(profile));
			NativeSound.Terminate_WMA();

			profile.StoreProfile();
		}
	}
}
