using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriteNo;
using BriteNo.EvaluationNew;
using Xunit;

namespace BriteNo.Tests
{
    // Data downloaded by the program's own protocol from the logger stand-in, evaluated as FormChart does.
    [Collection("Data folder")]
    public class EvaluationTests
    {
        private const string ID = DownloadedDataFixture.ID;
        private readonly string _DataPath;

        public EvaluationTests(DownloadedDataFixture aData)
        {
            _DataPath = aData.DataPath;
        }

        // As FormChart.EvaluateOffline: display interval, mean interval, then the evaluator's synchronous run.
        private ValueAtTime[][] Evaluate(EvaluationContainerOffline aContainer)
        {
            aContainer.InitDisplayInterval(DateTime.Now);
            aContainer.UpdateMeanInterval();
            aContainer.InitZoomHistory();
            // AsyncEvaluator.work without the main window's log: each active evaluation over the evaluate interval.
            return aContainer.GetEvaluations(true).Select(e => e.Evaluate(aContainer.EvaluateInterval, null)).ToArray();
        }

        private EvaluationContainerOffline Container(string aChannel, params Type[] aTypes)
        {
            EvaluationContainerOffline container = new EvaluationContainerOffline(_DataPath);
            foreach (Type type in aTypes)
                container.AddBasicEvaluationOffline("AREA1", "SITE1", ID, aChannel, type);
            return container;
        }

        // The values stored in [aFrom, aTo) and the one still in force at aFrom.
        private static double?[] InBucket(ValueAtTime[] aAll, DateTime aFrom, DateTime aTo)
        {
            List<double?> inside = aAll.Where(v => v.TimeStamp >= aFrom && v.TimeStamp < aTo && v.Value.HasValue).Select(v => v.Value).ToList();
            double?[] before = aAll.Where(v => v.TimeStamp < aFrom && v.Value.HasValue).Select(v => v.Value).ToArray();
            if (inside.Count > 0 && before.Length > 0)
                inside.Add(before[before.Length - 1]);
            return inside.ToArray();
        }

        // Quick evaluation: minimum, maximum and average of each mean interval agree with the channel's stored values in it.
        [Fact]
        public void MinimumMaximumAndAverageOfEachIntervalComeFromItsValues()
        {
            EvaluationContainerOffline container = Container("ANALOG3", typeof(EvaluationAllValues), typeof(EvaluationMin), typeof(EvaluationMax), typeof(EvaluationAverage));
            ValueAtTime[][] values = Evaluate(container);
            ValueAtTime[] all = values[0];
            Assert.True(all.Count(v => v.Value.HasValue) > 100);
            int filled = 0;
            for (int i = 0; i < values[1].Length; i++)
            {
                DateTime from = values[1][i].TimeStamp;
                DateTime to = container.MeanInterval.GetNextTimeStamp(from);
                double?[] inside = InBucket(all, from, to);
                // The values of the interval that begins at the upper bound lie past the evaluated ones.
                if (inside.Length == 0 || from >= container.EvaluateInterval.UpperBound)
                    continue;
                filled++;
                Assert.Equal(inside.Min().Value, values[1][i].Value.Value, 6);
                Assert.Equal(inside.Max().Value, values[2][i].Value.Value, 6);
                Assert.InRange(values[3][i].Value.Value, inside.Min().Value - 1e-6, inside.Max().Value + 1e-6);
            }
            Assert.True(filled > 20);
        }

        // A combination divided by the constant 0 gives infinite values, and its evaluation ends.
        [Fact]
        public void DivisionByZeroGivesInfiniteValuesAndEnds()
        {
            EvaluationContainerOffline container = new EvaluationContainerOffline(_DataPath);
            container.AddBasicEvaluationOffline(new[] { "AREA1" }, new[] { "SITE1" }, new[] { ID }, new[] { "ANALOG3" }, typeof(EvaluationAverage), new string[0], "/", 0.0);
            System.Threading.Tasks.Task<ValueAtTime[][]> run = System.Threading.Tasks.Task.Run(() => Evaluate(container));
            Assert.True(run.Wait(TimeSpan.FromMinutes(2)));
            Assert.Contains(run.Result[0], v => v.Value.HasValue && double.IsInfinity(v.Value.Value));
        }

