/*
 * Configuration page with three hyperlinks. Each link opens another frame (units, modems or
 * auto-download) through FormBrowse.LoadFrame. Print preview and export both act on the whole
 * layout control, so everything placed in it appears in their output.
 */
using System.Windows.Forms;

namespace BriteNo {
    public partial class FrameConfiguration: FrameCommon {

        #region Constructors

        public FrameConfiguration() : base(FrameType.Configuration) {
            InitializeComponent();
        }
        /// <summary>
        /// Lets a derived page pass its own frame type to the base while reusing the same layout.
        /// </summary>
        public FrameConfiguration(FrameType aFrameType)
            : base(aFrameType) {
            InitializeComponent();
        }

        #endregion

        #region Frame Methods

        public override void PrintPreview() {
            PrintingPreview.ExecutePrintPreview(this.layoutControl1);
        }

        public override void ExportWysiwyg() {
            // The string passed here is the export name for the layout.
            DialogExportGridWysiwyg.Execute(this.layoutControl1, "briteno_export");
        }

        #endregion

        #region Form Actions

        /// <summary>
        /// Each link handler ignores its event arguments and switches to a fixed frame type.
        /// </summary>
        private void hyperLinkEditUnits_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e) {
            FormBrowse.LoadFrame(FrameType.Units);
        }

        private void hyperLinkEditModems_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e) {
            FormBrowse.LoadFrame(FrameType.Modem);
        }

        private void hyperLinkEditAutoDownload_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e) {
            FormBrowse.LoadFrame(FrameType.AutoDownload);
        }

        #endregion

    }
}
