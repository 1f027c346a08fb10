using System;
using System.Windows.Forms;

namespace BriteNo
{
    public class RemoteActions : MarshalByRefObject, IRemoteActions
    {
        public void ActivateProgramm()
        {
            // Called from another process through Remoting; it maximises the window only.
            FormBrowse._Me.Invoke((MethodInvoker)delegate { FormBrowse._Me.WindowState = FormWindowState.Maximized; });
        }
    }
}
