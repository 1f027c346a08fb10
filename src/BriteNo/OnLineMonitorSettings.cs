using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriteNo
{
  /// <summary>
  /// Display range for one curve of a channel, identified by area, site, logger and channel
  /// strings.
  /// </summary>
  public class OnLineCurveSettings
  {
    string _Area;
    string _Site;
    string _Logger;
    string _Channel;
    double _RangeFrom;
    /// <summary>
    /// A curve that is never given a range shows 0 to 1.
    /// </summary>
    double _RangeTo = 1.0;

    /// <summary>
    /// These four are written as XML attributes, while the ranges become child elements.
    /// </summary>
    [XmlAttribute]
    public string Area
    {
      get { return _Area; }
      set { _Area = value; }
    }

    [XmlAttribute]
    public string Site
    {
      get { return _Site; }
      set { _Site = value; }
    }

    [XmlAttribute]
    public string Logger
    {
      get { return _Logger; }
      set { _Logger = value; }
    }

    [XmlAttribute]
    public string Channel
    {
      get { return _Channel; }
      set { _Channel = value; }
    }

    public double RangeFrom
    {
      get { return _RangeFrom; }
      set { _RangeFrom = value; }
    }

    public double RangeTo
    {
      get { return _RangeTo; }
      set { _RangeTo = value; }
    }

    /// <summary>
    /// XmlSerializer needs this parameterless constructor to create instances when reading.
    /// </summary>
    public OnLineCurveSettings()
    {
    }

    public OnLineCurveSettings(string aArea, string aSite, string aLogger, string aChannel,
      double aRangeFrom, double aRangeTo)
    {
      _Area = aArea;
      _Site = aSite;
      _Logger = aLogger;
      _Channel = aChannel;
      _RangeFrom = aRangeFrom;
      _RangeTo = aRangeTo;
    }
  }

  /// <summary>
  /// Online monitor settings: a timer interval, a time scale and a most-recently-used list of curve
  /// settings, stored as XML in the file named by ApplicationDefs. Load returns null when the file
  /// is missing or cannot be read, so callers must supply defaults.
  /// </summary>
  public class OnLineMonitorSettings
  {
    int _TimerInterval;
    int _TimeScale;
    List<OnLineCurveSettings> _CurveSettings = new List<OnLineCurveSettings>();

    public int TimerInterval
    {
      get { return _TimerInterval; }
      set { _TimerInterval = value; }
    }

    public int TimeScale
    {
      get { return _TimeScale; }
      set { _TimeScale = value; }
    }

    public List<OnLineCurveSettings> CurveSettings
    {
      get { return _CurveSettings; }
      set { _CurveSettings = value; }
    }

    /// <summary>
    /// Returns the first entry whose four keys match exactly by ordinal string equality, where null
    /// matches null; returns null if none match.
    /// </summary>
    public OnLineCurveSettings GetCurveSettings(string aArea, string aSite,
      string aLogger, string aChannel)
    {
      foreach(OnLineCurveSettings item in _CurveSettings)
      {
        if(item.Area == aArea && item.Site == aSite && item.Logger == aLogger && item.Channel == aChannel)
          return item;
      }

      return null;
    }

    /// <summary>
    /// Removes any entry with the same four keys, then puts the new one at the front. Example:
    /// storing B into [A, B, C] gives [B, A, C].
    /// </summary>
    public void StoreCurveSettings(OnLineCurveSettings aSettings)
    {
      for(int i = 0; i < _CurveSettings.Count; i++)
      {
        OnLineCurveSettings item = _CurveSettings[i];
        if(item.Area == aSettings.Area && item.Site == aSettings.Site && item.Logger == aSettings.Logger &&
          item.Channel == aSettings.Channel)
        {
          _CurveSettings.RemoveAt(i);
          break;
        }
      }

      // Trimming to 49 entries first means the list holds at most 50 after the insert, dropping
      // the oldest.
      while(_CurveSettings.Count >= 50)
        _CurveSettings.RemoveAt(49);

      _CurveSettings.Insert(0, aSettings);
    }

    public static OnLineMonitorSettings Load()
    {
      OnLineMonitorSettings result = null;
      string fileName = ApplicationDefs.OnLineMonitorSettingsFileName;
      if(File.Exists(fileName))
      {
        // FileAccess.Read opens the file read-only.
        FileStream _readStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        try
        {
          XmlSerializer _serializer = new XmlSerializer(typeof(OnLineMonitorSettings));
          result = (OnLineMonitorSettings)_serializer.Deserialize(_readStream);
        }
        catch
        { }

        // The stream is closed whether or not deserialization succeeded.
        _readStream.Close();
      }

      return result;
    }

    public void Save()
    {
      try
      {
        XmlSerializer _serializer = new XmlSerializer(typeof(OnLineMonitorSettings));
        TextWriter _textWriter = new StreamWriter(ApplicationDefs.OnLineMonitorSettingsFileName);
        _serializer.Serialize(_textWriter, this);
        _textWriter.Close();
      }
      catch(Exception _exception)
      {
        // A failed save is reported to the user in a message box and not rethrown.
        XtraMessageBox.Show(_exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }
}
