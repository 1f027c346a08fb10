/*
 * Shows the list of recent evaluation files and three links that start programming, download or
 * evaluation, and saves the list's column widths between sessions. The constructor fills listView1
 * from RecentEvaluationFiles and subscribes to its change event, so every later change rebuilds
 * the whole list. Open, Delete and a double click all read the selected file's path from the Path
 * column. Column widths go to an XML file named after settingsFileName in the user data folder,
 * with a separate "_reset" file for defaults.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.IO;
using SelmeVia;
using DevExpress.XtraPrinting;
using BriteNo.Properties;
using System.Xml.Serialization;
using DevExpress.XtraEditors.Controls;
using BriteNo.EvaluationNew;

namespace BriteNo
{
	public partial class FrameHome : BriteNo.FrameCommon
	{
		public FrameHome() : base(BriteNo.FrameType.Home)
		{
			InitializeComponent();
			labelControlAppNameAndInfo.Text = "CDLWin 4.0  (" + SelmeVia.ApplicationInfo.Version.ToString() + ")";

			// The list is filled before subscribing, so it is populated even if no change event
			// ever fires.
			BriteNo.EvaluationNew.RecentEvaluationFiles.CreateList(listView1.Items);
			BriteNo.EvaluationNew.RecentEvaluationFiles.OnFilesChanged += RecentEvaluations_OnFilesChanged;
		}

		public override void PrintPreview()
		{
			PrintingPreview.ExecutePrintPreview(layoutControl1);
		}
		public override void ExportWysiwyg()
		{
			DialogExportGridWysiwyg.Execute(layoutControl1, "briteno_export");
		}

		/// <summary>
		/// aEntityID is ignored; only a single selected row is acted on. The path is the subitem at
		/// the Path column's index, which is 2 because the designer adds Evaluation, Comment and
		/// Path in that order.
		/// </summary>
		public override void Open(object aEntityID)
		{
			try
			{
				if (listView1.SelectedItems.Count == 1)
				{
					string aSelectedFileName = listView1.SelectedItems[0].SubItems[this.columnHeaderPath.Index].Text;
					FormChart aOpenForm = FormChart.CreateOffline(FormBrowse._Me);
					aOpenForm.EvaluateOffline(FormBrowse._Me, aSelectedFileName);
				}
			}
			catch (Exception e)
			{
				XtraMessageBox.Show(FormBrowse._Me, e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		public override void Delete(object aEntityID)
		{
			try
			{
				if (listView1.SelectedItems.Count == 1)
				{
					// Button2 makes No the default, so pressing Enter does not delete.
					if (XtraMessageBox.Show(FormBrowse._Me, Resources.AreYouSureDeleteFile, Resources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						string aSelectedFileName = listView1.SelectedItems[0].SubItems[this.columnHeaderPath.Index].Text;
						// listView1 is not edited here; the list changes only when
						// RecentEvaluations_OnFilesChanged rebuilds it.
						BriteNo.EvaluationNew.RecentEvaluationFiles.DeleteFile(aSelectedFileName);
					}
				}
			}
			catch (Exception e)
			{
				XtraMessageBox.Show(FormBrowse._Me, e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void RecentEvaluations_OnFilesChanged()
		{
			BriteNo.EvaluationNew.RecentEvaluationFiles.CreateList(this.listView1.Items);
		}

		/// <summary>
		/// The designer wires this handler to the Programming link; it differs from the Download
		/// handler only in the FormLoggerStyle passed.
		/// </summary>
		private void hyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
		{
			FormMain.BrowseForm.ProgrammingDownload(FormLoggerStyle.Programming, false);
		}

		private void hyperLinkEditDownload_OpenLink(object sender, OpenLinkEventArgs e)
		{
			FormMain.BrowseForm.ProgrammingDownload(FormLoggerStyle.Download, false);
		}

		private void hyperLinkEditEvaluation_OpenLink(object sender, OpenLinkEventArgs e)
		{
			FormMain.BrowseForm.barButtonEvaluate_ItemClick(null, null);
		}

		/// <summary>
		/// Fires on a double click because Activation is TwoClick. MultiSelect is off, so the first
		/// selected item is the only one. Unlike Open, there is no try/catch here, and the owner
		/// form is ParentForm.
		/// </summary>
		private void listView1_ItemActivate(object sender, EventArgs e)
		{
			if (this.listView1.SelectedItems.Count > 0)
			{
				string aSelectedFileName = this.listView1.SelectedItems[0].SubItems[this.columnHeaderPath.Index].Text;
				FormChart aOpenForm = FormChart.CreateOffline(this.ParentForm);
				aOpenForm.EvaluateOffline(this.ParentForm, aSelectedFileName);
			}
		}

		private void listView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a right click with a row selected opens the popup, placed at the click point in
			// screen coordinates.
			if ((e.Button & MouseButtons.Right) == 0)
				return;

			if (listView1.SelectedItems.Count == 0)
				return;

			FormBrowse.HomePopupMenu.ShowPopup(listView1.PointToScreen(e.Location));
		}

		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// A new column, or no sorter yet, starts ascending; clicking the same column again
			// flips the order. Example: Comment gives ascending, Comment again gives descending,
			// then Path gives ascending. The cast expects the sorter to be a ListViewItemComparer.
			if ((listView1.ListViewItemSorter == null) || (((ListViewItemComparer)listView1.ListViewItemSorter).ColumnIndex != e.Column))
				listView1.ListViewItemSorter = new ListViewItemComparer(e.Column, SortOrder.Ascending);
			else
			{
				if (((ListViewItemComparer)listView1.ListViewItemSorter).SortOrder == SortOrder.Ascending)
					listView1.ListViewItemSorter = new ListViewItemComparer(e.Column, SortOrder.Descending);
				else
					listView1.ListViewItemSorter = new ListViewItemComparer(e.Column, SortOrder.Ascending);
			}
			listView1.Sort();
		}

		public override void LoadSettings()
		{
			try
			{
				// A missing or unreadable file throws, and the empty catch keeps the designer
				// widths.
				string aFileName = Path.Combine(ApplicationInfo.UsersDataPath, this.settingsFileName) + ".xml";
				XmlSerializer serializer = new XmlSerializer(typeof(FrameHomeSettings));
				FrameHomeSettings aFileInfo;
				using (StreamReader reader = new StreamReader(aFileName))
				{
					aFileInfo = (FrameHomeSettings)serializer.Deserialize(reader);
				}
				// A stored width of 0 or less leaves that column unchanged.
				if (aFileInfo.columnComment_Width > 0)
					columnHeaderComment.Width = aFileInfo.columnComment_Width;
				if (aFileInfo.columnEvaluation_Width > 0)
					columnHeaderEvaluation.Width = aFileInfo.columnEvaluation_Width;
				if (aFileInfo.columnPath_Width > 0)
					this.columnHeaderPath.Width = aFileInfo.columnPath_Width;
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Overwrites the settings file (append is false); any failure is silently ignored.
		/// </summary>
		public override void SaveSettings()
		{
			try
			{
				string aFileName = Path.Combine(ApplicationInfo.UsersDataPath, this.settingsFileName) + ".xml";
				XmlSerializer serializer = new XmlSerializer(typeof(FrameHomeSettings));
				FrameHomeSettings aFileInfo;
				aFileInfo = new FrameHomeSettings();
				aFileInfo.columnComment_Width = this.columnHeaderComment.Width;
				aFileInfo.columnEvaluation_Width = this.columnHeaderEvaluation.Width;
				aFileInfo.columnPath_Width = this.columnHeaderPath.Width;
				using (StreamWriter writer = new StreamWriter(aFileName, false))
				{
					serializer.Serialize(writer, aFileInfo);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same as LoadSettings but reads the "_reset.xml" file that SaveDefaults writes.
		/// </summary>
		public override void LoadDefaults()
		{
			try
			{
				string aFileName = Path.Combine(ApplicationInfo.UsersDataPath, this.settingsFileName) + "_reset.xml";
				XmlSerializer serializer = new XmlSerializer(typeof(FrameHomeSettings));
				FrameHomeSettings aFileInfo;
				using (StreamReader reader = new StreamReader(aFileName))
				{
					aFileInfo = (FrameHomeSettings)serializer.Deserialize(reader);
				}
				if (aFileInfo.columnComment_Width > 0)
					columnHeaderComment.Width = aFileInfo.columnComment_Width;
				if (aFileInfo.columnEvaluation_Width > 0)
					columnHeaderEvaluation.Width = aFileInfo.columnEvaluation_Width;
				if (aFileInfo.columnPath_Width > 0)
					this.columnHeaderPath.Width = aFileInfo.columnPath_Width;
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Stores the current widths as the defaults that LoadDefaults restores.
		/// </summary>
		public override void SaveDefaults()
		{
			try
			{
				string aFileName = Path.Combine(ApplicationInfo.UsersDataPath, this.settingsFileName) + "_reset.xml";
				XmlSerializer serializer = new XmlSerializer(typeof(FrameHomeSettings));
				FrameHomeSettings aFileInfo;
				aFileInfo = new FrameHomeSettings();
				aFileInfo.columnComment_Width = this.columnHeaderComment.Width;
				aFileInfo.columnEvaluation_Width = this.columnHeaderEvaluation.Width;
				aFileInfo.columnPath_Width = this.columnHeaderPath.Width;
				using (StreamWriter writer = new StreamWriter(aFileName, false))
				{
					serializer.Serialize(writer, aFileInfo);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
