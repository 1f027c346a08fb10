// Stand-in for Nevron (core, GraphicsCore, Data, Presentation): written from this program's calls; hands on to System.Drawing, Windows Forms and PDFsharp.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Nevron.GraphicsCore;

namespace Nevron
{
    public enum HorzAlign { Left, Center, Right }

    public class NLicense
    {
        public NLicense(string aKey) { Key = aKey; }
        internal string Key { get; private set; }
    }

    public class NLicenseManager
    {
        public static readonly NLicenseManager Instance = new NLicenseManager();
        private NLicense _License;
        public bool LockLicense { get; set; }
        public void SetLicense(NLicense aLicense)
        {
            if (!LockLicense)
                _License = aLicense;
        }
    }
}

namespace Nevron.Data
{
    // The value lists of a series (Values, XValues).
    public abstract class NDataSeries : IEnumerable
    {
        protected readonly List<double> _Items = new List<double>();
        public object this[int aIndex] { get { return _Items[aIndex]; } }
        internal int Count { get { return _Items.Count; } }
        internal void Add(double aValue) { _Items.Add(aValue); }
        internal void Clear() { _Items.Clear(); }
        internal double Get(int aIndex) { return _Items[aIndex]; }
        public IEnumerator GetEnumerator() { return _Items.GetEnumerator(); }

        public int IndexOf(object aValue)
        {
            double v = aValue is DateTime ? ((DateTime)aValue).ToOADate() : Convert.ToDouble(aValue);
            return _Items.IndexOf(v);
        }
        public int FindMinValue() { return Find(-1); }
        public int FindMaxValue() { return Find(1); }
        private int Find(int aSign)
        {
            int best = -1;
            for (int i = 0; i < _Items.Count; i++)
                if (!double.IsNaN(_Items[i]) && (best < 0 || Math.Sign(_Items[i] - _Items[best]) == aSign))
                    best = i;
            return best;
        }
    }
}

namespace Nevron.Presentation
{
    // What NChartControl.Document hands to an image exporter: something that paints itself at a size.
    public class NDocument
    {
        private readonly Action<Graphics, Rectangle, float> _Paint;
        internal NDocument(Action<Graphics, Rectangle, float> aPaint) { _Paint = aPaint; }
        internal void Paint(Graphics aGraphics, Rectangle aBounds, float aScale) { _Paint(aGraphics, aBounds, aScale > 0 ? aScale : 1f); }
    }
}

namespace Nevron.GraphicsCore
{
    public enum NRelativeUnit { ParentPercentage }
    public enum NGraphicsUnit { Point, Pixel }
    public enum LinePattern { Solid, Dash, Dot, DashDot, DashDotDot }

    public struct NLength
    {
        public float Value;
        public NGraphicsUnit Unit;
        public bool Relative;
        public NLength(float aValue) { Value = aValue; Unit = NGraphicsUnit.Point; Relative = false; }
        public NLength(float aValue, NGraphicsUnit aUnit) { Value = aValue; Unit = aUnit; Relative = false; }
        public NLength(float aValue, NRelativeUnit aUnit) { Value = aValue; Unit = NGraphicsUnit.Pixel; Relative = true; }
        internal float ToPixels(float aParent)
        {
            if (Relative) return Value * aParent / 100f;
            return Unit == NGraphicsUnit.Pixel ? Value : Value * 96f / 72f;
        }
    }

    public struct NPointL
    {
        internal NLength X, Y;
        public NPointL(NLength aX, NLength aY) { X = aX; Y = aY; }
    }

    public struct NSize
    {
        internal int Width, Height;
        public NSize(int aWidth, int aHeight) { Width = aWidth; Height = aHeight; }
    }

    public struct NResolution
    {
        internal float DpiX, DpiY;
        public NResolution(float aDpiX, float aDpiY) { DpiX = aDpiX; DpiY = aDpiY; }
    }

    public struct NRectangleF
    {
        internal float X, Y, Width, Height;
        public NRectangleF(float aX, float aY, float aWidth, float aHeight) { X = aX; Y = aY; Width = aWidth; Height = aHeight; }
    }

    public struct NArgbColor
    {
        internal Color Color;
        public NArgbColor(int aAlpha, Color aColor) { Color = Color.FromArgb(aAlpha, aColor); }
    }

