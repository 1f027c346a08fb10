// Stand-in for DevExpress (XtraEditors.Controls): written from this program's calls; hands on to Windows Forms.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Minus, Plus, Redo, Undo, Delete, OK, DropDown, Search, Clear }
    public enum CheckStyles { Standard, Radio, UserDefined }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }

    // Items of a combo box, radio group or list; tells its owner when it changes.
    public class ItemCollection : Collection<object>
    {
        public event EventHandler Changed;

        public void AddRange(System.Collections.ICollection aItems)
        {
            foreach (object o in aItems)
            {
                Items.Add(o);
            }
            OnChanged();
        }

        protected override void InsertItem(int aIndex, object aItem)
        {
            base.InsertItem(aIndex, aItem);
            OnChanged();
        }

        protected override void RemoveItem(int aIndex)
        {
            base.RemoveItem(aIndex);
            OnChanged();
        }

        protected override void SetItem(int aIndex, object aItem)
        {
            base.SetItem(aIndex, aItem);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ComboBoxItemCollection : ItemCollection
    {
    }

    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object aValue, string aDescription)
        {
            Value = aValue;
            Description = aDescription;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;

        public override string ToString()
        {
            return Description;
        }
    }

    public class RadioGroupItemCollection : ItemCollection
    {
        public new RadioGroupItem this[int aIndex] { get { return (RadioGroupItem)base[aIndex]; } }

        public void AddRange(RadioGroupItem[] aItems)
        {
            base.AddRange(aItems);
        }
    }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines aKind)
        {
            Kind = aKind;
        }

        /// <summary>
        /// Only kind, caption, width, enabled, visible, image and tag are kept; this stub drops the
        /// other arguments, whereas DevExpress stores them in the button's matching properties.
        /// </summary>
        public EditorButton(ButtonPredefines aKind, string aCaption, int aWidth, bool aEnabled, bool aVisible, bool aIsLeft, ImageLocation aImageLocation, Image aImage, KeyShortcut aShortcut, AppearanceObject aAppearance, string aToolTip, object aTag, SuperToolTip aSuperTip, bool aEnableImageTransparency)
        {
            Kind = aKind;
            Caption = aCaption;
            Width = aWidth;
            Enabled = aEnabled;
            Visible = aVisible;
            Image = aImage;
            Tag = aTag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler Changed;

        public void AddRange(EditorButton[] aButtons)
        {
            foreach (EditorButton b in aButtons)
            {
                Items.Add(b);
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int aIndex, EditorButton aItem)
        {
            base.InsertItem(aIndex, aItem);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton aButton)
        {
            Button = aButton;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object aNewValue)
        {
            NewValue = aNewValue;
        }

        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object aValue)
        {
            Value = aValue;
        }

        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object aEditValue, string aDisplayText)
        {
            EditValue = aEditValue;
            DisplayText = aDisplayText;
        }

        public object EditValue { get; }
        public string DisplayText { get; set; }
    }

    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object aEditValue)
        {
            EditValue = aEditValue;
        }

        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}
