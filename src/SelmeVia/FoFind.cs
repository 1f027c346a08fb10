/*
 * Find dialog in which the user types or picks a search text, sets the match-case and whole-word
 * options, and closes the dialog with Next or Previous. The button's DialogResult, Yes for Next
 * and No for Previous, gives the caller the search direction. The caller passes its search history
 * to the constructor and reads it back through Items. Find_Click puts new search text at the top
 * of that history and keeps at most 20 entries. KeyPreview lets Escape close the dialog from any
 * control.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelmeVia
{
  /// <summary>                                 
  /// Summary description for FoFind.   
  /// </summary> 
  public class FoFind : DevExpress.XtraEditors.XtraForm
  {

    public FoFind(string[] aFindItems)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // A null or empty history leaves the drop-down list empty.
      if (aFindItems != null && aFindItems.Length > 0)
      {
        cbFind.Items.AddRange(aFindItems);
      }
    }
    private System.ComponentModel.IContainer components;

    #region Designer generated code
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbFind;
    private System.Windows.Forms.CheckBox chbMatchCase;
    private System.Windows.Forms.CheckBox chbWholeWord;
    private System.Windows.Forms.Button buNext;
    private System.Windows.Forms.Button buPrev;

    public string ToFind
    {
      get
      {
        return cbFind.Text;
      }
      set
      {
        cbFind.Text = value;
      }
    }

    public bool MatchCase
    {
      get
      {
        return chbMatchCase.Checked;
      }
      set
      {
        chbMatchCase.Checked = value;
      }
    }

    public bool WholeWord
    {
      get
      {
        return chbWholeWord.Checked;
      }
      set
      {
        chbWholeWord.Checked = value;
      }
    }

    /// <summary>
    /// Returns null rather than an empty array when there is no history. Each entry is converted
    /// with ToString.
    /// </summary>
    public string[] Items
    {
      get
      {
        ComboBox.ObjectCollection items = cbFind.Items;
        if (items == null || items.Count == 0)
        {
          return null;
        }

        string[] help = new string[items.Count];
        for (int t = 0; t < items.Count; t++)
        {
          help[t] = items[t].ToString();
        }

        return help;
      }
    }

    private void cbFind_TextChanged(object sender, System.EventArgs e)
    {
      // Next and Previous are usable only while some search text is entered.
      bool enable = (cbFind.Text.Length > 0);
      buNext.Enabled = enable;
      buPrev.Enabled = enable;
    }

    private void Find_Click(object sender, System.EventArgs e)
    {
      string item = cbFind.Text;
      // Text that is already in the history keeps its current position and is not moved to the
      // top.
      int index = cbFind.Items.IndexOf(item);
      if (index == -1)
      {
        // When the list is full, for example with 20 items, the entry at index 19 is removed
        // before the insert, so the list stays at 20.
        if (cbFind.Items.Count >= 20)
        {
          cbFind.Items.Remove(cbFind.Items[19]);
        }

        cbFind.Items.Insert(0, item);
      }

      // Close keeps the DialogResult set by the clicked button, which is how the caller tells Next
      // from Previous.
      Close();
    }

    private void FoFind_KeyDown(object sender, KeyEventArgs e)
    {
      // Escape closes the dialog without going through Find_Click, so the typed text is not added
      // to the history.
      if (e.KeyCode == Keys.Escape)
      {
        this.Close();
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only disposes the designer's component container when called from Dispose, then lets the
      // base form release its controls.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoFind));
      this.label1 = new System.Windows.Forms.Label();
      this.cbFind = new System.Windows.Forms.ComboBox();
      this.chbMatchCase = new System.Windows.Forms.CheckBox();
      this.chbWholeWord = new System.Windows.Forms.CheckBox();
      this.buNext = new System.Windows.Forms.Button();
      this.buPrev = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // cbFind
      // 
      this.cbFind.DropDownHeight = 320;
      this.cbFind.FormattingEnabled = true;
      resources.ApplyResources(this.cbFind, "cbFind");
      this.cbFind.Name = "cbFind";
      this.cbFind.TextChanged += new System.EventHandler(this.cbFind_TextChanged);
      // 
      // chbMatchCase
      // 
      resources.ApplyResources(this.chbMatchCase, "chbMatchCase");
      this.chbMatchCase.Name = "chbMatchCase";
      this.chbMatchCase.UseVisualStyleBackColor = true;
      // 
      // chbWholeWord
      // 
      resources.ApplyResources(this.chbWholeWord, "chbWholeWord");
      this.chbWholeWord.Name = "chbWholeWord";
      this.chbWholeWord.UseVisualStyleBackColor = true;
      // 
      // buNext
      // 
      this.buNext.DialogResult = System.Windows.Forms.DialogResult.Yes;
      resources.ApplyResources(this.buNext, "buNext");
      this.buNext.Name = "buNext";
      this.buNext.UseVisualStyleBackColor = true;
      this.buNext.Click += new System.EventHandler(this.Find_Click);
      // 
      // buPrev
      // 
      this.buPrev.DialogResult = System.Windows.Forms.DialogResult.No;
      resources.ApplyResources(this.buPrev, "buPrev");
      this.buPrev.Name = "buPrev";
      this.buPrev.UseVisualStyleBackColor = true;
      this.buPrev.Click += new System.EventHandler(this.Find_Click);
      // 
      // FoFind
      // 
      this.AcceptButton = this.buNext;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.buPrev);
      this.Controls.Add(this.buNext);
      this.Controls.Add(this.chbWholeWord);
      this.Controls.Add(this.chbMatchCase);
      this.Controls.Add(this.cbFind);
      this.Controls.Add(this.label1);
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FoFind";
      this.ShowInTaskbar = false;
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FoFind_KeyDown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
