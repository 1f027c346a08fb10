// Stand-in for DevExpress (XtraEditors editors): written from this program's calls; hands on to Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public interface IStyleController
    {
    }

    public class ButtonEdit : TextEdit
    {
        Panel fButtons;

        protected override Control CreateInner()
        {
            Panel p = new Panel();
            Box = new TextBox();
            Box.Dock = DockStyle.Fill;
            fButtons = new Panel();
            fButtons.Dock = DockStyle.Right;
            fButtons.Width = 0;
            p.Controls.Add(Box);
            p.Controls.Add(fButtons);
            return p;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override int PreferredInnerHeight { get { return Inner is Panel ? Box.PreferredSize.Height : base.PreferredInnerHeight; } }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        public event ButtonPressedEventHandler ButtonPressed
        {
            add { Properties.ButtonPressed += value; }
            remove { Properties.ButtonPressed -= value; }
        }

        protected virtual void OnButton(EditorButton aButton)
        {
            Properties.RaiseButton(this, aButton);
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (fButtons == null)
            {
                return;
            }
            RepositoryItemButtonEdit p = Properties;
            Box.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
            Box.ReadOnly = p.ReadOnly || p.TextEditStyle == TextEditStyles.DisableTextEditor;
            while (fButtons.Controls.Count > 0)
            {
                fButtons.Controls[0].Dispose();
            }
            int width = 0;
            foreach (EditorButton eb in p.Buttons)
            {
                if (!eb.Visible)
                {
                    continue;
                }
                EditorButton current = eb;
                Button b = new Button();
                b.Text = ButtonText(eb);
                b.Image = eb.Image;
                b.Enabled = eb.Enabled;
                b.Width = eb.Width > 0 ? eb.Width : (Box.Visible ? 22 : Math.Max(22, TextRenderer.MeasureText(b.Text, b.Font).Width + 10));
                b.Dock = DockStyle.Left;
                b.Click += (s, e) => OnButton(current);
                if (b.Text.Length == 0 && b.Image == null)
                {
                    b.Paint += (s, e) => DrawArrow(e.Graphics, b.ClientRectangle, b.Enabled);
                }
                fButtons.Controls.Add(b);
                b.BringToFront();
                width += b.Width;
            }
            fButtons.Width = width;
            fButtons.Dock = Box.Visible ? DockStyle.Right : DockStyle.Fill;
        }

        // The drop-down glyph of buttons that have neither caption nor image.
        static void DrawArrow(Graphics aGraphics, Rectangle aBounds, bool aEnabled)
        {
            int cx = aBounds.X + aBounds.Width / 2, cy = aBounds.Y + aBounds.Height / 2;
            Point[] p = { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            aGraphics.FillPolygon(aEnabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, p);
        }

        static string ButtonText(EditorButton aButton)
        {
            if (!string.IsNullOrEmpty(aButton.Caption))
            {
                return aButton.Caption;
            }
            switch (aButton.Kind)
            {
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "^";
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                default: return "";
            }
        }
    }

    public class ComboBoxEdit : ButtonEdit
    {
        protected ComboBox Combo;
        int fLastIndex = -1;
        bool fRebuilding;

        protected override Control CreateInner()
        {
            Combo = new ComboBox();
            Combo.SelectedIndexChanged += (s, e) =>
            {
                ValueFromUser(SelectedItem);
                IndexChanged();
            };
            Combo.TextChanged += (s, e) =>
            {
                if (Combo.SelectedIndex < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    ValueFromUser(Combo.Text);
                }
            };
            Combo.DrawItem += (s, e) => DrawComboItem(e);
            return Combo;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        public event EventHandler SelectedIndexChanged;

        // Raised once per real change, not while the list is being refilled.
        void IndexChanged()
        {
            if (!fRebuilding && Combo.SelectedIndex != fLastIndex)
            {
                fLastIndex = Combo.SelectedIndex;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // A value that is not in the list stays the value (a drop-down list cannot show it).
        public override string Text
        {
            get { return Combo.SelectedIndex < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDownList ? Properties.GetDisplayText(EditValue) : Combo.Text; }
            set { EditValue = value; }
        }

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            // An index past the list (such as 0 of an empty list) selects nothing.
            set { Combo.SelectedIndex = value < Combo.Items.Count ? value : -1; }
        }

        public object SelectedItem
        {
            get { return Combo.SelectedIndex >= 0 && Combo.SelectedIndex < Properties.Items.Count ? Properties.Items[Combo.SelectedIndex] : null; }
            set { Combo.SelectedIndex = Properties.Items.IndexOf(value); }
        }

        protected override void ShowValue()
        {
            int i = EditValue == null ? -1 : Properties.Items.IndexOf(EditValue);
            Combo.SelectedIndex = i;
            if (i < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                Combo.Text = Properties.GetDisplayText(EditValue);
            }
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Combo == null)
            {
                return;
            }
            RepositoryItemComboBox p = Properties;
            Combo.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard && !p.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Enabled = !p.ReadOnly;
            Combo.MaxDropDownItems = Math.Max(1, p.DropDownRows);
            // Read-only lists are drawn here: Mono greys a disabled list's text out of sight and shows no value outside the list.
            Combo.DrawMode = p.HasDrawItem || p.ReadOnly ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            Updating = true;
            fRebuilding = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (object o in p.Items)
                {
                    Combo.Items.Add(o ?? string.Empty);
                }
                Combo.EndUpdate();
                ShowValue();
            }
            finally
            {
                Updating = false;
                fRebuilding = false;
            }
            IndexChanged();
        }

        void DrawComboItem(DrawItemEventArgs e)
        {
            object item = e.Index < 0 ? EditValue : Combo.Items[e.Index];
            if (item == null)
            {
                return;
            }
            e.DrawBackground();
            if (e.Index < 0 || !Properties.RaiseDrawItem(this, new ListBoxDrawItemEventArgs(e, item, Properties.Appearance)))
            {
                TextRenderer.DrawText(e.Graphics, Properties.GetDisplayText(item), e.Font, e.Bounds, Combo.Enabled ? e.ForeColor : SystemColors.WindowText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }

    public class SpinEdit : ButtonEdit
    {
        NumericUpDown fSpin;

        protected override Control CreateInner()
        {
            fSpin = new NumericUpDown();
            fSpin.ValueChanged += (s, e) =>
            {
                if (Properties.ReadOnly)
                {
                    RefreshValue();
                    return;
                }
                ValueFromUser(fSpin.Value);
            };
            fSpin.TextChanged += (s, e) =>
            {
                decimal d;
                if (decimal.TryParse(fSpin.Text, out d) && d >= fSpin.Minimum && d <= fSpin.Maximum)
                {
                    ValueFromUser(d);
                }
            };
            return fSpin;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemSpinEdit();
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        public event EventHandler ValueChanged;

        public decimal Value
        {
            get { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        // Numbers are kept as decimal, whatever type they are given in.
        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value is IConvertible && !(value is string) && !(value is DBNull) ? Convert.ToDecimal(value) : value; }
        }

        public override string Text
        {
            get { return fSpin.Text; }
            set { EditValue = value; }
        }

        public new void SelectAll()
        {
            fSpin.Select(0, fSpin.Text.Length);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ShowValue()
        {
            // No value shows an empty box.
            if (EditValue == null || EditValue is DBNull)
            {
                fSpin.Text = "";
                return;
            }
            decimal d = Value;
            RepositoryItemSpinEdit p = Properties;
            fSpin.DecimalPlaces = !p.IsFloatValue ? 0 : Decimals(p.DisplayFormat.FormatString, p.Mask.EditMask, d);
            fSpin.Value = Math.Min(fSpin.Maximum, Math.Max(fSpin.Minimum, d));
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (fSpin == null)
            {
                return;
            }
            RepositoryItemSpinEdit p = Properties;
            bool limits = p.MinValue != 0 || p.MaxValue != 0;
            fSpin.Minimum = limits ? p.MinValue : decimal.MinValue;
            fSpin.Maximum = limits ? p.MaxValue : decimal.MaxValue;
            fSpin.Increment = p.Increment;
            fSpin.ReadOnly = p.ReadOnly;
            fSpin.InterceptArrowKeys = !p.ReadOnly;
            // Left: Mono's NumericUpDown draws right-aligned text under its own buttons.
            fSpin.TextAlign = HorizontalAlignment.Left;
            RefreshValue();
        }

        // Decimal places named by a format such as "n2", "f1" or "0.00"; without one, those of the value (at least 2).
        static int Decimals(string aFormat, string aMask, decimal aValue)
        {
            string f = string.IsNullOrEmpty(aFormat) ? aMask : aFormat;
            if (string.IsNullOrEmpty(f))
            {
                return Math.Max(2, Math.Min(6, (decimal.GetBits(aValue)[3] >> 16) & 0xFF));
            }
            int dot = f.IndexOf('.');
            if (dot >= 0)
            {
                return f.Length - dot - 1;
            }
            int n;
            return f.Length > 1 && int.TryParse(f.Substring(1), out n) ? n : 2;
        }
    }

    public class DateEdit : ButtonEdit
    {
        protected DateTimePicker Picker;

        protected override Control CreateInner()
        {
            Picker = new DateTimePicker();
            Picker.ValueChanged += (s, e) => ValueFromUser(Picker.Value);
            // Opening the calendar of an empty editor takes the calendar's date as its value.
            Picker.DropDown += (s, e) => ValueFromUser(Picker.Value);
            return Picker;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return EditValue is DateTime ? Picker.Text : ""; }
            set
            {
                DateTime d;
                EditValue = DateTime.TryParse(value, out d) ? (object)d : null;
            }
        }

        protected override void ShowValue()
        {
            if (EditValue is DateTime)
            {
                DateTime d = (DateTime)EditValue;
                Picker.Value = d < Picker.MinDate ? Picker.MinDate : d > Picker.MaxDate ? Picker.MaxDate : d;
            }
            ApplyFormat();
        }

        protected override void OnEditValueChanged()
        {
            if (Picker != null)
            {
                ApplyFormat();
            }
            base.OnEditValueChanged();
        }

        // A one-letter standard format ("d", "G", "T" ...) as the current culture writes it out.
        protected static string Pattern(string aMask)
        {
            if (string.IsNullOrEmpty(aMask))
            {
                return "";
            }
            if (aMask.Length == 1 && "dDfFgGmMtTyYsu".IndexOf(aMask[0]) >= 0)
            {
                string[] all = System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAllDateTimePatterns(aMask[0]);
                return all.Length > 0 ? all[0] : "";
            }
            return aMask;
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Picker == null)
            {
                return;
            }
            ApplyFormat();
            Picker.Enabled = !Properties.ReadOnly;
        }

        // No value shows an empty editor.
        void ApplyFormat()
        {
            RepositoryItemDateEdit p = Properties;
            string mask = Pattern(p.Mask.EditMask);
            if (!(EditValue is DateTime))
            {
                Picker.Format = DateTimePickerFormat.Custom;
                Picker.CustomFormat = " ";
            }
            else if (mask.Length > 0)
            {
                Picker.Format = DateTimePickerFormat.Custom;
                Picker.CustomFormat = mask;
            }
            else
            {
                Picker.Format = p.VistaEditTime == DefaultBoolean.True ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
                Picker.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss";
            }
        }
    }

    // A time typed in a text box in the format of the edit mask (fractions of a second included).
    public class TimeEdit : DateEdit
    {
        protected override Control CreateInner()
        {
            Box = new TextBox();
            return Box;
        }

        public DateTime Time
        {
            get { return DateTime; }
            set { DateTime = value; }
        }

        public override string Text
        {
            get { return Box.Text; }
            set { base.Text = value; }
        }

        string Format { get { string m = Pattern(Properties.Mask.EditMask); return m.Length > 0 ? m : System.Globalization.DateTimeFormatInfo.CurrentInfo.LongTimePattern; } }

        protected override object ParseText(string aText)
        {
            DateTime t;
            return DateTime.TryParseExact(aText, Format, null, System.Globalization.DateTimeStyles.None, out t) ? (object)t : EditValue;
        }

        protected override void ShowValue()
        {
            Box.Text = EditValue is DateTime ? ((DateTime)EditValue).ToString(Format) : "";
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box != null)
            {
                RefreshValue();
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        protected override Control CreateInner()
        {
            Control c = base.CreateInner();
            Box.Multiline = true;
            Box.AcceptsReturn = true;
            // Mono gives the box back its first height when it is shown: dock it again then.
            Box.VisibleChanged += (s, e) => PerformLayout();
            return c;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        public TextBox MaskBox { get { return Box; } }

        public int SelectionStart
        {
            get { return Box.SelectionStart; }
            set { Box.SelectionStart = value; }
        }

        public string[] Lines
        {
            get { return Box.Lines; }
            set { EditValue = string.Join(Environment.NewLine, value); }
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null)
            {
                return;
            }
            Box.WordWrap = Properties.WordWrap;
            Box.ScrollBars = Properties.ScrollBars;
        }
    }

    public class CheckEdit : BaseEdit
    {
        CheckBox fCheck;

        public CheckEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            fCheck = new CheckBox();
            fCheck.CheckedChanged += (s, e) =>
            {
                ValueFromUser(fCheck.Checked);
                if (fCheck.Checked)
                {
                    UncheckGroup();
                }
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            };
            SetInner(fCheck);
            EditValue = false;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckEdit();
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return fCheck.Checked; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        protected override void ShowValue()
        {
            fCheck.Checked = EditValue is bool ? (bool)EditValue : false;
        }

        // Check edits that share a RadioGroupIndex under one parent act as radio buttons.
        void UncheckGroup()
        {
            int g = Properties.RadioGroupIndex;
            if (g < 0 || Parent == null)
            {
                return;
            }
            foreach (Control c in Parent.Controls)
            {
                CheckEdit ce = c as CheckEdit;
                if (ce != null && ce != this && ce.Properties.RadioGroupIndex == g)
                {
                    ce.Checked = false;
                }
            }
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (fCheck == null)
            {
                return;
            }
            fCheck.Text = Properties.Caption;
            fCheck.AutoCheck = !Properties.ReadOnly;
            if (Properties.AutoWidth)
            {
                Width = Math.Max(fCheck.PreferredSize.Width, TextRenderer.MeasureText(fCheck.Text, fCheck.Font).Width + 24) + 4;
            }
        }
    }

    public class RadioGroup : BaseEdit
    {
        FlowLayoutPanel fPanel;
        int fIndex = -1;

        public RadioGroup()
        {
            fPanel = new FlowLayoutPanel();
            SetInner(fPanel);
            Properties.Items.Changed += (s, e) => ApplyProperties();
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemRadioGroup();
        }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (Properties.Columns > 0)
            {
                ApplyProperties();
            }
        }
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return fIndex; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = IndexOf(EditValue);
            if (i != fIndex)
            {
                fIndex = i;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        int IndexOf(object aValue)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                if (Equals(Properties.Items[i].Value, aValue))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void ShowValue()
        {
            int i = IndexOf(EditValue);
            for (int j = 0; j < fPanel.Controls.Count; j++)
            {
                ((RadioButton)fPanel.Controls[j]).Checked = j == i;
            }
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (fPanel == null)
            {
                return;
            }
            fPanel.SuspendLayout();
            fPanel.Controls.Clear();
            int columns = Properties.Columns;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                RadioGroupItem item = Properties.Items[i];
                RadioButton rb = new RadioButton();
                rb.Text = item.Description ?? "";
                rb.AutoSize = columns <= 0;
                if (columns > 0)
                {
                    rb.Width = Math.Max(20, fPanel.ClientSize.Width / columns - rb.Margin.Horizontal);
                }
                rb.Enabled = item.Enabled && !Properties.ReadOnly;
                rb.CheckedChanged += (s, e) =>
                {
                    if (rb.Checked)
                    {
                        ValueFromUser(item.Value);
                    }
                };
                fPanel.Controls.Add(rb);
            }
            fPanel.ResumeLayout();
            RefreshValue();
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        ProgressBar fBar;

        public ProgressBarControl()
        {
            fBar = new ProgressBar();
            SetInner(fBar);
            EditValue = 0;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemProgressBar();
        }

        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        public int Position
        {
            get { return EditValue == null ? 0 : Convert.ToInt32(EditValue); }
            set { EditValue = value; }
        }

        protected override void ShowValue()
        {
            fBar.Value = Math.Min(fBar.Maximum, Math.Max(fBar.Minimum, Position));
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (fBar == null)
            {
                return;
            }
            fBar.Maximum = Math.Max(0, Properties.Maximum);
            ShowValue();
        }
    }

    public class HyperLinkEdit : ButtonEdit
    {
        LinkLabel fLink;

        protected override Control CreateInner()
        {
            fLink = new LinkLabel();
            fLink.TextAlign = ContentAlignment.MiddleLeft;
            // This stub only raises OpenLink and the properties' event and never opens the link
            // itself, whatever a handler sets. The DevExpress HyperLinkEdit starts the link unless
            // a handler marks it handled.
            fLink.LinkClicked += (s, e) =>
            {
                OpenLinkEventArgs a = new OpenLinkEventArgs(EditValue);
                OpenLink?.Invoke(this, a);
                Properties.RaiseOpenLink(this, EditValue);
            };
            return fLink;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemHyperLinkEdit();
        }

        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
        public event OpenLinkEventHandler OpenLink;

        public override string Text
        {
            get { return fLink.Text; }
            set { EditValue = value; }
        }

        protected override void ShowValue()
        {
            fLink.Text = Properties.GetDisplayText(EditValue);
        }
    }

    // Shown only while its editor drops it down.
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl()
        {
            Visible = false;
        }

        internal PopupContainerEdit OwnerEdit { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PopupContainerEdit : ButtonEdit
    {
        ToolStripDropDown fDrop;

        public PopupContainerEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemPopupContainerEdit();
        }

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
        public event QueryDisplayTextEventHandler QueryDisplayText;
        public event CancelEventHandler QueryCloseUp;

        protected override void OnButton(EditorButton aButton)
        {
            base.OnButton(aButton);
            ShowPopup();
        }

        public void ShowPopup()
        {
            PopupContainerControl c = Properties.PopupControl;
            if (c == null || Properties.ReadOnly)
            {
                return;
            }
            // One drop-down for the edit's life; its host disposes the popup control with the edit.
            if (fDrop != null)
            {
                fDrop.Show(this, new Point(0, Height));
                return;
            }
            fDrop = new ToolStripDropDown();
            c.OwnerEdit = this;
            c.Visible = true;
            ToolStripControlHost host = new ToolStripControlHost(c);
            host.AutoSize = false;
            // The drop-down takes the popup control's own size. PopupFormSize and PopupFormMinSize
            // of the properties are never read in this stub, whereas DevExpress sizes the popup
            // form by them.
            host.Size = c.Size;
            fDrop.Items.Add(host);
            fDrop.Closing += (s, e) =>
            {
                CancelEventArgs a = new CancelEventArgs();
                QueryCloseUp?.Invoke(this, a);
                e.Cancel = a.Cancel;
            };
            fDrop.Closed += (s, e) => RefreshValue();
            fDrop.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing && fDrop != null && fDrop.Items.Count > 0)
                fDrop.Items[0].Dispose();
            base.Dispose(aDisposing);
        }

        void RefreshText()
        {
            RefreshValue();
        }

        protected override void ShowValue()
        {
            QueryDisplayTextEventArgs e = new QueryDisplayTextEventArgs(EditValue, Properties.GetDisplayText(EditValue));
            QueryDisplayText?.Invoke(this, e);
            Box.Text = e.DisplayText;
        }
    }

    public class LookUpEditBase : ButtonEdit
    {
        protected ComboBox Combo;

        protected override Control CreateInner()
        {
            Combo = new ComboBox();
            // Its own binding context: editors sharing one data source keep their own values.
            Combo.BindingContext = new BindingContext();
            Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            Combo.SelectedIndexChanged += (s, e) => ValueFromUser(Combo.SelectedIndex < 0 ? null : Combo.SelectedValue);
            return Combo;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemGridLookUpEdit();
        }

        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }

        public override string Text
        {
            get { return Combo.SelectedIndex < 0 ? Properties.NullText : Combo.Text; }
            set { }
        }

        protected override void ShowValue()
        {
            if (Combo.DataSource == null)
            {
                return;
            }
            if (EditValue == null)
            {
                Combo.SelectedIndex = -1;
            }
            else
            {
                Combo.SelectedValue = EditValue;
            }
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Combo == null)
            {
                return;
            }
            RepositoryItemGridLookUpEdit p = Properties;
            Combo.Enabled = !p.ReadOnly;
            if (!ReferenceEquals(Combo.DataSource, p.DataSource))
            {
                Updating = true;
                try
                {
                    Combo.DataSource = null;
                    Combo.DisplayMember = p.DisplayMember ?? "";
                    Combo.ValueMember = p.ValueMember ?? "";
                    Combo.DataSource = p.DataSource;
                    ShowValue();
                }
                finally
                {
                    Updating = false;
                }
            }
        }
    }

    /// <summary>
    /// In this stub the lookup drops down a plain list of DisplayMember values, and the View of the
    /// properties is never shown. DevExpress drops down a grid.
    /// </summary>
    public class GridLookUpEdit : LookUpEditBase
    {
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        DefaultBoolean fVistaEditTime;
        public DefaultBoolean VistaEditTime { get { return fVistaEditTime; } set { fVistaEditTime = value; OnChanged(); } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        bool fWordWrap = true;
        ScrollBars fScrollBars;
        public bool WordWrap { get { return fWordWrap; } set { fWordWrap = value; OnChanged(); } }
        public ScrollBars ScrollBars { get { return fScrollBars; } set { fScrollBars = value; OnChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int fColumns;
        public int Columns { get { return fColumns; } set { fColumns = value; OnChanged(); } }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemButtonEdit
    {
        object fDataSource;

        public object DataSource
        {
            get { return fDataSource; }
            set { fDataSource = value; OnChanged(); }
        }

        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public object View { get; set; }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
    }
}
