/*
 * Declares the modem's state values, listed from opening the port through dialing and connection
 * to hang-up and port closing, plus delegates for modem callbacks and termination checks.
 */
namespace SelmeVia.Communication
{
    public enum ModemState
    {
        Idle,
        OpenPort,
        Init,
        Dial,
        Connected,
        Inactive,
        Escape,
        HangUp,
        ClosePort,
    }

    public delegate void ExecuteATCommandsHandler(ModemCommunicator aSender);

    public delegate void NotifyEvent();

    public delegate void ShowStrProc(string msg);

    public delegate bool TestTerminateProc();

    public delegate bool WaitingTerminateProc(ByteBuffer data);
}
