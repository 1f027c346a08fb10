using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace BriteNo.Tests
{
    // Every resource the code reads by name must be in the assembly, or it throws at run time.
    public class ResourceTests
    {
        private static readonly Assembly Program = typeof(BriteNo.LicenseInfo).Assembly;

        [Theory]
        [InlineData("BriteNo.Properties.Resources")]
        [InlineData("SelmeVia.DialogTechnicalInformationResource")]
        [InlineData("SelmeVia.FrameworkVersionResource")]
        [InlineData("SelmeVia.NevronChart.Extension.NevronChartExportStrings")]
        public void EveryNameOfATypedResourceClassHasAValue(string aClass)
        {
            var missing = Program.GetType(aClass, true)
                .GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.PropertyType != typeof(ResourceManager) && p.PropertyType != typeof(CultureInfo))
                .Where(p => p.GetValue(null) == null)
                .Select(p => p.Name).ToList();
            Assert.Empty(missing);
        }

        [Theory]
        [InlineData("SelmeVia.HelpOpener", "UnsupportedLanguage")]
        [InlineData("SelmeVia.ByteBuffer", null)]
        [InlineData("SelmeVia.Communication.Communicator", null)]
        [InlineData("SelmeVia.Communication.SerialCommunicator", null)]
        [InlineData("SelmeVia.Communication.ModemCommunicator", null)]
        [InlineData("SelmeVia.Communication.TCPCommunicator", null)]
        [InlineData("SelmeVia.LocalizedColorEditResource", null)]
        [InlineData("SelmeVia.ODBCApi", null)]
        [InlineData("BriteNo.DataFileStatistical", null)]
        [InlineData("BriteNo.EvaluationNew.LoggerDataAdapterOnline", null)]
        [InlineData("BriteNo.EvaluationNew.EvaluationContainerOnline", null)]
        public void ResourceBasesOpenedByNameExist(string aBaseName, string aKey)
        {
            var set = new ResourceManager(aBaseName, Program).GetResourceSet(CultureInfo.InvariantCulture, true, false);
            Assert.NotNull(set);
            if (aKey != null)
                Assert.NotNull(set.GetString(aKey));
        }

        // A designer that creates a ComponentResourceManager for its class reads that class's resources.
        private static bool CreatesResourceManager(MethodInfo aMethod)
        {
            byte[] il = aMethod.GetMethodBody().GetILAsByteArray();
            for (int i = 0; i + 4 < il.Length; i++)
            {
                if (il[i] != 0x73) // newobj
                    continue;
                try
                {
                    MethodBase ctor = aMethod.Module.ResolveMethod(System.BitConverter.ToInt32(il, i + 1));
                    if (ctor.DeclaringType == typeof(System.ComponentModel.ComponentResourceManager))
                        return true;
                }
                catch (System.Exception) { }
            }
            return false;
        }

        [Fact]
        public void EveryDesignerThatReadsResourcesHasThem()
        {
            var names = Program.GetManifestResourceNames();
            var missing = Program.GetTypes()
                .Select(t => t.GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(m => m != null && CreatesResourceManager(m))
                .Select(m => m.DeclaringType.FullName)
                .Where(n => !names.Contains(n + ".resources")).ToList();
            Assert.Empty(missing);
        }

        // The names a designer reads one by one and unboxes (sizes, points, enums, flags): a
        // missing one gives null, and unboxing null throws.
        private static System.Collections.Generic.IEnumerable<string> NamesRead(MethodInfo aMethod)
        {
            byte[] il = aMethod.GetMethodBody().GetILAsByteArray();
            for (int i = 0; i + 11 < il.Length; i++)
            {
                if (il[i] != 0x72 || il[i + 5] != 0x6F || il[i + 10] != 0xA5) // ldstr, callvirt, unbox.any
                    continue;
                string name = null;
                MethodBase called = null;
                try
                {
                    name = aMethod.Module.ResolveString(System.BitConverter.ToInt32(il, i + 1));
                    called = aMethod.Module.ResolveMethod(System.BitConverter.ToInt32(il, i + 6));
                }
                catch (System.Exception) { }
                if (called != null && typeof(ResourceManager).IsAssignableFrom(called.DeclaringType)
                    && called.Name == "GetObject")
                    yield return name;
            }
        }

        [Fact]
        public void EveryValueADesignerUnboxesIsInItsResources()
        {
            var missing = Program.GetTypes()
                .Select(t => t.GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(m => m != null && CreatesResourceManager(m))
                .SelectMany(m =>
                {
                    var set = new ResourceManager(m.DeclaringType).GetResourceSet(CultureInfo.InvariantCulture, true, false);
                    return NamesRead(m).Where(n => set.GetObject(n) == null).Select(n => m.DeclaringType.Name + ": " + n);
                }).ToList();
            Assert.True(missing.Count == 0, string.Join("\n", missing));
        }

        // A table laid out by the designer takes its row and column styles from the resources
        // (LayoutSettings); the frames set the row heights by index.
        [Theory]
        [InlineData(typeof(BriteNo.EvaluationNew.FrameCombinationOffline))]
        [InlineData(typeof(BriteNo.EvaluationNew.FrameCombinationOnline))]
        public void TablesGetAStyleForEachRowAndColumn(System.Type aFrame)
        {
            using (var frame = (System.Windows.Forms.Control)System.Activator.CreateInstance(aFrame))
            {
                var table = (System.Windows.Forms.TableLayoutPanel)aFrame.GetField("tableLayoutPanel1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frame);
                Assert.Equal(table.RowCount, table.RowStyles.Count);
                Assert.Equal(table.ColumnCount, table.ColumnStyles.Count);
            }
        }
    }
}
