/*
 * Keeps at most one non-modal log window, held in the static _Me, which lists Program.LogFile
 * messages in a grid and follows new ones as they arrive. Execute creates, binds and shows the
 * window, or brings the existing one forward. Closing unsubscribes from the log, saves the grid
 * layout and window placement, clears _Me and raises IsOpenChanged with false. New messages can
 * come from any thread and are marshalled to the UI thread before being appended to the bound
 * list. Right-clicking the row indicator opens a menu to copy, print-preview or export the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

using SelmeVia;


namespace BriteNo
{
    public partial class FormLog : DevExpress.XtraEditors.XtraForm
    {
        #region Private fields;
        /// <summary>
        /// Key under which the grid layout is saved on close and restored on load.
        /// </summary>
        private const string coGridStorageName = "GridLog";
        /// <summary>
        /// Non-null exactly while a window is open; OnClosed sets it back to null, so the next
        /// Execute builds a fresh form.
        /// </summary>
        internal static FormLog _Me = null;
        #endregion

        #region Event management

        public static event FormLogOpenChangedEventHandler IsOpenChanged;
        #endregion

        #region Properpies;

        public static bool IsOpen {
            get { return _Me != null; }
            // Setting true opens the window or brings it forward; setting false closes it if open.
            set {
                if (value) Execute();
                else Close();
            }
        }
        #endregion

        #region Methods;

        /// <summary>
        /// Ouvre la fenetre non modale d'affichage du log.
        /// La fenetre est détruite à la fermeture.
        /// Après fermeture l'objet FormLog n'est plus disponible, il faut 	utiliser Execute() pour reconstruire un objet correct.
        /// </summary>
        public static void Execute() {
            if (_Me == null) {
                _Me = new FormLog();
                _Me.Init();
                _Me.Show();
                // Raised after _Me is assigned, so handlers receive the new form as sender.
                OnIsOpenChanged(true);
            } else {
                _Me.BringToFront();
            }
        }

        public FormLog() {
            InitializeComponent();
        }

        private void Init() {

            // The grid is bound to the message list itself; LogFile_NewMessage later casts
            // DataSource back to List<LogFileMessage>, so GetMessages must return that type.
            gridControl.DataSource = Program.LogFile.GetMessages();
            //s'inscrire en réception de nouveau message
            Program.LogFile.NewMessage += new NewMessageEventHandler(LogFile_NewMessage);

         }
        protected override void OnLoad(EventArgs e) {
            // Placement and grid layout are restored before base.OnLoad raises Load.
            FormStorage.RestoreFormPlacement(this);
            GridStorage.Load(coGridStorageName, gridView);
            base.OnLoad(e);
        }
        protected override void OnActivated(EventArgs e) {
            base.OnActivated(e);
            // Each activation moves the focus to the newest message.
            gridView.MoveLast();
        }

        public static void Close() {
            if (_Me != null) {
                ((Form)_Me).Close();
            }
        }
        #endregion

        #region Protected

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            base.OnClosing(e);

            // A new delegate with the same target and method matches the one added in Init, so
            // this removes that subscription and stops updates to a closing form.
            Program.LogFile.NewMessage -= new NewMessageEventHandler(_Me.LogFile_NewMessage);
            GridStorage.Save(coGridStorageName, gridView);
            FormStorage.SaveFormPlacement(this);
        }
        protected override void OnClosed(EventArgs e) {
            base.OnClosed(e);
            _Me = null;
            // _Me is already null here, so handlers get a null sender on close.
            OnIsOpenChanged(false);

        }
        
        #endregion
        #region Utilitaires

        private static void OnIsOpenChanged(bool aIsOpen) {
            if (IsOpenChanged != null) IsOpenChanged(_Me, aIsOpen);
        }

        #endregion

        #region Event handlers

        void LogFile_NewMessage(LogFile aSender, LogFileMessage aMessage) {
            if (this.InvokeRequired) {
                // Requeues the same call on the UI thread and returns; the list and grid are
                // touched only on that thread.
                this.BeginInvoke(new NewMessageEventHandler(LogFile_NewMessage), aSender, aMessage);
                return;
            }
            List<LogFileMessage> tList = (List<LogFileMessage>)gridControl.DataSource;
            tList.Add(aMessage);
            // The grid does not see the Add by itself; this refresh makes the new row appear.
            gridControl.RefreshDataSource();
            // Events from other threads are passed to the UI thread above; moving the
            // focused row is done only on the UI thread.
            if (!this.InvokeRequired)
                gridView.MoveLast();

        }

        private void gridView_RowStyle(object sender, RowStyleEventArgs e) {
            LogFileMessage tMessage = (LogFileMessage)gridView.GetRow(e.RowHandle);
            if (tMessage != null) {
                // Each row takes its text color from its message.
                e.Appearance.ForeColor = tMessage.Color;
            }
        }

        private void gridView_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                Point tPoint = new Point(e.X, e.Y);
                GridHitInfo tHitInfo = gridView.CalcHitInfo( tPoint);
                // The menu appears only for clicks on the row indicator column, not on cells or
                // headers.
                if (tHitInfo.HitTest == GridHitTest.RowIndicator) {
                    contextMenuStrip.Show(gridControl.PointToScreen(tPoint));
                }
            }
        }
        private void toolStripMenuItemCopy_Click(object sender, EventArgs e) {
            gridView.CopyToClipboard();
        }
        private void toolStripMenuItemPrint_Click(object sender, EventArgs e) {
            PrintingPreview.ExecutePrintPreview(gridControl);
        }
        private void toolStripMenuItemExport_Click(object sender, EventArgs e) {
            DialogExportGridWysiwyg.Execute(gridView, "briteno_log_export");
        }

         #endregion

    }
}
