// Stand-in for DevExpress (XtraBars.Docking): written from this program's calls; hands on to docked Windows Forms panels and an XML layout file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Left = 1 }
    public enum DockVisibility { Visible, Hidden }

    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public class DockPanelEventArgs : EventArgs
    {
        internal DockPanelEventArgs(DockPanel aPanel) { Panel = aPanel; }
        internal DockPanel Panel;
    }

    public class DockManagerSerializationOptions
    {
        public bool RestoreDockPanelsText { get; set; }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager(IContainer aContainer)
        {
            aContainer.Add(this);
            RootPanels = new List<DockPanel>();
            TopZIndexControls = new List<string>();
            SerializationOptions = new DockManagerSerializationOptions { RestoreDockPanelsText = true };
        }

        public Control Form { get; set; }
        public List<DockPanel> RootPanels { get; private set; }
        public List<string> TopZIndexControls { get; private set; }
        public DockManagerSerializationOptions SerializationOptions { get; private set; }

        /// <summary>
        /// This writes the stub's own small XML for the root panels only. DevExpress uses a
        /// different layout format, so a file saved by one is not restored by the other.
        /// </summary>
        public void SaveLayoutToXml(string aFileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("DockLayout");
            doc.AppendChild(root);
            foreach (DockPanel panel in RootPanels)
            {
                XmlElement node = doc.CreateElement("Panel");
                node.SetAttribute("ID", panel.ID.ToString());
                node.SetAttribute("Name", panel.Name);
                node.SetAttribute("Text", panel.Text);
                node.SetAttribute("Dock", panel.Dock.ToString());
                node.SetAttribute("Visibility", panel.Visibility.ToString());
                node.SetAttribute("Width", panel.Width.ToString(CultureInfo.InvariantCulture));
                node.SetAttribute("Height", panel.Height.ToString(CultureInfo.InvariantCulture));
                root.AppendChild(node);
            }
            doc.Save(aFileName);
        }

        public void RestoreLayoutFromXml(string aFileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(aFileName);
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("Panel"))
            {
                DockPanel panel = RootPanels.Find(p => p.ID.ToString() == node.GetAttribute("ID"));
                if (panel == null)
                    continue;
                panel.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), node.GetAttribute("Dock"));
                panel.Width = int.Parse(node.GetAttribute("Width"), CultureInfo.InvariantCulture);
                panel.Height = int.Parse(node.GetAttribute("Height"), CultureInfo.InvariantCulture);
                panel.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), node.GetAttribute("Visibility"));
                if (SerializationOptions.RestoreDockPanelsText)
                    panel.Text = node.GetAttribute("Text");
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // The panel's inner area; controls added to the panel go here.
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    // A panel docked to a side of the form, with a caption bar whose button closes it, and an edge to drag its width.
    public class DockPanel : Panel
    {
        readonly Panel caption = new Panel { Dock = DockStyle.Top, Height = 20 };
        readonly Label title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        readonly Button close = new Button { Dock = DockStyle.Right, Width = 20, Text = "\u00D7", FlatStyle = FlatStyle.Flat };
        readonly Panel edge = new Panel { Dock = DockStyle.Right, Width = 4, Cursor = Cursors.VSplit };
        ControlContainer container;
        DockingStyle dock;
        DockVisibility visibility;
        int dragX = -1;

        public DockPanel()
        {
            Appearance = new DevExpress.Utils.AppearanceObject();
            close.FlatAppearance.BorderSize = 0;
            caption.Controls.Add(title);
            caption.Controls.Add(close);
            Controls.Add(edge);
            Controls.Add(caption);
            close.Click += delegate
            {
                Visibility = DockVisibility.Hidden;
                if (ClosedPanel != null)
                    ClosedPanel(this, new DockPanelEventArgs(this));
            };
            edge.MouseDown += delegate(object sender, MouseEventArgs e) { dragX = e.X; };
            edge.MouseUp += delegate { dragX = -1; };
            edge.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                if (dragX >= 0)
                    Width = Math.Max(edge.Width + 20, Width + e.X - dragX);
            };
        }

        public event DockPanelEventHandler ClosedPanel;

        /// <summary>
        /// This is only stored. Its settings never reach the panel here, unlike DevExpress.
        /// </summary>
        public DevExpress.Utils.AppearanceObject Appearance { get; private set; }
        public Guid ID { get; set; }
        public Size OriginalSize { get { return Size; } set { Size = value; } }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString());
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                Visible = value == DockVisibility.Visible;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            title.Text = Text;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer)
            {
                container = (ControlContainer)e.Control;
                container.BringToFront();
            }
            else if (container != null && e.Control != caption && e.Control != edge)
                container.Controls.Add(e.Control);
        }
    }
}
