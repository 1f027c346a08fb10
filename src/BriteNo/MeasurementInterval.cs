using System;
namespace BriteNo
{
    /// <summary>
    /// Aufzeichnung-Datei
    /// </summary>
    public class MeasurementInterval
    {
        /// <summary>
        /// Set only by the constructor and exposed read-only.
        /// </summary>
        private String _FileName;
        private DateTime _FirstValue;
        private DateTime _LastValue;
        /// <summary>
        /// The channel fields are internal, so they are filled by code in the same assembly rather
        /// than through the constructor; until then they are null.
        /// </summary>
        internal String _Channel1;
        internal String _Channel2;
        internal String _Channel3;
        internal String _Channel4;


        /// <summary>
        /// Name der Aufzeichnungdatei
        /// </summary>
        public String FileName { get { return _FileName; } }
        /// <summary>
        /// Zeit des ersten Messwertes
        /// </summary>
        public DateTime FirstValue { get { return _FirstValue; } }
        /// <summary>
        /// Zeit des letzen Messwertes
        /// </summary>
        public DateTime LastValue { get { return _LastValue; } }
        /// <summary>
        /// Meßwert-Kanal 1
        /// </summary>
        public String Channel1 { get { return _Channel1; } }
        /// <summary>
        /// Meßwert-Kanal 2
        /// </summary>
        public String Channel2 { get { return _Channel2; } }
        /// <summary>
        /// Meßwert-Kanal 3
        /// </summary>
        public String Channel3 { get { return _Channel3; } }
        /// <summary>
        /// Meßwert-Kanal 4
        /// </summary>
        public String Channel4 { get { return _Channel4; } }


        /// <summary>Aufzeichnung-Datei
        /// </summary>
        /// <param name="aFileName">Name der Aufzeichnung-Datei</param>
        /// <param name="aFirstValue">Zeit des ersten Messwertes</param>
        /// <param name="aLastValue">Zeit des letzen Messwertes</param>
        public MeasurementInterval(String aFileName, DateTime aFirstValue, DateTime aLastValue)
        {
            // No check is made that aFirstValue is not later than aLastValue, and aFileName may be
            // null.
            _FileName = aFileName;
            _FirstValue = aFirstValue;
            _LastValue = aLastValue;
        }

    }

}
