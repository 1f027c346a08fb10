/*
 * A DevExpress color editor that shows localized names for known colors. LocalizedColorEdit
 * creates a LocalizedPopupColorEditForm, which creates a LocalizedColorListBox. The repository
 * item's display text and the list box's names both come from
 * LocalizedColorEditResource.GetColorName for known colors and fall back to the base text
 * otherwise. The editor is registered under EditorName so that DevExpress can pair the edit with
 * its repository item.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;

namespace SelmeVia
{
	public class LocalizedColorEdit : ColorEdit
	{
		static LocalizedColorEdit()
		{
			// Runs before the first instance is created, so the editor is registered by the time
			// DevExpress looks it up.
			RepositoryItemLocalizedColorEdit.Register();
		}
		public LocalizedColorEdit() : base()
		{
		}

		public override string EditorTypeName
		{
			get
			{
				return RepositoryItemLocalizedColorEdit.EditorName;
			}
		}
		protected override PopupBaseForm CreatePopupForm()
		{
			return new LocalizedPopupColorEditForm(this);
		}
	}
	/// <summary>
	/// The attribute names the static Register method for DevExpress to call when it discovers this
	/// repository item.
	/// </summary>
	[UserRepositoryItem("Register")]
	public class RepositoryItemLocalizedColorEdit : RepositoryItemColorEdit
	{
		internal const string EditorName = "LocalizedColorEdit";
		static RepositoryItemLocalizedColorEdit()
		{
			Register();
		}
		public RepositoryItemLocalizedColorEdit() : base()
		{
		}
		public static void Register()
		{
			// Reuses the stock ColorEditViewInfo and ColorEditPainter, so only the texts change
			// and drawing stays the same.
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName,
			typeof(LocalizedColorEdit), typeof(RepositoryItemLocalizedColorEdit), typeof(ColorEditViewInfo),
			new ColorEditPainter(), true, (Image)null));
		}
		public override string EditorTypeName
		{
			get
			{
				return EditorName;
			}
		}
		protected override string GetColorDisplayText(Color color)
		{
			// Custom colors that are not known colors keep the base display text.
			if (color.IsKnownColor)
			{
				return LocalizedColorEditResource.GetColorName(color);
			}
			return base.GetColorDisplayText(color);
		}
	}
	public class LocalizedPopupColorEditForm : PopupColorEditForm
	{
		public LocalizedPopupColorEditForm(ColorEdit ownerEdit) : base(ownerEdit)
		{
		}
		protected override ColorListBox CreateColorListBox()
		{
			return new LocalizedColorListBox();
		}
	}
	public class LocalizedColorListBox : ColorListBox
	{
		#region Localized Colors
		protected override string GetColorName(Color color)
		{
			if (color.IsKnownColor)
			{
				return LocalizedColorEditResource.GetColorName (color);
			}
			return base.GetColorName(color);
		}
		#endregion
	}
}
