/*
 * Shows a modal ribbon dialog that views and edits one stored logger's auto-download settings
 * inside an embedded frame. Execute creates the form, hands it the logger and whether the logger
 * is new, then shows it and disposes it. Editing needs the toggle button to claim the logger's
 * Lock field by swapping it from 0 to 1. The locked flag records that this form holds that claim,
 * so saving, turning the toggle off and closing can release it. Saving validates the frame, copies
 * its values into the logger, adds a new logger to StoredLoggers and stores the collection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using BriteNo.Properties;

namespace BriteNo
{
    public class FormAutoDownload : RibbonForm
    {
        private IContainer components;
        private RibbonControl ribbon;
        private RibbonPage ribbonPageHome;
        private RibbonPageGroup ribbonPageGroupLoggerInfo;
        private ApplicationMenu applicationMenu;
        private ImageList imageList16x16;
        private ImageList imageList32x32;
        private BarButtonItem barButtonItemSave;
        private BarButtonItem barButtonItemCancelReload;
        private BarButtonItem barButtonItemCancelExit;
        private BarButtonItem barButtonItemPrint;
        private BarButtonItem barButtonItemExport;
        private RibbonPageGroup ribbonPageGroupItem;
        private BriteNo.Frames.FrameStoredLogger frameStoredLogger;
        private BarButtonItem barButtonItemSaveExit;
        private BarButtonItem barButtonItemEnableChanges;
        private BarButtonItem barButtonItemEvaluate;
        private BarButtonItem barButtonItemRun;

        /// <summary>
        /// The logger's Lock field is shared with other code and is only changed here through
        /// Interlocked.Exchange.
        /// </summary>
        private StoredLogger logger;
        /// <summary>
        /// Stays true until the first successful save and decides whether saving calls
        /// StoredLoggers.Add.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// True only while this form itself set Lock to 1, so the form never clears a lock that
        /// something else holds.
        /// </summary>
        private bool locked;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAutoDownload));
            ribbon = new RibbonControl();
            applicationMenu = new ApplicationMenu(components);
            barButtonItemPrint = new BarButtonItem();
            barButtonItemExport = new BarButtonItem();
            barButtonItemCancelExit = new BarButtonItem();
            imageList16x16 = new ImageList(components);
            barButtonItemSave = new BarButtonItem();
            barButtonItemCancelReload = new BarButtonItem();
            barButtonItemSaveExit = new BarButtonItem();
            barButtonItemEnableChanges = new BarButtonItem();
            barButtonItemEvaluate = new BarButtonItem();
            barButtonItemRun = new BarButtonItem();
            imageList32x32 = new ImageList(components);
            ribbonPageHome = new RibbonPage();
            ribbonPageGroupLoggerInfo = new RibbonPageGroup();
            ribbonPageGroupItem = new RibbonPageGroup();
            frameStoredLogger = new BriteNo.Frames.FrameStoredLogger();
            ((ISupportInitialize)ribbon).BeginInit();
            ((ISupportInitialize)applicationMenu).BeginInit();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.ApplicationButtonDropDownControl = applicationMenu;
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Images = imageList16x16;
            ribbon.Items.AddRange(new BarItem[] {
                ribbon.ExpandCollapseItem,
                barButtonItemSave,
                barButtonItemCancelReload,
                barButtonItemCancelExit,
                barButtonItemPrint,
                barButtonItemExport,
                barButtonItemSaveExit,
                barButtonItemEnableChanges,
                barButtonItemEvaluate,
                barButtonItemRun});
            ribbon.LargeImages = imageList32x32;
            resources.ApplyResources(ribbon, "ribbon");
            ribbon.MaxItemId = 10;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new RibbonPage[] { ribbonPageHome });
            ribbon.RibbonStyle = RibbonControlStyle.Office2010;
            ribbon.Toolbar.ItemLinks.Add(barButtonItemPrint);
            ribbon.Toolbar.ItemLinks.Add(barButtonItemExport);
            // 
            // applicationMenu
            // 
            applicationMenu.ItemLinks.Add(barButtonItemPrint);
            applicationMenu.ItemLinks.Add(barButtonItemExport);
            applicationMenu.ItemLinks.Add(barButtonItemCancelExit, true);
            applicationMenu.Name = "applicationMenu";
            applicationMenu.Ribbon = ribbon;
            // 
            // barButtonItemPrint
            // 
            resources.ApplyResources(barButtonItemPrint, "barButtonItemPrint");
            barButtonItemPrint.Id = 4;
            barButtonItemPrint.ImageIndex = 12;
            barButtonItemPrint.LargeImageIndex = 12;
            barButtonItemPrint.Name = "barButtonItemPrint";
            barButtonItemPrint.RibbonStyle = RibbonItemStyles.All;
            barButtonItemPrint.ItemClick += new ItemClickEventHandler(barButtonItemPrint_ItemClick);
            // 
            // barButtonItemExport
            // 
            resources.ApplyResources(barButtonItemExport, "barButtonItemExport");
            barButtonItemExport.Id = 5;
            barButtonItemExport.ImageIndex = 16;
            barButtonItemExport.LargeImageIndex = 16;
            barButtonItemExport.Name = "barButtonItemExport";
            barButtonItemExport.RibbonStyle = RibbonItemStyles.All;
            barButtonItemExport.ItemClick += new ItemClickEventHandler(barButtonItemExport_ItemClick);
            // 
            // barButtonItemCancelExit
            // 
            resources.ApplyResources(barButtonItemCancelExit, "barButtonItemCancelExit");
            barButtonItemCancelExit.Id = 3;
            barButtonItemCancelExit.ImageIndex = 0;
            barButtonItemCancelExit.LargeImageIndex = 0;
            barButtonItemCancelExit.Name = "barButtonItemCancelExit";
            barButtonItemCancelExit.ItemClick += new ItemClickEventHandler(barButtonItemCancelExit_ItemClick);
            // 
            // imageList16x16
            // 
            imageList16x16.ImageStream = (ImageListStreamer)resources.GetObject("imageList16x16.ImageStream");
            imageList16x16.TransparentColor = Color.Fuchsia;
            imageList16x16.Images.SetKeyName(0, "exit_16.bmp");
            imageList16x16.Images.SetKeyName(1, "new_document_16.bmp");
            imageList16x16.Images.SetKeyName(2, "open_document_16.bmp");
            imageList16x16.Images.SetKeyName(3, "about_16.bmp");
            imageList16x16.Images.SetKeyName(4, "upload_auto16.bmp");
            imageList16x16.Images.SetKeyName(5, "download_auto16.bmp");
            imageList16x16.Images.SetKeyName(6, "graph_line_16.bmp");
            imageList16x16.Images.SetKeyName(7, "window_options_16.bmp");
            imageList16x16.Images.SetKeyName(8, "help_16.bmp");
            imageList16x16.Images.SetKeyName(9, "monitor_16.bmp");
            imageList16x16.Images.SetKeyName(10, "download_ascii16.bmp");
            imageList16x16.Images.SetKeyName(11, "transfer_data16.bmp");
            imageList16x16.Images.SetKeyName(12, "print_16.bmp");
            imageList16x16.Images.SetKeyName(13, "views_16.bmp");
            imageList16x16.Images.SetKeyName(14, "db16.bmp");
            imageList16x16.Images.SetKeyName(15, "globe16.bmp");
            imageList16x16.Images.SetKeyName(16, "export_data16.bmp");
            imageList16x16.Images.SetKeyName(17, "edit_16.bmp");
            imageList16x16.Images.SetKeyName(18, "close_window_16.bmp");
            imageList16x16.Images.SetKeyName(19, "save_as_16.bmp");
            imageList16x16.Images.SetKeyName(20, "save_16.bmp");
            imageList16x16.Images.SetKeyName(21, "refresh_doc_16.bmp");
            imageList16x16.Images.SetKeyName(22, "encoding_16.bmp");
            imageList16x16.Images.SetKeyName(23, "graph_line_16.bmp");
            imageList16x16.Images.SetKeyName(24, "timer_16.bmp");
            // 
            // barButtonItemSave
            // 
            resources.ApplyResources(barButtonItemSave, "barButtonItemSave");
            barButtonItemSave.Id = 1;
            barButtonItemSave.ImageIndex = 20;
            barButtonItemSave.LargeImageIndex = 20;
            barButtonItemSave.Name = "barButtonItemSave";
            barButtonItemSave.ItemClick += new ItemClickEventHandler(barButtonItemSave_ItemClick);
            // 
            // barButtonItemCancelReload
            // 
            resources.ApplyResources(barButtonItemCancelReload, "barButtonItemCancelReload");
            barButtonItemCancelReload.Id = 2;
            barButtonItemCancelReload.ImageIndex = 21;
            barButtonItemCancelReload.LargeImageIndex = 21;
            barButtonItemCancelReload.Name = "barButtonItemCancelReload";
            barButtonItemCancelReload.ItemClick += new ItemClickEventHandler(barButtonItemCancelReload_ItemClick);
            // 
            // barButtonItemSaveExit
            // 
            resources.ApplyResources(barButtonItemSaveExit, "barButtonItemSaveExit");
            barButtonItemSaveExit.Id = 6;
            barButtonItemSaveExit.ImageIndex = 19;
            barButtonItemSaveExit.LargeImageIndex = 19;
            barButtonItemSaveExit.Name = "barButtonItemSaveExit";
            barButtonItemSaveExit.ItemClick += new ItemClickEventHandler(barButtonItemSaveExit_ItemClick);
            // 
            // barButtonItemEnableChanges
            // 
            barButtonItemEnableChanges.ButtonStyle = BarButtonStyle.Check;
            resources.ApplyResources(barButtonItemEnableChanges, "barButtonItemEnableChanges");
            barButtonItemEnableChanges.Id = 7;
            barButtonItemEnableChanges.ImageIndex = 17;
            barButtonItemEnableChanges.LargeImageIndex = 17;
            barButtonItemEnableChanges.Name = "barButtonItemEnableChanges";
            barButtonItemEnableChanges.DownChanged += new ItemClickEventHandler(barButtonItemEnableChanges_DownChanged);
            // 
            // barButtonItemEvaluate
            // 
            resources.ApplyResources(barButtonItemEvaluate, "barButtonItemEvaluate");
            barButtonItemEvaluate.Id = 8;
            barButtonItemEvaluate.ImageIndex = 23;
            barButtonItemEvaluate.LargeImageIndex = 23;
            barButtonItemEvaluate.Name = "barButtonItemEvaluate";
            barButtonItemEvaluate.ItemClick += new ItemClickEventHandler(barButtonItemEvaluate_ItemClick);
            // 
            // barButtonItemRun
            // 
            resources.ApplyResources(barButtonItemRun, "barButtonItemRun");
            barButtonItemRun.Id = 9;
            barButtonItemRun.ImageIndex = 24;
            barButtonItemRun.LargeImageIndex = 24;
            barButtonItemRun.Name = "barButtonItemRun";
            barButtonItemRun.ItemClick += new ItemClickEventHandler(barButtonItemRun_ItemClick);
            // 
            // imageList32x32
            // 
            imageList32x32.ImageStream = (ImageListStreamer)resources.GetObject("imageList32x32.ImageStream");
            imageList32x32.TransparentColor = Color.Fuchsia;
            imageList32x32.Images.SetKeyName(0, "exit_32.bmp");
            imageList32x32.Images.SetKeyName(1, "new_document_32.bmp");
            imageList32x32.Images.SetKeyName(2, "open_document_32.bmp");
            imageList32x32.Images.SetKeyName(3, "about_32.bmp");
            imageList32x32.Images.SetKeyName(4, "upload_auto32.bmp");
            imageList32x32.Images.SetKeyName(5, "download_auto32.bmp");
            imageList32x32.Images.SetKeyName(6, "graph_line_32.bmp");
            imageList32x32.Images.SetKeyName(7, "window_options_32.bmp");
            imageList32x32.Images.SetKeyName(8, "help_32.bmp");
            imageList32x32.Images.SetKeyName(9, "monitor_32.bmp");
            imageList32x32.Images.SetKeyName(10, "download_ascii32.bmp");
            imageList32x32.Images.SetKeyName(11, "transfer_data_32.bmp");
            imageList32x32.Images.SetKeyName(12, "print_32.bmp");
            imageList32x32.Images.SetKeyName(13, "views_32.bmp");
            imageList32x32.Images.SetKeyName(14, "db32.bmp");
            imageList32x32.Images.SetKeyName(15, "globe32.bmp");
            imageList32x32.Images.SetKeyName(16, "export_data_32.bmp");
            imageList32x32.Images.SetKeyName(17, "edit_32.bmp");
            imageList32x32.Images.SetKeyName(18, "close_window_32.bmp");
            imageList32x32.Images.SetKeyName(19, "save_as_32.bmp");
            imageList32x32.Images.SetKeyName(20, "save_32.bmp");
            imageList32x32.Images.SetKeyName(21, "refresh_doc_32.bmp");
            imageList32x32.Images.SetKeyName(22, "encoding_32.bmp");
            imageList32x32.Images.SetKeyName(23, "graph_line_32.bmp");
            imageList32x32.Images.SetKeyName(24, "timer_32.bmp");
            // 
            // ribbonPageHome
            // 
            ribbonPageHome.Groups.AddRange(new RibbonPageGroup[] {
                ribbonPageGroupLoggerInfo,
                ribbonPageGroupItem});
            ribbonPageHome.Name = "ribbonPageHome";
            resources.ApplyResources(ribbonPageHome, "ribbonPageHome");
            // 
            // ribbonPageGroupLoggerInfo
            // 
            ribbonPageGroupLoggerInfo.ItemLinks.Add(barButtonItemEnableChanges);
            ribbonPageGroupLoggerInfo.ItemLinks.Add(barButtonItemSave);
            ribbonPageGroupLoggerInfo.ItemLinks.Add(barButtonItemSaveExit);
            ribbonPageGroupLoggerInfo.ItemLinks.Add(barButtonItemCancelReload);
            ribbonPageGroupLoggerInfo.ItemLinks.Add(barButtonItemRun, true);
            ribbonPageGroupLoggerInfo.ItemLinks.Add(barButtonItemEvaluate);
            ribbonPageGroupLoggerInfo.ItemLinks.Add(barButtonItemCancelExit);
            ribbonPageGroupLoggerInfo.Name = "ribbonPageGroupLoggerInfo";
            ribbonPageGroupLoggerInfo.ShowCaptionButton = false;
            resources.ApplyResources(ribbonPageGroupLoggerInfo, "ribbonPageGroupLoggerInfo");
            // 
            // ribbonPageGroupItem
            // 
            ribbonPageGroupItem.ItemLinks.Add(barButtonItemPrint);
            ribbonPageGroupItem.ItemLinks.Add(barButtonItemExport);
            ribbonPageGroupItem.Name = "ribbonPageGroupItem";
            ribbonPageGroupItem.ShowCaptionButton = false;
            resources.ApplyResources(ribbonPageGroupItem, "ribbonPageGroupItem");
            // 
            // frameStoredLogger
            // 
            resources.ApplyResources(frameStoredLogger, "frameStoredLogger");
            frameStoredLogger.Name = "frameStoredLogger";
            // 
            // FormAutoDownload
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(frameStoredLogger);
            Controls.Add(ribbon);
            Name = "FormAutoDownload";
            Ribbon = ribbon;
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(FormAutoDownload_FormClosing);
            Load += new EventHandler(FormAutoDownload_Load);
            ((ISupportInitialize)ribbon).EndInit();
            ((ISupportInitialize)applicationMenu).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// ShowDialog blocks until the form closes. A modally shown form is not disposed on close,
        /// hence the explicit Dispose.
        /// </summary>
        public static void Execute(StoredLogger storedLogger, bool isNew)
        {
            FormAutoDownload form = new FormAutoDownload();
            form.logger = storedLogger;
            form.isNew = isNew;
            form.ShowDialog(FormBrowse._Me);
            form.Dispose();
        }

        public FormAutoDownload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Run is enabled as the inverse of the edit buttons, so it is available only while editing
        /// is off.
        /// </summary>
        private void enableChanges(bool enable)
        {
            barButtonItemSave.Enabled = enable;
            barButtonItemSaveExit.Enabled = enable;
            barButtonItemCancelReload.Enabled = enable;
            barButtonItemRun.Enabled = !enable;
            frameStoredLogger.EnableChanges(enable);
        }

        private void barButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // When validation fails, nothing is written and the form stays in edit mode.
                if (frameStoredLogger.ValidateValues())
                {
                    frameStoredLogger.UpdateValues(logger);
                    if (isNew)
                    {
                        StoredLoggers.Add(logger);
                    }
                    StoredLoggers.Store();
                    // isNew is cleared only after Store returns, so a later save does not Add the
                    // same logger again.
                    if (isNew)
                    {
                        isNew = false;
                    }
                    frameStoredLogger.FillControls(logger, isNew);
                    // Leaves edit mode and then releases the logger's lock directly, whatever the
                    // toggle's own handler did.
                    barButtonItemEnableChanges.Down = false;
                    enableChanges(false);
                    Interlocked.Exchange(ref logger.Lock, 0);
                    locked = false;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void barButtonItemRun_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Scheduling persists at once, then the frame is refilled to show the new run
                // time.
                ScheduleNow(logger);
                frameStoredLogger.FillControls(logger, isNew);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Throws when no settings exist. If the download is inactive, it asks the user, and
        /// answering No returns with nothing changed. The next run is set to now, and a start time
        /// later than now is pulled back to now. For example, a start time of 10:00 with now at
        /// 09:30 becomes 09:30. Store saves every stored logger, not only this one.
        /// </summary>
        internal static void ScheduleNow(StoredLogger aLogger)
        {
            if (aLogger.AutoDownloadSettings == null)
            {
                throw new Exception(Resources.AutoDownloadNotConfigured);
            }
            if (!aLogger.AutoDownloadSettings.DownloadActive)
            {
                if (XtraMessageBox.Show(Resources.AutoDownloadIsNotActive, Resources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    aLogger.AutoDownloadSettings.DownloadActive = true;
                }
                else
                {
                    return;
                }
            }
            aLogger.NextAutoDownloadRun = DateTime.Now;
            if (aLogger.StartTime.HasValue)
            {
                if (aLogger.StartTime.Value > aLogger.NextAutoDownloadRun.Value)
                {
                    aLogger.StartTime = aLogger.NextAutoDownloadRun;
                }
            }
            StoredLoggers.Store();
        }

        /// <summary>
        /// Refills the controls from the logger, dropping unsaved frame edits. Edit mode and the
        /// lock are left as they are.
        /// </summary>
        private void barButtonItemCancelReload_ItemClick(object sender, ItemClickEventArgs e)
        {
            frameStoredLogger.FillControls(logger, isNew);
        }

        private void barButtonItemCancelExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Restores the placement saved on closing. A new logger starts with the edit toggle down
        /// and the edit buttons enabled.
        /// </summary>
        private void FormAutoDownload_Load(object sender, EventArgs e)
        {
            SelmeVia.FormStorage.RestoreFormPlacement(this);
            frameStoredLogger.FillControls(logger, isNew);
            barButtonItemEnableChanges.Down = isNew;
            enableChanges(isNew);
        }

        private void barButtonItemSaveExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (frameStoredLogger.ValidateValues())
                {
                    frameStoredLogger.UpdateValues(logger);
                    if (isNew)
                    {
                        StoredLoggers.Add(logger);
                    }
                    StoredLoggers.Store();
                    // Closing runs FormAutoDownload_FormClosing, which releases the lock while
                    // locked is true.
                    Close();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void barButtonItemEnableChanges_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (barButtonItemEnableChanges.Down)
            {
                // Exchange returns the previous value. 0 means the lock was free and now belongs
                // to this form. Any other value means it is held elsewhere, so the toggle is
                // pushed back up.
                if (Interlocked.Exchange(ref logger.Lock, 1) == 0)
                {
                    locked = true;
                }
                else
                {
                    barButtonItemEnableChanges.Down = false;
                    XtraMessageBox.Show(this, Resources.AutoDownloadIsRunning, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (locked)
            {
                Interlocked.Exchange(ref logger.Lock, 0);
                locked = false;
            }
            enableChanges(barButtonItemEnableChanges.Down);
        }

        private void barButtonItemEvaluate_ItemClick(object sender, ItemClickEventArgs e)
        {
            frameStoredLogger.Evaluate();
        }

        private void barButtonItemExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            frameStoredLogger.Export();
        }

        private void barButtonItemPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            frameStoredLogger.Print();
        }

        private void FormAutoDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ensures that closing without saving never leaves the logger locked.
            if (locked)
            {
                Interlocked.Exchange(ref logger.Lock, 0);
            }
            SelmeVia.FormStorage.SaveFormPlacement(this);
        }
    }
}
