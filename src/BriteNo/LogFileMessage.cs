// Stand-in for the missing BriteNo.LogFileMessage: written from this program's calls (one line of the daily log).
using System;
using System.Drawing;

namespace BriteNo
{
    public class LogFileMessage
    {
        private DateTime _TimeStamp;
        private string _Kind;
        private Color _Color;
        private string _Message;

        public LogFileMessage(DateTime aTimeStamp, string aKind, Color aColor, string aMessage)
        {
            _TimeStamp = aTimeStamp;
            _Kind = aKind;
            _Color = aColor;
            _Message = aMessage;
        }

        // TimeStamp, Kind and Message are the FieldNames of the grid columns in FormLog.
        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
        }

        public string Kind
        {
            get { return _Kind; }
        }

        public Color Color
        {
            get { return _Color; }
        }

        public string Message
        {
            get { return _Message; }
        }
    }
}
