using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace BriteNo.Tests
{
    // J23: the units of the old version's DLWIN.MDB imported over ODBC (unixODBC, mdbtools' driver and the setup
    // stand-in stubs/AccessSetup, registered as .ci/run does), into a temporary configuration folder.
    public class OdbcImportTests : IDisposable
    {
        private static readonly FieldInfo _ConfigurationPath = typeof(ApplicationDefs).GetField("_ConfigurationPath", BindingFlags.NonPublic | BindingFlags.Static);
        // A fixed data store holds the file, so every run finds the system data source the first one made.
        private static readonly string _Store = Path.Combine(Path.GetTempPath(), "BriteNoOdbc");
        private readonly object _OldPath = _ConfigurationPath.GetValue(null);
        private readonly string _OldDataPath = ApplicationOptions.DataPath;
        private readonly LogFile _OldLog = Program.LogFile;
        private readonly string _Path = Path.Combine(Path.GetTempPath(), "BriteNoConfig" + Guid.NewGuid().ToString("N"));

        public OdbcImportTests()
        {
            Directory.CreateDirectory(_Store);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DLWIN.MDB"), Path.Combine(_Store, "DLWIN.MDB"), true);
            ApplicationOptions.DataPath = _Store;
            Directory.CreateDirectory(_Path);
            _ConfigurationPath.SetValue(null, _Path);
            Program.LogFile = new LogFile(Path.Combine(_Path, "log.txt"));
            UnitCollection.GetDataSource().Clear();
        }

        public void Dispose()
        {
            Program.LogFile.Close();
            Program.LogFile = _OldLog;
            ApplicationOptions.DataPath = _OldDataPath;
            _ConfigurationPath.SetValue(null, _OldPath);
            UnitCollection.GetDataSource().Clear();
            Directory.Delete(_Path, true);
        }

        [Fact]
        public void UnitsOfTheOldDatabaseAreImportedOnce()
        {
            // What the Import units button runs (DataImport.Units), without its error box.
            MethodInfo import = typeof(DataImport).GetMethod("processUnits", BindingFlags.NonPublic | BindingFlags.Static);
            import.Invoke(null, new object[] { false });
            import.Invoke(null, new object[] { false });

            UnitCollection.GetDataSource().Clear();
            UnitCollection.Load();
            Assert.Equal(new[] { "A V Kh 0.5 consumption", "A V °C 10", "A mA bar 0.0625", "D Imp kWh 0.1", "D Imp m³ 0.01", "D Imp m³/h 0.01 consumption" },
                UnitCollection.GetDataSource().Select(u => (u.IsPulse ? "D " : "A ") + u.MeasuringUnit + " " + u.DisplayUnit + " " + u.DisplayFactor
                    + (u.IsConsumption ? " consumption" : "")).OrderBy(s => s, StringComparer.Ordinal));
            // The 4th row has no counter quotient: skipped, once for each import.
            Assert.Equal(2, Program.LogFile.GetMessages().Count(m => m.Color == Color.Red && m.Message.StartsWith("4 ")));
        }
    }
}
