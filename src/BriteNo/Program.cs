/*
 * Allows one running copy by holding a machine-wide named mutex. A second copy instead reaches the
 * first over an IPC remoting channel, asks it to activate and exits. The first copy prunes old
 * logs, opens a daily log, routes UI-thread exceptions to a logging prompt, publishes the remote
 * service, sets up skins and runs the main form. On exit it closes the log and releases the mutex.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using System.Windows.Forms;
using BriteNo.Properties;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using System.IO;
using System.Drawing;

namespace BriteNo
{
    static class Program
    {
        /// <summary>
        /// The name is shared across processes, so every copy of the program opens the same mutex.
        /// </summary>
        private static Mutex mutex = new Mutex(false, "BriteNo");

        public static FormMain formMain;

        public static LogFile LogFile;

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The one-second wait gives a closing copy time to release the mutex; a timeout means
            // another copy is running.
            if (!mutex.WaitOne(1000, false))
            {
                // Активация уже запущенной копии программы
                try
                {
                    // The URL must match the channel name and object URI registered further down;
                    // any failure to connect is swallowed and this copy still exits.
                    IRemoteActions remoteActions = (IRemoteActions)Activator.GetObject(typeof(IRemoteActions), "ipc://BriteNo/RemoteActions");

                    if (remoteActions != null)
                        remoteActions.ActivateProgramm();
                }
                catch
                { }

                return;
            }

            // The log is opened before the handler is attached; the handler and shutdown code
            // check for null because log creation can fail.
            CreateLogFile();

            Application.ThreadException += Application_ThreadException;

            // Регистрируем канал удаленного доступа для активации работающей программы из второй копии
            IpcChannel ipcChannel = new IpcChannel("BriteNo");
            ChannelServices.RegisterChannel(ipcChannel, false);
            // SingleCall makes each remote call run on a new RemoteActions instance.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteActions), "RemoteActions", WellKnownObjectMode.SingleCall);

            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            formMain = new FormMain();

            Application.Run(formMain);

            // LogFile stays null when CreateLogFile failed.
            if (LogFile != null)
                LogFile.Close();

            mutex.ReleaseMutex();
        }

        /// <summary>
        ///  Поймать исключения, чтобы программа не "падала"
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (LogFile != null)
            {
                // The message and then each stack-trace line are written as separate log entries.
                LogFile.Write("Exception", Color.Red, e.Exception.Message);

                //формируем примерный стэк вызова:
                string[] stackLines = e.Exception.StackTrace.Split(new string[] {"\r\n"}, StringSplitOptions.None);
                foreach (string line in stackLines)
                {
                    LogFile.Write("Exception", Color.Red, line);
                }
            }

            string message = Resources.UnhandledException + ":\r\n" + e.Exception.Message + "\r\n" + Resources.ApplicationDisrupted + ".\r\n\r\n"
                + Resources.DoYouWantToContinue;

            // Button2 makes No the default, so pressing Enter closes the application.
            if (XtraMessageBox.Show(message, Resources.Error
                , MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                if (Application.OpenForms.Count > 0)
                {
                    // Forms are closed from last to first because closing one removes it from
                    // OpenForms and shifts the later indices.
                    for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                    {
                        try
                        {
                            Application.OpenForms[i].Close();
                        }
                        catch
                        {
                        }
                    }
                }
                else
                    Application.Exit();
            }
        }
        static void CreateLogFile()
        {
            try
            {
                string logDir = ApplicationDefs.LogsPath;
                Directory.CreateDirectory(logDir);

                //очистка старых логов:
                DirectoryInfo dir = new DirectoryInfo(logDir);
                // Any file in the log folder created more than seven days ago is deleted, whatever
                // its name.
                DateTime oldestFilesDate = DateTime.Now.AddDays(-7);
                foreach (FileInfo file in dir.GetFiles())
                {
                    // Файл старше 7 дней
                    if (file.CreationTime < oldestFilesDate)
                    {
                        // Пробуем удалить, на то что не получится нет времени
                        try
                        {
                            // A file that cannot be deleted is skipped without stopping the
                            // cleanup.
                            File.Delete(file.FullName);
                        }
                        catch
                        { }
                    }
                }

                // Лог за текущий день:
                LogFile = new LogFile(Path.Combine(logDir, LogFile.GetDailyLogName("Log")));
            }
            catch (Exception ex)
            {
                // Any failure is only shown to the user; LogFile stays null and the program starts
                // without logging.
                XtraMessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
