// Stand-in for DevExpress (XtraBars: bar items, bar manager, popup menus): written from this program's calls; hands on to Windows Forms ToolStrips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarButtonStyle { Check = 1, DropDown = 2 }
    public enum BarItemLinkAlignment { Right = 1 }
    public enum BarDockStyle { Bottom = 1 }
    public enum BarCanDockStyle { Bottom = 1 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem aItem, BarItemLink aLink)
        {
            Item = aItem;
            Link = aLink;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    // A collection that tells its owner when it changes.
    public class ObservedCollection<T> : Collection<T>
    {
        internal Action Changed;

        public void AddRange(T[] aItems)
        {
            foreach (T item in aItems)
                Add(item);
        }

        protected override void InsertItem(int aIndex, T aItem) { base.InsertItem(aIndex, aItem); OnChanged(); }
        protected override void RemoveItem(int aIndex) { base.RemoveItem(aIndex); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        void OnChanged() { if (Changed != null) Changed(); }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem aItem, object aOwner, bool aBeginGroup)
        {
            Item = aItem;
            LinkedObject = aOwner;
            BeginGroup = aBeginGroup;
        }

        internal BarItem Item;
        public object LinkedObject { get; private set; }
        internal bool BeginGroup;
    }

    public class BarItemLinkCollection : ObservedCollection<BarItemLink>
    {
        readonly object owner;

        internal BarItemLinkCollection(object aOwner, Action aChanged)
        {
            owner = aOwner;
            Changed = aChanged;
        }

        public BarItemLink Add(BarItem aItem) { return Add(aItem, false); }
        /// <summary>
        /// The key tip is ignored in this stub, while DevExpress keeps it on the link for keyboard
        /// access.
        /// </summary>
        public BarItemLink Add(BarItem aItem, string aKeyTip) { return Add(aItem, false); }

        public BarItemLink Add(BarItem aItem, bool aBeginGroup)
        {
            BarItemLink link = new BarItemLink(aItem, owner, aBeginGroup);
            Add(link);
            return link;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem aItem) { Item = aItem; }
        internal BarItem Item;
    }

    public class BarShortcut
    {
        public BarShortcut(Keys aKey) { Key = aKey; }
        internal Keys Key;
    }

    // What a view (the ToolStripItem shown for a link) remembers.
    class ViewInfo
    {
        public BarItemLink Link;
        public ImageList Small, Large;
        public bool Menu, LargeStyle;
    }

    public class BarItem : Component
    {
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        internal IList<BarItem> Siblings;
        string caption, hint;
        bool enabled = true;
        BarItemVisibility visibility;
        int imageIndex = -1, largeImageIndex = -1;

        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// This is only stored here. No key is bound, so pressing the shortcut never raises
        /// ItemClick, unlike DevExpress, where the shortcut clicks the item.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        /// <summary>
        /// This is only stored. This stub never shows the disabled large image, while DevExpress
        /// shows it while the item is disabled.
        /// </summary>
        public int LargeImageIndexDisabled { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string Hint { get { return hint; } set { hint = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Changed(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; Changed(); } }

        internal ToolStripItem MakeView(BarItemLink aLink, bool aMenu, ImageList aSmall, ImageList aLarge, bool aLargeStyle)
        {
            ToolStripItem view = CreateView(aLink, aMenu);
            view.Tag = new ViewInfo { Link = aLink, Menu = aMenu, Small = aSmall, Large = aLarge, LargeStyle = aLargeStyle };
            Views.Add(view);
            UpdateView(view);
            return view;
        }

        internal virtual ToolStripItem CreateView(BarItemLink aLink, bool aMenu)
        {
            ToolStripItem view = aMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += delegate { OnViewClick(aLink); };
            return view;
        }

        internal virtual void UpdateView(ToolStripItem aView)
        {
            ViewInfo info = (ViewInfo)aView.Tag;
            bool large = info.LargeStyle && (RibbonStyle & RibbonItemStyles.Large) != 0;
            ImageList list = large ? info.Large : info.Small;
            int index = large ? LargeImageIndex : ImageIndex;
            aView.Image = list != null && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
            aView.ImageScaling = ToolStripItemImageScaling.None;
            bool textShown = info.Menu || large || (RibbonStyle & RibbonItemStyles.SmallWithText) != 0 || RibbonStyle == 0 || aView.Image == null;
            aView.Text = Caption;
            aView.DisplayStyle = textShown ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            aView.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            aView.ToolTipText = string.IsNullOrEmpty(Hint) ? Caption : Hint;
            aView.Enabled = Enabled;
            aView.Available = Visibility != BarItemVisibility.Never;
            if (Alignment == BarItemLinkAlignment.Right)
                aView.Alignment = ToolStripItemAlignment.Right;
        }

        internal void Changed()
        {
            foreach (ToolStripItem view in Views)
                UpdateView(view);
        }

        internal virtual void OnViewClick(BarItemLink aLink)
        {
            if (Enabled)
                RaiseItemClick(aLink);
        }

        internal void RaiseItemClick(BarItemLink aLink)
        {
            if (ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this, aLink));
        }

        // Forgets the views in a ToolStrip (and its drop-downs) and clears it.
        internal static void Release(ToolStripItemCollection aItems)
        {
            foreach (ToolStripItem view in aItems)
            {
                ViewInfo info = view.Tag as ViewInfo;
                if (info != null)
                    info.Link.Item.Views.Remove(view);
                ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems && !(info != null && info.Link.Item is BarButtonItem))
                    Release(dropDown.DropDownItems);
            }
            aItems.Clear();
        }

        // Fills a ToolStrip with the views of some links.
        internal static void Build(ToolStripItemCollection aTarget, IEnumerable<BarItemLink> aLinks, bool aMenu, ImageList aSmall, ImageList aLarge, bool aLargeStyle)
        {
            Release(aTarget);
            foreach (BarItemLink link in aLinks)
            {
                if (link.BeginGroup && aTarget.Count > 0)
                    aTarget.Add(new ToolStripSeparator());
                aTarget.Add(link.Item.MakeView(link, aMenu, aSmall, aLarge, aLargeStyle));
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        bool down, dropDownEnabled = true;

        public event ItemClickEventHandler DownChanged;

        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public bool AllowAllUp { get; set; }
        public int GroupIndex { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public bool DropDownEnabled { get { return dropDownEnabled; } set { dropDownEnabled = value; Changed(); } }

        public bool Down
        {
            get { return down; }
            set
            {
                if (down == value)
                    return;
                down = value;
                if (down && GroupIndex != 0 && Siblings != null)
                    foreach (BarItem item in Siblings)
                    {
                        BarButtonItem other = item as BarButtonItem;
                        if (other != null && other != this && other.GroupIndex == GroupIndex)
                            other.Down = false;
                    }
                Changed();
                if (DownChanged != null)
                    DownChanged(this, new ItemClickEventArgs(this, null));
            }
        }

        bool IsDropDown { get { return ButtonStyle == BarButtonStyle.DropDown && DropDownControl != null; } }

        internal override ToolStripItem CreateView(BarItemLink aLink, bool aMenu)
        {
            if (!IsDropDown)
                return base.CreateView(aLink, aMenu);
            if (aMenu || ActAsDropDown)
                return aMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            ToolStripSplitButton split = new ToolStripSplitButton();
            split.ButtonClick += delegate { OnViewClick(aLink); };
            return split;
        }

        internal override void UpdateView(ToolStripItem aView)
        {
            base.UpdateView(aView);
            ToolStripButton button = aView as ToolStripButton;
            if (button != null)
                button.Checked = Down;
            ToolStripMenuItem menuItem = aView as ToolStripMenuItem;
            if (menuItem != null)
                menuItem.Checked = Down;
            ToolStripDropDownItem dropDown = aView as ToolStripDropDownItem;
            // Mono refuses a null drop-down: a disabled one gets an empty menu.
            if (dropDown != null && IsDropDown)
                dropDown.DropDown = DropDownEnabled ? DropDownControl.Menu : new ContextMenuStrip();
        }

        internal override void OnViewClick(BarItemLink aLink)
        {
            if (!Enabled)
                return;
            if (ButtonStyle == BarButtonStyle.Check && (!Down || GroupIndex == 0 || AllowAllUp))
                Down = !Down;
            RaiseItemClick(aLink);
        }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new ObservedCollection<LinkPersistInfo>();
            LinksPersistInfo.Changed = Changed;
        }

        public ObservedCollection<LinkPersistInfo> LinksPersistInfo { get; private set; }

        internal override ToolStripItem CreateView(BarItemLink aLink, bool aMenu)
        {
            return aMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
        }

        internal override void UpdateView(ToolStripItem aView)
        {
            base.UpdateView(aView);
            ViewInfo info = (ViewInfo)aView.Tag;
            List<BarItemLink> links = new List<BarItemLink>();
            foreach (LinkPersistInfo persist in LinksPersistInfo)
                links.Add(new BarItemLink(persist.Item, this, false));
            Build(((ToolStripDropDownItem)aView).DropDownItems, links, true, info.Small, info.Large, false);
        }
    }

    public class BarEditItem : BarItem
    {
        object editValue;
        int width = 100;

        /// <summary>
        /// Any editor other than a progress bar appears here as a label with EditValue's text, not
        /// as the in-place editor DevExpress hosts.
        /// </summary>
        public RepositoryItem Edit { get; set; }
        public object EditValue { get { return editValue; } set { editValue = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }

        public void Refresh()
        {
            Changed();
            foreach (ToolStripItem view in Views)
                if (view.Owner != null)
                    view.Owner.Update();
        }

        internal override ToolStripItem CreateView(BarItemLink aLink, bool aMenu)
        {
            if (Edit is RepositoryItemProgressBar)
                return new ToolStripProgressBar();
            return new ToolStripLabel();
        }

        internal override void UpdateView(ToolStripItem aView)
        {
            ToolStripProgressBar bar = aView as ToolStripProgressBar;
            aView.AutoSize = false;
            aView.Width = Width;
            aView.Enabled = Enabled;
            aView.Available = Visibility != BarItemVisibility.Never;
            if (bar == null)
            {
                aView.Text = Convert.ToString(EditValue);
                return;
            }
            bar.Maximum = ((RepositoryItemProgressBar)Edit).Maximum;
            int value = EditValue == null ? 0 : Convert.ToInt32(EditValue);
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        internal readonly ContextMenuStrip Menu = new ContextMenuStrip();
        RibbonControl ribbon;

        public PopupMenu(IContainer aContainer)
        {
            aContainer.Add(this);
            ItemLinks = new BarItemLinkCollection(this, Rebuild);
            Menu.Opening += delegate(object sender, CancelEventArgs e)
            {
                e.Cancel = false;
                if (BeforePopup != null)
                    BeforePopup(this, e);
            };
        }

        public event CancelEventHandler BeforePopup;

        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public RibbonControl Ribbon { get { return ribbon; } set { ribbon = value; Rebuild(); } }

        public void ShowPopup(Point aScreenPoint)
        {
            Menu.OwnerItem = null;
            Menu.Show(aScreenPoint);
        }

        void Rebuild()
        {
            Build(Menu.Items);
        }

        internal void Build(ToolStripItemCollection aTarget)
        {
            BarItem.Build(aTarget, ItemLinks, true, ribbon != null ? ribbon.Images : null, null, false);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Rebuild(); }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing)
                Menu.Dispose();
            base.Dispose(aDisposing);
        }
    }

    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar : Component
    {
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top };
        internal BarManager Manager;

        public Bar()
        {
            OptionsBar = new BarOptions();
            LinksPersistInfo = new ObservedCollection<LinkPersistInfo>();
            LinksPersistInfo.Changed = Rebuild;
        }

        public string BarName { get; set; }
        public string Name { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarDockStyle DockStyle { get; set; }
        /// <summary>
        /// Dock row, column and OptionsBar are only stored. Each bar goes to the top or bottom dock
        /// control by DockStyle alone, while DevExpress places bars by row and column.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarOptions OptionsBar { get; private set; }
        public ObservedCollection<LinkPersistInfo> LinksPersistInfo { get; private set; }

        internal void Rebuild()
        {
            List<BarItemLink> links = new List<BarItemLink>();
            foreach (LinkPersistInfo persist in LinksPersistInfo)
                links.Add(new BarItemLink(persist.Item, this, false));
            Strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            BarItem.Build(Strip.Items, links, false, null, null, false);
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer aContainer)
        {
            aContainer.Add(this);
            Bars = new ObservedCollection<Bar>();
            DockControls = new ObservedCollection<BarDockControl>();
            Items = new ObservedCollection<BarItem>();
            RepositoryItems = new ObservedCollection<RepositoryItem>();
            Items.Changed = delegate
            {
                foreach (BarItem item in Items)
                    item.Siblings = Items;
            };
        }

        public ObservedCollection<Bar> Bars { get; private set; }
        public ObservedCollection<BarDockControl> DockControls { get; private set; }
        public ObservedCollection<BarItem> Items { get; private set; }
        public ObservedCollection<RepositoryItem> RepositoryItems { get; private set; }
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }

        void ISupportInitialize.BeginInit() { }

        // The dock controls come in the designer's order: top, bottom, left, right.
        void ISupportInitialize.EndInit()
        {
            DockStyle[] sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < DockControls.Count && i < sides.Length; i++)
                DockControls[i].Dock = sides[i];
            foreach (Bar bar in Bars)
            {
                bar.Manager = this;
                bar.Rebuild();
                int side = bar.DockStyle == BarDockStyle.Bottom ? 1 : 0;
                if (side < DockControls.Count)
                    DockControls[side].Controls.Add(bar.Strip);
                else if (Form != null)
                    Form.Controls.Add(bar.Strip);
            }
        }
    }

    public class PopupControlContainer : Panel, ISupportInitialize
    {
        public PopupControlContainer(IContainer aContainer)
        {
            aContainer.Add(this);
            Visible = false;
        }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public RibbonControl Ribbon { get; set; }
        public bool ShowSizeGrip { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
