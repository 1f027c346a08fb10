using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SelmeVia;

namespace BriteNo
{
	/// <summary>
	/// Base class that should be inherited by classes handling frames with master data and/or references to this data.
	/// </summary>
	public partial class FrameCommon : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Only the constructor that takes a frame type sets this. The default constructor leaves
		/// the enum's default value.
		/// </summary>
		protected FrameType _FrameType;

		/// <summary>
		/// FrameType property.
		/// </summary>
		public FrameType FrameType
		{
			get { return _FrameType; }
		}       
        #region Construction

		/// <summary>
		/// Default constructor.
		/// </summary>
		public FrameCommon()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Constructor with a frame type.
        /// </summary>
        /// <param name="aFrameType">Frame type</param>
        public FrameCommon(FrameType aFrameType)
        {
            InitializeComponent();

			this._FrameType = aFrameType;
        }
		#endregion

		#region Virtual methods

		/// <summary>
		/// Method starts the process of New entity with a wizard.
		/// </summary>
		/// <returns>Entity object if New succeeded, otherwise NULL or false</returns>
		public virtual object New()
		{
			// A null result tells callers that New did not produce an entity.
			XtraMessageBox.Show("Under construction");
			return null;
		}

		/// <summary>
		/// Method opens an entity with a specified ent_id. Parameter is an object to satisfy api.
		/// </summary>
		/// <param name="aEntityID">Entity id</param>
		public virtual void Open(object aEntityID)
		{
		}

		/// <summary>
		/// Method deletes an entity with a specified ent_id. Parameter is an object to satisfy api.
		/// </summary>
		/// <param name="aEntityID">Entity id</param>
		public virtual void Delete(object aEntityID)
		{
		}

		/// <summary>
		/// Method will print current report.
		/// </summary>
		public virtual void PrintPreview()
		{
			XtraMessageBox.Show("Under construction");
		}

		/// <summary>
		/// Method exports current report to wysiwyg format.
		/// </summary>
		public virtual void ExportWysiwyg()
		{
			XtraMessageBox.Show("Under construction");
		}

		/// <summary>
		/// Gets gridView used in this frame.
		/// </summary>
		public virtual GridView gridView { get { return null; } }

		/// <summary>
		/// Method saves settings. The method should be overriden in a derived class to use its own settings file name.
		/// </summary>
		public virtual void SaveSettings()
		{
			// The base gridView returns null, so frames that don't override it skip saving and
			// loading entirely.
			if (gridView != null) 
			{
				try
				{
					// The default file name is the runtime type name, so each derived frame gets
					// its own layout file. Any exception is ignored, and callers never see a save
					// failure.
					GridStorage.Save(settingsFileName, gridView);
				}
				catch {}
			}
		}

		/// <summary>
		/// Method loads settings. The method should be overriden in a derived class to use its own settings file name.
		/// </summary>
		public virtual void LoadSettings()
		{
			if (gridView != null) 
			{
				try
				{
					GridStorage.Load(settingsFileName, gridView);
				}
				catch {}
			}
		}

		/// <summary>
		/// Method saves default settings. The method should be overriden in a derived class to use its own settings file name.
		/// </summary>
		public virtual void SaveDefaults()
		{
			if (gridView != null) 
			{
				try
				{
					// Defaults go to a separate file, for example "FrameFoo_reset" next to
					// "FrameFoo", so LoadDefaults can restore them without touching the user's
					// saved layout.
					GridStorage.Save(settingsFileName+"_reset", gridView);
				}
				catch {}
			}
		}

		/// <summary>
		/// Method loads default settings. The method should be overriden in a derived class to use its own settings file name.
		/// </summary>
		public virtual void LoadDefaults()
		{
			if (gridView != null) 
			{
				try
				{
					GridStorage.Load(settingsFileName+"_reset", gridView);
				}
				catch {}
			}
		}

		/// <summary>
		/// Frame settings file name. This value can be overriden in a subclass so different frames handle different settings file.
		/// </summary>
		protected virtual string settingsFileName { get { return GetType().Name; } }
		#endregion
	}
}
