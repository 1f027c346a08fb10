// Stand-in for DevExpress (XtraNavBar): written from this program's calls; the items are shown by the menu that holds them.
using System;
using System.ComponentModel;

namespace DevExpress.XtraNavBar
{
    public class NavBarItem : Component
    {
        public NavBarItem(string aCaption)
        {
            Caption = aCaption;
        }

        public string Caption { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public event NavBarLinkEventHandler LinkClicked;

        // Called by whatever shows the item when the user clicks it.
        public void PerformClick()
        {
            LinkClicked?.Invoke(this, new NavBarLinkEventArgs(this));
        }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItem aItem)
        {
            Item = aItem;
        }

        public NavBarItem Item { get; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
}
