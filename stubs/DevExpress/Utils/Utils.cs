// Stand-in for DevExpress (Utils): written from this program's calls; hands on to Windows Forms / System.Drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object aValue)
        {
            if (aValue == null || aValue is DBNull)
            {
                return "";
            }
            IFormattable f = aValue as IFormattable;
            if (f != null && FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
            {
                return FormatString.Contains("{") ? string.Format(FormatString, aValue) : f.ToString(FormatString, null);
            }
            return aValue.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceObject
    {
        Color fBackColor = Color.Empty, fForeColor = Color.Empty;
        Font fFont;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return fBackColor; } set { fBackColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get { return fForeColor; } set { fForeColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get { return fFont ?? Control.DefaultFont; } set { fFont = value; Options.UseFont = true; OnChanged(); } }
        public Image Image { get; set; }

        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public StringFormat GetStringFormat()
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = ToAlignment(TextOptions.HAlignment);
            sf.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (TextOptions.WordWrap != WordWrap.Wrap)
            {
                sf.FormatFlags |= StringFormatFlags.NoWrap;
            }
            sf.Trimming = StringTrimming.EllipsisCharacter;
            return sf;
        }

        internal static StringAlignment ToAlignment(HorzAlignment a)
        {
            return a == HorzAlignment.Center ? StringAlignment.Center : a == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
        }

        // Pushes the set colours and font onto a Windows Forms control.
        public void ApplyTo(Control aControl)
        {
            if (Options.UseBackColor && !fBackColor.IsEmpty) aControl.BackColor = fBackColor;
            if (Options.UseForeColor && !fForeColor.IsEmpty) aControl.ForeColor = fForeColor;
            if (fFont != null) aControl.Font = fFont;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys aKey)
        {
            Key = aKey;
        }

        public Keys Key { get; }
    }

    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public class ImageCollection : Component
    {
        ImageCollectionStreamer fStream;

        public ImageCollection()
        {
        }

        public ImageCollection(IContainer aContainer)
        {
            aContainer?.Add(this);
        }

        public List<Image> Images { get; } = new List<Image>();
        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get { return fStream; }
            set
            {
                fStream = value;
                Images.Clear();
                if (value != null)
                {
                    Images.AddRange(value.Images);
                }
            }
        }
    }

    public class SuperToolTip
    {
    }
}

namespace DevExpress.Utils
{
    public class LayoutAllowEventArgs : System.EventArgs
    {
        public LayoutAllowEventArgs(string aPreviousVersion)
        {
            PreviousVersion = aPreviousVersion;
        }

        public string PreviousVersion { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void LayoutAllowEventHandler(object sender, LayoutAllowEventArgs e);
}

namespace DevExpress.Utils.Serializing
{
    // A component whose layout can be written to and read from an XML file.
    public interface ISupportXtraSerializer
    {
        void SaveLayoutToXml(string aXmlFile);
        void RestoreLayoutFromXml(string aXmlFile);
    }
}

// These namespaces are named in using lines of the program but none of their types is used;
// each needs one type so that the using lines compile.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraEditors.Container
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraDataLayout
{
    internal static class NamespaceMarker
    {
    }
}
