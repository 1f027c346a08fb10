/*
 * Builds and shows a modal dialog with the application's name, version, framework and several
 * folder paths, plus a memo that repeats those values with any name/value data the caller passes
 * in. Execute creates the form, fills it, shows it and then disposes it. The path fields open
 * their folder through the shell when clicked, and the email button starts a mailto link whose
 * body is the memo text. The memo is built once, before the dialog appears, and the user can edit
 * it before sending.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace SelmeVia {
	/// <summary>
	/// Shows technical information about the application and its environment and allows sending it by email.
	/// </summary>
	// DialogResult is intended to be unused
	#pragma warning disable 1591
	public class DialogTechnicalInformation : DevExpress.XtraEditors.XtraForm {
		/// <summary>
		/// Only Dispose(bool) reads this, and only when it is not null.
		/// </summary>
		private IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditDocuments;
		private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditUserData;
		private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditApplicationPath;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemApplicationPath;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUserData;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDocuments;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.TextEdit textEditVersion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVersion;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemApplication;
		private DevExpress.XtraEditors.TextEdit textEditApplication;
		private DevExpress.XtraEditors.SimpleButton simpleButtonEmail;
		private DevExpress.XtraEditors.MemoEdit memoEditExtended;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditSharedData;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSharedData;
		private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditLoadingData;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLoadingData;
		private DevExpress.XtraEditors.TextEdit textEditFramework;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFramework;
		#pragma warning restore 1591

		/// <param name="extendedInfo">Technical information to be displayed in addition to the default technical information</param>
		public static void Execute(params NameValueCollection[] extendedInfo) {
			// fillControls must run before ShowDialog so the memo is complete when the dialog
			// appears. A form shown with ShowDialog is not disposed when it closes, so Dispose is
			// called here once the dialog returns.
			DialogTechnicalInformation d = new DialogTechnicalInformation();
			d.fillControls(extendedInfo);
			d.ShowDialog();
			d.Dispose();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public DialogTechnicalInformation() {
			InitializeComponent();
		}

		/// <summary>
		/// The text fields are set first because the memo lines after them read those fields back.
		/// Each memo line uses the caption of its layout item, which InitializeComponent loads from
		/// resources, so the memo labels match the labels on the form.
		/// </summary>
		private void fillControls(params NameValueCollection[] extendedInfo) {
			textEditApplication.Text = ApplicationInfo.ApplicationName;
			textEditVersion.Text = ApplicationInfo.Version.ToString();
			textEditFramework.Text = FrameworkDetect.FrameworkVersionString;
			hyperLinkEditApplicationPath.Text = ApplicationInfo.ApplicationDirectory;
			hyperLinkEditUserData.Text = ApplicationInfo.UsersDataPath;
			hyperLinkEditSharedData.Text = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			hyperLinkEditDocuments.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			hyperLinkEditLoadingData.Text = BriteNo.ApplicationOptions.DataPath;
			// String concatenation formats DateTime.Now with the current culture, so the time
			// format follows the user's locale.
			memoEditExtended.MaskBox.AppendText(DialogTechnicalInformationResource.Time + ": " + DateTime.Now + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(layoutControlItemApplication.Text + ": " + textEditApplication.Text + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(layoutControlItemFramework.Text + ": " + textEditFramework.Text + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(layoutControlItemVersion.Text + ": " + textEditVersion.Text + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(layoutControlItemUserData.Text + ": " + ApplicationInfo.UsersDataPath + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(layoutControlItemSharedData.Text + ": " + hyperLinkEditSharedData.Text + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(layoutControlItemApplicationPath.Text + ": " + ApplicationInfo.ApplicationDirectory + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(layoutControlItemDocuments.Text + ": " + Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(layoutControlItemLoadingData.Text + ": " + BriteNo.ApplicationOptions.DataPath + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(DialogTechnicalInformationResource.Language + ": " + CultureInfo.CurrentCulture.Name + Environment.NewLine);
			memoEditExtended.MaskBox.AppendText(DialogTechnicalInformationResource.OperatingSystem + ": " + Environment.OSVersion.VersionString + Environment.NewLine);
			// extendedInfo is null only when a caller passes null explicitly; calling with no
			// arguments gives an empty array. Null entries in the array are skipped.
			if (extendedInfo != null) {
				foreach (NameValueCollection ei in extendedInfo) {
					if (ei != null) {
						// The value stored under the null key is written as a heading after a
						// blank line. For example, null→"Plugins" and "Name"→"X" produce an empty
						// line, then "Plugins", then "Name: X".
						if (ei[null] != null) {
							memoEditExtended.MaskBox.AppendText(Environment.NewLine + ei[null] + Environment.NewLine);
						}
						for (int e = 0; e < ei.Count; e++) {
							// Skipping null keys keeps the heading from being printed a second
							// time as a "key: value" line. For a key with several values, ei[e]
							// returns them joined with commas.
							if (ei.Keys[e] != null) {
								memoEditExtended.MaskBox.AppendText(ei.Keys[e] + ": " + ei[e] + Environment.NewLine);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles the OpenLink event of the path links by starting the link's text with the "Open"
		/// verb. A failure is shown as an error message box instead of being thrown, and the
		/// Process object is disposed in both cases.
		/// </summary>
		private void hyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e) {
			Process p = new Process();
			try {
				p.StartInfo.FileName = ((DevExpress.XtraEditors.HyperLinkEdit)sender).Text;
				p.StartInfo.Verb = "Open";
				p.Start();
			}
			catch (Exception ex) {
				DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, DialogTechnicalInformationResource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			p.Dispose();
		}

		private void simpleButtonEmail_Click(object sender, EventArgs e) {
			// p stays null if Start throws. It is also null when the shell hands the request to a
			// process that is already running, because Process.Start then returns null. The check
			// before Dispose covers both cases.
			Process p = null;
			try {
				// The memo text is percent-encoded, so every line of the memo becomes its own
				// line in the mail body and no character of it is read as part of the mailto URI.
				string email = "mailto:support@vendor.example?subject=" + ApplicationInfo.ApplicationName + " Support Request&body=" + Uri.EscapeDataString(memoEditExtended.Text.Replace(Environment.NewLine, "\r\n"));
				ProcessStartInfo si = new ProcessStartInfo();
				si.FileName = email;
				si.UseShellExecute = true;
				si.Verb = "open";
				si.WindowStyle = ProcessWindowStyle.Normal;
				// UseShellExecute lets the shell open the mailto URI with whatever program is
				// registered for it.
				p = System.Diagnostics.Process.Start(si);
			}
			catch (Exception ex) {
				DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, DialogTechnicalInformationResource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (p != null) {
				p.Dispose();
			}
		}

		protected override void Dispose(bool disposing) {
			// When disposing is false, only the base class cleanup runs; managed components are
			// left alone.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogTechnicalInformation));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.textEditFramework = new DevExpress.XtraEditors.TextEdit();
			this.hyperLinkEditLoadingData = new DevExpress.XtraEditors.HyperLinkEdit();
			this.hyperLinkEditSharedData = new DevExpress.XtraEditors.HyperLinkEdit();
			this.memoEditExtended = new DevExpress.XtraEditors.MemoEdit();
			this.textEditVersion = new DevExpress.XtraEditors.TextEdit();
			this.hyperLinkEditDocuments = new DevExpress.XtraEditors.HyperLinkEdit();
			this.hyperLinkEditUserData = new DevExpress.XtraEditors.HyperLinkEdit();
			this.hyperLinkEditApplicationPath = new DevExpress.XtraEditors.HyperLinkEdit();
			this.textEditApplication = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemApplicationPath = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemApplication = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemVersion = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemUserData = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDocuments = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemSharedData = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemLoadingData = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemFramework = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonEmail = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditFramework.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditLoadingData.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditSharedData.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditExtended.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditVersion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditDocuments.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditUserData.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditApplicationPath.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditApplication.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplicationPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplication)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUserData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDocuments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSharedData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLoadingData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFramework)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Controls.Add(this.textEditFramework);
			this.layoutControl1.Controls.Add(this.hyperLinkEditLoadingData);
			this.layoutControl1.Controls.Add(this.hyperLinkEditSharedData);
			this.layoutControl1.Controls.Add(this.memoEditExtended);
			this.layoutControl1.Controls.Add(this.textEditVersion);
			this.layoutControl1.Controls.Add(this.hyperLinkEditDocuments);
			this.layoutControl1.Controls.Add(this.hyperLinkEditUserData);
			this.layoutControl1.Controls.Add(this.hyperLinkEditApplicationPath);
			this.layoutControl1.Controls.Add(this.textEditApplication);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(611, 161, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			// 
			// textEditFramework
			// 
			resources.ApplyResources(this.textEditFramework, "textEditFramework");
			this.textEditFramework.Name = "textEditFramework";
			this.textEditFramework.Properties.ReadOnly = true;
			this.textEditFramework.StyleController = this.layoutControl1;
			// 
			// hyperLinkEditLoadingData
			// 
			resources.ApplyResources(this.hyperLinkEditLoadingData, "hyperLinkEditLoadingData");
			this.hyperLinkEditLoadingData.Name = "hyperLinkEditLoadingData";
			this.hyperLinkEditLoadingData.Properties.ReadOnly = true;
			this.hyperLinkEditLoadingData.StyleController = this.layoutControl1;
			this.hyperLinkEditLoadingData.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit_OpenLink);
			// 
			// hyperLinkEditSharedData
			// 
			resources.ApplyResources(this.hyperLinkEditSharedData, "hyperLinkEditSharedData");
			this.hyperLinkEditSharedData.Name = "hyperLinkEditSharedData";
			this.hyperLinkEditSharedData.Properties.ReadOnly = true;
			this.hyperLinkEditSharedData.StyleController = this.layoutControl1;
			// 
			// memoEditExtended
			// 
			resources.ApplyResources(this.memoEditExtended, "memoEditExtended");
			this.memoEditExtended.Name = "memoEditExtended";
			this.memoEditExtended.StyleController = this.layoutControl1;
			// 
			// textEditVersion
			// 
			resources.ApplyResources(this.textEditVersion, "textEditVersion");
			this.textEditVersion.Name = "textEditVersion";
			this.textEditVersion.Properties.ReadOnly = true;
			this.textEditVersion.StyleController = this.layoutControl1;
			// 
			// hyperLinkEditDocuments
			// 
			resources.ApplyResources(this.hyperLinkEditDocuments, "hyperLinkEditDocuments");
			this.hyperLinkEditDocuments.Name = "hyperLinkEditDocuments";
			this.hyperLinkEditDocuments.Properties.ReadOnly = true;
			this.hyperLinkEditDocuments.StyleController = this.layoutControl1;
			this.hyperLinkEditDocuments.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit_OpenLink);
			// 
			// hyperLinkEditUserData
			// 
			resources.ApplyResources(this.hyperLinkEditUserData, "hyperLinkEditUserData");
			this.hyperLinkEditUserData.Name = "hyperLinkEditUserData";
			this.hyperLinkEditUserData.Properties.ReadOnly = true;
			this.hyperLinkEditUserData.StyleController = this.layoutControl1;
			this.hyperLinkEditUserData.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit_OpenLink);
			// 
			// hyperLinkEditApplicationPath
			// 
			resources.ApplyResources(this.hyperLinkEditApplicationPath, "hyperLinkEditApplicationPath");
			this.hyperLinkEditApplicationPath.Name = "hyperLinkEditApplicationPath";
			this.hyperLinkEditApplicationPath.Properties.ReadOnly = true;
			this.hyperLinkEditApplicationPath.StyleController = this.layoutControl1;
			this.hyperLinkEditApplicationPath.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit_OpenLink);
			// 
			// textEditApplication
			// 
			resources.ApplyResources(this.textEditApplication, "textEditApplication");
			this.textEditApplication.Name = "textEditApplication";
			this.textEditApplication.Properties.ReadOnly = true;
			this.textEditApplication.StyleController = this.layoutControl1;
			// 
			// layoutControlGroup1
			// 
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemApplicationPath,
            this.layoutControlItemApplication,
            this.layoutControlItemVersion,
            this.layoutControlItemUserData,
            this.layoutControlItem1,
            this.layoutControlItemDocuments,
            this.layoutControlItemSharedData,
            this.layoutControlItemLoadingData,
            this.layoutControlItemFramework});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 10;
			this.layoutControlGroup1.Size = new System.Drawing.Size(624, 347);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItemApplicationPath
			// 
			this.layoutControlItemApplicationPath.Control = this.hyperLinkEditApplicationPath;
			resources.ApplyResources(this.layoutControlItemApplicationPath, "layoutControlItemApplicationPath");
			this.layoutControlItemApplicationPath.Location = new System.Drawing.Point(0, 120);
			this.layoutControlItemApplicationPath.Name = "layoutControlItemApplicationPath";
			this.layoutControlItemApplicationPath.Size = new System.Drawing.Size(604, 24);
			this.layoutControlItemApplicationPath.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItemApplication
			// 
			this.layoutControlItemApplication.Control = this.textEditApplication;
			resources.ApplyResources(this.layoutControlItemApplication, "layoutControlItemApplication");
			this.layoutControlItemApplication.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemApplication.Name = "layoutControlItemApplication";
			this.layoutControlItemApplication.Size = new System.Drawing.Size(604, 24);
			this.layoutControlItemApplication.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItemVersion
			// 
			this.layoutControlItemVersion.Control = this.textEditVersion;
			resources.ApplyResources(this.layoutControlItemVersion, "layoutControlItemVersion");
			this.layoutControlItemVersion.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemVersion.Name = "layoutControlItemVersion";
			this.layoutControlItemVersion.Size = new System.Drawing.Size(604, 24);
			this.layoutControlItemVersion.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItemUserData
			// 
			this.layoutControlItemUserData.Control = this.hyperLinkEditUserData;
			resources.ApplyResources(this.layoutControlItemUserData, "layoutControlItemUserData");
			this.layoutControlItemUserData.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItemUserData.Name = "layoutControlItemUserData";
			this.layoutControlItemUserData.Size = new System.Drawing.Size(604, 24);
			this.layoutControlItemUserData.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.memoEditExtended;
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 192);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
			this.layoutControlItem1.Size = new System.Drawing.Size(604, 135);
			this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem1.TextToControlDistance = 5;
			// 
			// layoutControlItemDocuments
			// 
			this.layoutControlItemDocuments.Control = this.hyperLinkEditDocuments;
			resources.ApplyResources(this.layoutControlItemDocuments, "layoutControlItemDocuments");
			this.layoutControlItemDocuments.Location = new System.Drawing.Point(0, 144);
			this.layoutControlItemDocuments.Name = "layoutControlItemDocuments";
			this.layoutControlItemDocuments.Size = new System.Drawing.Size(604, 24);
			this.layoutControlItemDocuments.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItemSharedData
			// 
			this.layoutControlItemSharedData.Control = this.hyperLinkEditSharedData;
			resources.ApplyResources(this.layoutControlItemSharedData, "layoutControlItemSharedData");
			this.layoutControlItemSharedData.Location = new System.Drawing.Point(0, 96);
			this.layoutControlItemSharedData.Name = "layoutControlItemSharedData";
			this.layoutControlItemSharedData.Size = new System.Drawing.Size(604, 24);
			this.layoutControlItemSharedData.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItemLoadingData
			// 
			this.layoutControlItemLoadingData.Control = this.hyperLinkEditLoadingData;
			resources.ApplyResources(this.layoutControlItemLoadingData, "layoutControlItemLoadingData");
			this.layoutControlItemLoadingData.Location = new System.Drawing.Point(0, 168);
			this.layoutControlItemLoadingData.Name = "layoutControlItemLoadingData";
			this.layoutControlItemLoadingData.Size = new System.Drawing.Size(604, 24);
			this.layoutControlItemLoadingData.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItemFramework
			// 
			this.layoutControlItemFramework.Control = this.textEditFramework;
			resources.ApplyResources(this.layoutControlItemFramework, "layoutControlItemFramework");
			this.layoutControlItemFramework.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemFramework.Name = "layoutControlItemFramework";
			this.layoutControlItemFramework.Size = new System.Drawing.Size(604, 24);
			this.layoutControlItemFramework.TextSize = new System.Drawing.Size(115, 13);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.hyperLinkEditUserData;
			resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 141);
			this.layoutControlItem5.Name = "layoutControlItem4";
			this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			this.layoutControlItem5.Size = new System.Drawing.Size(620, 24);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(103, 13);
			this.layoutControlItem5.TextToControlDistance = 5;
			// 
			// simpleButtonOK
			// 
			resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
			this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonOK.Name = "simpleButtonOK";
			// 
			// simpleButtonEmail
			// 
			resources.ApplyResources(this.simpleButtonEmail, "simpleButtonEmail");
			this.simpleButtonEmail.Name = "simpleButtonEmail";
			this.simpleButtonEmail.Click += new System.EventHandler(this.simpleButtonEmail_Click);
			// 
			// DialogTechnicalInformation
			// 
			this.AcceptButton = this.simpleButtonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonOK;
			this.Controls.Add(this.simpleButtonEmail);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.layoutControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogTechnicalInformation";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditFramework.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditLoadingData.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditSharedData.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditExtended.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditVersion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditDocuments.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditUserData.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditApplicationPath.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditApplication.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplicationPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplication)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUserData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDocuments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSharedData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLoadingData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFramework)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
