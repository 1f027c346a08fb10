/*
 * Describes dial-up modems and the AT command lists sent to them, and keeps them in an XML file. A
 * ModemDefinition holds port settings and three ordered ModemCommandCollection lists, each made of
 * ModemCommand entries. Each entry parses its raw text into an ATCommandSequence when it is
 * assigned. ModemDefinitions loads the XML file lazily on first access to its List, and Save
 * writes the same shared collection back.
 */
namespace BriteNo
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Globalization;
    using System;
    using System.IO;
    using System.Text;

    #region Document Type : TModemDefinition

    /// <summary>
    /// Compared field by field through IsEqual, and fillable with stock command lists through the
    /// LoadDefault methods.
    /// </summary>
    public class ModemDefinition
    {
        private string _Header;
        private string _Port;
        private int _BaudRate;
        /// <summary>
        /// Default used when a definition is created without an explicit value.
        /// </summary>
        private int _DialTimeout = 60;
        private ModemCommandCollection _Init;
        private ModemCommandCollection _Setup;
        private ModemCommandCollection _Disconnect;

        public string Header
        {
            get
            {
                return this._Header;
            }
            set
            {
                this._Header = value;
            }
        }

        public string Port
        {
            get
            {
                return this._Port;
            }
            set
            {
                this._Port = value;
            }
        }

        public int BaudRate
        {
            get
            {
                return this._BaudRate;
            }
            set
            {
                this._BaudRate = value;
            }
        }

        public int DialTimeout
        {
            get
            {
                return this._DialTimeout;
            }
            set
            {
                this._DialTimeout = value;
            }
        }

        /// <summary>
        /// Created empty on first read, so callers and IsEqual never see a null list even when none
        /// was assigned or deserialized.
        /// </summary>
        public ModemCommandCollection Init
        {
            get
            {
                if (this._Init == null)
                    this._Init = new ModemCommandCollection();
                return this._Init;
            }
            set { this._Init = value; }
        }

        public ModemCommandCollection Setup
        {
            get
            {
                if (this._Setup == null)
                    this._Setup = new ModemCommandCollection();
                return this._Setup;
            }
            set { this._Setup = value; }
        }

        public ModemCommandCollection Disconnect
        {
            get
            {
                if (this._Disconnect == null)
                    this._Disconnect = new ModemCommandCollection();
                return this._Disconnect;
            }
            set { this._Disconnect = value; }
        }

        /// <summary>
        /// Goes through the lazy getters, so an unset list on one side equals an empty list on the
        /// other. The lists are compared in order, so the same commands in a different order count
        /// as different.
        /// </summary>
        public bool IsEqual(ModemDefinition aNother)
        {
            bool aResult =
                this._Header == aNother._Header &&
                this._Port == aNother._Port &&
                this._BaudRate == aNother._BaudRate &&
                this._DialTimeout == aNother._DialTimeout;
            if (!aResult)
                return false;
            if (!this.Init.IsEqual(aNother.Init))
                return false;
            if (!this.Setup.IsEqual(aNother.Setup))
                return false;
            if (!this.Disconnect.IsEqual(aNother.Disconnect))
                return false;
            return true;
        }

        /// <summary>
        /// Builds a new collection on every read, so callers may change the result without
        /// affecting later reads; the '|' turns into a carriage return when parsed.
        /// </summary>
        public static ModemCommandCollection DefaultInitCommands
        {
            get
            {
                ModemCommandCollection result = new ModemCommandCollection();

                ModemCommand item;
                item = new ModemCommand();
                item.ATCommand = "ATE0|";
                item.ExpectedAnswer = "OK";
                item.Meaning = "Echo Off";
                result.Add(item);
                return result;
            }
        }

        public static ModemCommandCollection DefaultConnectCommands
        {
            get
            {
                ModemCommandCollection result = new ModemCommandCollection();

                ModemCommand item;
                item = new ModemCommand();
                // Expects the text CONNECT as the answer to the dial command.
                item.ATCommand = "ATDT*|";
                item.ExpectedAnswer = "CONNECT";
                item.Meaning = "Dial";
                result.Add(item);
                return result;
            }
        }

        public static ModemCommandCollection DefaultDisconnectCommands
        {
            get
            {
                ModemCommandCollection result = new ModemCommandCollection();

                ModemCommand item;
                item = new ModemCommand();
                // Has no '|', so no carriage return is appended to this escape sequence.
                item.ATCommand = "+++";
                item.ExpectedAnswer = "OK";
                item.Meaning = "Command Mode";
                result.Add(item);
                item = new ModemCommand();
                item.ATCommand = "ATH|";
                item.ExpectedAnswer = "OK";
                item.Meaning = "Hang-up";
                result.Add(item);
                return result;
            }
        }

        /// <summary>
        /// Replaces, rather than appends to, the current Init list.
        /// </summary>
        public void LoadDefaultInit()
        {
            this.Init.Clear();
            this.Init.AddRange(ModemDefinition.DefaultInitCommands);
        }

        public void LoadDefaultConnect()
        {
            this.Setup.Clear();
            this.Setup.AddRange(ModemDefinition.DefaultConnectCommands);
        }

        /// <summary>
        /// Clears the Disconnect list, then fills it with the two default steps in order: escape to
        /// command mode, then hang up.
        /// </summary>
        public void LoadDefaultDisonnect()
        {
            this.Disconnect.Clear();
            this.Disconnect.AddRange(ModemDefinition.DefaultDisconnectCommands);
        }
    } // ModemDefinition

    #endregion

    #region Type TModemCommand

    /// <summary>
    /// One AT step: the text to send, the reply to wait for and a readable label.
    /// </summary>
    public class ModemCommand
    {
        private ATCommandSequence _ATCommand;
        private string _Meaning;
        private string _ExpectedAnswer;

        /// <summary>
        /// The string form that XML serialization reads and writes; it shares its backing field
        /// with ATCommand. Setting it parses the text through the implicit conversion, so malformed
        /// text throws ArgumentException here, including while a file is being deserialized.
        /// </summary>
        public string Sequence
        {
            get
            {
                return this._ATCommand;
            }
            set
            {
                this._ATCommand = value;
            }
        }

        /// <summary>
        /// Typed view of the same field, kept out of the XML so the command is stored only once as
        /// text.
        /// </summary>
        [XmlIgnore]
        public ATCommandSequence ATCommand
        {
            get
            {
                return this._ATCommand;
            }
            set
            {
                this._ATCommand = value;
            }
        }

        public string Meaning
        {
            get
            {
                return this._Meaning;
            }
            set
            {
                this._Meaning = value;
            }
        }

        public string ExpectedAnswer
        {
            get
            {
                return this._ExpectedAnswer;
            }
            set
            {
                this._ExpectedAnswer = value;
            }
        }

        /// <summary>
        /// Copies the raw text, which the Sequence setter then parses again into the new command.
        /// </summary>
        public ModemCommand Clone()
        {
            ModemCommand aResult = new ModemCommand();
            aResult.Sequence = this.Sequence;
            aResult.Meaning = this.Meaning;
            aResult.ExpectedAnswer = this.ExpectedAnswer;
            return aResult;
        }

        /// <summary>
        /// Compares the raw text that was written, not the parsed command, so two texts that decode
        /// to the same characters still differ.
        /// </summary>
        internal bool IsEqual(ModemCommand aNother)
        {
            return
                (string)this._ATCommand == (string)aNother._ATCommand &&
                this._Meaning == aNother._Meaning &&
                this._ExpectedAnswer == aNother._ExpectedAnswer;
        }
    } // ModemCommand

    #endregion

    /// <summary>
    /// Parsed form of the command text: leading '~' marks, the command body, then trailing '~'
    /// marks. For example "~AT%41|~~" gives BreakBefore 700, ProperCommand "ATA\r" and BreakAfter
    /// 1400.
    /// </summary>
    public struct ATCommandSequence
    {
        private string _Value;
        private int _BreakBefore;
        private string _ProperCommand;
        private int _BreakAfter;

        public int BreakBefore
        {
            get
            {
                return this._BreakBefore;
            }
        }

        public string ProperCommand
        {
            get
            {
                return this._ProperCommand;
            }
        }

        public int BreakAfter
        {
            get
            {
                return this._BreakAfter;
            }
        }

        /// <summary>
        /// The string must not be null, because its Length is read before any check.
        /// </summary>
        internal ATCommandSequence(string aValue)
        {
            this._Value = aValue;
            int anIdx = 0;
            int aLength = aValue.Length;
            this._BreakBefore = 0;
            // Each leading '~' adds 700 to BreakBefore.
            while ((anIdx < aLength) && (aValue[anIdx] == '~'))
            {
                this._BreakBefore += 700;
                anIdx++;
            }
            this._ProperCommand = "";
            // The body ends at the first '~' or right after a '|'.
            while ((anIdx < aLength) && (aValue[anIdx] != '~'))
            {
                // A '|' becomes a carriage return and ends the body, so only '~' marks may follow
                // it.
                if (aValue[anIdx] == '|')
                {
                    this._ProperCommand += '\r';
                    anIdx++;
                    break;
                }
                else if ((aValue[anIdx] == '%') && (anIdx < aLength - 2) &&
                  IsHexDigit(aValue[anIdx + 1]) && IsHexDigit(aValue[anIdx + 2]))
                {
                    this._ProperCommand += (char)int.Parse(aValue.Substring(anIdx + 1, 2),
                      NumberStyles.HexNumber);
                    anIdx += 3;
                }
                else
                {
                    this._ProperCommand += aValue[anIdx];
                    anIdx++;
                }
            }
            this._BreakAfter = 0;
            // Each trailing '~' adds 700 to BreakAfter.
            while ((anIdx < aLength) && (aValue[anIdx] == '~'))
            {
                this._BreakAfter += 700;
                anIdx++;
            }
            // Any text left after the trailing marks is rejected; for example "AT|X" and "AT~X"
            // both throw.
            if (anIdx < aLength)
                throw new ArgumentException(Properties.Resources.InvalidATCommandSyntax);
        }

        private static bool IsHexDigit(char aChar)
        {
            return ((aChar >= '0') && (aChar <= '9')) ||
              ((aChar >= 'A') && (aChar <= 'F')) ||
              ((aChar >= 'a') && (aChar <= 'f'));
        }

        /// <summary>
        /// Returns the unparsed text, so conversion to string and back gives an equal value.
        /// </summary>
        public static implicit operator string(ATCommandSequence aValue)
        {
            return aValue._Value;
        }

        public static implicit operator ATCommandSequence(string aValue)
        {
            return new ATCommandSequence(aValue);
        }


        public override string ToString()
        {
            return this._Value;
        }
    }

    #region Type TModemCommandCollection

    /// <summary>
    /// Ordered list of commands, sent in the order they are stored.
    /// </summary>
    public class ModemCommandCollection : List<ModemCommand>
    {
        /// <summary>
        /// Joins the raw texts with ", ", for example "+++, ATH|", and trims the final separator;
        /// an empty list gives "".
        /// </summary>
        public override string ToString()
        {
            StringBuilder aResult = new StringBuilder();
            foreach (ModemCommand aCommand in this)
            {
                aResult.Append(aCommand.Sequence);
                aResult.Append(", ");
            }
            if (aResult.Length >= 2)
                aResult.Length -= 2;
            return aResult.ToString();
        }

        /// <summary>
        /// Equal only when both lists have the same count and the entries match pairwise in order.
        /// </summary>
        internal bool IsEqual(ModemCommandCollection aNother)
        {
            if (this == null)
                return aNother == null;
            if (aNother == null)
                return false;
            if (this.Count != aNother.Count)
                return false;
            for (int anIdx = 0; anIdx < this.Count; anIdx++)
            {
                if (!this[anIdx].IsEqual(aNother[anIdx]))
                    return false;
            }
            return true;
        }
    }

    #endregion

    #region Class TModemDefinitionCollection

    /// <summary>
    /// Root element written to and read from the modems file.
    /// </summary>
    [XmlRoot("Modems")]
    public class ModemDefinitionCollection
    {
        /// <summary>
        /// A public field, so XmlSerializer stores the definitions under it.
        /// </summary>
        public List<ModemDefinition> List = new List<ModemDefinition>();
    }

    #endregion

    #region Type TModemDefinitions

    /// <summary>
    /// Process-wide store of modem definitions, shared by all callers through static state.
    /// </summary>
    public static class ModemDefinitions
    {
        private static ModemDefinitionCollection _Collection;

        /// <summary>
        /// The first read loads the file if it exists and otherwise starts empty; later reads
        /// return the same cached list without going back to disk.
        /// </summary>
        public static List<ModemDefinition> List
        {
            get
            {
                if (ModemDefinitions._Collection == null)
                {
                    String aFileName = ApplicationDefs.ModemsFileName;
                    if (File.Exists(aFileName))
                    {
                        // Closed in the finally block even when deserialization throws; the
                        // exception itself still reaches the caller.
                        FileStream aStream = new FileStream(aFileName, FileMode.Open, FileAccess.Read);
                        try
                        {
                            XmlSerializer aSerializer =
                              new XmlSerializer(typeof(ModemDefinitionCollection));
                            ModemDefinitions._Collection =
                              (ModemDefinitionCollection)aSerializer.Deserialize(aStream);
                        }
                        finally
                        {
                            aStream.Close();
                        }
                    }
                    else
                        ModemDefinitions._Collection = new ModemDefinitionCollection();
                }
                return ModemDefinitions._Collection.List;
            }
        }

        /// <summary>
        /// Adds to the cached list only; the file changes only when Save is called.
        /// </summary>
        public static void Add(ModemDefinition aModem)
        {
            ModemDefinitions.List.Add(aModem);
        }

        /// <summary>
        /// Matches Header without regard to case and returns the first match, or null when none
        /// matches.
        /// </summary>
        public static ModemDefinition Find(string aModemName)
        {
            foreach (ModemDefinition aDefinition in List)
            {
                if (String.Compare(aDefinition.Header, aModemName, true) == 0)
                    return aDefinition;
            }
            return null;
        }

        /// <summary>
        /// Writes the whole cached collection over the modems file. Errors are shown to the user in
        /// a message box instead of being thrown, so callers cannot tell whether the save
        /// succeeded.
        /// </summary>
        internal static void Save()
        {
            try
            {
                XmlSerializer aSerializer =
                    new XmlSerializer(typeof(ModemDefinitionCollection));
                // writes the file to the computer  
                TextWriter aWriter =
                    new StreamWriter(ApplicationDefs.ModemsFileName);
                aSerializer.Serialize(aWriter, ModemDefinitions._Collection);
                aWriter.Close();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    ex.Message, "Error",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
    } // ModemDefinitions

    #endregion
}
