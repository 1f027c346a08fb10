using System;
using System.Drawing;
using System.Windows.Forms;
using BriteNo.Properties;
using SelmeVia;

namespace BriteNo
{
    /// <summary>
    /// Opens and closes the communication with a logger for the windows that talk to it, and
    /// writes their steps to the progress window and the log.
    /// </summary>
    public static class LoggerCommunication
    {
        /// <summary>
        /// From the popup menu the selected logger's stored address is used; otherwise, or when
        /// none is stored, the user is asked for one. Returns false when the user cancels. Area,
        /// site and ID are those of the selection, or null when the address was typed in.
        /// </summary>
        public static bool ConnectToLogger(Form aOwner, ref CDLProtocol aProtocol, string aActionName, bool aFromPopup,
            out LoggerAddress aAddress, out string aArea, out string aSite, out string aLoggerID)
        {
            aAddress = null;
            aArea = null;
            aSite = null;
            aLoggerID = null;
            FormProgressDoubleBarLog.Caption = aActionName == "Programming" ? Resources.CaptionProgramming : Resources.CaptionDownload;
            FormProgressDoubleBarLog.ProgressBar2Visible = false;
            FormProgressDoubleBarLog.MonospaceFont = false;
            if (aFromPopup)
            {
                aArea = LoggerSelection.Area;
                aSite = LoggerSelection.Site;
                aLoggerID = LoggerSelection.Logger;
                aAddress = StoredLoggers.LoadLoggerAddress(aArea, aSite, aLoggerID);
            }
            if (aAddress == null)
            {
                aArea = null;
                aSite = null;
                aLoggerID = null;
                aAddress = DialogLoggerAddress.Execute(aOwner, null);
                if (aAddress == null)
                    return false;
            }
            if (!CDLConnectionManager.RegisterConnection(aAddress))
            {
                // The address stays with whoever holds it; the caller's release must not free it.
                aAddress = null;
                throw new Exception(Resources.AutoDownloadInProgress);
            }

            aProtocol.Communicator = aProtocol.CreateCommunicator(aAddress);
            aProtocol.LogWrite = FormProgressDoubleBarLog.LogWriteAsync;
            aProtocol.ProgressChanged = FormProgressDoubleBarLog.Progress1;
            FormProgressDoubleBarLog.Show(aOwner);

            LogProgramming(Color.Black, Resources.ConnectingLogger, aAddress.ToString());
            aProtocol.Open(aLoggerID);
            return true;
        }

        /// <summary>
        /// Writes one step to the progress window and to the program's log.
        /// </summary>
        public static void LogProgramming(Color aColor, string aMessage, string aLoggerDescr)
        {
            FormProgressDoubleBarLog.LogWrite(aMessage, aColor);
            FormBrowse.LogWrite(Resources.Logger, aColor, (aLoggerDescr == null ? "" : aLoggerDescr + ": ") + aMessage);
        }

        /// <summary>
        /// A modem link takes a while to hang up, so its progress is shown meanwhile.
        /// </summary>
        public static void CloseCommunication(CDLProtocol aProtocol, Control aOwner)
        {
            bool modem = aProtocol.Communicator is SelmeVia.Communication.ModemCommunicator;
            if (modem)
            {
                FormProgressDoubleBarLog.Caption = Resources.ModemHangUp;
                FormProgressDoubleBarLog.Show(aOwner);
            }
            aProtocol.Close();
            if (modem)
                FormProgressDoubleBarLog.Finalize(true);
        }

        /// <summary>
        /// The error stays in the progress window, which keeps only its Close button. A failure
        /// before the connection (an address in use or one that does not parse) shows the window.
        /// </summary>
        public static void FinalizeFailedCommunication(string aMessage, string aLoggerDescr)
        {
            if (!FormProgressDoubleBarLog.Instance.Visible)
                FormProgressDoubleBarLog.Show();
            LogProgramming(Color.Red, Resources.CommunicationFailed + ": " + aMessage, aLoggerDescr);
            FormProgressDoubleBarLog.Finalize(false);
        }
    }
}
