/*
 * Saves and restores DevExpress layouts as XML files named "<name>.xml" in
 * ApplicationInfo.UsersDataPath. Save ignores a null component and swallows every error. Load
 * returns false on any failure. For a GridView, Load rejects a file whose stored layout version
 * differs from the view's current LayoutVersion, and it puts back the filter that was active
 * before the restore whether or not the restore succeeded.
 */
using System;
using DevExpress.Utils.Serializing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;

namespace SelmeVia
{
	static class GridStorage
	{
		public static void Save(string name, ISupportXtraSerializer component)
		{
			try
			{
				if (component == null)
					return;

				string fileName = System.IO.Path.Combine(ApplicationInfo.UsersDataPath, name + ".xml");

				if (component is LayoutControl)
					((LayoutControl)component).OptionsSerialization.RestoreLayoutItemText = false;

				component.SaveLayoutToXml(fileName);
			}
			catch { }
		}

		public static bool Load(string name, ISupportXtraSerializer component)
		{
			DevExpress.Data.Filtering.CriteriaOperator cr = null;
			try
			{
				// The version check is attached only for this restore. It is detached in finally,
				// so repeated loads never stack handlers. Removing it with a new delegate works
				// because delegates to the same static method compare equal.
				if (component is GridView)
				{
					((GridView)component).BeforeLoadLayout += new DevExpress.Utils.LayoutAllowEventHandler(GridStorage_BeforeLoadLayout);
					// The filter is captured before the restore and reassigned in finally. A
					// filter stored in the XML therefore never replaces the one currently applied.
					cr = ((GridView)component).ActiveFilterCriteria;
				}
				string fileName = System.IO.Path.Combine(ApplicationInfo.UsersDataPath, name + ".xml");
				component.RestoreLayoutFromXml(fileName);
				// A handler that throws aborts RestoreLayoutFromXml, and the catch below turns
				// that into false.
				return true;
			}
			catch { return false; }
            finally
            {
                if (component is GridView)
                {
                    ((GridView)component).BeforeLoadLayout -= new DevExpress.Utils.LayoutAllowEventHandler(GridStorage_BeforeLoadLayout);
                    ((GridView)component).ActiveFilterCriteria = cr;
                }
            }
		}

        /// <summary>
        /// Compares the view's current LayoutVersion with the version recorded in the file being
        /// loaded.
        /// </summary>
        static void GridStorage_BeforeLoadLayout(object sender, DevExpress.Utils.LayoutAllowEventArgs e)
        {
            if ((sender is GridView) && (((GridView)sender).OptionsLayout.LayoutVersion != e.PreviousVersion))
            {
                e.Allow = false;
                // Setting Allow alone would let Load still return true. Throwing makes the restore
                // fail visibly through Load's false result.
                throw new Exception("Layout version mismatch");
            }
                
        }
    }
}