        // The consumption of a coarse interval is the sum of the fine intervals in it; an interval that begins
        // before the channel's first stored value counts none.
        [Fact]
        public void CoarseConsumptionIsTheSumOfTheFineIntervalsInIt()
        {
            EvaluationContainerOffline container = Container("PULSE1", typeof(EvaluationAllValues), typeof(EvaluationConsumption));
            ValueAtTime[][] values = Evaluate(container);
            DateTime first = values[0].Where(v => v.Value.HasValue).Min(v => v.TimeStamp);
            ValueAtTime[] fine = values[1];
            container.AutomaticMeanInterval = false;
            container.MeanInterval = new MeanInterval(30, MeanInterval.UnitType.Minute);
            ValueAtTime[] coarse = container.GetEvaluations(true)[1].Evaluate(container.EvaluateInterval, null);

            Assert.Contains(coarse, v => v.Value > 0);
            // The fine intervals end with the one that begins at the upper bound.
            foreach (ValueAtTime interval in coarse.Where(v => v.TimeStamp < container.EvaluateInterval.UpperBound))
            {
                DateTime to = container.MeanInterval.GetNextTimeStamp(interval.TimeStamp);
                if (interval.TimeStamp <= first && first < to)
                    Assert.Equal(0, interval.Value ?? 0);
                else
                    Assert.Equal(fine.Where(v => v.TimeStamp >= interval.TimeStamp && v.TimeStamp < to).Sum(v => v.Value ?? 0), interval.Value ?? 0, 6);
            }
        }

        // An evaluation saved as .cdle loads back with its curves and comment and gives the same values.
        [Fact]
        public void SavedEvaluationLoadsBackAndEvaluatesAlike()
        {
            EvaluationContainerOffline saved = Container("PULSE1", typeof(EvaluationConsumption), typeof(EvaluationMax));
            saved.Comment = "Boiler room";
            ValueAtTime[][] before = Evaluate(saved);
            string file = Path.Combine(_DataPath, "Combination1.cdle");
            saved.Save(file);

            EvaluationContainerOffline loaded = new EvaluationContainerOffline(_DataPath);
            loaded.Load(file);
            Assert.Equal("Boiler room", loaded.Comment);
            Assert.Equal(new[] { typeof(EvaluationConsumption), typeof(EvaluationMax) }, loaded.GetEvaluations(true).Select(e => e.GetType()));
            Assert.All(loaded.GetEvaluations(true), e => Assert.Equal("PULSE1", e.DefaultChannel.ChannelName));
            ValueAtTime[][] after = Evaluate(loaded);
            for (int i = 0; i < before.Length; i++)
                Assert.Equal(before[i].Select(v => v.Value), after[i].Select(v => v.Value));
        }

