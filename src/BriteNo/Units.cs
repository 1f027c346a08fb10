/*
 * Keeps a process-wide list of unit definitions, read from and written to an XML file with
 * XmlSerializer. It answers the lookups used to pick display units and display factors for
 * channels. The private List property loads the file whenever the list is empty, so most public
 * calls load on first use. Count and Save read the field directly and see an empty list until
 * something has gone through List. Lookups that build a probe Unit rely on whatever equality Unit
 * defines, while the name searches compare strings ignoring case.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using BriteNo.EvaluationNew;

namespace BriteNo
{
    #region Units

    /// <summary>
    /// The root element is named "Units", and each entry serializes as a Unit.
    /// </summary>
    [XmlRootAttribute("Units", IsNullable = false)]
    public class Units : List<Unit>
    {
        public Units()
        {
        }
    }

    #endregion Units

    #region UnitCollectionClass

    public static class UnitCollection
    {
        #region Fields

        /// <summary>
        /// One list shared by all callers, with no locking.
        /// </summary>
        private static Units list = new Units();

        #endregion


        #region Properties

        private static Units List
        {
            get
            {
                // If the file is missing or holds no units, the list stays empty and every access
                // tries to load again.
                if (list.Count == 0)
                {
                    Load();
                }
                return list;
            }
        }

        public static int Count
        {
            get { return list.Count; }
        }

        #endregion

        #region Methods

        public static List<Unit> GetDataSource()
        {
            return List;
        }

        public static void Load()
        {
            // Without the file, the current list is left unchanged.
            if (File.Exists(ApplicationDefs.UnitDefinitionsFileName))
            {
                FileStream _FileStream = new FileStream(ApplicationDefs.UnitDefinitionsFileName, FileMode.Open, FileAccess.Read);
                try
                {
                    XmlSerializer _Serializer = new XmlSerializer(typeof(Units));
                    // Replaces the whole list contents; a malformed file throws and leaves the previous
                    // list in place.
                    Units _Loaded = (Units)_Serializer.Deserialize(_FileStream);
                    list.Clear();
                    list.AddRange(_Loaded);
                }
                finally
                {
                    _FileStream.Close();
                }
            }
        }

        public static void Save()
        {
            XmlSerializer _Serializer = new XmlSerializer(typeof(Units));
            // Overwrites the file. A Save before any load writes an empty list.
            TextWriter _TextWriter = new StreamWriter(ApplicationDefs.UnitDefinitionsFileName);
            try
            {
                _Serializer.Serialize(_TextWriter, list);
            }
            finally
            {
                if (_TextWriter != null)
                {
                    _TextWriter.Close();
                }
            }
        }

        public static void Add(Unit unit)
        {
            // IndexOf uses Unit's equality, so a unit equal to an existing one throws instead of
            // being added.
            if (List.IndexOf(unit) == -1)
            {
                list.Add(unit);
            }
            else
            {
                throw new Exception("Duplicate key in units.xml file");
            }
        }

        public static void Remove(Unit unit)
        {
            // Also matches through Unit's equality, and does nothing when there is no match.
            List.Remove(unit);
        }

        public static Unit GetUnitByKey(bool isPulse, string measuringUnit, bool isConsumption, string displayUnit)
        {
            // The probe carries the four key fields. The stored instance is returned, not the
            // probe.
            Unit _Unit = new Unit();
            _Unit.IsPulse = isPulse;
            _Unit.IsConsumption = isConsumption;
            _Unit.MeasuringUnit = measuringUnit;
            _Unit.DisplayUnit = displayUnit;
            int _Index = List.IndexOf(_Unit);
            if (_Index == -1)
            {
                return null;
            }
            else
            {
                return list[_Index];
            }
        }

        public static Unit GetFirstUnitByKey(bool isPulse, string measuringUnit, bool isConsumption)
        {
            foreach (Unit _Unit in List)
            {
                // Compares the measuring unit ignoring case and returns the first match in file
                // order.
                if (_Unit.IsPulse == isPulse && _Unit.IsConsumption == isConsumption && String.Compare(_Unit.MeasuringUnit, measuringUnit, true) == 0)
                {
                    return _Unit;
                }
            }
            return null;
        }

        #region GetDisplayFactor

        public static double GetDisplayFactor(ChannelData channel, bool isConsumption, ref string displayUnit)
        {
            Unit _Unit = null;
            // Fallback order: first the requested display unit, then the channel's own display
            // unit, then (for analog consumption) the first unit with the same measuring unit,
            // else a new Unit built from the channel. The chosen unit's display unit is written
            // back through displayUnit.
            if (displayUnit != null && displayUnit != "")
            {
                _Unit = GetUnitByKey(channel.IsPulse, channel.MeasuringUnit, isConsumption, displayUnit);
            }
            if (_Unit == null)
            {
                _Unit = GetUnitByKey(channel.IsPulse, channel.MeasuringUnit, isConsumption, channel.DisplayUnit);
            }
            if (_Unit == null && !channel.IsPulse)
            {
                if (isConsumption)
                {
                    _Unit = GetFirstUnitByKey(channel.IsPulse, channel.MeasuringUnit, isConsumption);
                }
            }
            if (_Unit == null)
            {
                _Unit = new Unit(channel, isConsumption);
            }
            displayUnit = _Unit.DisplayUnit;
            return _Unit.DisplayFactor;
        }

        #endregion GetDisplayFactor

        public static string[] GetDisplayUnits(ChannelData channel, bool isConsumption)
        {
            List<string> _DisplayUnits = new List<string>();
            foreach (Unit _Unit in List)
            {
                // The measuring unit is compared case-sensitively here, while duplicate display
                // units are dropped ignoring case.
                if (_Unit.IsPulse == channel.IsPulse && _Unit.IsConsumption == isConsumption && _Unit.MeasuringUnit == channel.MeasuringUnit && !containsCaseInsensitive(_Unit.DisplayUnit, _DisplayUnits))
                {
                    _DisplayUnits.Add(_Unit.DisplayUnit);
                }
            }
            if (isConsumption)
            {
                // Pulse consumption also offers the raw measuring unit. Non-consumption always
                // offers the channel's display unit.
                if (channel.IsPulse && !containsCaseInsensitive(channel.MeasuringUnit, _DisplayUnits))
                {
                    _DisplayUnits.Add(channel.MeasuringUnit);
                }
            }
            else
            {
                if (!containsCaseInsensitive(channel.DisplayUnit, _DisplayUnits))
                {
                    _DisplayUnits.Add(channel.DisplayUnit);
                }
            }
            return _DisplayUnits.ToArray();
        }

        public static string[] GetMeasurementUnits(bool isPulse)
        {
            List<string> _MeasurementUnits = new List<string>();
            foreach (Unit _Unit in List)
            {
                // List.IndexOf on strings is case-sensitive, so "kWh" and "KWH" both appear.
                if (_Unit.IsPulse == isPulse && _MeasurementUnits.IndexOf(_Unit.MeasuringUnit) == -1)
                {
                    _MeasurementUnits.Add(_Unit.MeasuringUnit);
                }
            }
            return _MeasurementUnits.ToArray();
        }

        public static string[] GetDisplayUnits(bool isPulse, bool isConsumption)
        {
            List<string> _DisplayUnits = new List<string>();
            foreach (Unit _Unit in List)
            {
                if (_Unit.IsPulse == isPulse && _Unit.IsConsumption == isConsumption && _DisplayUnits.IndexOf(_Unit.DisplayUnit) == -1)
                {
                    _DisplayUnits.Add(_Unit.DisplayUnit);
                }
            }
            return _DisplayUnits.ToArray();
        }

        #region Private

        private static bool containsCaseInsensitive(string search, List<string> stringList)
        {
            foreach (string s in stringList)
            {
                // The true argument makes String.Compare ignore case.
                if (String.Compare(search, s, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion Private
        #endregion Methods

    }

    #endregion UnitCollectionClass
}
