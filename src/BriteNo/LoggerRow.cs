/*
 * Plain data row for one logger, holding area, site, logger ID, a timestamp, four channel strings,
 * an address, a file name and a directory. Each public property only reads or writes its matching
 * internal field, with no checks.
 */
using System;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

namespace BriteNo
{
  public class LoggerRow
  {
    /// <summary>
    /// Code in the same assembly may use these fields directly; a field and its property always
    /// hold the same value, since the property keeps no copy.
    /// </summary>
    internal string _Area;
    internal string _Site;
    internal string _LoggerID;
    internal DateTime _DateTime;
    internal string _Channel1;
    internal string _Channel2;
    internal string _Channel3;
    internal string _Channel4;
    internal LoggerAddress _Address;
    internal string _FileName;
    internal string _Directory;

    public string Area { get { return _Area; } set { _Area = value; } }
    public string Site { get { return _Site; } set { _Site = value; } }
    public string LoggerID { get { return _LoggerID; } set { _LoggerID = value; } }
    public DateTime DateTime { get { return _DateTime; } set { _DateTime = value; } }
    public string Channel1 { get { return _Channel1; } set { _Channel1 = value; } }
    public string Channel2 { get { return _Channel2; } set { _Channel2 = value; } }
    public string Channel3 { get { return _Channel3; } set { _Channel3 = value; } }
    public string Channel4 { get { return _Channel4; } set { _Channel4 = value; } }
    public LoggerAddress Address { get { return _Address; } set { _Address = value; } }
    public string FileName { get { return _FileName; } set { _FileName = value; } }
    public string Directory { get { return _Directory; } set { _Directory = value; } }
  }
}
