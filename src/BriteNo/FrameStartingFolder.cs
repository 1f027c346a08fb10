/*
 * Lets the user choose the folder type the application starts in and stores it in
 * ApplicationOptions. On Load the combo box gets four entries, each pairing a resource label with
 * a StartingFolderType, and the entry matching the stored option is selected; each later selection
 * writes its type back as an int.
 */
using System;
using SelmeVia;
using DevExpress.XtraEditors;

namespace BriteNo
{
    public partial class FrameStartingFolder : System.Windows.Forms.UserControl
    {
        public FrameStartingFolder()
        {
            InitializeComponent();
        }

        private void FrameStartingFolder_Load(object sender, EventArgs e)
        {
            comboBoxEditStartingFolder.Properties.Items.Add(new ListEntry(Properties.Resources.LastVisitedFolder, StartingFolderType.LastVisited));
            comboBoxEditStartingFolder.Properties.Items.Add(new ListEntry(Properties.Resources.TreeHome, StartingFolderType.TreeHome));
            comboBoxEditStartingFolder.Properties.Items.Add(new ListEntry(Properties.Resources.TreeData, StartingFolderType.TreeData));
            comboBoxEditStartingFolder.Properties.Items.Add(new ListEntry(Properties.Resources.Configuration, StartingFolderType.TreeConfiguration));

            // The option is stored as an int, so it is cast to the enum to compare with each
            // entry's Value.
            StartingFolderType xType = (StartingFolderType)ApplicationOptions.StartingFolderType;
            foreach (ListEntry xListEntry in comboBoxEditStartingFolder.Properties.Items)
            {
                if ((StartingFolderType)xListEntry.Value == xType)
                {
                    comboBoxEditStartingFolder.SelectedItem = xListEntry;
                    break;
                }
            }

            // If no entry matched, for example a stored int outside the four listed types, the
            // first entry is selected.
            if (comboBoxEditStartingFolder.SelectedIndex == -1)
            {
                comboBoxEditStartingFolder.SelectedIndex = 0;
            }
        }


        private void comboBoxEditStartingFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selection the cast gives null and reading Value throws; the empty catch
                // then leaves the stored option unchanged.
                if (((ListEntry)comboBoxEditStartingFolder.SelectedItem).Value != null)
                {
                    ApplicationOptions.StartingFolderType = (int)((ListEntry)comboBoxEditStartingFolder.SelectedItem).Value;
                }
            }
            catch
            {
            }
        }
    }
}
