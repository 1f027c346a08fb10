// Stand-in for the missing BriteNo.DefaultChartSettings: written from this program's calls; the default chart and curve styles in DefaultChartSettings.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BriteNo
{
    public static class DefaultChartSettings
    {
        // The file's root element. LicenseInfo keeps its own "ChartKey" element under it; Store keeps that element.
        [XmlRoot("DefaultChartSettings")]
        public class Defaults
        {
            private ChartSettings _Chart = new ChartSettings();
            private List<CurveSettings> _Curves = new List<CurveSettings>();

            public ChartSettings Chart
            {
                get { return _Chart; }
                set { _Chart = value; }
            }

            // One style per curve, MaxCurveCount in all after Load.
            public List<CurveSettings> Curves
            {
                get { return _Curves; }
            }

            // Curves a chart can show at once; read-only, so it is not stored.
            public int MaxCurveCount
            {
                get { return coMaxCurveCount; }
            }
        }

        private const int coMaxCurveCount = 8;
        private const string coLicenseElement = "ChartKey";

        /// <summary>
        /// Built in the static initializer, so Settings is never null even when Load is never
        /// called.
        /// </summary>
        private static Defaults _Settings = CreateDefaults();

        public static Defaults Settings
        {
            get { return _Settings; }
        }

        private static Defaults CreateDefaults()
        {
            Defaults result = new Defaults();
            FillCurves(result);
            return result;
        }

        // Adds the default styles of CurveSettings for the curves that are missing.
        private static void FillCurves(Defaults aDefaults)
        {
            // Starts at the current count: a file with 3 curves gets defaults for curves 3 to 7,
            // and one with more than 8 is left as it is.
            for (int i = aDefaults.Curves.Count; i < coMaxCurveCount; i++)
            {
                aDefaults.Curves.Add(CurveSettings.GetDefault(i));
            }
        }

        // A missing or unreadable file gives the defaults.
        public static void Load()
        {
            Defaults result = null;
            if (File.Exists(ApplicationDefs.DefaultChartStylesFileName))
            {
                try
                {
                    using (XmlTextReader reader = new XmlTextReader(ApplicationDefs.DefaultChartStylesFileName))
                    {
                        // No DTD processing and no resolver, so reading the file fetches nothing
                        // outside it.
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        reader.XmlResolver = null;
                        result = (Defaults)new XmlSerializer(typeof(Defaults)).Deserialize(reader);
                    }
                }
                catch (Exception)
                {
                    // Any failure, including a file of another shape, falls back to the defaults
                    // below.
                    result = null;
                }
            }
            if (result == null)
            {
                result = CreateDefaults();
            }
            // Tops up a file that was read as well, so Curves always holds at least MaxCurveCount
            // entries.
            FillCurves(result);
            _Settings = result;
        }

        public static void Store()
        {
            string fileName = ApplicationDefs.DefaultChartStylesFileName;
            // XmlSerializer writes only the members of Defaults, so the licence element is read
            // from the old file before it is overwritten and appended again below.
            string licenseText = null;
            if (File.Exists(fileName))
            {
                try
                {
                    XmlDocument old = new XmlDocument();
                    old.XmlResolver = null;
                    old.Load(fileName);
                    // The indexer gives the first child element of that name, or null.
                    XmlElement element = old.DocumentElement[coLicenseElement];
                    if (element != null)
                    {
                        licenseText = element.InnerText;
                    }
                }
                catch (XmlException)
                {
                }
            }

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            // The writer must be disposed before DocumentElement is used, since the serialized
            // root lands in the document only then.
            using (XmlWriter writer = doc.CreateNavigator().AppendChild())
            {
                new XmlSerializer(typeof(Defaults)).Serialize(writer, _Settings);
            }
            if (licenseText != null)
            {
                XmlElement element = doc.CreateElement(coLicenseElement);
                element.InnerText = licenseText;
                doc.DocumentElement.AppendChild(element);
            }
            doc.Save(fileName);
        }

        public static void RestoreDefaultCurves()
        {
            // Changes only the settings in memory; Store writes them.
            _Settings.Curves.Clear();
            FillCurves(_Settings);
        }
    }
}
