namespace BriteNo
{
partial class FrameStartingFolder
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
		protected override void Dispose(bool disposing)
        {
            if(disposing && (components!= null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameStartingFolder));
            this.labelControlStaringFolder = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditStartingFolder = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStartingFolder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlStaringFolder
            // 
            resources.ApplyResources(this.labelControlStaringFolder, "labelControlStaringFolder");
            this.labelControlStaringFolder.Name = "labelControlStaringFolder";
            // 
            // comboBoxEditStartingFolder
            // 
            resources.ApplyResources(this.comboBoxEditStartingFolder, "comboBoxEditStartingFolder");
            this.comboBoxEditStartingFolder.Name = "comboBoxEditStartingFolder";
            this.comboBoxEditStartingFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditStartingFolder.Properties.Buttons"))))});
            this.comboBoxEditStartingFolder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditStartingFolder.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditStartingFolder_SelectedIndexChanged);
            // 
            // FrameStartingFolder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEditStartingFolder);
            this.Controls.Add(this.labelControlStaringFolder);
            this.Name = "FrameStartingFolder";
            this.Load += new System.EventHandler(this.FrameStartingFolder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStartingFolder.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlStaringFolder;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStartingFolder;

    }
}
