/*
 * Dialog that stacks one FrameOneLegend per value set and sizes itself to fit them. Execute
 * creates the form, fills it, shows it modally and disposes it afterwards. fillControls adds the
 * frames in reverse order, each docked to the top, so values[0] ends up topmost. The client area
 * becomes as wide as the widest frame and as tall as all the frames together plus 40 pixels. An
 * empty array keeps the size set in the designer. The close button is both the accept and the
 * cancel button, so Enter and Escape close the dialog.
 */
using System.Windows.Forms;

namespace BriteNo.EvaluationNew
{
    public class DialogOneLegend : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogOneLegend));
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // simpleButtonClose
            // 
            resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonClose.Name = "simpleButtonClose";
            // 
            // DialogOneLegend
            // 
            this.AcceptButton = this.simpleButtonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonClose;
            this.Controls.Add(this.simpleButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogOneLegend";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        public DialogOneLegend()
        {
            InitializeComponent();
        }


        public static void Execute(FrameOneLegend.Values[] values)
        {
            DialogOneLegend form = new DialogOneLegend();
            form.fillControls(values);
            form.ShowDialog();
            form.Dispose();
        }

        private void fillControls(FrameOneLegend.Values[] values)
        {
            int maxW = 0;
            int maxH = 0;

            for (int i = values.Length - 1; i >= 0; i--)
            {
                FrameOneLegend frame = new FrameOneLegend();
                frame.FillControls(values[i]);
                Controls.Add(frame);
                frame.Parent = this;
                frame.Dock = DockStyle.Top;
                if (frame.Width > maxW)
                    maxW = frame.Width;

                maxH += frame.Height;
            }

            // clientsize musí být max šířka frameOneLegendu + okraje,   
            if (values.Length > 0)
                this.ClientSize = new System.Drawing.Size(maxW, maxH + 40);
        }

    }
}
