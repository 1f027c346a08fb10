// Stand-in for DevExpress (XtraBars.Ribbon: ribbon form, ribbon, pages, status bar, application menu): written from this program's calls; hands on to Windows Forms (TabControl of ToolStrips, StatusStrip, ToolStripDropDown).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Office2010 = 1 }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        protected override bool ProcessCmdKey(ref Message aMsg, Keys aKeyData)
        {
            if (Ribbon != null && Ribbon.ProcessShortcut(aKeyData))
                return true;
            return base.ProcessCmdKey(ref aMsg, aKeyData);
        }
    }

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(RibbonControl aRibbon) { ItemLinks = new BarItemLinkCollection(aRibbon, aRibbon.RebuildHeader); }
        public BarItemLinkCollection ItemLinks { get; private set; }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        const int HeaderHeight = 25, PageHeight = 90;
        readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        readonly ToolStripButton appButton = new ToolStripButton("File");
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        ToolStripDropDown appDropDown;
        ImageList images, largeImages;
        bool minimized, initializing;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = HeaderHeight + PageHeight;
            Controls.Add(tabs);
            Controls.Add(header);
            appButton.Click += delegate { ShowApplicationButtonContent(); };
            tabs.SelectedIndexChanged += delegate { if (tabs.SelectedTab != null) SelectedPage = (RibbonPage)tabs.SelectedTab.Tag; };
            tabs.MouseDoubleClick += delegate { Minimized = !Minimized; };
            Items = new ObservedCollection<BarItem>();
            Items.Changed = delegate
            {
                foreach (BarItem item in Items)
                    item.Siblings = Items;
            };
            Pages = new ObservedCollection<RibbonPage>();
            Pages.Changed = RebuildPages;
            RepositoryItems = new ObservedCollection<RepositoryItem>();
            PageHeaderItemLinks = new BarItemLinkCollection(this, RebuildHeader);
            Toolbar = new RibbonQuickAccessToolbar(this);
            BarButtonItem expand = new BarButtonItem();
            expand.ItemClick += delegate { Minimized = !Minimized; };
            expand.Alignment = BarItemLinkAlignment.Right;
            ExpandCollapseItem = expand;
            RebuildHeader();
        }

        public event EventHandler MinimizedChanged;

        public object ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonKeyTip { get; set; }
        public BarItem ExpandCollapseItem { get; private set; }
        public ObservedCollection<BarItem> Items { get; private set; }
        public ObservedCollection<RibbonPage> Pages { get; private set; }
        public ObservedCollection<RepositoryItem> RepositoryItems { get; private set; }
        public BarItemLinkCollection PageHeaderItemLinks { get; private set; }
        public RibbonQuickAccessToolbar Toolbar { get; private set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// RibbonStyle is only stored and changes nothing drawn in this stub, unlike DevExpress,
        /// where it selects the ribbon's look.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public ImageList Images { get { return images; } set { images = value; RebuildAll(); } }
        public ImageList LargeImages { get { return largeImages; } set { largeImages = value; RebuildAll(); } }

        public RibbonPage SelectedPage
        {
            get { return tabs.SelectedTab != null ? (RibbonPage)tabs.SelectedTab.Tag : null; }
            set
            {
                if (value != null && value.Tab.Parent == tabs && tabs.SelectedTab != value.Tab)
                    tabs.SelectedTab = value.Tab;
            }
        }

        public bool Minimized
        {
            get { return minimized; }
            set
            {
                if (minimized == value)
                    return;
                minimized = value;
                RebuildHeader();
                Height = HeaderHeight + (minimized ? tabs.ItemSize.Height + 4 : PageHeight);
                if (MinimizedChanged != null)
                    MinimizedChanged(this, EventArgs.Empty);
            }
        }

        public void HideApplicationButtonContentControl()
        {
            if (appDropDown != null)
                appDropDown.Close();
            ApplicationMenu menu = ApplicationButtonDropDownControl as ApplicationMenu;
            if (menu != null)
                menu.HidePopup();
        }

        void ShowApplicationButtonContent()
        {
            Point where = PointToScreen(new Point(0, header.Bottom));
            ApplicationMenu menu = ApplicationButtonDropDownControl as ApplicationMenu;
            Control control = ApplicationButtonDropDownControl as Control;
            if (menu != null)
                menu.ShowPopup(where);
            else if (control != null)
            {
                if (appDropDown == null)
                    appDropDown = new ToolStripDropDown { Padding = Padding.Empty };
                ApplicationMenu.Host(appDropDown, control, control.Size);
                appDropDown.Show(where);
            }
        }

        internal bool ProcessShortcut(Keys aKeys)
        {
            foreach (BarItem item in Items)
                if (item.ItemShortcut != null && item.ItemShortcut.Key == aKeys && item.Enabled && item.Visibility != BarItemVisibility.Never)
                {
                    item.OnViewClick(new BarItemLink(item, this, false));
                    return true;
                }
            return false;
        }

        internal void RebuildHeader()
        {
            if (initializing)
                return;
            ExpandCollapseItem.Caption = minimized ? "\u25BC" : "\u25B2";
            List<BarItemLink> links = new List<BarItemLink>(Toolbar.ItemLinks);
            links.AddRange(PageHeaderItemLinks);
            links.Add(new BarItemLink(ExpandCollapseItem, this, false));
            BarItem.Build(header.Items, links, false, images, largeImages, false);
            header.Items.Insert(0, appButton);
            for (int i = header.Items.Count - PageHeaderItemLinks.Count - 1; i < header.Items.Count; i++)
                header.Items[i].Alignment = ToolStripItemAlignment.Right;
        }

        internal void RebuildPages()
        {
            if (initializing)
                return;
            RibbonPage selected = SelectedPage;
            tabs.TabPages.Clear();
            foreach (RibbonPage page in Pages)
            {
                page.Ribbon = this;
                page.Tab.Text = string.IsNullOrEmpty(page.Text) ? page.Name : page.Text;
                tabs.TabPages.Add(page.Tab);
                page.Rebuild();
            }
            SelectedPage = selected;
        }

        void RebuildAll()
        {
            RebuildHeader();
            RebuildPages();
            if (StatusBar != null)
                StatusBar.Rebuild();
        }

        protected override void Dispose(bool aDisposing)
        {
            // The host disposes the hosted control; the drop-down stays, as Mono's run loop may still hold it as the last one shown.
            if (aDisposing && appDropDown != null && appDropDown.Items.Count > 0)
                appDropDown.Items[0].Dispose();
            base.Dispose(aDisposing);
        }

        void ISupportInitialize.BeginInit() { initializing = true; }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            RebuildAll();
        }
    }

    public class RibbonPage : Component
    {
        internal readonly TabPage Tab = new TabPage();
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, AutoSize = false };
        internal RibbonControl Ribbon;
        string text;

        public RibbonPage()
        {
            Tab.Tag = this;
            Tab.Controls.Add(Strip);
            // Buttons past the right edge go to the overflow chevron; its drop-down lists them one under the other.
            ((FlowLayoutSettings)Strip.OverflowButton.DropDown.LayoutSettings).FlowDirection = FlowDirection.TopDown;
            Groups = new ObservedCollection<RibbonPageGroup>();
            Groups.Changed = Rebuild;
        }

        public ObservedCollection<RibbonPageGroup> Groups { get; private set; }
        /// <summary>
        /// Key tips are stored but never shown in this stub, unlike DevExpress, which displays them
        /// when Alt is pressed.
        /// </summary>
        public string KeyTip { get; set; }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Tab.Text = value; } }

        // Groups follow each other on the page's ToolStrip, divided by separators.
        internal void Rebuild()
        {
            List<BarItemLink> links = new List<BarItemLink>();
            foreach (RibbonPageGroup group in Groups)
            {
                group.Page = this;
                if (!group.Visible)
                    continue;
                for (int i = 0; i < group.ItemLinks.Count; i++)
                {
                    BarItemLink link = group.ItemLinks[i];
                    links.Add(i == 0 && links.Count > 0 ? new BarItemLink(link.Item, group, true) : link);
                }
            }
            BarItem.Build(Strip.Items, links, false, Ribbon != null ? Ribbon.Images : null, Ribbon != null ? Ribbon.LargeImages : null, true);
        }
    }

    public class RibbonPageGroup : Component
    {
        internal RibbonPage Page;
        bool visible = true;

        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(this, delegate { if (Page != null) Page.Rebuild(); });
        }

        public BarItemLinkCollection ItemLinks { get; private set; }
        public string Name { get; set; }
        /// <summary>
        /// ShowCaptionButton is only stored: this stub shows no group caption or caption button,
        /// unlike DevExpress, which draws the button in the group's caption.
        /// </summary>
        public bool ShowCaptionButton { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Page != null)
                    Page.Rebuild();
            }
        }
    }

    public class RibbonStatusBar : StatusStrip
    {
        RibbonControl ribbon;

        public RibbonStatusBar()
        {
            LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            ItemLinks = new BarItemLinkCollection(this, Rebuild);
        }

        public BarItemLinkCollection ItemLinks { get; private set; }
        public RibbonControl Ribbon { get { return ribbon; } set { ribbon = value; Rebuild(); } }

        internal void Rebuild()
        {
            BarItem.Build(Items, ItemLinks, false, ribbon != null ? ribbon.Images : null, null, false);
        }

        // An edit item (the progress bar) gives up width so the other items stay in view.
        protected override void OnLayout(LayoutEventArgs e)
        {
            int others = SizingGrip ? SizeGripBounds.Width : 0;
            foreach (ToolStripItem view in Items)
                if (view.Available && !(view is ToolStripProgressBar))
                    others += view.Width + view.Margin.Horizontal;
            foreach (ToolStripItem view in Items)
            {
                ViewInfo info = view.Tag as ViewInfo;
                BarEditItem item = info != null ? info.Link.Item as BarEditItem : null;
                if (item == null || !(view is ToolStripProgressBar))
                    continue;
                int width = Math.Max(20, Math.Min(item.Width, DisplayRectangle.Width - others - view.Margin.Horizontal - 4));
                if (view.Width != width)
                    view.Width = width;
            }
            base.OnLayout(e);
        }
    }

    public class ApplicationMenu : Component, ISupportInitialize
    {
        readonly DropDown dropDown = new DropDown { Padding = Padding.Empty };
        readonly Panel frame = new Panel();
        readonly ToolStrip list = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow };

        public ApplicationMenu(IContainer aContainer)
        {
            aContainer.Add(this);
            ItemLinks = new BarItemLinkCollection(this, null);
            RightPaneWidth = 200;
            list.ItemClicked += delegate { HidePopup(); };
        }

        public event CancelEventHandler BeforePopup;

        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public RibbonControl Ribbon { get; set; }
        public PopupControlContainer BottomPaneControlContainer { get; set; }
        public PopupControlContainer RightPaneControlContainer { get; set; }
        public int RightPaneWidth { get; set; }
        public bool ShowRightPane { get; set; }

        public void HidePopup()
        {
            dropDown.Dismiss();
        }

        // Mono's Close() leaves a drop-down the keyboard capture (disposed with its form, it ends the program at the next click); Escape lets it go.
        class DropDown : ToolStripDropDown
        {
            public void Dismiss() { ProcessDialogKey(Keys.Escape); }
        }

        // The menu: its items down the left, the right pane beside them, the bottom pane below.
        internal void ShowPopup(Point aScreenPoint)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePopup != null)
                BeforePopup(this, e);
            if (e.Cancel)
                return;
            frame.Controls.Clear();
            BarItem.Build(list.Items, ItemLinks, false, Ribbon != null ? Ribbon.Images : null, Ribbon != null ? Ribbon.LargeImages : null, false);
            foreach (ToolStripItem item in list.Items)
                item.TextAlign = ContentAlignment.MiddleLeft;
            frame.Controls.Add(list);
            Size size = new Size(Math.Max(200, list.PreferredSize.Width), Math.Max(250, list.PreferredSize.Height));
            if (ShowRightPane && RightPaneControlContainer != null)
            {
                RightPaneControlContainer.Dock = DockStyle.Right;
                RightPaneControlContainer.Width = RightPaneWidth;
                RightPaneControlContainer.Visible = true;
                frame.Controls.Add(RightPaneControlContainer);
                size.Width += RightPaneWidth;
            }
            if (BottomPaneControlContainer != null)
            {
                BottomPaneControlContainer.Dock = DockStyle.Bottom;
                BottomPaneControlContainer.Visible = true;
                frame.Controls.Add(BottomPaneControlContainer);
                size.Height += BottomPaneControlContainer.Height;
            }
            Host(dropDown, frame, size);
            ((ToolStripControlHost)dropDown.Items[0]).ControlAlign = ContentAlignment.TopLeft;
            dropDown.Show(aScreenPoint);
        }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing)
                dropDown.Dispose();
            base.Dispose(aDisposing);
        }

        internal static void Host(ToolStripDropDown aDropDown, Control aControl, Size aSize)
        {
            if (aDropDown.Items.Count == 0 || ((ToolStripControlHost)aDropDown.Items[0]).Control != aControl)
            {
                aDropDown.Items.Clear();
                aDropDown.Items.Add(new ToolStripControlHost(aControl) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty });
            }
            aControl.Size = aSize;
            aDropDown.Items[0].Size = aSize;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // A recent-file entry of the application menu: a label with a pin image that toggles Checked.
    public class AppMenuFileLabel : Control
    {
        bool isChecked;

        public AppMenuFileLabel()
        {
            Appearance = new DevExpress.Utils.AppearanceObject();
            AppearanceDescription = new DevExpress.Utils.AppearanceObject();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Height = 22;
        }

        public event EventHandler CheckedChanged;
        public event EventHandler LabelClick;

        public DevExpress.Utils.AppearanceObject Appearance { get; private set; }
        public DevExpress.Utils.AppearanceObject AppearanceDescription { get; private set; }
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public Image SelectedImage { get; set; }

        public bool AutoHeight
        {
            get { return true; }
            set { Height = Appearance.Font.Height + (string.IsNullOrEmpty(Description) ? 0 : AppearanceDescription.Font.Height + 2) + 6; }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Invalidate();
                if (CheckedChanged != null)
                    CheckedChanged(this, EventArgs.Empty);
            }
        }

        Rectangle PinBounds { get { return new Rectangle(Width - 24, 0, 24, Height); } }

        protected override void OnMouseEnter(EventArgs e) { BackColor = SystemColors.Highlight; ForeColor = SystemColors.HighlightText; base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { BackColor = SystemColors.Control; ForeColor = SystemColors.ControlText; base.OnMouseLeave(e); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (PinBounds.Contains(e.Location))
                Checked = !Checked;
            else if (LabelClick != null)
                LabelClick(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle text = new Rectangle(4, 2, Width - 32, Appearance.Font.Height + 2);
            TextRenderer.DrawText(e.Graphics, Text, Appearance.Font, text, ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (!string.IsNullOrEmpty(Description))
            {
                text.Offset(0, text.Height);
                text.Height = AppearanceDescription.Font.Height + 2;
                TextRenderer.DrawText(e.Graphics, Description, AppearanceDescription.Font, text, ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            Image pin = Checked ? SelectedImage : Image;
            if (pin != null)
                e.Graphics.DrawImage(pin, PinBounds.X + (24 - pin.Width) / 2, (Height - pin.Height) / 2, pin.Width, pin.Height);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }
}
