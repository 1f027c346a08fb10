// Stand-in for DevExpress (XtraEditors plain controls, message box, colour editor, registry): written from this program's calls; hands on to Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string aText)
        {
            return Show(null, aText, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string aText, string aCaption)
        {
            return Show(null, aText, aCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string aText, string aCaption, MessageBoxButtons aButtons)
        {
            return Show(null, aText, aCaption, aButtons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string aText, string aCaption, MessageBoxButtons aButtons, MessageBoxIcon aIcon)
        {
            return Show(null, aText, aCaption, aButtons, aIcon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string aText, string aCaption, MessageBoxButtons aButtons, MessageBoxIcon aIcon, MessageBoxDefaultButton aDefault)
        {
            return Show(null, aText, aCaption, aButtons, aIcon, aDefault);
        }

        public static DialogResult Show(IWin32Window aOwner, string aText)
        {
            return Show(aOwner, aText, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window aOwner, string aText, string aCaption)
        {
            return Show(aOwner, aText, aCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window aOwner, string aText, string aCaption, MessageBoxButtons aButtons)
        {
            return Show(aOwner, aText, aCaption, aButtons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window aOwner, string aText, string aCaption, MessageBoxButtons aButtons, MessageBoxIcon aIcon)
        {
            return Show(aOwner, aText, aCaption, aButtons, aIcon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window aOwner, string aText, string aCaption, MessageBoxButtons aButtons, MessageBoxIcon aIcon, MessageBoxDefaultButton aDefault)
        {
            using (XtraMessageBoxForm f = new XtraMessageBoxForm(aText, aCaption, aButtons, aIcon, aDefault))
            {
                if (aOwner == null)
                {
                    f.StartPosition = FormStartPosition.CenterScreen;
                    return f.ShowDialog();
                }
                return f.ShowDialog(aOwner);
            }
        }
    }

    // The message box: icon, text and one SimpleButton per answer.
    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxForm(string aText, string aCaption, MessageBoxButtons aButtons, MessageBoxIcon aIcon, MessageBoxDefaultButton aDefault)
        {
            Text = aCaption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Icon icon = aIcon == MessageBoxIcon.Error ? SystemIcons.Error : aIcon == MessageBoxIcon.Warning ? SystemIcons.Warning : aIcon == MessageBoxIcon.Question ? SystemIcons.Question : aIcon == MessageBoxIcon.Information ? SystemIcons.Information : null;
            int x = 12;
            if (icon != null)
            {
                PictureBox pb = new PictureBox();
                pb.Image = icon.ToBitmap();
                pb.Bounds = new Rectangle(12, 12, 32, 32);
                Controls.Add(pb);
                x = 56;
            }
            Label label = new Label();
            label.AutoSize = true;
            label.MaximumSize = new Size(480, 0);
            label.Text = aText ?? "";
            label.Location = new Point(x, 14);
            Controls.Add(label);
            Size ts = label.PreferredSize;
            DialogResult[] results = Results(aButtons);
            int bw = 86, bh = 26, gap = 6;
            int buttonsWidth = results.Length * bw + (results.Length - 1) * gap;
            int width = Math.Max(x + ts.Width + 12, buttonsWidth + 24);
            int top = Math.Max(icon != null ? 44 : 0, 14 + ts.Height) + 14;
            ClientSize = new Size(Math.Max(width, 200), top + bh + 12);
            int bx = (ClientSize.Width - buttonsWidth) / 2;
            for (int i = 0; i < results.Length; i++)
            {
                SimpleButton b = new SimpleButton();
                b.Text = ButtonText(results[i]);
                b.DialogResult = results[i];
                b.Bounds = new Rectangle(bx + i * (bw + gap), top, bw, bh);
                Controls.Add(b);
                if (i == (int)aDefault / 256 || i == 0)
                {
                    AcceptButton = b;
                }
                if (results[i] == DialogResult.Cancel || results.Length == 1)
                {
                    CancelButton = b;
                }
            }
        }

        static DialogResult[] Results(MessageBoxButtons aButtons)
        {
            switch (aButtons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        static string ButtonText(DialogResult aResult)
        {
            switch (aResult)
            {
                case DialogResult.Cancel: return "Cancel";
                case DialogResult.Abort: return "&Abort";
                case DialogResult.Retry: return "&Retry";
                case DialogResult.Ignore: return "&Ignore";
                case DialogResult.Yes: return "&Yes";
                case DialogResult.No: return "&No";
                default: return "OK";
            }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
        public bool LineVisible { get; set; }
        public LineLocation LineLocation { get; set; }

        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextOptions o = Appearance.TextOptions;
            if (o.WordWrap == WordWrap.Wrap && AutoSize)
            {
                AutoSize = false;
            }
            TextAlign = (ContentAlignment)((o.VAlignment == VertAlignment.Center ? 16 : o.VAlignment == VertAlignment.Bottom ? 256 : 1) * (o.HAlignment == HorzAlignment.Center ? 2 : o.HAlignment == HorzAlignment.Far ? 4 : 1));
            base.OnPaint(e);
            if (LineVisible || LineLocation != LineLocation.Default)
            {
                int y = LineLocation == LineLocation.Top ? 0 : LineLocation == LineLocation.Center ? Height / 2 : Height - 1;
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
            }
        }
    }

    public class SimpleButton : Button
    {
        ImageLocation fImageLocation;

        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }

        public bool AllowFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); TabStop = value; }
        }

        public ImageLocation ImageLocation
        {
            get { return fImageLocation; }
            set
            {
                fImageLocation = value;
                ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                TextImageRelation = value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : value == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage : TextImageRelation.Overlay;
            }
        }
    }

    public class CheckButton : CheckBox
    {
        public CheckButton()
        {
            base.Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }
    }

    public class PanelControl : Panel
    {
        BorderStyles fBorderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get { return fBorderStyle; }
            set
            {
                fBorderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(DrawItemEventArgs e, object aItem, AppearanceObject aAppearance)
        {
            Graphics = e.Graphics;
            Cache = new GraphicsCache(e.Graphics);
            Bounds = e.Bounds;
            Index = e.Index;
            State = e.State;
            Item = aItem;
            Appearance = new AppearanceObject();
            Appearance.Font = aAppearance.Options.UseFont ? aAppearance.Font : e.Font;
            Appearance.ForeColor = e.ForeColor;
            Appearance.BackColor = e.BackColor;
            Appearance.TextOptions.VAlignment = VertAlignment.Center;
        }

        public Graphics Graphics { get; }
        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public object Item { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    // A list box; a DrawItem handler may change the appearance of a row or draw it itself.
    public class ListBoxControl : ListBox
    {
        public ListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            IntegralHeight = false;
        }

        public event ListBoxDrawItemEventHandler DrawItem;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            ListBoxDrawItemEventArgs a = new ListBoxDrawItemEventArgs(e, Items[e.Index], new AppearanceObject());
            DrawItem?.Invoke(this, a);
            if (a.Handled)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (SolidBrush b = new SolidBrush(selected ? SystemColors.Highlight : a.Appearance.BackColor))
            {
                e.Graphics.FillRectangle(b, e.Bounds);
            }
            DrawItemText(e.Graphics, e.Index, e.Bounds, a.Appearance.Font, selected ? SystemColors.HighlightText : a.Appearance.ForeColor);
        }

        protected virtual void DrawItemText(Graphics aGraphics, int aIndex, Rectangle aBounds, Font aFont, Color aColor)
        {
            TextRenderer.DrawText(aGraphics, GetItemText(Items[aIndex]), aFont, aBounds, aColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    // Lists the known colours with a swatch and a name.
    public class ColorListBox : ListBoxControl
    {
        public ColorListBox()
        {
            foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(k);
                if (!c.IsSystemColor && c.A == 255)
                {
                    Items.Add(c);
                }
            }
        }

        protected virtual string GetColorName(Color color)
        {
            return color.Name;
        }

        protected override void DrawItemText(Graphics aGraphics, int aIndex, Rectangle aBounds, Font aFont, Color aColor)
        {
            Color c = (Color)Items[aIndex];
            Rectangle swatch = new Rectangle(aBounds.X + 2, aBounds.Y + 2, 20, aBounds.Height - 4);
            using (SolidBrush b = new SolidBrush(c))
            {
                aGraphics.FillRectangle(b, swatch);
            }
            aGraphics.DrawRectangle(Pens.Black, swatch);
            Rectangle r = new Rectangle(aBounds.X + 26, aBounds.Y, aBounds.Width - 26, aBounds.Height);
            TextRenderer.DrawText(aGraphics, GetColorName(c), aFont, r, aColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    public class ColorEdit : ButtonEdit
    {
        public ColorEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            EditValue = Color.Empty;
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemColorEdit();
        }

        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected virtual PopupBaseForm CreatePopupForm()
        {
            return new PopupColorEditForm(this);
        }

        protected override void OnButton(EditorButton aButton)
        {
            base.OnButton(aButton);
            if (Properties.ReadOnly)
            {
                return;
            }
            using (PopupBaseForm f = CreatePopupForm())
            {
                f.Location = PointToScreen(new Point(0, Height));
                if (f.ShowDialog(FindForm()) == DialogResult.OK && f.ResultValue is Color)
                {
                    ValueFromUser(f.ResultValue);
                    RefreshValue();
                }
            }
        }

        protected override void ShowValue()
        {
            base.ShowValue();
            Box.BackColor = Color.IsEmpty ? SystemColors.Window : Color;
            Box.ForeColor = Color.GetBrightness() < 0.5f && !Color.IsEmpty ? Color.White : SystemColors.WindowText;
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    // The drop-down of an editor, shown as a small borderless dialog.
    public class PopupBaseForm : Form
    {
        public PopupBaseForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            KeyPreview = true;
            Deactivate += (s, e) => Close();
        }

        public object ResultValue { get; protected set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }
    }

    public class PopupColorEditForm : PopupBaseForm
    {
        public PopupColorEditForm(ColorEdit ownerEdit)
        {
            Size = new Size(Math.Max(180, ownerEdit.Width), 260);
            ColorListBox list = CreateColorListBox();
            list.Dock = DockStyle.Fill;
            list.SelectedItem = ownerEdit.Color;
            list.Click += (s, e) =>
            {
                ResultValue = list.SelectedItem;
                DialogResult = DialogResult.OK;
            };
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && list.SelectedItem != null)
                {
                    ResultValue = list.SelectedItem;
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.Add(list);
        }

        protected virtual ColorListBox CreateColorListBox()
        {
            return new ColorListBox();
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics aGraphics)
        {
            Graphics = aGraphics;
        }

        public Graphics Graphics { get; }

        public void DrawString(string aText, Font aFont, Brush aBrush, Rectangle aBounds, StringFormat aFormat)
        {
            Graphics.DrawString(aText, aFont, aBrush, aBounds, aFormat);
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class ColorEditViewInfo
    {
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter
    {
    }

    public class ColorEditPainter : BaseEditPainter
    {
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    // The list of editor kinds a program registers; kept so a name can be turned into its editor types.
    public class EditorClassInfo
    {
        public EditorClassInfo(string aName, Type aEditorType, Type aPropertiesType, Type aViewInfoType, BaseEditPainter aPainter, bool aDesignTimeVisible, Image aImage)
        {
            Name = aName;
            EditorType = aEditorType;
            PropertiesType = aPropertiesType;
        }

        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
    }

    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public List<EditorClassInfo> Editors { get; } = new List<EditorClassInfo>();
    }
}

namespace DevExpress.XtraEditors
{
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string aRegistrationMethodName)
        {
            RegistrationMethodName = aRegistrationMethodName;
        }

        public string RegistrationMethodName { get; }
    }
}
