/*
 * Keeps a persisted, ordered list of evaluation file paths whose first recentCheckedCount entries
 * form a checked block, with unchecked entries after it. Each public method first calls load(),
 * which replaces the in-memory state from user settings, seeds an empty list from *.cdle files in
 * the data folder and drops paths that no longer exist. Methods that change the list then call
 * save(), which writes the settings back and raises OnFilesChanged. The menu builders create
 * labels whose check toggles move an entry across the checked/unchecked boundary.
 */
using SelmeVia;
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriteNo.EvaluationNew {
    public static class RecentEvaluationFiles {
        /// <summary>
        /// Raised after every save, including saves triggered by label check toggles, so listeners
        /// can rebuild their menus.
        /// </summary>
        public static FilesChangedProc OnFilesChanged;

        private static List<string> recentFiles = new List<string>();
        /// <summary>
        /// Boundary between the checked block and the rest: indexes below this value are checked,
        /// so every removal or move across the boundary must adjust it.
        /// </summary>
        private static int recentCheckedCount = 0;
        private static List<string> recentComments = new List<string>();
        private static EvaluationSettings userSettings = new EvaluationSettings();

        /// <summary>
        /// A file already in the checked block moves to index 0, and an unchecked one moves to the
        /// head of the unchecked part. A new file is inserted at that same position, e.g. with 2
        /// checked files it lands at index 2. The list is saved even when nothing moved.
        /// </summary>
        public static void AddFile(string fileName) {
            load();
            int idx = getRecentFileIndex(fileName);
            if (idx >= 0) {
                // already in list
                if (idx < recentCheckedCount) {
                    // move to beginning
                    moveRecentFile(idx, 0);
                } else if (idx < recentFiles.Count) {
                    // move to after checked ones
                    moveRecentFile(idx, recentCheckedCount);
                }
            } else {
                // not in list at all
                recentFiles.Insert(recentCheckedCount, fileName);
            }
            save();
        }

        /// <summary>
        /// Does nothing and does not save when the path is absent; removing a checked entry shrinks
        /// the checked block so the boundary stays correct.
        /// </summary>
        public static void DeleteFile(string fileName) {
            load();
            int idx = getRecentFileIndex(fileName);
            if (idx >= 0) {
                if (idx < recentCheckedCount) {
                    recentCheckedCount--;
                }
                recentFiles.RemoveAt(idx);
                save();
            }
        }

        /// <summary>
        /// Stacks one label per entry in list order by setting Top by hand and adding each label's
        /// height; Tag keeps the full path for GetRecentFileName.
        /// </summary>
        public static void CreateMenu(Control container, Image imageUnchecked, Image imageChecked, EventHandler itemClick) {
            load();
            container.Controls.Clear();
            int top = 0;
            for (int i = 0; i < recentFiles.Count; i++) {
                string comment = EvaluationContainerOffline.LoadComment(recentFiles[i]);
                // item
                AppMenuFileLabel lbl = new AppMenuFileLabel();
                container.Controls.Add(lbl);
                lbl.Parent = container;
                lbl.Width = container.Width;
                lbl.Text = Path.GetFileName(recentFiles[i]);
                if (comment != "") {
                    lbl.Text = lbl.Text + " - " + comment;
                }
                lbl.Tag = recentFiles[i];
                lbl.SuperTip = new DevExpress.Utils.SuperToolTip();
                lbl.SuperTip.Items.AddTitle(Path.GetFileName(recentFiles[i]));
                lbl.SuperTip.Items.Add(recentFiles[i]);
                if (comment != "") {
                    lbl.SuperTip.Items.Add(comment);
                }
                // Checked is set before CheckedChanged is attached below, so building the menu
                // does not fire checkRecentFile or uncheckRecentFile and causes no save.
                lbl.Checked = (i < recentCheckedCount);
                lbl.AutoHeight = true;
                lbl.Top = top;
                lbl.Width = container.ClientRectangle.Width;
                lbl.Image = imageUnchecked;
                lbl.SelectedImage = imageChecked;
                lbl.LabelClick += itemClick.Invoke;
                lbl.CheckedChanged += fileLabel_CheckedChanged;
                top += lbl.Height;
            }
        }

        /// <summary>
        /// Uses docked labels instead of manual positions, with the full path as text and the
        /// comment as a bold description. With DockStyle.Top the control added last is placed at
        /// the top, so walking the list backwards leaves index 0 at the top.
        /// </summary>
        public static void CreateMenu2010(Control container, Image imageUnchecked, Image imageChecked, EventHandler itemClick) {
            load();
            container.Controls.Clear();
            int top = 0;
            for (int i = recentFiles.Count - 1; i >= 0; i--) {
                string comment = EvaluationContainerOffline.LoadComment(recentFiles[i]);
                // item
                AppMenuFileLabel lbl = new AppMenuFileLabel();
                container.Controls.Add(lbl);
                lbl.Parent = container;
                lbl.Text = recentFiles[i];
                lbl.AppearanceDescription.Font = new Font(lbl.Appearance.Font, FontStyle.Bold);
                if (comment != "") {
                    lbl.Description = comment;
                } else {
                    // both must have description
                    lbl.Description = " ";
                }
                lbl.Tag = recentFiles[i];
                lbl.Checked = (i < recentCheckedCount);
                lbl.AutoHeight = true;
                lbl.Top = top;
                lbl.Dock = DockStyle.Top;
                lbl.Image = imageUnchecked;
                lbl.SelectedImage = imageChecked;
                lbl.LabelClick += itemClick.Invoke;
                lbl.CheckedChanged += fileLabel_CheckedChanged;
                top += lbl.Height;
            }
        }

        /// <summary>
        /// Fills three columns per entry: file name, stored comment, full path; order matches the
        /// list, so checked files come first.
        /// </summary>
        public static void CreateList(ListView.ListViewItemCollection items) {
            load();
            items.Clear();
            for (int i = 0; i < recentFiles.Count; i++) {
                ListViewItem item = new ListViewItem(Path.GetFileName(recentFiles[i]));
                string comment = EvaluationContainerOffline.LoadComment(recentFiles[i]);
                item.SubItems.Add(comment);
                item.SubItems.Add(recentFiles[i]);
                items.Add(item);
            }
        }

        /// <summary>
        /// Tag holds the full path set by both menu builders; a label built elsewhere without a
        /// string Tag would not give a path.
        /// </summary>
        public static string GetRecentFileName(AppMenuFileLabel fileLabel) {
            return (string)fileLabel.Tag;
        }

        private static void load() {
            userSettings = UserSettings.LoadEvaluation();
            recentFiles = userSettings.RecentFiles;
            recentCheckedCount = userSettings.RecentCheckedCount;

            // An empty list is treated as first use and seeded from the data folder before missing
            // files are pruned.
            if (recentFiles.Count == 0) {
                loadDefaultAndSave();
            }
            // The pruning is only persisted when a later call saves.
            removeNonexistingFiles();
        }

        /// <summary>
        /// Adds only top-level *.cdle files and saves only if at least one was found; the checked
        /// count is left unchanged, so the seeded files start unchecked.
        /// </summary>
        private static void loadDefaultAndSave() {
            DirectoryInfo di = new DirectoryInfo(ApplicationOptions.DataPath);
            if (di.Exists) {
                FileInfo[] fi = di.GetFiles("*.cdle", SearchOption.TopDirectoryOnly);
                if (fi.Length > 0) {
                    foreach (FileInfo fiOne in fi) {
                        recentFiles.Add(fiOne.FullName);
                    }
                    save();
                }
            }
        }

        private static void save() {
            userSettings.RecentFiles = recentFiles;
            userSettings.RecentCheckedCount = recentCheckedCount;
            UserSettings.SaveEvaluation(userSettings);
            if (OnFilesChanged != null) {
                OnFilesChanged();
            }
        }
        
        /// <summary>
        /// Index advances only when the entry is kept. Example: list [a,b,c], 2 checked, a missing;
        /// a is removed and the count becomes 1, then b is tested at index 0.
        /// </summary>
        private static void removeNonexistingFiles() {
            int idx = 0;
            while (idx < recentFiles.Count) {
                if (!File.Exists(recentFiles[idx])) {
                    recentFiles.RemoveAt(idx);
                    if (idx < recentCheckedCount) {
                        recentCheckedCount--;
                    }
                } else {
                    idx++;
                }
            }
        }

        /// <summary>
        /// Works on the state from the last load. Example: 2 checked, file at index 4, so it moves
        /// to index 2 and the count becomes 3; an already checked file is left alone and nothing is
        /// saved.
        /// </summary>
        private static void checkRecentFile(string fileName) {
            int idx = getRecentFileIndex(fileName);
            if (idx < 0 || idx >= recentFiles.Count) {
                return;
            }
            if (idx >= recentCheckedCount) {
                // not in upper part
                // move after checked ones
                moveRecentFile(idx, recentCheckedCount);
                recentCheckedCount++;
                save();
            }
        }

        /// <summary>
        /// The move targets the boundary, and moveRecentFile shifts that target down by one.
        /// Example: 3 checked, file at index 0, so it is reinserted at index 2 and the count drops
        /// to 2, making it the first unchecked entry.
        /// </summary>
        private static void uncheckRecentFile(string fileName) {
            int idx = getRecentFileIndex(fileName);
            if (idx < 0 || idx >= recentFiles.Count) {
                return;
            }
            if (idx < recentCheckedCount) {
                // in upper part
                // move after checked ones
                moveRecentFile(idx, recentCheckedCount);
                recentCheckedCount--;
                save();
            }
        }

        private static void moveRecentFile(int oldIndex, int newIndex) {
            string val = recentFiles[oldIndex];
            recentFiles.RemoveAt(oldIndex);
            if (oldIndex < newIndex) {
                // Removing the item first shifts every later position down by one, so a target
                // after the old index must drop by one to land where the caller meant.
                newIndex--;
            }
            recentFiles.Insert(newIndex, val);
        }

        private static int getRecentFileIndex(string fileName) {
            for (int i = 0; i < recentFiles.Count; i++) {
                // String.Compare here is case-sensitive, so paths differing only in letter case
                // are treated as different entries.
                if (String.Compare(recentFiles[i], fileName) == 0) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Only labels from the menu builders are wired here, and their Tag supplies the path to
        /// move.
        /// </summary>
        private static void fileLabel_CheckedChanged(object sender, EventArgs e) {
            AppMenuFileLabel ctrl = sender as AppMenuFileLabel;
            if (ctrl.Checked) {
                checkRecentFile(RecentEvaluationFiles.GetRecentFileName(ctrl));
            } else {
                uncheckRecentFile(RecentEvaluationFiles.GetRecentFileName(ctrl));
            }
        }

    }
}
