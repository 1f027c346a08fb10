/*
 * Shows a DevExpress ribbon print preview for a report or any printable component and keeps the
 * page setup between runs in an XML file in the user's data folder. Each preview first applies the
 * saved margins, paper, orientation, scale and fit-to-width, falling back to defaults when the
 * file cannot be read. It then blocks in a modal dialog and afterwards writes back whatever page
 * setup the preview ended with. A static PagePrintSettings carries these values between loading
 * and storing, and two event handlers remember the last printer used.
 */
using System;
using System.Text;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;

namespace BriteNo
{
    /// <summary>
    /// Serializable record of the page setup that XmlSerializer writes to and reads from the
    /// settings file; ScaleFactor stays 0 unless set, which the loader reads as no stored scale.
    /// </summary>
    public class PagePrintSettings
    {
        private bool _Landscape;
        public bool Landscape
        {
            get { return _Landscape; }
            set { _Landscape = value; }
        }

        private PaperKind _PaperKind;
        public PaperKind PaperKind
        {
            get { return _PaperKind; }
            set { _PaperKind = value; }
        }

        private string _PaperName;
        public string PaperName
        {
            get { return _PaperName; }
            set { _PaperName = value; }
        }

        private float _ScaleFactor;
        public float ScaleFactor
        {
            get { return _ScaleFactor; }
            set { _ScaleFactor = value; }
        }

        private int _AutoFitToPagesWidth;
        public int AutoFitToPagesWidth
        {
            get { return _AutoFitToPagesWidth; }
            set { _AutoFitToPagesWidth = value; }
        }

        private Margins _margins;
        public Margins Margins
        {
            get { return _margins; }
            set { _margins = value; }
        }

        /// <summary>
        /// Defaults used when no settings file can be loaded: 100 on every margin, A4, portrait,
        /// fitting to one page width.
        /// </summary>
        public PagePrintSettings()
        {
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.A4;
            AutoFitToPagesWidth = 1;
            Landscape = false;
        }
    }

    public static class PrintingPreview
    {
        static readonly string printSettingsFileFullName = Path.Combine(SelmeVia.ApplicationInfo.UsersDataPath, SETTINGS_FILENAME);

        private const string SETTINGS_FILENAME = "printSettings.xml";
         
        private static PagePrintSettings _printSettings;
        /// <summary>
        /// Created lazily with defaults on first read; loading from file replaces it with the
        /// deserialized object.
        /// </summary>
        private static PagePrintSettings printSettings
        {
            get
            {
                if (_printSettings == null)
                    _printSettings = new PagePrintSettings();
                return _printSettings;
            }
            set { _printSettings = value; }
        }

        /// <summary>
        /// Held only in memory, so the remembered printer lasts for the running process; while it
        /// is empty StartPrint leaves the printer untouched.
        /// </summary>
        private static string lastUsedPrinter = String.Empty;

        static void showPreviewAndStoreSettings(PrintPreviewRibbonFormEx previewForm, string settingsFileFullName)
        {
            // Setup must happen before ShowDialog, which blocks until the preview closes; settings
            // are stored only after it returns so changes made in the preview are captured.
            UIUtils.HidePreviewRibbonDocumentGroup(previewForm);
            UIUtils.HidePreviewRibbonParameterButton(previewForm);
            
            previewForm.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
            previewForm.PrintingSystem.PrintProgress += new PrintProgressEventHandler(PrintingSystem_PrintProgress);

            // A missing or unreadable file resets the shared settings to defaults instead of
            // keeping those of an earlier preview.
            if (!loadSettingsFromFile(previewForm.PrintingSystem, settingsFileFullName))
            {
                _printSettings = new PagePrintSettings();
                loadSettingsFromObject(previewForm.PrintingSystem, _printSettings);
            }

            previewForm.ShowDialog();
            storeSettingsToFile(previewForm.PrintingSystem, settingsFileFullName);
        }

        public static void ExecutePrintPreview(XtraReport xtraReport)
        {
            ReportPrintTool pt = new ReportPrintTool(xtraReport);
            // The report's pages are built before the preview opens, so the form has a document to
            // show and to apply settings to.
            xtraReport.CreateDocument();
            showPreviewAndStoreSettings(pt.PreviewRibbonForm, printSettingsFileFullName);
        }

        public static void ExecutePrintPreview(IPrintable component)
        {
            ExecutePrintPreview(component, printSettingsFileFullName);
        }

