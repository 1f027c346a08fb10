// Stand-in for DevExpress (XtraRichEdit): written from this program's calls; hands on to a Windows Forms RichTextBox.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, Draft, PrintLayout }
    public enum RichEditScrollbarVisibility { Auto, Visible, Hidden }
    public enum RichEditRulerVisibility { Auto, Visible, Hidden }
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
    public enum DocumentLayoutUnit { Document, Twip, Pixel }

    public class ScrollbarOptions
    {
        internal Action Changed;
        private RichEditScrollbarVisibility _Visibility;
        public RichEditScrollbarVisibility Visibility
        {
            get { return _Visibility; }
            set { _Visibility = value; if (Changed != null) Changed(); }
        }
    }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class BehaviorOptions
    {
        public DocumentCapability CreateNew { get; set; }
        public DocumentCapability Drop { get; set; }
        public DocumentCapability Open { get; set; }
        public DocumentCapability Paste { get; set; }
        public DocumentCapability Printing { get; set; }
    }

    public class MailMergeOptions
    {
        public bool KeepLastParagraph { get; set; }
    }

    public class RichEditControlOptions
    {
        public RichEditControlOptions()
        {
            Behavior = new BehaviorOptions();
            VerticalScrollbar = new ScrollbarOptions();
            HorizontalScrollbar = new ScrollbarOptions();
            HorizontalRuler = new RulerOptions();
            MailMerge = new MailMergeOptions();
        }
        public BehaviorOptions Behavior { get; private set; }
        public ScrollbarOptions VerticalScrollbar { get; private set; }
        public ScrollbarOptions HorizontalScrollbar { get; private set; }
        public RulerOptions HorizontalRuler { get; private set; }
        public MailMergeOptions MailMerge { get; private set; }
    }

    public class RichEditView
    {
        public Padding Padding { get; set; }
    }

    public class RichEditViews
    {
        public RichEditViews()
        {
            SimpleView = new RichEditView();
            DraftView = new RichEditView();
        }
        public RichEditView SimpleView { get; private set; }
        public RichEditView DraftView { get; private set; }
    }

    public class RichEditAppearance
    {
        public RichEditAppearance() { Text = new AppearanceObject(); }
        public AppearanceObject Text { get; private set; }
    }

    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            BackColor = SystemColors.Window;
            HideSelection = false;
            Options = new RichEditControlOptions();
            Options.VerticalScrollbar.Changed = Options.HorizontalScrollbar.Changed = ApplyScrollbars;
            Views = new RichEditViews();
            Appearance = new RichEditAppearance();
            Appearance.Text.Changed += (s, e) => Font = Appearance.Text.Font;
            Document = new Document(this);
        }

        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public RichEditControlOptions Options { get; private set; }
        public RichEditViews Views { get; private set; }
        public RichEditAppearance Appearance { get; private set; }
        public Document Document { get; private set; }

        private void ApplyScrollbars()
        {
            bool v = Options.VerticalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            bool h = Options.HorizontalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            ScrollBars = v && h ? RichTextBoxScrollBars.Both : v ? RichTextBoxScrollBars.Vertical : h ? RichTextBoxScrollBars.Horizontal : RichTextBoxScrollBars.None;
        }

        // Runs a change with ReadOnly lifted, so the program can write into a read-only log.
        internal void Edit(Action aChange)
        {
            bool readOnly = ReadOnly;
            if (readOnly) base.ReadOnly = false;
            try { aChange(); }
            finally { if (readOnly) base.ReadOnly = true; }
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentPosition
    {
        private readonly int _Position;
        internal DocumentPosition(int aPosition) { _Position = aPosition; }
        public int ToInt() { return _Position; }
    }

    public class DocumentRange
    {
        private readonly Document _Document;

        internal DocumentRange(Document aDocument, int aStart, int aLength)
        {
            _Document = aDocument;
            Start = new DocumentPosition(aStart);
            End = new DocumentPosition(aStart + aLength);
        }

        public DocumentPosition Start { get; private set; }
        public DocumentPosition End { get; private set; }
        internal int Length { get { return End.ToInt() - Start.ToInt(); } }

        public Document BeginUpdateDocument() { return _Document; }
        public void EndUpdateDocument(Document aDocument) { }
    }

    public class CharacterProperties
    {
        internal DocumentRange Range;
        public Color? ForeColor { get; set; }
    }

    public class Paragraph
    {
        internal Paragraph(DocumentRange aRange) { Range = aRange; }
        public DocumentRange Range { get; private set; }
    }

    public class ParagraphCollection
    {
        private readonly Document _Document;
        internal ParagraphCollection(Document aDocument) { _Document = aDocument; }

        private List<Paragraph> Items()
        {
            List<Paragraph> result = new List<Paragraph>();
            string text = _Document.Control.Text;
            int start = 0;
            for (int i = 0; i <= text.Length; i++)
                if (i == text.Length || text[i] == '\n')
                {
                    result.Add(new Paragraph(new DocumentRange(_Document, start, i - start)));
                    start = i + 1;
                }
            return result;
        }

        public int Count { get { return Items().Count; } }
        public Paragraph this[int aIndex] { get { return Items()[aIndex]; } }
    }

    public class SectionPage
    {
        public float Width { get; set; }
    }

    public class Section
    {
        public Section() { Page = new SectionPage(); Page.Width = 12240; }
        public SectionPage Page { get; private set; }
    }

    public class Document
    {
        internal readonly RichEditControl Control;

        internal Document(RichEditControl aControl)
        {
            Control = aControl;
            Paragraphs = new ParagraphCollection(this);
            Sections = new List<Section> { new Section() };
        }

        public ParagraphCollection Paragraphs { get; private set; }
        public List<Section> Sections { get; private set; }
        public int Length { get { return Control.TextLength; } }
        public DocumentRange Range { get { return new DocumentRange(this, 0, Control.TextLength); } }
        public DocumentPosition CaretPosition
        {
            get { return new DocumentPosition(Control.SelectionStart); }
            set { Control.Select(value.ToInt(), 0); }
        }

        public DocumentPosition CreatePosition(int aPosition) { return new DocumentPosition(aPosition); }
        public DocumentRange CreateRange(int aStart, int aLength) { return Clip(aStart, aLength); }
        public DocumentRange CreateRange(DocumentPosition aStart, int aLength) { return Clip(aStart.ToInt(), aLength); }

        private DocumentRange Clip(int aStart, int aLength)
        {
            int start = Math.Max(0, Math.Min(aStart, Control.TextLength));
            return new DocumentRange(this, start, Math.Max(0, Math.Min(aLength, Control.TextLength - start)));
        }

        // The caret stays where it was; the logs move it to the end themselves (CaretPosition).
        public DocumentRange InsertText(DocumentPosition aPosition, string aText)
        {
            int start = Math.Min(aPosition.ToInt(), Control.TextLength);
            int before = Control.TextLength;
            int caret = Control.SelectionStart;
            Control.Edit(() =>
            {
                Control.Select(start, 0);
                Control.SelectionColor = Control.ForeColor;
                Control.SelectedText = aText;
            });
            int length = Control.TextLength - before;
            Control.Select(caret, 0);
            return new DocumentRange(this, start, length);
        }

        public void Delete(DocumentRange aRange)
        {
            Control.Edit(() =>
            {
                Control.Select(aRange.Start.ToInt(), aRange.Length);
                Control.SelectedText = "";
            });
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange aRange)
        {
            return new CharacterProperties { Range = aRange };
        }

        /// <summary>
        /// Only ForeColor reaches the text in this stub. XtraRichEdit applies every character
        /// property set between BeginUpdateCharacters and EndUpdateCharacters.
        /// </summary>
        public void EndUpdateCharacters(CharacterProperties aProperties)
        {
            if (aProperties.ForeColor == null) return;
            int caret = Control.SelectionStart;
            Control.Select(aProperties.Range.Start.ToInt(), aProperties.Range.Length);
            Control.SelectionColor = aProperties.ForeColor.Value;
            Control.Select(caret, 0);
        }

        public string GetRtfText(DocumentRange aRange)
        {
            int caret = Control.SelectionStart;
            Control.Select(aRange.Start.ToInt(), aRange.Length);
            string rtf = Control.SelectedRtf;
            Control.Select(caret, 0);
            return rtf;
        }
    }
}
