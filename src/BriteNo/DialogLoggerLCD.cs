/*
 * A modal DevExpress dialog that shows the logger LCD text dictionary in a grid and works in two
 * modes. Edit mode (ExecuteEdit) makes every language column editable beside the built-in default
 * texts, and stores the dictionary after an OK that follows real edits. Select mode
 * (ExecuteSelectLanguage) is read-only: it shows the caller's current texts beside one chosen
 * language column and returns that language's code through the ref parameter, after checking that
 * every row has text in that language. Both entry points set editMode and lcdTranslation, call
 * prepareControls to build the columns, and then load the dictionary and call fillControls to bind
 * it. The event handlers branch on the same fields afterwards.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using SelmeVia;

namespace BriteNo
{
    public class DialogLoggerLCD : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by any grid cell edit and never cleared. In edit mode it decides whether OK yields
        /// OK or Cancel, and whether closing asks to keep the edits.
        /// </summary>
        private bool changed;
        private bool editMode;
        /// <summary>
        /// Loaded dictionary whose LCDText list is the grid's data source. ExecuteEdit stores it.
        /// </summary>
        private LoggerLCDDictionary translations;
        /// <summary>
        /// Texts indexed by row ID, shown in the unbound TextCurrent column. In edit mode this is
        /// coDefaultTranslation.
        /// </summary>
        private string[] lcdTranslation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.PanelControl panelControlSelectLanguage;
        private DevExpress.XtraEditors.LabelControl labelControlCurrentLanguage;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNewLanguage;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private SelmeVia.GridColumnsPopupMenu gridColumnsPopupMenu;
        private DevExpress.XtraEditors.CheckButton checkButtonANSITable;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogLoggerLCD));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.checkButtonANSITable = new DevExpress.XtraEditors.CheckButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControlSelectLanguage = new DevExpress.XtraEditors.PanelControl();
            this.labelControlCurrentLanguage = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditNewLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridColumnsPopupMenu = new SelmeVia.GridColumnsPopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSelectLanguage)).BeginInit();
            this.panelControlSelectLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNewLanguage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.checkButtonANSITable);
            this.panelControl1.Controls.Add(this.simpleButtonCancel);
            this.panelControl1.Controls.Add(this.simpleButtonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // checkButtonANSITable
            // 
            resources.ApplyResources(this.checkButtonANSITable, "checkButtonANSITable");
            this.checkButtonANSITable.Name = "checkButtonANSITable";
            this.checkButtonANSITable.CheckedChanged += new System.EventHandler(this.checkButtonANSITable_CheckedChanged);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // gridControl
            // 
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.UseEmbeddedNavigator = true;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            // 
            // panelControlSelectLanguage
            // 
            this.panelControlSelectLanguage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlSelectLanguage.Controls.Add(this.labelControlCurrentLanguage);
            this.panelControlSelectLanguage.Controls.Add(this.comboBoxEditNewLanguage);
            this.panelControlSelectLanguage.Controls.Add(this.labelControl2);
            this.panelControlSelectLanguage.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControlSelectLanguage, "panelControlSelectLanguage");
            this.panelControlSelectLanguage.Name = "panelControlSelectLanguage";
            // 
            // labelControlCurrentLanguage
            // 
            resources.ApplyResources(this.labelControlCurrentLanguage, "labelControlCurrentLanguage");
            this.labelControlCurrentLanguage.Name = "labelControlCurrentLanguage";
            // 
            // comboBoxEditNewLanguage
            // 
            resources.ApplyResources(this.comboBoxEditNewLanguage, "comboBoxEditNewLanguage");
            this.comboBoxEditNewLanguage.Name = "comboBoxEditNewLanguage";
            this.comboBoxEditNewLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditNewLanguage.Properties.Buttons"))))});
            this.comboBoxEditNewLanguage.Properties.DropDownRows = 17;
            this.comboBoxEditNewLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditNewLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNewLanguage_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // gridColumnsPopupMenu
            // 
            this.gridColumnsPopupMenu.GridView = this.gridView;
            this.gridColumnsPopupMenu.Name = "gridColumnsPopupMenu";
            resources.ApplyResources(this.gridColumnsPopupMenu, "gridColumnsPopupMenu");
            // 
            // DialogLoggerLCD
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panelControlSelectLanguage);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogLoggerLCD";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DialogLoggerLCD_FormClosing);
            this.Load += new System.EventHandler(this.DialogLoggerLCD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSelectLanguage)).EndInit();
            this.panelControlSelectLanguage.ResumeLayout(false);
            this.panelControlSelectLanguage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNewLanguage.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Construktion
        
        /// <summary>
        /// Columns are built before binding because fillControls restores the saved grid layout
        /// onto them. The language arguments are '\0' because edit mode never reads them. Returns
        /// true only after OK and a successful Store. A failure to load or store is shown as a
        /// message and gives false.
        /// </summary>
        public static bool ExecuteEdit(Form owner)
        {
            try
            {
                DialogLoggerLCD dialog = new DialogLoggerLCD();
                dialog.editMode = true;
                dialog.lcdTranslation = coDefaultTranslation;
                dialog.prepareControls('\0');
                dialog.translations = LoggerLCDDictionary.Load();
                dialog.fillControls('\0', '\0');
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    dialog.translations.Store();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(owner, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        
        /// <summary>
        /// newLanguage only preselects the combo. The dictionary is never stored here, and
        /// lcdLanguage is overwritten only when the dialog ends with OK.
        /// </summary>
        public static bool ExecuteSelectLanguage(Form owner, string[] lcdTranslation, ref char lcdLanguage, char newLanguage)
        {
            try
            {
                DialogLoggerLCD dialog = new DialogLoggerLCD();
                dialog.editMode = false;
                dialog.lcdTranslation = lcdTranslation;
                dialog.prepareControls(lcdLanguage);
                dialog.translations = LoggerLCDDictionary.Load();
                dialog.fillControls(lcdLanguage, newLanguage);
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    // The index cannot be -1 here because validate refuses an empty selection
                    // before OK is set.
                    lcdLanguage = LoggerLCDDictionary.LoggerLCDLanguages[dialog.comboBoxEditNewLanguage.SelectedIndex];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(owner, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public DialogLoggerLCD()
        {
            InitializeComponent();
            formTable = null;
        }
        
        /// <summary>
        /// Builds a fixed ID column, a fixed unbound TextCurrent column and one column per
        /// language. Each language column is named "Text" plus its code, so code 'D' gives "TextD".
        /// The combo handler and validate look the columns up by that name.
        /// </summary>
        private void prepareControls(char lcdLanguage)
        {
            panelControlSelectLanguage.Visible = !editMode;
            checkButtonANSITable.Visible = editMode;
            if (!editMode)
            {
                comboBoxEditNewLanguage.Properties.Items.Clear();
                foreach (char lcdLanguageID in LoggerLCDDictionary.LoggerLCDLanguages)
                {
                    comboBoxEditNewLanguage.Properties.Items.Add(LoggerLCDDictionary.GetLCDLanguageName(lcdLanguageID));
                }
            }
            
            gridView.OptionsBehavior.Editable = editMode;
            gridView.OptionsBehavior.ReadOnly = !editMode;
            gridView.OptionsView.ColumnAutoWidth = !editMode;
            gridControl.EmbeddedNavigator.Buttons.Edit.Visible = editMode;
            gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = editMode;
            gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = editMode;

            gridView.Columns.Clear();
            DevExpress.XtraGrid.Columns.GridColumn col;

            col = gridView.Columns.Add();
            col.Caption = "#";
            col.Name = "ID";
            col.FieldName = "ID";
            col.Width = 30;
            col.OptionsColumn.FixedWidth = true;
            col.OptionsColumn.AllowEdit = false;
            col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            col.Visible = true;

            // Switches the combo to read-only only long enough to read its background color, then
            // uses that shade for both fixed columns.
            comboBoxEditNewLanguage.Properties.ReadOnly = true;
            System.Drawing.Color colBackground = comboBoxEditNewLanguage.BackColor;
            col.AppearanceCell.BackColor = colBackground;
            comboBoxEditNewLanguage.Properties.ReadOnly = false;

            col = gridView.Columns.Add();
            if (editMode)
            {
                col.Caption = Properties.Resources.LoggerLangDefault;
            }
            else
            {
                col.Caption = Properties.Resources.LoggerLangCurrent + " (" + LoggerLCDDictionary.GetLCDLanguageName(lcdLanguage) + ")";
            }
            col.Name = "TextCurrent";
            col.FieldName = "TextCurrent";
            // Unbound, so its cell values come from gridView_CustomUnboundColumnData rather than
            // the data source.
            col.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            col.Width = 100;
            col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            col.Visible = true;
            col.AppearanceCell.BackColor = colBackground;

            foreach (char lcdLanguageID in LoggerLCDDictionary.LoggerLCDLanguages)
            {
                col = gridView.Columns.Add();
                col.Caption = LoggerLCDDictionary.GetLCDLanguageName(lcdLanguageID);
                col.Name = "Text" + lcdLanguageID;
                col.FieldName = "Text" + lcdLanguageID;
                col.Width = 100;
                col.Visible = true;
            }
        }
        
        /// <summary>
        /// In select mode it shows the current language name and preselects the new one. It then
        /// calls the combo handler directly, so the column filtering is applied even when setting
        /// SelectedIndex raises no change event.
        /// </summary>
        private void fillControls(char lcdLanguage, char newLanguage)
        {
            if (!editMode)
            {
                labelControlCurrentLanguage.Text = LoggerLCDDictionary.GetLCDLanguageName(lcdLanguage);
                if (!LoggerLCDDictionary.IsValidLCDLanguage(newLanguage))
                {
                    // A code that IsValidLCDLanguage rejects, including '\0', falls back to 'D'.
                    newLanguage = 'D';
                }
                comboBoxEditNewLanguage.SelectedIndex = LoggerLCDDictionary.GetLCDLanguageIndex(newLanguage);
                comboBoxEditNewLanguage_SelectedIndexChanged(comboBoxEditNewLanguage, null);
            }
            gridControl.DataSource = translations.LCDText;
            if (editMode)
            {
                // Only edit mode restores the saved column layout, keyed by the type name. This
                // matches the save in DialogLoggerLCD_FormClosing.
                GridStorage.Load(this.GetType().Name, gridView);
            }
        }

        /// <summary>
        /// Edit mode always passes. Select mode needs a selected language and non-empty text in
        /// that language's column for every row. On the first empty cell it reports the row's ID
        /// and TextCurrent values from columns 0 and 1, focuses that row and stops.
        /// </summary>
        private bool validate()
        {
            string msg;

            if (!editMode)
            {
                if (comboBoxEditNewLanguage.SelectedIndex == -1)
                {
                    XtraMessageBox.Show(this, Properties.Resources.NoLanguageSelected, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    comboBoxEditNewLanguage.Focus();
                    return false;
                }

                // Selected index i maps to code LoggerLCDLanguages[i]. That code then gives the
                // field name; for example, 'D' gives "TextD".
                string fNew = "Text" + LoggerLCDDictionary.LoggerLCDLanguages[comboBoxEditNewLanguage.SelectedIndex];
                for (int row = 0; row < gridView.RowCount; row++)
                {
                    string textnew = (string)gridView.GetRowCellValue(row, fNew);
                    if (String.IsNullOrEmpty(textnew))
                    {
                        msg = Properties.Resources.LCDTextCannotBeEmpty + "\r\n" +
                            Properties.Resources.Row + ": " + (gridView.GetRowCellValue(row, gridView.Columns[0])).ToString() + "\r\n" +
                            Properties.Resources.OriginalValue + ": " + (gridView.GetRowCellValue(row, gridView.Columns[1])).ToString();
                        XtraMessageBox.Show(this, msg, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        gridView.FocusedRowHandle = row;
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region Events
        /// <summary>
        /// In select mode only the chosen language's column stays visible. The other language
        /// columns are also hidden from the customization form, so they cannot be brought back
        /// there. With no selection, lang stays '\0'.
        /// </summary>
        private void comboBoxEditNewLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!editMode)
            {
                char lang = '\0';
                if (comboBoxEditNewLanguage.SelectedIndex != -1)
                {
                    lang = LoggerLCDDictionary.LoggerLCDLanguages[comboBoxEditNewLanguage.SelectedIndex];
                }
                foreach (char lcdLanguageID in LoggerLCDDictionary.LoggerLCDLanguages)
                {
                    gridView.Columns["Text" + lcdLanguageID].Visible = (lcdLanguageID == lang);
                    gridView.Columns["Text" + lcdLanguageID].OptionsColumn.ShowInCustomizationForm = (lcdLanguageID == lang);
                }
            }
        }
        
        /// <summary>
        /// The OK button has no DialogResult of its own, so the dialog stays open unless a result
        /// is set here. In edit mode, OK with no edits returns Cancel, so ExecuteEdit skips Store.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (editMode)
            {
                if (!changed)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else if (validate())
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else if (validate())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Fills TextCurrent with lcdTranslation[ID] for each row. A null table or an ID past its
        /// end leaves the cell empty. The default table has 45 entries, so in edit mode a row with
        /// ID 45 or above shows nothing.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.Name == "TextCurrent")
            {
                LoggerLCDText lcdtext = (LoggerLCDText)e.Row;
                if ((lcdTranslation != null) && (lcdtext.ID < lcdTranslation.Length))
                {
                    e.Value = lcdTranslation[lcdtext.ID];
                }
            }
        }

        /// <summary>
        /// Window placement is restored only in edit mode. It is saved again when the dialog
        /// closes.
        /// </summary>
        private void DialogLoggerLCD_Load(object sender, EventArgs e)
        {
            if (editMode)
            {
                FormStorage.RestoreFormPlacement(this);
            }
        }

        /// <summary>
        /// A Cancel result with pending edits (Cancel button, Escape or close box) asks whether to
        /// keep them. Yes with valid data turns the result into OK, so ExecuteEdit stores. Failed
        /// validation cancels the close. The grid layout and placement are saved on every edit-mode
        /// close attempt.
        /// </summary>
        private void DialogLoggerLCD_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (editMode)
            {
                if (changed && (this.DialogResult == DialogResult.Cancel))
                {
                    if (XtraMessageBox.Show(this, Properties.Resources.LCDLanguageModified, ApplicationInfo.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (validate())
                        {
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
                GridStorage.Save(this.GetType().Name, gridView);
                FormStorage.SaveFormPlacement(this);
            }
        }

        /// <summary>
        /// Any cell edit marks the dictionary as modified for the OK and closing logic.
        /// </summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            changed = true;
        }
        #endregion

        #region LCDText
        /// <summary>
        /// At most one non-modal ANSI table window, owned by this dialog. It is created when
        /// checkButtonANSITable is checked and set back to null when it closes.
        /// </summary>
        private FormANSITable formTable;
        /// <summary>
        /// Checking shows the table window, creating it on first use. Unchecking closes it and
        /// drops the reference.
        /// </summary>
        private void checkButtonANSITable_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButtonANSITable.Checked)
            {
                if (formTable == null)
                {
                    formTable = new FormANSITable();
                    formTable.FormClosed += new FormClosedEventHandler(table_FormClosed);
                }
                formTable.Show(this);
            }
            else
            {
                if (formTable != null)
                {
                    formTable.Close();
                }
                formTable = null;
            }
        }
        /// <summary>
        /// Keeps the toggle button unchecked and the reference cleared when the table window is
        /// closed by itself.
        /// </summary>
        private void table_FormClosed(object sender, FormClosedEventArgs e)
        {
            checkButtonANSITable.Checked = false;
            formTable = null;
        }
        #endregion
        #region default translation

        /// <summary>
        /// Default texts indexed by row ID, 45 entries for IDs 0 to 44. ExecuteEdit passes this
        /// table as the TextCurrent column source.
        /// </summary>
        private static string[] coDefaultTranslation = new string[]{
            "Batterie","ID:","Hauptmenü","Pulseingang","Analogeingang","Meßwerte","Status","Kanalparameter","Loggerparameter",
            "LCD aus","Kanal","schwach","Füllgrad","Fehlercode","Logger-Status","Seriennummer","Status-Menü","zurück zum","unbenutzt",
            "Meßwerte-Menü","Meßeinheit","Pulswert","Pulsteiler","Pulssperre","Alarmschwelle","Kan.Param.Menü","ob. Endwert",
            "unt.Endwert","Meßschwelle","Meßintervall","Dämpfung","Bereich","Meßstelle","Logger-ID","Meßanfang","Meßende",
            "Meßperiode","Kommentar","Volt","fehlerfrei","Speicherart","rollierend","Block","bis","Uhr"
        };
        #endregion
    }
}
