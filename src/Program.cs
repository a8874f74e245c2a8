/*
 * Entry point: Main sets up Windows Forms rendering and hands control to Start, whose constructor
 * loads the saved profile, publishes product information into it, shows the trial dialog when the
 * bLicense flag is not set, runs the main vocoder form between WMA initialization and termination,
 * and saves the profile once the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace QuaviNor
{
	static class Program
	{
		[STAThread]
		static void Main(string[] Args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			
			new Start(Args);
		}
	}
	
	class Start
	{
		YProfile profile;
		string sProductCode		= "VOCWINDOWS";
		string sProductVersion	= YAPI.GetShortVersion(Application.ProductVersion);
		string sProfilename		= "TalviViaWin";
		string sPurchaseLink	= "https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_HOSTED_BUTTON_ID";
		
		public Start(string[] Args)
		{
			profile = new YProfile();

			if(Args.Length >= 1){
				// An argument starting with Uninstall<> exits before any profile is read or saved.
				if(Args[0].StartsWith("Uninstall<>",StringComparison.Ordinal)){
					return;
				}
			}
			profile.RestoreProfile(sProfilename);
			profile.WriteStringGlobal("sProductCode"	,sProductCode);
			profile.WriteStringGlobal("sProductVersion"	,sProductVersion);
			profile.WriteStringGlobal("sPurchaseLink"	,sPurchaseLink);

			if(!profile.GetBoolGlobal("bLicense")){
				DialogResult result = DialogResult.None;
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVocoder));
				// The icon is stored in the profile so the start dialog can take it from there.
				profile.WriteObjectGlobal("$this.Icon", resources.GetObject("$this.Icon"));

				GUI.FormStart fstart = new GUI.FormStart(profile);
				fstart.Icon = (Icon)profile.GetObjectGlobal("$this.Icon");
				fstart.Text = Application.ProductName;
				fstart.message = string.Format("Thank you for trying {0}.\r\n\r\nSaving is disabled in trial mode. To convert it to a full version, please purchase a license key."
				                               ,Application.ProductName);
				result = fstart.ShowDialog();
				// Closing the trial dialog with anything but OK exits without saving the profile.
				if (DialogResult.OK != result){
					return;
				}
			}
			NativeSound.Initialize_WMA();
			Application.Run(new FormVocoder(profile));
			NativeSound.Terminate_WMA();
			profile.StoreProfile();
		}
	}
}
