// Stand-in for DevExpress (XtraBars ribbon gallery): written from this program's calls; hands on to a Windows Forms drop-down of checkable menu items.
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ItemCheckMode { SingleRadioInGroup = 1 }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItem
    {
        internal GalleryItemGroup Group;
        bool isChecked;

        public int ImageIndex { get; set; }
        public object Tag { get; set; }
        internal event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (CheckedChanged != null)
                    CheckedChanged(this, EventArgs.Empty);
            }
        }
    }

    public class GalleryItemGroup
    {
        public GalleryItemGroup()
        {
            Items = new ObservedCollection<GalleryItem>();
            Items.Changed = delegate
            {
                foreach (GalleryItem item in Items)
                    item.Group = this;
            };
        }

        public ObservedCollection<GalleryItem> Items { get; private set; }
    }

    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItemEventArgs : EventArgs
    {
        internal GalleryItemEventArgs(GalleryItem aItem) { Item = aItem; }
        public GalleryItem Item { get; private set; }
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        internal GalleryItemClickEventArgs(GalleryItem aItem) { Item = aItem; }
        public GalleryItem Item { get; private set; }
    }
}

namespace DevExpress.XtraBars
{
    public class BarGallery
    {
        public BarGallery() { Groups = new ObservedCollection<GalleryItemGroup>(); }

        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public bool DrawImageBackground { get; set; }
        public ImageList Images { get; set; }
        public DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode ItemCheckMode { get; set; }
        public ObservedCollection<GalleryItemGroup> Groups { get; private set; }
    }

    // Shows the gallery as a drop-down button; its items are checkable menu items with their images.
    public class RibbonGalleryBarItem : BarItem
    {
        public RibbonGalleryBarItem() { Gallery = new BarGallery(); }

        public event GalleryItemClickEventHandler GalleryItemClick;
        public event GalleryItemEventHandler GalleryItemHover;
        public event GalleryItemEventHandler GalleryItemLeave;

        public BarGallery Gallery { get; private set; }

        /// <summary>
        /// The drop-down items are built once, when the view is made. Groups or items added
        /// afterwards show only in views made later. ColumnCount and RowCount are ignored, unlike
        /// in a DevExpress gallery.
        /// </summary>
        internal override ToolStripItem CreateView(BarItemLink aLink, bool aMenu)
        {
            ToolStripDropDownItem view = aMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            foreach (GalleryItemGroup group in Gallery.Groups)
            {
                if (view.DropDownItems.Count > 0)
                    view.DropDownItems.Add(new ToolStripSeparator());
                foreach (GalleryItem item in group.Items)
                    view.DropDownItems.Add(CreateItemView(item));
            }
            return view;
        }

        ToolStripMenuItem CreateItemView(GalleryItem aItem)
        {
            ToolStripMenuItem view = new ToolStripMenuItem { Tag = aItem, Checked = aItem.Checked, ImageScaling = ToolStripItemImageScaling.None };
            if (Gallery.Images != null && aItem.ImageIndex >= 0 && aItem.ImageIndex < Gallery.Images.Images.Count)
                view.Image = Gallery.Images.Images[aItem.ImageIndex];
            aItem.CheckedChanged += delegate { view.Checked = aItem.Checked; };
            view.MouseEnter += delegate { if (GalleryItemHover != null) GalleryItemHover(this, new GalleryItemEventArgs(aItem)); };
            view.MouseLeave += delegate { if (GalleryItemLeave != null) GalleryItemLeave(this, new GalleryItemEventArgs(aItem)); };
            view.Click += delegate
            {
                if (!Enabled)
                    return;
                if (Gallery.ItemCheckMode == DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadioInGroup && aItem.Group != null)
                    foreach (GalleryItem other in aItem.Group.Items)
                        other.Checked = other == aItem;
                if (GalleryItemClick != null)
                    GalleryItemClick(this, new GalleryItemClickEventArgs(aItem));
            };
            return view;
        }
    }
}