    // Kept in the program's settings files by XmlSerializer, hence the settable members.
    public class NFontStyle
    {
        public string Name = "Verdana";
        public NLength EmSize = new NLength(8f);
        public FontStyle Style;
        public NFontStyle() { }
        public NFontStyle(string aName, float aSize, FontStyle aStyle) : this(aName, new NLength(aSize), aStyle) { }
        public NFontStyle(string aName, NLength aSize, FontStyle aStyle) { Name = aName; EmSize = aSize; Style = aStyle; }
        // In pixels, so that exports at any resolution scale text with the rest of the picture.
        internal Font CreateFont()
        {
            return new Font(Name, Math.Max(1f, EmSize.ToPixels(0)), Style, GraphicsUnit.Pixel);
        }
    }

    public abstract class NFillStyle
    {
        internal abstract Brush CreateBrush(RectangleF aBounds);
        internal abstract Color MainColor { get; }
    }

    public class NColorFillStyle : NFillStyle
    {
        private readonly Color _Color;
        public NColorFillStyle(Color aColor) { _Color = aColor; }
        public NColorFillStyle(NArgbColor aColor) { _Color = aColor.Color; }
        internal override Brush CreateBrush(RectangleF aBounds) { return new SolidBrush(_Color); }
        internal override Color MainColor { get { return _Color; } }
    }

    public class NGradientFillStyle : NFillStyle
    {
        private readonly Color _Begin, _End;
        public NGradientFillStyle(Color aBegin, Color aEnd) { _Begin = aBegin; _End = aEnd; }
        internal override Brush CreateBrush(RectangleF aBounds)
        {
            if (aBounds.Width < 1 || aBounds.Height < 1) return new SolidBrush(_Begin);
            return new LinearGradientBrush(aBounds, _Begin, _End, LinearGradientMode.Vertical);
        }
        internal override Color MainColor { get { return _Begin; } }
    }

    public class NStrokeStyle
    {
        public Color Color = Color.Black;
        public NLength Width = new NLength(1, NGraphicsUnit.Pixel);
        public LinePattern Pattern;
        public NStrokeStyle() { }
        public NStrokeStyle(Color aColor) { Color = aColor; }
        internal Pen CreatePen()
        {
            Pen pen = new Pen(Color, Math.Max(1f, Width.ToPixels(0)));
            switch (Pattern)
            {
            case LinePattern.Dash: pen.DashStyle = DashStyle.Dash; break;
            case LinePattern.Dot: pen.DashStyle = DashStyle.Dot; break;
            case LinePattern.DashDot: pen.DashStyle = DashStyle.DashDot; break;
            case LinePattern.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
            }
            return pen;
        }
    }

    public class NTextStyle
    {
        public NFontStyle FontStyle = new NFontStyle("Verdana", 8f, System.Drawing.FontStyle.Regular);
        public NFillStyle FillStyle = new NColorFillStyle(Color.Black);
    }

    public abstract class NFrameStyle { }

    public class NStandardFrameStyle : NFrameStyle
    {
        public NLength InnerBorderWidth = new NLength(1, NGraphicsUnit.Pixel);
    }

    public class NBackgroundStyle
    {
        public NFrameStyle FrameStyle = new NStandardFrameStyle();
    }

    public abstract class NImageFormat
    {
        internal abstract void Save(Stream aStream, Nevron.Presentation.NDocument aDocument, NSize aSize, NResolution aResolution);
        internal virtual void Copy(Nevron.Presentation.NDocument aDocument, NSize aSize, NResolution aResolution)
        {
            MemoryStream ms = new MemoryStream();
            Save(ms, aDocument, aSize, aResolution);
            ms.Position = 0;
            Clipboard.SetData(DataFormat, ms);
        }
        internal abstract string DataFormat { get; }

