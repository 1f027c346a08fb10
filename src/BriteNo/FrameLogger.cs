/*
 * Declares the fields of a WinForms user control for one logger. The fields cover a DevExpress
 * layout of text, combo, button and date editors, a popup status list, four FrameChannel child
 * controls, three WinForms timers and a printing link, plus a few state fields. The only method
 * here is Dispose, which releases the components container and then defers to the base control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Rows;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Data;


namespace BriteNo 
{
    public partial class FrameLogger : UserControl 
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it only when disposing is
        /// true and it is non-null.
        /// </summary>
        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroupRoot;
        private TextEdit textEditLogger;
        private TextEdit textEditSite;
        private TextEdit textEditArea;
        private LayoutControlItem layoutControlItemArea;
        private LayoutControlItem layoutControlItemSite;
        private LayoutControlItem layoutControlItemLogger;
        private TextEdit textEditRomID;
        private LayoutControlItem layoutControlItemComment;
        private LayoutControlItem layoutControlItemRomID;
        private TextEdit textEditMemoryUsed;
        private LayoutControlItem layoutControlItemMemoryUsed;
        private LayoutControlGroup layoutControlGroupLogger;
        private TextEdit textEditComment;
        private TextEdit textEditDailyPeriodStart;
        private LayoutControlItem layoutControlItemDailyPeriodStart;
        private TextEdit textEditDailyPeriodEnd;
        private LayoutControlItem layoutControlItemDailyPeriodEnd;
        private TextEdit textEditDateTime;
        private TextEdit textEditLastValueSaved;
        private TextEdit textEditFirstValueSaved;
        private LayoutControlItem layoutControlItemFirstValueSaved;
        private LayoutControlItem layoutControlItemLastValueSaved;
        private LayoutControlItem layoutControlItemDateTime;
        private ButtonEdit buttonEditCommunicationInterface;
        private LayoutControlItem layoutControlItemCommunicationInterface;
        private LayoutControlGroup layoutControlGroupChannels;
        private FrameChannel frameChannel2;
        private FrameChannel frameChannel1;
        private FrameChannel frameChannel3;
        private FrameChannel frameChannel4;
        private ComboBoxEdit comboBoxEditActive;
        private ComboBoxEdit comboBoxEditMemoryType;
        private LayoutControlItem layoutControlItemMemoryType;
        private LayoutControlItem layoutControlItemActive;
        private DateEdit dateEditMeasureEnd;
        private LayoutControlItem layoutControlItemEndOfMeasure;
        private DateEdit dateEditMeasureStart;
        private LayoutControlItem layoutControlItemStartOfMeasure;
        private SimpleButton simpleButtonDateTimeSet;
        private LayoutControlItem layoutControlItemDateTimeSet;
        private PopupContainerEdit popupContainerEditLoggerStatus;
        private LayoutControlItem layoutControlItemLoggerStatus;
        private PopupContainerControl popupContainerControlLoggerStatus;
        private ListBoxControl listBoxControlLoggerStatus;
        /// <summary>
        /// Declared internal rather than private, so any code in the same assembly can reach this
        /// timer directly.
        /// </summary>
        internal System.Windows.Forms.Timer timerWakeUp;
        private SplitterItem splitterItem1;
        private EmptySpaceItem emptySpaceItem1;
        private PrintingSystem printingSystem;
        private PrintableComponentLink printableComponentLink;
        private System.Windows.Forms.Timer timerStatusBlinking;
        private LayoutControlItem layoutControlItemChannel1;
        private LayoutControlItem layoutControlItemChannel2;
        private LayoutControlItem layoutControlItemChannel3;
        private LayoutControlItem layoutControlItemChannel4;
        private System.Windows.Forms.Timer timerModemInactivity;
        private TextEdit textEditLanguage;
        private LayoutControlItem layoutControlItem1;

        /// <summary>
        /// These three fields are internal, so other types in the assembly can read or change the
        /// protocol, style and busy flag without going through this control.
        /// </summary>
        internal CDLProtocol _Protocol;
        internal FormLoggerStyle _Style;
        internal bool _Bussy;
        private bool _Loaded;
        private bool _ActiveChangedByUser;
        private string _SettingDifferenceDescrDownload;
        private LoggerRecord _Logger;
        /// <summary>
        /// Static, so one flag is shared by every FrameLogger instance; a value set through one
        /// control is seen by all the others.
        /// </summary>
        private static bool _InRefresh;
        private LoggerRequest _LoggerRequest;

        /// <summary>
        /// Follows the standard dispose pattern: disposing is true when called through Dispose()
        /// and false from a finalizer, where managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: a finalizer call must skip managed cleanup, and
            // components may never have been assigned.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs in every case, including when disposing is false or components is null, so the
            // base control always releases its own resources.
            base.Dispose(disposing);
        }
    }
}
