/*
 * Holds one logger's identity (area, site, name) and its list of channels, with lookups by channel
 * name or ID. Area, Site, LoggerName and Channels are serialized by the XML serializer.
 * FullLoggerName, Comment and DataAdapter are excluded by XmlIgnore, so DataAdapter has to be
 * assigned again after deserialization.
 */
using System;
using System.Collections.Generic;

namespace BriteNo.EvaluationNew
{
    public class LoggerData
    {
        private string _Area;
        private string _Site;
        private string _LoggerName;
        private string _Comment;
        private List<ChannelData> _Channels;
        private LoggerDataAdapter _DataAdapter;

        public LoggerData()
        {
            // Setting the strings to empty means their getters throw only if null is assigned to
            // them later.
            _Channels = new List<ChannelData>();
            _Area = "";
            _Site = "";
            _LoggerName = "";
            _Comment = "";
        }

        public string Area
        {
            get
            {
                if (_Area == null)
                    throw new Exception("LoggerData: Area was not initialized");
                return _Area;
            }
            set { _Area = value; }
        }

        public string Site
        {
            get
            {
                if (_Site == null)
                    throw new Exception("LoggerData: Site was not initialized");
                return _Site;
            }
            set { _Site = value; }
        }

        public string LoggerName
        {
            get
            {
                if (_LoggerName == null)
                    throw new Exception("LoggerData: LoggerName was not initialized");
                return _LoggerName;
            }
            set { _LoggerName = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string FullLoggerName
        {
            get
            {
                // Joins the three identity parts with "/". It throws if any of them is null.
                return Area + "/" + Site + "/" + LoggerName;
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        public List<ChannelData> Channels
        {
            get { return _Channels; }
            set { _Channels = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public LoggerDataAdapter DataAdapter
        {
            get
            {
                // Throws until a DataAdapter has been assigned.
                if (_DataAdapter == null)
                    throw new Exception("LoggerData: DataAdapter was not initialized");
                return _DataAdapter;
            }
            set { _DataAdapter = value; }
        }

        public string[] GetChannelNames()
        {
            List<string> ret = new List<string>();
            foreach (ChannelData channel in Channels)
                ret.Add(channel.ChannelName);
            return ret.ToArray();
        }

        public ChannelData AddChannel(string channelName)
        {
            // Passes this object to the new channel. Names are not checked, so duplicate channel
            // names are possible.
            ChannelData item = new ChannelData(channelName, this);
            _Channels.Add(item);
            return item;
        }

        public ChannelData GetChannelByName(string channelName)
        {
            // Returns the first channel whose name matches, or null if none does.
            foreach (ChannelData channel in Channels)
                if (channel.ChannelName == channelName)
                    return channel;
            return null;
        }

        public ChannelData GetChannelById(DataFileDetailedDataEventChannel index)
        {
            // Returns the first channel whose ChannelID equals index, or null if none does.
            foreach (ChannelData channel in Channels)
                if (channel.ChannelID == index)
                    return channel;
            return null;
        }

    }
}
