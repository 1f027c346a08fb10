using System.Drawing;
using System.Windows.Forms;

namespace BriteNo
{
    /// <summary>
    /// The banner at the top of the main window and the home frame: the logo picture and the
    /// program's name on the background colour the designer gives.
    /// </summary>
    public class FrameLogo : UserControl
    {
        public FrameLogo()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image logo = Properties.Resources.Logo;
            int left = 8;
            if (logo != null)
            {
                e.Graphics.DrawImage(logo, left, (Height - logo.Height) / 2, logo.Width, logo.Height);
                left += logo.Width + 8;
            }
            using (Font font = new Font(Font.FontFamily, 20, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, SelmeVia.ApplicationInfo.ApplicationName, font,
                    new Rectangle(left, 0, Width - left, Height), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }
}
