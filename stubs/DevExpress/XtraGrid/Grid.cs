// Stand-in for DevExpress (XtraGrid): written from this program's calls; hands on to a Windows Forms DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridControl : UserControl, ISupportInitialize, IPrintable
    {
        internal const int InvalidRowHandle = -2147483647;
        internal readonly DataGridView Grid;
        private BaseView _MainView;
        private object _DataSource;
        private int _UpdateCount;

        public GridControl()
        {
            Grid = new DataGridView();
            Grid.Dock = DockStyle.Fill;
            Grid.VirtualMode = true;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = System.Drawing.SystemColors.Window;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Controls.Add(Grid);
            ViewCollection = new ViewCollection();
            EmbeddedNavigator = new GridEmbeddedNavigator();
            RepositoryItems = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        }

        public BaseView MainView
        {
            get { return _MainView; }
            set
            {
                _MainView = value;
                if (value != null && value.GridControl != this)
                    value.GridControl = this;
            }
        }

        // The focus is held by the DataGridView inside.
        public override bool Focused { get { return ContainsFocus; } }
        public ViewCollection ViewCollection { get; private set; }
        public GridEmbeddedNavigator EmbeddedNavigator { get; private set; }
        /// <summary>
        /// Nothing in this stub reads this, so no navigator bar is ever shown. DevExpress shows one
        /// along the grid's bottom edge when it is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public object MenuManager { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; private set; }

        public object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                if (_MainView != null)
                    _MainView.OnDataSourceChanged();
            }
        }

        public void RefreshDataSource()
        {
            if (_MainView != null)
                _MainView.RefreshData();
        }

        public void BeginUpdate()
        {
            _UpdateCount++;
            Grid.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (_UpdateCount > 0 && --_UpdateCount == 0)
            {
                Grid.ResumeLayout();
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Both are empty in this stub. DevExpress holds back layout and data updates between
        /// BeginInit and EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ViewCollection : List<BaseView>
    {
    }

    public class NavigatorButton
    {
        public NavigatorButton() { Visible = true; }
        public bool Visible { get; set; }
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append = new NavigatorButton(), Remove = new NavigatorButton(), Edit = new NavigatorButton(),
            EndEdit = new NavigatorButton(), CancelEdit = new NavigatorButton();
    }

    public class GridEmbeddedNavigator
    {
        public GridEmbeddedNavigator() { Buttons = new NavigatorButtons(); }
        public NavigatorButtons Buttons { get; private set; }
        public Padding Margin { get; set; }
    }
}

namespace DevExpress.XtraGrid.Repository { internal static class NamespaceHolder { } }
namespace DevExpress.XtraGrid.Rows { internal static class NamespaceHolder { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceHolder { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class NamespaceHolder { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class NamespaceHolder { } }
