// Stand-in for DevExpress (XtraEditors base types): written from this program's calls; hands on to Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }

    // An editor: a Control that hosts the Windows Forms control doing the work and keeps EditValue.
    public class BaseEdit : Control, ISupportInitialize
    {
        readonly RepositoryItem fProperties;
        object fEditValue;
        protected Control Inner;
        protected bool Updating;

        public BaseEdit()
        {
            fProperties = CreateProperties();
            fProperties.OwnerEdit = this;
            Size = new Size(100, 20);
        }

        protected virtual RepositoryItem CreateProperties()
        {
            return new RepositoryItem();
        }

        protected void SetInner(Control aControl)
        {
            Inner = aControl;
            aControl.Dock = DockStyle.Fill;
            aControl.GotFocus += (s, e) => OnGotFocus(e);
            aControl.LostFocus += (s, e) => OnLostFocus(e);
            aControl.KeyDown += (s, e) => OnKeyDown(e);
            aControl.KeyPress += (s, e) => OnKeyPress(e);
            aControl.KeyUp += (s, e) => OnKeyUp(e);
            aControl.Click += (s, e) => OnClick(e);
            aControl.DoubleClick += (s, e) => OnDoubleClick(e);
            aControl.MouseDown += (s, e) => OnMouseDown(e);
            aControl.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(aControl);
            ApplyProperties();
        }

        public RepositoryItem Properties { get { return fProperties; } }
        public virtual string EditorTypeName { get { return GetType().Name; } }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return fEditValue; }
            set
            {
                if (Equals(fEditValue, value))
                {
                    return;
                }
                fEditValue = value;
                RefreshValue();
                OnEditValueChanged();
            }
        }

        public override string Text
        {
            get { return Properties.GetDisplayText(EditValue); }
            set { EditValue = value; }
        }

        public bool IsModified { get; set; }
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }

        // Shows EditValue in the inner control without taking it back as a user change.
        protected void RefreshValue()
        {
            bool old = Updating;
            Updating = true;
            try
            {
                ShowValue();
            }
            finally
            {
                Updating = old;
            }
        }

        // Puts EditValue into the inner control.
        protected virtual void ShowValue()
        {
        }

        // Called when the user changed the inner control.
        protected void ValueFromUser(object aValue)
        {
            if (Updating || Equals(fEditValue, aValue))
            {
                return;
            }
            ChangingEventArgs e = new ChangingEventArgs(fEditValue, aValue);
            EditValueChanging?.Invoke(this, e);
            if (e.Cancel)
            {
                RefreshValue();
                return;
            }
            fEditValue = e.NewValue;
            IsModified = true;
            if (!Equals(e.NewValue, aValue))
            {
                RefreshValue();
            }
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }

        // Applies ReadOnly and the appearance of Properties to the inner control.
        protected internal virtual void ApplyProperties()
        {
            if (Inner == null)
            {
                return;
            }
            TextBoxBase tb = Inner as TextBoxBase;
            if (tb != null)
            {
                tb.ReadOnly = fProperties.ReadOnly;
            }
            AppearanceObject a = fProperties.ReadOnly && fProperties.AppearanceReadOnly.Options.UseBackColor ? fProperties.AppearanceReadOnly : fProperties.Appearance;
            a.ApplyTo(ColorTarget);
            if (BackColor != DefaultBackColor)
            {
                ColorTarget.BackColor = BackColor;
            }
        }

        // The part of the editor that shows its colours.
        protected virtual Control ColorTarget { get { return Inner; } }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (Inner != null)
            {
                ColorTarget.BackColor = BackColor;
            }
        }

        public override Size GetPreferredSize(Size aProposed)
        {
            return Inner == null ? base.GetPreferredSize(aProposed) : new Size(Width, PreferredInnerHeight);
        }

        protected virtual int PreferredInnerHeight { get { return Inner.PreferredSize.Height; } }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && !Inner.Focused)
            {
                Inner.Focus();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyProperties();
        }
    }

    // Editors with a text box: the text typed is the EditValue.
    public class TextEdit : BaseEdit
    {
        protected TextBox Box;

        public TextEdit()
        {
            Control c = CreateInner();
            if (Box != null)
            {
                Box.TextChanged += (s, e) => ValueFromUser(Box.Text);
            }
            SetInner(c);
        }

        protected virtual Control CreateInner()
        {
            Box = new TextBox();
            return Box;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        public override string Text
        {
            get { return Box != null ? Box.Text : Inner.Text; }
            set { EditValue = value; }
        }

        public void SelectAll()
        {
            Box?.SelectAll();
        }

        protected override Control ColorTarget { get { return Box ?? Inner; } }

        protected override void ShowValue()
        {
            if (Box != null)
            {
                Box.Text = Properties.GetDisplayText(EditValue);
            }
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null)
            {
                return;
            }
            RepositoryItemTextEdit p = Properties;
            Box.ReadOnly = p.ReadOnly;
            Box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            Box.PasswordChar = p.PasswordChar;
            Box.CharacterCasing = p.CharacterCasing;
            Box.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }
    }
}
