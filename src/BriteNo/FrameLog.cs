/*
 * A user control that shows a read-only, word-wrapped rich-text log and appends each message as
 * its own line, optionally colored. ReWriteLine replaces the last line when the previous call was
 * also a rewrite, so progress text updates in place; any normal write clears that mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit;

namespace BriteNo
{
	/// <summary>
	/// Summary description for frameLog.
	/// </summary>
	public class FrameLog : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraRichEdit.RichEditControl richEditLog;

		public bool VScrollBarVisible
		{
			set
			{
				this.richEditLog.Options.VerticalScrollbar.Visibility = (value ? DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Visible : DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden);
			}
		}

        /// <summary>
        /// True only right after a rewrite; DoWriteLine resets it, so a rewrite following a normal
        /// line appends rather than deleting that line.
        /// </summary>
        bool _InReWrite;

		#region " Class Initializations "
		public FrameLog()
		{
			InitializeComponent();
			this.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameLog));
            this.richEditLog = new DevExpress.XtraRichEdit.RichEditControl();
            this.SuspendLayout();
            // 
            // richEditLog
            // 
            this.richEditLog.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditLog.Appearance.Text.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richEditLog.Appearance.Text.Options.UseFont = true;
            this.richEditLog.Appearance.Text.Options.UseTextOptions = true;
            this.richEditLog.Appearance.Text.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.richEditLog, "richEditLog");
            this.richEditLog.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEditLog.Name = "richEditLog";
            this.richEditLog.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditLog.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditLog.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.richEditLog.Options.Behavior.Paste = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this.richEditLog.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Enabled;
            this.richEditLog.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditLog.ReadOnly = true;
            this.richEditLog.TabStop = false;
            this.richEditLog.Views.SimpleView.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richEditLog);
            this.Name = "FrameLog";
            this.ResumeLayout(false);
        }
        #endregion

		#region " public methods "
		public void LogWriteLine(string aText)
		{
			LogWriteColorLine(aText, Color.Black);
		}

		public void LogWriteColorLine(string aText, Color aColor)
		{
			DoWriteLine(aText, aColor);
		}

		public void LogRefresh()
		{
			richEditLog.Invalidate();
		}
		#endregion


		#region " private methods "
		private void DoWriteLine(string aText, Color aColor)
		{
            _InReWrite = false;

			Document doc = richEditLog.Document;
			if (!(doc == null))
			{
				// Each line ends in a newline, so the document ends with an empty paragraph after
				// the last written line.
				DocumentRange range = doc.InsertText(doc.Range.End, aText + Environment.NewLine);

				if (aColor != Color.Black)
				{
					DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = doc.BeginUpdateCharacters(range);
					cp.ForeColor = aColor;
					doc.EndUpdateCharacters(cp);
				}

				doc.CaretPosition = doc.Range.End;
				richEditLog.ScrollToCaret();
				richEditLog.Update();
			}
        }

        public void ReWriteLine(string aText)
        {
            ReWriteLine(aText, Color.Black);
        }

        public void ReWriteLine(string aText, Color aColor)
        {
            DoReWriteLine(aText, aColor);
        }

        private void DoReWriteLine(string aText, Color aColor)
        {
            if (_InReWrite)
            {
                Document doc = richEditLog.Document;
                int nParagraphs = doc.Paragraphs.Count;
                // With lines "A", "B" and the trailing empty paragraph, Paragraphs.Count is 3 and
                // index 1 is "B"; the range runs from its start to the document end, deleting "B"
                // and its newline.
                DocumentRange range = doc.CreateRange(doc.Paragraphs[nParagraphs - 2].Range.Start, doc.Range.End.ToInt() - doc.Paragraphs[nParagraphs - 2].Range.Start.ToInt());
                doc.Delete(range);
            }

            LogWriteColorLine(aText, aColor);

            // Set only after writing, because the write path through DoWriteLine clears the flag.
            _InReWrite = true;
        }
		#endregion
    }
}
