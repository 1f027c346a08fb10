// Stand-in for DevExpress (XtraLayout): written from this program's calls; a Panel that places each item's control and caption.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }
    public enum InsertType { Left, Right, Top, Bottom }

    public static class LayoutVisibilityConvertor
    {
        public static LayoutVisibility FromBoolean(bool aVisible)
        {
            return aVisible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
    }

    public struct Padding
    {
        public Padding(int aAll) : this(aAll, aAll, aAll, aAll)
        {
        }

        public Padding(int aLeft, int aRight, int aTop, int aBottom)
        {
            Left = aLeft;
            Right = aRight;
            Top = aTop;
            Bottom = aBottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutGroup fOwner;

        internal LayoutGroupItemCollection(LayoutGroup aOwner)
        {
            fOwner = aOwner;
        }

        public void AddRange(BaseLayoutItem[] aItems)
        {
            foreach (BaseLayoutItem i in aItems)
            {
                Add(i);
            }
        }

        public BaseLayoutItem FindByName(string aName)
        {
            return this.FirstOrDefault(i => i.Name == aName);
        }

        protected override void InsertItem(int aIndex, BaseLayoutItem aItem)
        {
            base.InsertItem(aIndex, aItem);
            fOwner?.ItemAdded(aItem);
        }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }
    public enum ItemDragDropMode { Default, True, False }

    public class OptionsItemText
    {
        public TextAlignModeGroup TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }

    public class OptionsCustomization
    {
        public ItemDragDropMode AllowDrag { get; set; }
        public ItemDragDropMode AllowDrop { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsView
    {
        public AutoSizeMode AutoSizeModeInLayoutControl { get; set; }
        public bool EnableIndentsInGroupsWithoutBorders { get; set; }
    }

    public class OptionsSerialization
    {
        public bool RestoreLayoutItemText { get; set; } = true;
    }

    public class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    // An item of a layout: its place is kept as a design size; the layout control gives it its bounds.
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        Size fSize;
        string fText = "";
        bool fTextVisible = true;
        LayoutVisibility fVisibility;
        internal Rectangle Bounds;
        internal bool Arranged;

        public string Name { get; set; }
        public LayoutGroup Parent { get; internal set; }
        public Point Location { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeItem TextAlignMode { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2);
        public Utils.Padding Spacing { get; set; }
        public bool AllowHotTrack { get; set; }
        public bool AllowHide { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public Size Size
        {
            get { return fSize; }
            set { fSize = value; Changed(); }
        }

        public int Width
        {
            get { return Arranged ? Bounds.Width : fSize.Width; }
            set { Size = new Size(value, fSize.Height); }
        }

        public int Height
        {
            get { return Arranged ? Bounds.Height : fSize.Height; }
            set { Size = new Size(fSize.Width, value); }
        }

        public virtual string Text
        {
            get { return fText; }
            set { fText = value ?? ""; Changed(); }
        }

        public bool TextVisible
        {
            get { return fTextVisible; }
            set { fTextVisible = value; Changed(); }
        }

        public LayoutVisibility Visibility
        {
            get { return fVisibility; }
            set { fVisibility = value; Changed(); }
        }

        internal bool IsShown { get { return fVisibility == LayoutVisibility.Always || fVisibility == LayoutVisibility.OnlyInRuntime; } }

        internal virtual LayoutControl Owner { get { return Parent?.Owner; } }

        internal void Changed()
        {
            Owner?.Relayout();
        }

        // The size of an item the code gave none: that of its control (or of a text line), with padding.
        internal virtual Size FallbackSize
        {
            get
            {
                Control c = (this as LayoutControlItem)?.Control;
                int caption = fTextVisible && fText.Length > 0 ? TextRenderer.MeasureText(fText, Control.DefaultFont).Width + TextToControlDistance : 0;
                return c == null ? new Size(20, 20) : new Size(c.Width + caption + 4, Math.Max(c.Height, 20) + 4);
            }
        }

        // Whether the item takes spare room along one axis.
        internal virtual bool Flexible(bool aHorizontal)
        {
            int max = aHorizontal ? MaxSize.Width : MaxSize.Height;
            return !(max > 0 && SizeConstraintsType == SizeConstraintsType.Custom);
        }

        // The least length the item needs along one axis: its design length unless it can stretch.
        internal virtual int MinLength(bool aHorizontal)
        {
            if (!Flexible(aHorizontal))
            {
                Size d = fSize.IsEmpty ? FallbackSize : fSize;
                return aHorizontal ? d.Width : d.Height;
            }
            int caption = aHorizontal && fTextVisible && fText.Length > 0 ? Math.Max(TextSize.Width, 30) + TextToControlDistance : 0;
            return Math.Max(aHorizontal ? MinSize.Width : MinSize.Height, this is EmptySpaceItem ? 0 : caption + 20);
        }

        // Puts the item in the place of aTarget, beside it (or, when aTarget is a tabbed group, into it as a page).
        public void Move(BaseLayoutItem aTarget, InsertType aInsertType)
        {
            LayoutControl owner = Owner ?? aTarget.Owner;
            owner?.BeginUpdate();
            Parent?.Remove(this);
            TabbedControlGroup tabbed = aTarget as TabbedControlGroup;
            LayoutGroup targetGroup = aTarget as LayoutGroup;
            if (tabbed != null && this is LayoutGroup)
            {
                tabbed.AddTabPage((LayoutGroup)this);
            }
            else if (targetGroup != null && (aTarget.Parent == null || owner != null && targetGroup == owner.Root))
            {
                targetGroup.InsertAtEdge(this, aInsertType);
            }
            else if (aTarget.Parent != null)
            {
                aTarget.Parent.InsertBeside(this, aTarget, aInsertType);
            }
            owner?.EndUpdate();
        }

        internal virtual void Arrange(Rectangle aBounds, LayoutControl aOwner)
        {
            Bounds = aBounds;
            Arranged = true;
        }

        internal virtual IEnumerable<BaseLayoutItem> AllItems()
        {
            yield return this;
        }

        internal virtual void Hide(LayoutControl aOwner)
        {
            Arranged = false;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control fControl;
        Size fOwnSize;
        internal Label Caption;
        public ContentAlignment ControlAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool FillControlToClientArea { get; set; } = true;
        public bool TrimClientAreaToControl { get; set; } = true;

        public Control Control
        {
            get { return fControl; }
            set { fControl = value; fOwnSize = Size.Empty; Changed(); }
        }

        internal override bool Flexible(bool aHorizontal)
        {
            if (!base.Flexible(aHorizontal))
            {
                return false;
            }
            if (aHorizontal || fControl == null)
            {
                return true;
            }
            Control c = fControl;
            bool oneLine = c is TextEdit && !(c is MemoEdit) || c is CheckEdit || c is ButtonBase || c is LabelControl || c is ProgressBarControl || c is TextBox && !((TextBox)c).Multiline || c is ComboBox || c is DateTimePicker || c is NumericUpDown;
            return !oneLine;
        }

        internal override void Arrange(Rectangle aBounds, LayoutControl aOwner)
        {
            base.Arrange(aBounds, aOwner);
            Rectangle r = new Rectangle(aBounds.X + Spacing.Left + Padding.Left, aBounds.Y + Spacing.Top + Padding.Top,
                Math.Max(0, aBounds.Width - Spacing.Left - Spacing.Right - Padding.Left - Padding.Right),
                Math.Max(0, aBounds.Height - Spacing.Top - Spacing.Bottom - Padding.Top - Padding.Bottom));
            bool caption = TextVisible && Text.Length > 0;
            Size ts = Size.Empty;
            Rectangle c = r;
            if (caption)
            {
                if (Caption == null)
                {
                    Caption = new Label();
                    Caption.AutoSize = false;
                    Caption.TextAlign = ContentAlignment.MiddleLeft;
                    aOwner.Controls.Add(Caption);
                }
                Font f = AppearanceItemCaption.Options.UseFont ? AppearanceItemCaption.Font : aOwner.AppearanceItemCaption.Options.UseFont ? aOwner.AppearanceItemCaption.Font : aOwner.Font;
                Caption.Font = f;
                Caption.Text = Text;
                ts = TextRenderer.MeasureText(Text, f);
                ts.Width = TextSize.Width > 0 && TextAlignMode == TextAlignModeItem.CustomSize ? TextSize.Width : Math.Max(TextSize.Width, ts.Width);
                int d = TextToControlDistance;
                c = TextLocation == Locations.Top ? new Rectangle(r.X, r.Y + ts.Height + 2, r.Width, Math.Max(0, r.Height - ts.Height - 2))
                    : TextLocation == Locations.Right ? new Rectangle(r.X, r.Y, Math.Max(0, r.Width - ts.Width - d), r.Height)
                    : new Rectangle(r.X + ts.Width + d, r.Y, Math.Max(0, r.Width - ts.Width - d), r.Height);
            }
            if (fControl != null)
            {
                if (fControl.Parent != aOwner)
                {
                    aOwner.Controls.Add(fControl);
                }
                if (fControl is Label)
                {
                    ((Label)fControl).AutoSize = false;
                    c = TallEnough(c, fControl.Font);
                }
                else if (!FillControlToClientArea)
                {
                    // The control keeps its own size, taken before any arrangement shrinks it.
                    if (fOwnSize.IsEmpty)
                    {
                        fOwnSize = fControl.Size;
                    }
                    c = Align(c, new Size(Math.Min(c.Width, fOwnSize.Width), Math.Min(c.Height, fOwnSize.Height)), ControlAlignment);
                }
                else if (!Flexible(false) && !(fControl is ButtonBase))
                {
                    int h = Math.Min(c.Height, Math.Max(20, fControl.PreferredSize.Height));
                    c = new Rectangle(c.X, c.Y + (c.Height - h) / 2, c.Width, h);
                }
                Size max = fControl.MaximumSize;
                if (max.Width > 0 && max.Width < c.Width || max.Height > 0 && max.Height < c.Height)
                {
                    c = Align(c, new Size(max.Width > 0 ? Math.Min(max.Width, c.Width) : c.Width, max.Height > 0 ? Math.Min(max.Height, c.Height) : c.Height), ControlAlignment);
                }
                fControl.Dock = DockStyle.None;
                fControl.Bounds = c;
                aOwner.Show(fControl);
            }
            if (caption)
            {
                int top = fControl != null && !Flexible(false) ? c.Y : r.Y;
                int height = fControl != null && !Flexible(false) ? c.Height : Math.Min(r.Height, Math.Max(ts.Height, 20));
                Caption.Bounds = TallEnough(TextLocation == Locations.Top ? new Rectangle(r.X, r.Y, r.Width, ts.Height)
                    : TextLocation == Locations.Right ? new Rectangle(c.Right + TextToControlDistance, top, ts.Width, height)
                    : new Rectangle(r.X, top, ts.Width, height), Caption.Font);
                Caption.Enabled = fControl == null || fControl.Enabled;
                Caption.Visible = true;
            }
            else if (Caption != null)
            {
                Caption.Visible = false;
            }
        }


        // A label lower than its text line draws nothing under Mono: such a label grows about its middle.
        static Rectangle TallEnough(Rectangle aBounds, Font aFont)
        {
            int h = TextRenderer.MeasureText("Ag", aFont).Height + 2;
            return aBounds.Height >= h ? aBounds : new Rectangle(aBounds.X, aBounds.Y - (h - aBounds.Height) / 2, aBounds.Width, h);
        }

        static Rectangle Align(Rectangle aArea, Size aSize, ContentAlignment aAlign)
        {
            int a = (int)aAlign;
            bool center = (a & 0x222) != 0, right = (a & 0x444) != 0, middle = (a & 0x70) != 0, bottom = (a & 0x700) != 0;
            int x = right ? aArea.Right - aSize.Width : center ? aArea.X + (aArea.Width - aSize.Width) / 2 : aArea.X;
            int y = bottom ? aArea.Bottom - aSize.Height : middle ? aArea.Y + (aArea.Height - aSize.Height) / 2 : aArea.Y;
            return new Rectangle(new Point(x, y), aSize);
        }

        internal override void Hide(LayoutControl aOwner)
        {
            base.Hide(aOwner);
            if (Caption != null)
            {
                Caption.Visible = false;
            }
            if (fControl != null)
            {
                aOwner?.HideControl(fControl);
            }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem()
        {
            TextVisible = false;
        }
    }

    /// <summary>
    /// No dragging is wired to a splitter in this stub, and its size only decides whether it
    /// stretches. In DevExpress the user can drag a splitter item at runtime to resize the items on
    /// either side of it.
    /// </summary>
    public class SplitterItem : BaseLayoutItem
    {
        internal override bool Flexible(bool aHorizontal)
        {
            return aHorizontal ? Size.Width > 10 : Size.Height > 10;
        }
    }

    // A group of items; their places form a tree of rows and columns built from the design rectangles.
    public class LayoutGroup : BaseLayoutItem
    {
        Node fTree;
        bool fBuilt, fInserting;
        GroupBox fBox;
        bool fGroupBordersVisible = true;
        Rectangle fChrome;
        internal LayoutControl RootOwner;

        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
            Padding = new Utils.Padding(5);
        }

        public LayoutGroupItemCollection Items { get; }
        public LayoutType DefaultLayoutType { get; set; } = LayoutType.Vertical;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public Utils.Padding CaptionImagePadding { get; set; }
        public bool AllowDrawBackground { get; set; } = true;
        public bool AllowCustomizeChildren { get; set; } = true;
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();

        bool fEnabled = true;

        // Enables or disables the controls of all items in the group.
        public bool Enabled
        {
            get { return fEnabled; }
            set
            {
                fEnabled = value;
                foreach (LayoutControlItem i in AllItems().OfType<LayoutControlItem>())
                {
                    if (i.Control != null)
                    {
                        i.Control.Enabled = value;
                    }
                }
            }
        }

        public bool GroupBordersVisible
        {
            get { return fGroupBordersVisible; }
            set { fGroupBordersVisible = value; Changed(); }
        }

        internal override LayoutControl Owner { get { return RootOwner ?? Parent?.Owner; } }

        // Built from the design rectangles the first time it is needed (once there are items), then kept up to date.
        Node Tree
        {
            get
            {
                if (!fBuilt && Items.Count > 0)
                {
                    Build();
                }
                return fTree;
            }
        }

        void Build()
        {
            fBuilt = true;
            fTree = Node.Build(Items.ToList());
            Size inner = fTree == null ? Size.Empty : fTree.DesignSize;
            int w = Size.Width - inner.Width, h = Size.Height - inner.Height;
            if (fTree != null && Size.Width > 0 && w >= 0 && h >= 0)
            {
                int top = HasBorder && TextVisible ? h - w / 2 : h / 2;
                fChrome = new Rectangle(w / 2, top, w, h);
            }
            else
            {
                int side = HasBorder ? 4 : 0, top = HasBorder ? 20 : 0;
                fChrome = new Rectangle(side + Padding.Left, top + Padding.Top, 2 * side + Padding.Left + Padding.Right, top + side + Padding.Top + Padding.Bottom);
            }
        }

        internal void ItemAdded(BaseLayoutItem aItem)
        {
            aItem.Parent = this;
            if (fBuilt && !fInserting)
            {
                Node leaf = new Node(aItem);
                fTree = fTree == null ? leaf : Node.Join(DefaultLayoutType == LayoutType.Horizontal, fTree, leaf);
            }
            Changed();
        }

        public void Add(BaseLayoutItem aItem)
        {
            if (aItem.Parent != null && aItem.Parent != this || Items.Contains(aItem))
            {
                aItem.Parent.Remove(aItem);
            }
            if (!fBuilt)
            {
                Build();
            }
            Items.Add(aItem);
        }

        public void AddItem(BaseLayoutItem aItem)
        {
            Add(aItem);
        }

        public virtual void Remove(BaseLayoutItem aItem)
        {
            LayoutControl owner = Owner;
            Node t = Tree;
            Items.Remove(aItem);
            aItem.Parent = null;
            fTree = t == null ? null : t.Without(aItem);
            aItem.Hide(owner);
            Changed();
        }

        public TabbedControlGroup AddTabbedGroup()
        {
            TabbedControlGroup g = new TabbedControlGroup();
            g.Size = new Size(Math.Max(Size.Width, 100), 100);
            Add(g);
            return g;
        }

        void Insert(BaseLayoutItem aItem, Func<Node, Node, Node> aPlace)
        {
            if (!fBuilt)
            {
                Build();
            }
            Node t = fTree;
            fInserting = true;
            try
            {
                Items.Add(aItem);
            }
            finally
            {
                fInserting = false;
            }
            Node leaf = new Node(aItem);
            fTree = t == null ? leaf : aPlace(t, leaf);
            Changed();
        }

        internal void InsertAtEdge(BaseLayoutItem aItem, InsertType aType)
        {
            bool first = aType == InsertType.Left || aType == InsertType.Top;
            bool horizontal = aType == InsertType.Left || aType == InsertType.Right;
            Insert(aItem, (t, leaf) => first ? Node.Join(horizontal, leaf, t) : Node.Join(horizontal, t, leaf));
        }

        internal void InsertBeside(BaseLayoutItem aItem, BaseLayoutItem aTarget, InsertType aType)
        {
            // The item keeps its own length along the row (a splitter its thickness) and takes the target's
            // length across it; the arrangement then shares the room.
            bool horizontal = aType == InsertType.Left || aType == InsertType.Right;
            Size own = aItem.Size;
            int along = aItem is SplitterItem ? Math.Min(own.Width, own.Height) : horizontal ? own.Width : own.Height;
            if (along <= 0)
            {
                along = horizontal ? aTarget.Size.Width : aTarget.Size.Height;
            }
            aItem.Size = horizontal ? new Size(along, aTarget.Size.Height) : new Size(aTarget.Size.Width, along);
            Insert(aItem, (t, leaf) => t.Beside(aTarget, leaf, horizontal, aType == InsertType.Left || aType == InsertType.Top));
        }

        internal override bool Flexible(bool aHorizontal)
        {
            return base.Flexible(aHorizontal) && (Tree == null || Tree.Flexible(aHorizontal));
        }

        internal override Size FallbackSize
        {
            get
            {
                Node t = Tree;
                return t == null ? base.FallbackSize : new Size(t.DesignSize.Width + fChrome.Width, t.DesignSize.Height + fChrome.Height);
            }
        }

        internal override int MinLength(bool aHorizontal)
        {
            Node t = Tree;
            return (t == null ? 0 : t.MinLength(aHorizontal)) + (aHorizontal ? fChrome.Width : fChrome.Height);
        }

        internal Size MinExtent { get { return new Size(MinLength(true), MinLength(false)); } }

        internal override IEnumerable<BaseLayoutItem> AllItems()
        {
            yield return this;
            foreach (BaseLayoutItem i in Items)
            {
                foreach (BaseLayoutItem j in i.AllItems())
                {
                    yield return j;
                }
            }
        }

        internal bool IsPage { get; set; }

        bool HasBorder { get { return fGroupBordersVisible && !IsPage; } }

        internal override void Arrange(Rectangle aBounds, LayoutControl aOwner)
        {
            base.Arrange(aBounds, aOwner);
            Node t = Tree;
            if (HasBorder)
            {
                if (fBox == null)
                {
                    fBox = new GroupBox();
                    // Mono stacks a window made after the items' above them: put it back beneath.
                    fBox.HandleCreated += (s, e) => { fBox.BringToFront(); fBox.SendToBack(); };
                    aOwner.Controls.Add(fBox);
                }
                fBox.Text = TextVisible ? Text : "";
                fBox.Bounds = aBounds;
                fBox.Visible = true;
                aOwner.Background.Add(fBox);
            }
            else if (fBox != null)
            {
                fBox.Visible = false;
            }
            Rectangle r = new Rectangle(aBounds.X + fChrome.X, aBounds.Y + fChrome.Y, Math.Max(0, aBounds.Width - fChrome.Width), Math.Max(0, aBounds.Height - fChrome.Height));
            if (t != null)
            {
                // Parts that cannot stretch keep their design length and stay at the top left.
                Size design = t.DesignSize;
                if (!t.Flexible(true) && design.Width < r.Width)
                {
                    r.Width = design.Width;
                }
                if (!t.Flexible(false) && design.Height < r.Height)
                {
                    r.Height = design.Height;
                }
                t.Arrange(r, aOwner);
            }
        }

        internal override void Hide(LayoutControl aOwner)
        {
            base.Hide(aOwner);
            if (fBox != null)
            {
                fBox.Visible = false;
            }
            foreach (BaseLayoutItem i in Items)
            {
                i.Hide(aOwner);
            }
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup()
        {
        }

        public LayoutControlGroup(LayoutControlGroup aParent)
        {
            Parent = aParent;
        }
    }

    // A tabbed group: a TabControl whose pages show one group each.
    public class TabbedControlGroup : BaseLayoutItem
    {
        TabControl fTabs;
        int fSelected;
        readonly PageHolder fHolder;

        public TabbedControlGroup()
        {
            fHolder = new PageHolder(this);
            TabPages = new TabPageCollection(this);
        }

        public TabPageCollection TabPages { get; }

        public int SelectedTabPageIndex
        {
            get { return fSelected; }
            set { fSelected = value; Changed(); }
        }

        public LayoutGroup SelectedTabPage
        {
            get { return fSelected >= 0 && fSelected < TabPages.Count ? TabPages[fSelected] : null; }
            set { SelectedTabPageIndex = TabPages.IndexOf(value); }
        }

        internal void AddTabPage(LayoutGroup aGroup)
        {
            TabPages.Add(aGroup);
        }

        public void RemoveTabPage(LayoutGroup aGroup)
        {
            aGroup.Hide(Owner);
            TabPages.Remove(aGroup);
        }

        internal void PageAdded(LayoutGroup aGroup, bool aAdded)
        {
            aGroup.Parent = aAdded ? fHolder : null;
            aGroup.IsPage = aAdded;
            aGroup.Arranged = false;
            if (fSelected >= TabPages.Count)
            {
                fSelected = Math.Max(0, TabPages.Count - 1);
            }
            Changed();
        }

        internal override IEnumerable<BaseLayoutItem> AllItems()
        {
            yield return this;
            foreach (LayoutGroup g in TabPages)
            {
                foreach (BaseLayoutItem j in g.AllItems())
                {
                    yield return j;
                }
            }
        }

        internal override void Arrange(Rectangle aBounds, LayoutControl aOwner)
        {
            base.Arrange(aBounds, aOwner);
            if (fTabs == null)
            {
                fTabs = new TabControl();
                fTabs.SelectedIndexChanged += (s, e) =>
                {
                    if (fTabs.SelectedIndex >= 0 && fTabs.SelectedIndex != fSelected)
                    {
                        SelectedTabPageIndex = fTabs.SelectedIndex;
                    }
                };
                aOwner.Controls.Add(fTabs);
            }
            while (fTabs.TabPages.Count > TabPages.Count)
            {
                fTabs.TabPages.RemoveAt(fTabs.TabPages.Count - 1);
            }
            while (fTabs.TabPages.Count < TabPages.Count)
            {
                fTabs.TabPages.Add(new TabPage());
            }
            for (int i = 0; i < TabPages.Count; i++)
            {
                fTabs.TabPages[i].Text = TabPages[i].Text;
            }
            fTabs.Bounds = aBounds;
            fTabs.Visible = true;
            aOwner.Background.Add(fTabs);
            if (fSelected < fTabs.TabPages.Count && fTabs.SelectedIndex != fSelected)
            {
                fTabs.SelectedIndex = fSelected;
            }
            Rectangle d = fTabs.DisplayRectangle;
            Rectangle page = new Rectangle(aBounds.X + d.X, aBounds.Y + d.Y, d.Width, d.Height);
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (i == fSelected)
                {
                    TabPages[i].Arrange(page, aOwner);
                }
                else
                {
                    TabPages[i].Hide(aOwner);
                }
            }
        }

        internal override void Hide(LayoutControl aOwner)
        {
            base.Hide(aOwner);
            if (fTabs != null)
            {
                fTabs.Visible = false;
            }
            foreach (LayoutGroup g in TabPages)
            {
                g.Hide(aOwner);
            }
        }

        // The parent of the pages: removing a page from it removes the tab.
        class PageHolder : LayoutGroup
        {
            readonly TabbedControlGroup fGroup;

            public PageHolder(TabbedControlGroup aGroup)
            {
                fGroup = aGroup;
            }

            internal override LayoutControl Owner { get { return fGroup.Owner; } }

            public override void Remove(BaseLayoutItem aItem)
            {
                fGroup.RemoveTabPage((LayoutGroup)aItem);
            }
        }
    }

    public class TabPageCollection : Collection<LayoutGroup>
    {
        readonly TabbedControlGroup fOwner;

        internal TabPageCollection(TabbedControlGroup aOwner)
        {
            fOwner = aOwner;
        }

        protected override void InsertItem(int aIndex, LayoutGroup aItem)
        {
            base.InsertItem(aIndex, aItem);
            fOwner.PageAdded(aItem, true);
        }

        protected override void RemoveItem(int aIndex)
        {
            LayoutGroup g = this[aIndex];
            base.RemoveItem(aIndex);
            fOwner.PageAdded(g, false);
        }
    }

    // A node of the layout tree: one item, or a row (horizontal) or column of nodes.
    internal class Node
    {
        public BaseLayoutItem Item;
        public bool Horizontal;
        public List<Node> Children;

        public Node(BaseLayoutItem aItem)
        {
            Item = aItem;
        }

        Node(bool aHorizontal, List<Node> aChildren)
        {
            Horizontal = aHorizontal;
            Children = aChildren;
        }

        bool Shown { get { return Item != null ? Item.IsShown : Children.Any(c => c.Shown); } }

        public Size DesignSize
        {
            get
            {
                if (Item != null)
                {
                    return Item.Size.IsEmpty ? Item.FallbackSize : Item.Size;
                }
                int along = 0, across = 0;
                foreach (Node c in Children)
                {
                    Size s = c.DesignSize;
                    along += Horizontal ? s.Width : s.Height;
                    across = Math.Max(across, Horizontal ? s.Height : s.Width);
                }
                return Horizontal ? new Size(along, across) : new Size(across, along);
            }
        }

        // Along a row (or column) any flexible part makes it flexible; across it, empty space
        // beside fixed controls does not.
        public int MinLength(bool aHorizontal)
        {
            if (Item != null)
            {
                return Item.MinLength(aHorizontal);
            }
            IEnumerable<int> parts = Children.Where(c => c.Shown).Select(c => c.MinLength(aHorizontal));
            return Horizontal == aHorizontal ? parts.Sum() : parts.DefaultIfEmpty(0).Max();
        }

        public bool Flexible(bool aHorizontal)
        {
            if (Item != null)
            {
                return Item.Flexible(aHorizontal);
            }
            List<Node> shown = Children.Where(c => c.Shown).ToList();
            List<Node> filled = shown.Where(c => !(c.Item is EmptySpaceItem)).ToList();
            if (Horizontal != aHorizontal && filled.Count > 0)
            {
                shown = filled;
            }
            return shown.Any(c => c.Flexible(aHorizontal));
        }

        public static Node Join(bool aHorizontal, Node aFirst, Node aSecond)
        {
            List<Node> list = new List<Node>();
            foreach (Node n in new[] { aFirst, aSecond })
            {
                if (n.Item == null && n.Horizontal == aHorizontal)
                {
                    list.AddRange(n.Children);
                }
                else
                {
                    list.Add(n);
                }
            }
            return new Node(aHorizontal, list);
        }

        public Node Without(BaseLayoutItem aItem)
        {
            if (Item != null)
            {
                return Item == aItem ? null : this;
            }
            List<Node> list = Children.Select(c => c.Without(aItem)).Where(c => c != null).ToList();
            return list.Count == 0 ? null : list.Count == 1 ? list[0] : new Node(Horizontal, list);
        }

        public Node Beside(BaseLayoutItem aTarget, Node aNew, bool aHorizontal, bool aBefore)
        {
            if (Item != null)
            {
                return Item == aTarget ? (aBefore ? Join(aHorizontal, aNew, this) : Join(aHorizontal, this, aNew)) : this;
            }
            List<Node> list = new List<Node>();
            foreach (Node c in Children)
            {
                if (c.Item == aTarget && Horizontal == aHorizontal)
                {
                    if (aBefore)
                    {
                        list.Add(aNew);
                    }
                    list.Add(c);
                    if (!aBefore)
                    {
                        list.Add(aNew);
                    }
                }
                else
                {
                    list.Add(c.Beside(aTarget, aNew, aHorizontal, aBefore));
                }
            }
            return new Node(Horizontal, list);
        }

        // Cuts the design rectangles into columns or rows until each part holds one item.
        public static Node Build(List<BaseLayoutItem> aItems)
        {
            if (aItems.Count == 0)
            {
                return null;
            }
            if (aItems.Count == 1)
            {
                return new Node(aItems[0]);
            }
            if (aItems.All(i => i.Size.IsEmpty))
            {
                return new Node(false, aItems.Select(i => new Node(i)).ToList());
            }
            foreach (bool horizontal in new[] { true, false })
            {
                List<List<BaseLayoutItem>> bands = Cut(aItems, horizontal);
                if (bands.Count > 1)
                {
                    return new Node(horizontal, bands.Select(Build).ToList());
                }
            }
            return new Node(false, aItems.OrderBy(i => i.Location.Y).ThenBy(i => i.Location.X).Select(i => new Node(i)).ToList());
        }

        static List<List<BaseLayoutItem>> Cut(List<BaseLayoutItem> aItems, bool aHorizontal)
        {
            List<BaseLayoutItem> sorted = aItems.OrderBy(i => aHorizontal ? i.Location.X : i.Location.Y).ToList();
            List<List<BaseLayoutItem>> bands = new List<List<BaseLayoutItem>>();
            int end = int.MinValue;
            foreach (BaseLayoutItem i in sorted)
            {
                int start = aHorizontal ? i.Location.X : i.Location.Y;
                int stop = start + (aHorizontal ? i.Size.Width : i.Size.Height);
                if (bands.Count == 0 || start >= end)
                {
                    bands.Add(new List<BaseLayoutItem>());
                }
                bands[bands.Count - 1].Add(i);
                end = Math.Max(end, stop);
            }
            return bands;
        }

        public void Arrange(Rectangle aBounds, LayoutControl aOwner)
        {
            if (Item != null)
            {
                Item.Arrange(aBounds, aOwner);
                return;
            }
            List<Node> shown = new List<Node>();
            foreach (Node c in Children)
            {
                if (c.Shown)
                {
                    shown.Add(c);
                }
                else
                {
                    c.HideAll(aOwner);
                }
            }
            int total = aBounds.Width, avail = Horizontal ? aBounds.Width : aBounds.Height;
            int[] sizes = shown.Select(c => Math.Max(0, Horizontal ? c.DesignSize.Width : c.DesignSize.Height)).ToArray();
            bool[] flexible = shown.Select(c => c.Flexible(Horizontal)).ToArray();
            int sum = sizes.Sum();
            int extra = avail - sum;
            if (extra < 0 && sum > 0)
            {
                // Too little room: the flexible parts give way first, then all in proportion.
                int flexSum = Enumerable.Range(0, sizes.Length).Where(i => flexible[i]).Sum(i => sizes[i]);
                int fixedSum = sum - flexSum;
                if (flexSum > 0 && avail >= fixedSum)
                {
                    for (int i = 0; i < sizes.Length; i++)
                    {
                        if (flexible[i])
                        {
                            sizes[i] = (int)((long)sizes[i] * (avail - fixedSum) / flexSum);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < sizes.Length; i++)
                    {
                        sizes[i] = (int)((long)sizes[i] * avail / sum);
                    }
                }
            }
            else if (extra > 0)
            {
                int flexSum = 0, flexCount = 0;
                for (int i = 0; i < sizes.Length; i++)
                {
                    if (flexible[i])
                    {
                        flexSum += sizes[i];
                        flexCount++;
                    }
                }
                for (int i = 0, given = 0, seen = 0; i < sizes.Length; i++)
                {
                    if (flexible[i])
                    {
                        seen++;
                        int add = seen == flexCount ? extra - given : flexSum > 0 ? (int)((long)extra * sizes[i] / flexSum) : extra / flexCount;
                        sizes[i] += add;
                        given += add;
                    }
                }
            }
            int pos = Horizontal ? aBounds.X : aBounds.Y;
            for (int i = 0; i < shown.Count; i++)
            {
                Rectangle r = Horizontal ? new Rectangle(pos, aBounds.Y, sizes[i], aBounds.Height) : new Rectangle(aBounds.X, pos, aBounds.Width, sizes[i]);
                shown[i].Arrange(r, aOwner);
                pos += sizes[i];
            }
        }

        public void HideAll(LayoutControl aOwner)
        {
            if (Item != null)
            {
                Item.Hide(aOwner);
            }
            else
            {
                Children.ForEach(c => c.HideAll(aOwner));
            }
        }
    }

    // The layout control: a scrolling panel that places the controls of its items.
    public partial class LayoutControl : Panel, IStyleController, ISupportInitialize
    {
        LayoutControlGroup fRoot;
        int fUpdates;
        bool fArranging;
        readonly HashSet<Control> fHidden = new HashSet<Control>();
        internal readonly List<Control> Background = new List<Control>();

        public LayoutControl()
        {
            AutoScroll = true;
        }

        public LayoutControlGroup Root
        {
            get { return fRoot; }
            set
            {
                fRoot = value;
                if (value != null)
                {
                    value.RootOwner = this;
                }
                Relayout();
            }
        }

        public LayoutGroupItemCollection Items
        {
            get
            {
                LayoutGroupItemCollection c = new LayoutGroupItemCollection(null);
                if (fRoot != null)
                {
                    foreach (BaseLayoutItem i in fRoot.AllItems())
                    {
                        c.Add(i);
                    }
                }
                return c;
            }
        }

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
        /// <summary>
        /// EnableAutoTabOrder is stored but nothing here reads it, so tab order stays with the
        /// controls' own TabIndex. In DevExpress, when it is true, the layout control sets tab
        /// order from where the items are placed.
        /// </summary>
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        /// <summary>
        /// AllowCustomizationMenu and AllowCustomization are stored and never read. This stub opens
        /// no context menu and no customization form, while in DevExpress a right click can open
        /// them at runtime.
        /// </summary>
        public bool AllowCustomizationMenu { get; set; } = true;
        public bool AllowCustomization { get; set; } = true;
        public OptionsSerialization OptionsSerialization { get; } = new OptionsSerialization();

        public void BeginUpdate()
        {
            fUpdates++;
        }

        public void EndUpdate()
        {
            if (fUpdates > 0)
            {
                fUpdates--;
            }
            if (fUpdates == 0)
            {
                Arrange();
            }
        }

        internal void Relayout()
        {
            if (fUpdates == 0 && !fArranging && IsHandleCreated)
            {
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (fUpdates == 0)
            {
                Arrange();
            }
            base.OnLayout(e);
        }

        void Arrange()
        {
            if (fRoot == null || fArranging)
            {
                return;
            }
            fArranging = true;
            try
            {
                Background.Clear();
                Size design = fRoot.MinExtent;
                AutoScrollMinSize = design;
                Rectangle r = new Rectangle(AutoScrollPosition, new Size(Math.Max(ClientSize.Width, design.Width), Math.Max(ClientSize.Height, design.Height)));
                fRoot.Arrange(r, this);
                for (int i = Background.Count - 1; i >= 0; i--)
                {
                    Background[i].SendToBack();
                }
            }
            finally
            {
                fArranging = false;
            }
        }

        // Mono may stack the windows of the items in the order they were made, not in that of
        // Controls (group frames then cover items): raise each once more, the last first.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                Controls[Controls.Count - 1].BringToFront();
            }
        }

        internal void Show(Control aControl)
        {
            if (fHidden.Remove(aControl))
            {
                aControl.Visible = true;
            }
        }

        internal void HideControl(Control aControl)
        {
            if (aControl.Visible)
            {
                aControl.Visible = false;
                fHidden.Add(aControl);
            }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }
    }
}
