// Stand-in for the missing FrameChartAppMenu: written from this program's calls (FormBrowse, FormChart); the application button's menu with the recent evaluations.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

namespace BriteNo
{
    public class FrameChartAppMenu : UserControl
    {
        private FlowLayoutPanel panelItems;
        private PanelControl panelRecentFiles;

        public FrameChartAppMenu()
        {
            Items = new List<NavBarItem>();
            panelItems = new FlowLayoutPanel();
            panelItems.FlowDirection = FlowDirection.TopDown;
            panelItems.WrapContents = false;
            panelItems.Dock = DockStyle.Left;
            panelItems.Width = 180;
            LabelControl labelRecent = new LabelControl();
            labelRecent.Text = "Recent evaluations";
            labelRecent.Font = new Font(Font, FontStyle.Bold);
            labelRecent.Dock = DockStyle.Top;
            panelRecentFiles = new PanelControl();
            panelRecentFiles.AutoScroll = true;
            panelRecentFiles.Dock = DockStyle.Fill;
            // The last added control docks first. panelItems takes the left strip at full height,
            // the label takes the top of the rest, and the recent files fill what remains.
            Controls.Add(panelRecentFiles);
            Controls.Add(labelRecent);
            Controls.Add(panelItems);
            Size = new Size(560, 360);
        }

        public ImageList Images { get; set; }

        public RibbonControl MenuManager { get; set; }

        /// <summary>
        /// Read each time the menu opens. Changes show on the next opening.
        /// </summary>
        public List<NavBarItem> Items { get; private set; }

        public event EventHandler RecentItemClick;

        // Built each time the menu opens, so it shows the current items and recent files.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                fillItems();
                // The recent files are listed again on every opening.
                EvaluationNew.RecentEvaluationFiles.CreateMenu2010(panelRecentFiles, null, null, new EventHandler(recentFile_Click));
            }
        }

        private void fillItems()
        {
            // The buttons are rebuilt from Items on every opening.
            panelItems.Controls.Clear();
            foreach (NavBarItem item in Items)
            {
                SimpleButton button = new SimpleButton();
                button.Text = item.Caption;
                button.Tag = item;
                // The buttons are 8 px narrower than the panel, leaving room for their margins.
                button.Size = new Size(panelItems.Width - 8, 40);
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.TextAlign = ContentAlignment.MiddleLeft;
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                // An image is shown only when the index lies inside the image list. Otherwise the
                // button shows text only.
                if (Images != null && item.SmallImageIndex >= 0 && item.SmallImageIndex < Images.Images.Count)
                {
                    button.Image = Images.Images[item.SmallImageIndex];
                }
                button.Click += new EventHandler(item_Click);
                panelItems.Controls.Add(button);
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            ((NavBarItem)((Control)sender).Tag).PerformClick();
        }

        // The sender stays the clicked file label, from which the callers read the file name.
        private void recentFile_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click on a recent file does nothing.
            if (RecentItemClick != null)
            {
                RecentItemClick(sender, e);
            }
        }
    }
}
