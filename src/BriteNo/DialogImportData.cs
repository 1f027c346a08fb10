using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriteNo
{
	/// <summary>
	/// Dialogfenster zum Import von Daten.
	/// </summary>
	public partial class DialogImportData : XtraForm  
	{
		#region Private Fields

		private bool imported = false;//Import ausgeführt

		#endregion


		#region Public Properties

		/// <summary>
		/// Liefert das gewählte Quellverzeichnis.
		/// </summary>
		public string SourceDirectory
		{
			// This returns the raw field text, which may be empty or a path that does not exist.
			get { return textEditSourceDirectory.Text; }
		}

		/// <summary>
		/// Liefert die Import35Options für REL_3.5.
		/// </summary>
		public Import35Options Import35Options
		{
			get {
				return Import35Options.None;
			}
		}

		/// <summary>
		/// Liefert true, wenn vorhandene Daten überschrieben werden sollen.
		/// </summary>
		public bool Overwrite
		{
			get {
				// Every import reads this value, so the overwrite flag always comes from the
				// checkbox on the tab that is currently selected.
				if (xtraTabControl.SelectedTabPage == xtraTabPageDirectory)
					return checkEditOverwriteExisting.Checked;
				else
					return checkEditOverwriteExisting35.Checked;
			}
		}

		/// <summary>
		/// Liefert true, wenn die Daten im Quellverzeichnis im SELLARIO-Standardformat vorliegen.
		/// </summary>
		public bool FromDirectory
		{
			// This is true only while the directory tab is selected.
			get { return xtraTabControl.SelectedTabPage == xtraTabPageDirectory; }
		}

		/// <summary>
		/// Liefert true, wenn der Import ausgeführt wurde.
		/// </summary>
		public bool Imported
		{
			get { return imported; }
		}

		#endregion


		#region Ctor

		/// <summary>
		/// Erzeugt eine neue Instanz von DialogImportData.
		/// </summary>
		public DialogImportData()
		{
			// Der Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
		}

		#endregion


		#region Public Methods

		/// <summary>
		/// Führt den Dialog aus.
		/// </summary>
		/// <param name="owner">Der Besitzer des Dialogfensters.</param>
		/// <returns>true, wenn der Import ausgeführt wurde.</returns>
		public static bool Execute(Form owner)
		{
			using(DialogImportData dialog = new DialogImportData())
			{
				dialog.ShowDialog(owner);
				// This is true once a folder import or an old-version data import has started.
				// Unit and modem imports never set the flag.
				return dialog.Imported;
			}
		}

		#endregion


		#region EventHandler

		private void DialogImportData_Load(object sender, EventArgs e)
		{
			textEditTargetDirectory.Text = ApplicationOptions.DataPath;

			//Pfad zu den 3.5-Daten holen
			textEditTargetDirectory35.Text = ApplicationOptions.DataPath;
			string path35Data = ApplicationDefs.OriginalDataPath;
			// An empty path means no old data was found. In that case the whole data group is
			// disabled, so its import button cannot be clicked.
			if (path35Data != "")
			{
				labelControl35DataFiles.Text = Properties.Resources.OriginalDataDetected;
				textEdit35DataDirectory.Text = path35Data;
			}
			else
			{
				labelControl35DataFiles.Text = Properties.Resources.OriginalDataNotDetected;
				layoutControlGroup35DataFiles.Enabled = false;
			}

			//Pfad zur 3.5-Datenbank holen
			string pathDlwin = Path.Combine(ApplicationDefs.OriginalAppPath, ApplicationDefs.coOriginalDatabase);
			// The unit and modem groups both depend on this one database file. If it is missing,
			// both groups are disabled together.
			if (File.Exists(pathDlwin))
			{
				labelControlUnits.Text = Properties.Resources.OriginalUnitDefsDetected + " " + pathDlwin;
				labelControlModems.Text = Properties.Resources.OriginalModemDefsDetected + " " + pathDlwin;
			}
			else
			{
				labelControlUnits.Text = Properties.Resources.OriginalUnitDefsNotDetected;
				layoutControlGroupUnits.Enabled = false;

				labelControlModems.Text = Properties.Resources.OriginalModemDefsNotDetected;
				layoutControlGroupModems.Enabled = false;
			}
		}

		private void simpleButtonSourceDirectory_Click(object sender, EventArgs e)
		{
			// The browser opens at the current entry. The field is editable, so it may hold a
			// typed or empty path.
			folderBrowserDialog.SelectedPath = textEditSourceDirectory.Text;
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				//Quellverzeichnis aktualisieren
				textEditSourceDirectory.Text = folderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// The overwrite question is skipped when the source field is empty. The flag is set before
		/// the import runs, so it stays true even if the import throws.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			//Sicherheitsabfrage stellen, falls zu überschreibende Daten vorhanden sind
			if (string.IsNullOrEmpty(textEditSourceDirectory.Text) || !CheckOverwrite()) return;

			//Import beginnen
			imported = true;
			SelmeVia.FormProgressDoubleBarLog.Show(this);
			// Only the first bar of the progress form is used for a folder import.
			SelmeVia.FormProgressDoubleBarLog.ProgressBar2Visible = false;
			SelmeVia.FormProgressDoubleBarLog.Caption = simpleButtonOK.Text;
			DataImport.FromDirectory(SourceDirectory, Overwrite);
			//Fortschrittsanzeige beenden
			SelmeVia.FormProgressDoubleBarLog.Finalize(false);
		}

		private void simpleButtonImport35Data_Click(object sender, EventArgs e)
		{
			//Sicherheitsabfrage stellen, falls zu überschreibende Daten vorhanden sind
			if (!string.IsNullOrEmpty(textEdit35DataDirectory.Text) && !CheckOverwrite()) return;
			
			//Import beginnen
			imported = true;
			// This reads the old data path again rather than the read-only text field. Load filled
			// that field from the same source.
			DataImport.FromDirectory(ApplicationDefs.OriginalDataPath, Overwrite);
		}

		private void simpleButtonImportUnits_Click(object sender, EventArgs e)
		{
			//Sicherheitsabfrage stellen, falls zu überschreibende Daten vorhanden sind
			if (!CheckOverwrite()) return;

			// The imported flag is not set here, so Execute returns false if only units or modems
			// were imported.
			DataImport.Units(Overwrite);
		}

		private void simpleButtonPreviewUnits_Click(object sender, EventArgs e)
		{
			DataImport.PreviewUnits(this);
		}

		private void simpleButtonImportModems_Click(object sender, EventArgs e)
		{
			//Sicherheitsabfrage stellen, falls zu überschreibende Daten vorhanden sind
			if (!CheckOverwrite()) return;

			DataImport.Modems(Overwrite);
		}

		private void simpleButtonPreviewModems_Click(object sender, EventArgs e)
		{
			DataImport.PreviewModems(this);
		}

		#endregion


		#region Private Methods

		/// <summary>
		/// Kontrolliert das Überschreiben vorhandener Daten.
		/// </summary>
		/// <returns>true, wenn vorhandene Daten überschrieben werden dürfen.</returns>
		private bool CheckOverwrite()
		{
			//Sicherheitsabfrage stellen, falls zu überschreibende Daten vorhanden sind
			if (Overwrite)
			{
				DialogResult result = XtraMessageBox.Show(Properties.Resources.OverwriteExistingData,
										Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
										MessageBoxDefaultButton.Button2);
				// The default button is No, so Enter or closing the box cancels; any answer other
				// than Yes stops the import.
				if (result != DialogResult.Yes) return false;
			}
			return true;
		}

		#endregion
		
	}
}