        // Each of the eight curves a chart holds fills its columns of the evaluation window's table,
        // the eighth a consumption with its counter value. Each missing display unit is answered No.
        [Fact]
        public void EveryCurveOfAFullChartFillsItsTableColumns()
        {
            EvaluationContainerOffline container = new EvaluationContainerOffline(_DataPath);
            foreach (Type type in new[] { typeof(EvaluationAllValues), typeof(EvaluationMax) })
                foreach (string channel in new[] { "ANALOG3", "ANALOG4", "PULSE1" })
                    container.AddBasicEvaluationOffline("AREA1", "SITE1", ID, channel, type);
            container.AddBasicEvaluationOffline("AREA1", "SITE1", ID, "PULSE2", typeof(EvaluationAllValues));
            container.AddBasicEvaluationOffline("AREA1", "SITE1", ID, "PULSE2", typeof(EvaluationConsumption));
            // As FormBrowse's File > New after the curves dialog, the main window in its own folders.
            using (new StartFolders())
            {
                ApplicationOptions.DataPath = _DataPath;
                StartTests.WithMainWindow(browse =>
                {
                    FormChart form = FormChart.CreateOffline(browse);
                    StartTests.Answering(() => form.EvaluateOffline(browse, container), DialogResult.No);
                    DateTime limit = DateTime.Now.AddMinutes(2);
                    while (!form.Visible && DateTime.Now < limit)
                        Application.DoEvents();
                    DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(FormChart).GetField("gridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    foreach (string column in new[] { "Value0", "Value7", "CounterValue7" })
                        Assert.Contains(Enumerable.Range(0, view.RowCount), r => view.GetRowCellValue(r, column) != null);
                    form.Close();
                });
            }
            ApplicationOptions.DataPath = _DataPath;
        }

        // A file that is no evaluation throws and leaves the open evaluation as it was.
        [Fact]
        public void CorruptEvaluationFileLeavesTheContainerUnchanged()
        {
            EvaluationContainerOffline container = Container("PULSE1", typeof(EvaluationConsumption));
            string file = Path.Combine(_DataPath, "Broken.cdle");
            File.WriteAllText(file, "<EvaluationContainerOffline><Evaluations>");
            Assert.ThrowsAny<Exception>(() => container.Load(file));
            Assert.Single(container.GetEvaluations(true));
        }

        // A channel that the newest detailed file does not hold is refused each time, and the
        // logger's other curves still evaluate and clear.
        [Fact]
        public void AChannelMissingFromTheDetailedFileIsRefusedEachTimeAndLeavesTheOthersWhole()
        {
            EvaluationContainerOffline container = Container("ANALOG3", typeof(EvaluationMax));
            for (int i = 0; i < 2; i++)
                Assert.ThrowsAny<Exception>(() => container.AddBasicEvaluationOffline("AREA1", "SITE1", ID, "ANALOG9", typeof(EvaluationMax)));
            Assert.Single(Evaluate(container));
            container.ClearLoadedValues();
        }

        // Quick evaluation on a fresh machine: the unit the user saved for the consumption of the first analog channel
        // (display unit of his choice) serves the next channel with the same measuring unit; InitUnits
        // asks nothing more, as GetDisplayFactor finds that unit too. The consumption of each whole
        // interval per second lies between the readings held in it.
        [Fact]
        public void AnalogConsumptionUnitSavedForOneChannelServesTheNext()
        {
            FieldInfo configurationPath = typeof(ApplicationDefs).GetField("_ConfigurationPath", BindingFlags.NonPublic | BindingFlags.Static);
            object oldPath = configurationPath.GetValue(null);
            string path = Path.Combine(_DataPath, "Configuration");
            Directory.CreateDirectory(path);
            configurationPath.SetValue(null, path);
            try
            {
                UnitCollection.GetDataSource().Clear();
                EvaluationContainerOffline container = Container("ANALOG3", typeof(EvaluationConsumption));
                container.AddBasicEvaluationOffline("AREA1", "SITE1", ID, "ANALOG4", typeof(EvaluationConsumption));
                container.AddBasicEvaluationOffline("AREA1", "SITE1", ID, "ANALOG4", typeof(EvaluationAllValues));
                UnitCollection.Add(new Unit(false, "%", true) { DisplayUnit = "%h" });
                UnitCollection.Save();
                bool result = false;
                Assert.Empty(StartTests.Answering(() => result = EvaluationContainer.InitUnits(null, container.GetEvaluations(true)[1]), DialogResult.Cancel));
                Assert.True(result);
                Assert.Single(UnitCollection.GetDataSource());

                ValueAtTime[][] values = Evaluate(container);
                DateTime first = values[2].First(v => v.Value.HasValue).TimeStamp, last = values[2].Last(v => v.Value.HasValue).TimeStamp;
                int whole = 0;
                foreach (ValueAtTime interval in values[1].Where(v => v.TimeStamp > first))
                {
                    DateTime to = container.MeanInterval.GetNextTimeStamp(interval.TimeStamp);
                    double?[] held = InBucket(values[2], interval.TimeStamp, to);
                    if (to > last || held.Length == 0)
                        continue;
                    whole++;
                    Assert.InRange(interval.Value.Value / (to - interval.TimeStamp).TotalSeconds, held.Min().Value - 1e-6, held.Max().Value + 1e-6);
                }
                Assert.True(whole > 20);
            }
            finally
            {
                configurationPath.SetValue(null, oldPath);
                UnitCollection.GetDataSource().Clear();
            }
        }

        // A sample value falls into the histogram interval whose lower bound it reaches; below the
        // first bound and from the last bound on it is counted apart.
        [Theory]
        [InlineData(-1.0, 0)]
        [InlineData(0.0, 1)]
        [InlineData(4.99, 1)]
        [InlineData(5.0, 2)]
        [InlineData(10.0, 3)]
        public void HistogramCountsEachSampleInItsInterval(double aX, int aSlot)
        {
            Histogram histogram = new Histogram(new HistogramSettings(0, 10, 2));
            histogram.BuildHistogramFromSample(new List<HistogramSampleItem> { new HistogramSampleItem(aX, 2.5), new HistogramSampleItem(7, 1) });
            Assert.Equal(3.5, histogram.Sum);
            Assert.Equal(aSlot == 2 ? 3.5 : 2.5, histogram.IntervalSums[aSlot]);
            Assert.Equal(1.0, histogram.IntervalSums[2] - (aSlot == 2 ? 2.5 : 0));
        }
    }
}
