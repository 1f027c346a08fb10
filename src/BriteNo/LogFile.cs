// Stand-in for the missing BriteNo.LogFile: written from this program's calls (the daily log file and its messages).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace BriteNo
{
    public class LogFile
    {
        private StreamWriter _Writer;
        private List<LogFileMessage> _Messages = new List<LogFileMessage>();

        public event NewMessageEventHandler NewMessage;

        // Appends to the file, so several starts on the same day share one log.
        public LogFile(string aPath)
        {
            _Writer = new StreamWriter(new FileStream(aPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8);
            _Writer.AutoFlush = true;
        }

        // For example "Log" on 13 Dec 2026 gives "Log_2026-12-13.txt".
        public static string GetDailyLogName(string aPrefix)
        {
            return aPrefix + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
        }

        // Called from worker threads too (auto download, async workers), hence the lock.
        public void Write(string aKind, Color aColor, string aMessage)
        {
            LogFileMessage message = new LogFileMessage(DateTime.Now, aKind, aColor, aMessage);
            lock (this)
            {
                _Messages.Add(message);
                if (_Writer != null)
                {
                    _Writer.WriteLine(message.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + aKind + "\t" + aMessage);
                }
            }
            NewMessageEventHandler handler = NewMessage;
            if (handler != null)
            {
                handler(this, message);
            }
        }

        // A copy: FormLog binds its grid to it and adds later messages to it itself.
        public List<LogFileMessage> GetMessages()
        {
            lock (this)
            {
                return new List<LogFileMessage>(_Messages);
            }
        }

        public void Close()
        {
            lock (this)
            {
                if (_Writer != null)
                {
                    _Writer.Close();
                    _Writer = null;
                }
            }
        }
    }
}