        internal static Bitmap Render(Nevron.Presentation.NDocument aDocument, NSize aSize, NResolution aResolution)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, aSize.Width), Math.Max(1, aSize.Height), PixelFormat.Format32bppArgb);
            if (aResolution.DpiX > 0 && aResolution.DpiY > 0)
                bmp.SetResolution(aResolution.DpiX, aResolution.DpiY);
            using (Graphics g = Graphics.FromImage(bmp))
                aDocument.Paint(g, new Rectangle(0, 0, bmp.Width, bmp.Height), aResolution.DpiX / 96f);
            return bmp;
        }
    }

    public abstract class NRasterImageFormat : NImageFormat
    {
        public PixelFormat PixelFormat = PixelFormat.Format32bppArgb;
        internal abstract ImageFormat GdiFormat { get; }
        internal override string DataFormat { get { return DataFormats.Bitmap; } }

        internal Bitmap RenderBitmap(Nevron.Presentation.NDocument aDocument, NSize aSize, NResolution aResolution)
        {
            Bitmap bmp = Render(aDocument, aSize, aResolution);
            if (PixelFormat == bmp.PixelFormat)
                return bmp;
            Bitmap conv = bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), PixelFormat);
            conv.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
            bmp.Dispose();
            return conv;
        }
        internal override void Save(Stream aStream, Nevron.Presentation.NDocument aDocument, NSize aSize, NResolution aResolution)
        {
            using (Bitmap bmp = RenderBitmap(aDocument, aSize, aResolution))
                SaveBitmap(bmp, aStream);
        }
        internal virtual void SaveBitmap(Bitmap aBitmap, Stream aStream) { aBitmap.Save(aStream, GdiFormat); }
        internal override void Copy(Nevron.Presentation.NDocument aDocument, NSize aSize, NResolution aResolution)
        {
            using (Bitmap bmp = RenderBitmap(aDocument, aSize, aResolution))
                Clipboard.SetImage(bmp);
        }
    }

    public class NBitmapImageFormat : NRasterImageFormat { internal override ImageFormat GdiFormat { get { return ImageFormat.Bmp; } } }
    public class NPngImageFormat : NRasterImageFormat { internal override ImageFormat GdiFormat { get { return ImageFormat.Png; } } }
    public class NGifImageFormat : NRasterImageFormat { internal override ImageFormat GdiFormat { get { return ImageFormat.Gif; } } }
    public class NTiffImageFormat : NRasterImageFormat { internal override ImageFormat GdiFormat { get { return ImageFormat.Tiff; } } }

    public class NJpegImageFormat : NRasterImageFormat
    {
        public int Quality = 90;
        internal override ImageFormat GdiFormat { get { return ImageFormat.Jpeg; } }
        internal override void SaveBitmap(Bitmap aBitmap, Stream aStream)
        {
            ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
            EncoderParameters ep = new EncoderParameters(1);
            ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Quality);
            aBitmap.Save(aStream, codec, ep);
        }
    }

    public class NEmfImageFormat : NImageFormat
    {
        internal override string DataFormat { get { return DataFormats.EnhancedMetafile; } }
        internal override void Save(Stream aStream, Nevron.Presentation.NDocument aDocument, NSize aSize, NResolution aResolution)
        {
            Rectangle bounds = new Rectangle(0, 0, Math.Max(1, aSize.Width), Math.Max(1, aSize.Height));
            MemoryStream ms = new MemoryStream();
            using (Bitmap refBmp = new Bitmap(1, 1))
            using (Graphics refG = Graphics.FromImage(refBmp))
            {
                IntPtr hdc = refG.GetHdc();
                try
                {
                    using (Metafile mf = new Metafile(ms, hdc, bounds, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual))
                    using (Graphics g = Graphics.FromImage(mf))
                        aDocument.Paint(g, bounds, 1f);
                }
                finally
                {
                    refG.ReleaseHdc(hdc);
                }
            }
            if (ms.Length > 0)
                ms.WriteTo(aStream);
            else
                using (Bitmap bmp = Render(aDocument, aSize, aResolution))
                    WritePictureEmf(aStream, bmp, aResolution.DpiX > 0 ? aResolution.DpiX : 96f);
        }

        // Where the runtime records no metafile (Mono's libgdiplus), the picture goes in as vector records,
        // which libgdiplus plays back (it draws no bitmap records): per colour a solid brush and one
        // EMR_POLYPOLYGON16 of its horizontal runs of pixels, with the null pen.
        private static void WritePictureEmf(Stream aStream, Bitmap aBitmap, float aDpi)
        {
            int w = aBitmap.Width, h = aBitmap.Height;
            int[] px = new int[w * h];
            BitmapData data = aBitmap.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            System.Runtime.InteropServices.Marshal.Copy(data.Scan0, px, 0, px.Length);
            aBitmap.UnlockBits(data);
            Dictionary<int, List<int>> runs = new Dictionary<int, List<int>>();
            for (int y = 0; y < h; y++)
                for (int x = 0, x0 = 0; x < w; x0 = x)
                {
                    int c = px[y * w + x] & 0xFFFFFF;
                    while (x < w && (px[y * w + x] & 0xFFFFFF) == c)
                        x++;
                    if (!runs.ContainsKey(c))
                        runs[c] = new List<int>();
                    runs[c].AddRange(new int[] { x0 | y << 16, x | y << 16, x | (y + 1) << 16, x0 | (y + 1) << 16 });
                }
            MemoryStream body = new MemoryStream();
            BinaryWriter o = new BinaryWriter(body);
            foreach (int v in new int[] { 37, 12, unchecked((int)0x80000008) })
                o.Write(v);
            int ih = 0;
            foreach (KeyValuePair<int, List<int>> r in runs)
            {
                int n = r.Value.Count / 4, c = r.Key;
                foreach (int v in new int[] { 39, 24, ++ih, 0, (c & 0xFF) << 16 | c & 0xFF00 | c >> 16, 0, 37, 12, ih, 91, 32 + 20 * n, 0, 0, w - 1, h - 1, n, 4 * n })
                    o.Write(v);
                for (int i = 0; i < n; i++)
                    o.Write(4);
                foreach (int v in r.Value)
                    o.Write(v);
            }
            foreach (int v in new int[] { 14, 20, 0, 16, 20 })
                o.Write(v);
            o = new BinaryWriter(aStream);
            foreach (int v in new int[] { 1, 88, 0, 0, w - 1, h - 1, 0, 0, (int)(w * 2540 / aDpi) - 1, (int)(h * 2540 / aDpi) - 1,
                0x464D4520, 0x10000, 88 + (int)body.Length, 3 + 3 * runs.Count, ih + 1, 0, 0, 0, 1000, 1000, 265, 265 })
                o.Write(v);
            o.Flush();
            body.WriteTo(aStream);
        }
    }

    public class NPdfImageFormat : NImageFormat
    {
        public bool CompressContentStream = true;
        internal override string DataFormat { get { return "Portable Document Format"; } }
        internal override void Save(Stream aStream, Nevron.Presentation.NDocument aDocument, NSize aSize, NResolution aResolution)
        {
            float dpi = aResolution.DpiX > 0 ? aResolution.DpiX : 96f;
            using (Bitmap bmp = Render(aDocument, aSize, aResolution))
            using (MemoryStream png = new MemoryStream())
            using (PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument())
            {
                bmp.Save(png, ImageFormat.Png);
                png.Position = 0;
                doc.Options.CompressContentStreams = CompressContentStream;
                PdfSharp.Pdf.PdfPage page = doc.AddPage();
                page.Width = PdfSharp.Drawing.XUnit.FromPoint(bmp.Width * 72.0 / dpi);
                page.Height = PdfSharp.Drawing.XUnit.FromPoint(bmp.Height * 72.0 / dpi);
                using (PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page))
                using (PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromStream(png))
                    gfx.DrawImage(img, 0, 0, page.Width.Point, page.Height.Point);
                doc.Save(aStream, false);
            }
        }
    }

    public class NImageExporter
    {
        private readonly Nevron.Presentation.NDocument _Document;
        private readonly NSize _Size;
        public NImageExporter(Nevron.Presentation.NDocument aDocument, NSize aSize) { _Document = aDocument; _Size = aSize; }

        public void SaveToFile(string aFileName, NImageFormat aFormat)
        {
            SaveToFile(aFileName, _Size, new NResolution(96, 96), aFormat);
        }
        public void SaveToFile(string aFileName, NSize aSize, NResolution aResolution, NImageFormat aFormat)
        {
            using (FileStream fs = new FileStream(aFileName, FileMode.Create, FileAccess.ReadWrite))
                aFormat.Save(fs, _Document, aSize, aResolution);
        }
        public void CopyToClipboard(NSize aSize, NResolution aResolution, NImageFormat aFormat)
        {
            aFormat.Copy(_Document, aSize, aResolution);
        }
    }
}
