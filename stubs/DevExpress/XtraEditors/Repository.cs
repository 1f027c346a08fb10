// Stand-in for DevExpress (XtraEditors.Repository): written from this program's calls; holds editor settings.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    // Settings of an editor; the editor it belongs to (if any) is told when they change.
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool fReadOnly;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
            AppearanceReadOnly.Changed += (s, e) => OnChanged();
        }

        internal BaseEdit OwnerEdit { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual string EditorTypeName { get { return GetType().Name.Replace("RepositoryItem", ""); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ExportMode ExportMode { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public event ConvertEditValueEventHandler FormatEditValue;

        public bool ReadOnly
        {
            get { return fReadOnly; }
            set { fReadOnly = value; OnChanged(); }
        }

        protected void OnChanged()
        {
            OwnerEdit?.ApplyProperties();
        }

        public virtual string GetDisplayText(object aEditValue)
        {
            ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(aEditValue);
            FormatEditValue?.Invoke(this, e);
            if (e.Handled)
            {
                return Convert.ToString(e.Value);
            }
            if (aEditValue == null || aEditValue is DBNull)
            {
                return NullText;
            }
            return DisplayFormat.GetDisplayText(aEditValue);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnChanged();
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] aItems)
        {
            foreach (RepositoryItem r in aItems)
            {
                Add(r);
            }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int fMaxLength;
        char fPasswordChar;
        CharacterCasing fCasing;
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get { return fMaxLength; } set { fMaxLength = value; OnChanged(); } }
        public char PasswordChar { get { return fPasswordChar; } set { fPasswordChar = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get { return fCasing; } set { fCasing = value; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles fStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => OnChanged();
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return fStyle; } set { fStyle = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal void RaiseButton(object aSender, EditorButton aButton)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(aButton);
            ButtonPressed?.Invoke(aSender, e);
            ButtonClick?.Invoke(aSender, e);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => OnChanged();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public event ListBoxDrawItemEventHandler DrawItem;
        internal bool HasDrawItem { get { return DrawItem != null; } }

        internal bool RaiseDrawItem(object aSender, ListBoxDrawItemEventArgs e)
        {
            DrawItem?.Invoke(aSender, e);
            return e.Handled;
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal fMin, fMax = 100, fIncrement = 1;
        bool fIsFloat;
        public decimal MinValue { get { return fMin; } set { fMin = value; OnChanged(); } }
        public decimal MaxValue { get { return fMax; } set { fMax = value; OnChanged(); } }
        public decimal Increment { get { return fIncrement; } set { fIncrement = value; OnChanged(); } }
        public bool IsFloatValue { get { return fIsFloat; } set { fIsFloat = value; OnChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string fCaption = "";
        public string Caption { get { return fCaption; } set { fCaption = value; OnChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        bool fAutoWidth;
        public bool AutoWidth { get { return fAutoWidth; } set { fAutoWidth = value; OnChanged(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int fMin, fMax = 100;
        public int Minimum { get { return fMin; } set { fMin = value; OnChanged(); } }
        public int Maximum { get { return fMax; } set { fMax = value; OnChanged(); } }
        public bool ShowTitle { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event OpenLinkEventHandler OpenLink;

        internal bool RaiseOpenLink(object aSender, object aValue)
        {
            OpenLinkEventArgs e = new OpenLinkEventArgs(aValue);
            OpenLink?.Invoke(aSender, e);
            return e.Handled;
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
        public bool ShowCustomColors { get; set; } = true;

        public override string GetDisplayText(object aEditValue)
        {
            return aEditValue is Color ? GetColorDisplayText((Color)aEditValue) : base.GetDisplayText(aEditValue);
        }

        protected virtual string GetColorDisplayText(Color color)
        {
            return color.IsKnownColor || color.IsNamedColor ? color.Name : color.R + ", " + color.G + ", " + color.B;
        }
    }
}