        public static void ExecutePrintPreview(IPrintable component, string settingsFileFullName)
        {
            // Each call gets its own printing system, and the link renders the component into it
            // before the preview and settings are applied.
            PrintPreviewRibbonFormEx previewForm = new PrintPreviewRibbonFormEx();
            PrintingSystem printingSystem = new PrintingSystem();

            previewForm.PrintingSystem = printingSystem;
            PrintableComponentLink link = new PrintableComponentLink(printingSystem);
            link.Component = component;
            link.CreateDocument();

            showPreviewAndStoreSettings(previewForm, settingsFileFullName);
        }

        private static void PrintingSystem_PrintProgress(object sender, PrintProgressEventArgs e)
        {
            // Only real output to a printer or file records the printer name; previewing does not
            // change it.
            if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPrinter || e.PrintAction == System.Drawing.Printing.PrintAction.PrintToFile)
                lastUsedPrinter = e.PageSettings.PrinterSettings.PrinterName;
        }

        private static void PrintingSystem_StartPrint(object sender, PrintDocumentEventArgs e)
        {
            // Applied at the start of each print so a printer picked in an earlier print is chosen
            // again.
            if (!String.IsNullOrEmpty(lastUsedPrinter))
                e.PrintDocument.PrinterSettings.PrinterName = lastUsedPrinter;
        }

        private static void loadSettingsFromObject(PrintingSystemBase destPrintingSystemBase, PagePrintSettings sourceSettingsObject)
        {
            destPrintingSystemBase.PageSettings.Assign(sourceSettingsObject.Margins, sourceSettingsObject.PaperKind, sourceSettingsObject.Landscape);
            // The scale is read from the shared settings, not the argument; every caller here
            // passes that same object, and a zero scale leaves the document's own value.
            if (printSettings.ScaleFactor != 0)
                destPrintingSystemBase.Document.ScaleFactor = printSettings.ScaleFactor;
            destPrintingSystemBase.Document.AutoFitToPagesWidth = sourceSettingsObject.AutoFitToPagesWidth;
        }

        private static bool loadSettingsFromFile(PrintingSystemBase printingSystemBase) { return loadSettingsFromFile(printingSystemBase, printSettingsFileFullName); }
        private static bool loadSettingsFromFile(PrintingSystemBase printingSystemBase, string settingsFile)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PagePrintSettings));
            TextReader textReader = null;
            XmlReader xmlReader = null;
            // Any failure, from a missing file to malformed XML or an error applying the values,
            // yields false; true comes only after the settings were applied. XmlResolver is null
            // so no external resources named in the XML are fetched.
            try
            {
                textReader = new StreamReader(settingsFile);
                xmlReader = new XmlTextReader(textReader) { XmlResolver = null };
                printSettings = (PagePrintSettings)serializer.Deserialize(xmlReader);
                loadSettingsFromObject(printingSystemBase, printSettings);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (xmlReader != null)
                    xmlReader.Close();
                if (textReader != null)
                    textReader.Close();
            }

            return true;
        }

        private static void storeSettingsToFile(PrintingSystemBase printingSystemBase) { storeSettingsToFile(printingSystemBase, printSettingsFileFullName); }
        /// <summary>
        /// Copies the preview's final page and document settings into the shared object, then
        /// overwrites the file as UTF-8. Errors opening or writing the file are not caught here and
        /// reach the caller after the preview has closed.
        /// </summary>
        private static void storeSettingsToFile(PrintingSystemBase printingSystemBase, string settingsFile)
        {
            printSettings.Margins = printingSystemBase.PageSettings.Margins;
            printSettings.Landscape = printingSystemBase.PageSettings.Landscape;
            printSettings.PaperKind = printingSystemBase.PageSettings.PaperKind;
            printSettings.PaperName = printingSystemBase.PageSettings.PaperName;
            printSettings.ScaleFactor = printingSystemBase.Document.ScaleFactor;
            printSettings.AutoFitToPagesWidth = printingSystemBase.Document.AutoFitToPagesWidth;

            XmlSerializer serializer = new XmlSerializer(typeof(PagePrintSettings));
            StreamWriter fileWriter = new StreamWriter(settingsFile, false, System.Text.Encoding.UTF8);
            try
            {
                serializer.Serialize(fileWriter, printSettings);
            }
            finally
            {
                if (fileWriter != null)
                    fileWriter.Close();
            }
        }
    }
}
