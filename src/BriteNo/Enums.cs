using System;
using BriteNo.EvaluationNew;

namespace BriteNo
{
    /// <summary>
    /// Die Programmversionen
    /// </summary>
    public enum LicenseMode
    {
        /// <summary>
        /// Neuinstalation Programmstart noch nicht möglich
        /// </summary>
        Virgin,

        ///<summary>
        /// Freeware
        ///</summary>
        Trial,

        ///<summary>
        /// Verwertungsprogramm demoversion abgelaufen
        ///</summary>
        TrialExpired,

        ///<summary>
        /// Vollversion
        ///</summary>
        Registered,

        ///<summary>
        /// Trial daten wurden verändert 
        ///</summary>
        TrialInFuture,

        /// <summary>
        /// Die Lics-deat wurde gelöscht oder ist nicht vorhanden
        /// </summary>
        LicenseDamaged,

        /// <summary>
        /// Boot device ID im Dialog verändert, nachgefragt beim Programmstart
        /// </summary>
        HWIDDoesntMatch
    }

    /// <summary>
    /// Identifier for special frame-objects in tree frame
    /// </summary>
    public enum FrameType
    {
        Home,
        Data,
        Area,
        Site,
        Logger,
        Channel,
        Configuration,
        Units,
        Modem,
        LoggerAddress,
        LoggerNetwork,
        ModemConnections,
        AutoDownload,
        Reserved,
        UnitsAnalog,
        UnitsPulse,
        None = -1,
    }

    /// <summary>
    /// Describes the different actions to communicate with the logger
    /// </summary>
    public enum LoggerRequest
    {
        None,
        WriteCurrentDateTime,
        ReloadLogger,
        Programming,
        Download,
        ApplyChanges,
        PasswordChange,
        AlarmSetting,
        AlarmPending,
        HangUp,
        Export,
        UpdateLCDTexts
    };

    /// <summary>
    /// Describes the logger programming tasks
    /// </summary>
    [Flags]
    internal enum SettingChange
    {
        None = 0,
        LoggerAddress = 0x01,
        AreaSiteLogger = 0x02,
        KeepsMeasurement = 0x04,
        ClearsMeasurement = 0x08,
        ChangesMeasurement = 0x10,
        Error = 0x80
    }

    public enum IntervalUnit
    {
        Year,
        Month,
        Day,
        Hour,
        Minute,
        Second
    }

    /// <summary>
    /// Describes the different types of data row
    /// </summary>
    public enum DataFileDetailedItemKind
    {
        Unknown,
        StructureByte,
        FirstValue,
        LastValue,
        Area,
        Site,
        Logger,
        RomID,
        LoggerComment01,
        LoggerComment02,
        StatusByte1,
        StatusByte2,
        StatusByte3,
        StatusByte4,
        StatusByte5,
        StatusByte6,
        StatusByte7,
        StatusByte8,
        StatusByte9,
        StatusByteA,
        StatusByteB,
        StatusByteC,
        StatusByteD,
        StatusByteE,
        StatusByteF,
        ChanAlarmMask,
        AlarmPhoneActivation,
        AlarmPhoneNumber01,
        AlarmPhoneNumber02,
        AlarmString01,
        AlarmString02,
        MemoryUsed,
        MeasureStart,
        MeasureEnd,
        DayPeriodStart,
        DayPeriodEnd,
        DaysHours,
        WeeksDays,
        PCDownloadDate,
        PCDownloadTime,
        AlarmStatus,
        AlarmDestination,
        GisPosition,
        GisComment,
        FirmwareDate,
        TimeSlice,
        UserMemoPart01,
        UserMemoPart02,
        ChannelNumberMode,
        ChannelName,
        ChannelComment,
        MeasurementUnit,
        DisplayUnit,
        DisplayFactor,
        AlarmLower,
        AlarmUpper,
        AlarmCounter,
        ZeroScale,
        FullScale,
        MaxAlarmCounter,
        AlarmTimeInterval,
        AlarmTimeActivation,
        CounterReading,
        PulseValue,
        PreDivider,
        TimePeriod,
        DeBounce,
        LowerScale,
        UpperScale,
        SamplingRate,
        MemoryThreshold,
        Damping,
        DataEvent,
        EndOfData,
        SwitchToFormat1,
        SwitchToFormat2,
        AbsoluteDay,
        AbsoluteTime,
        AbsoluteDayWithPointer,
        Filler,
    }

    /// <summary>
    /// Values 0 to 3 are the D channels and 4 to 7 are the A channels.
    /// </summary>
    public enum DataFileDetailedDataEventChannel
    {
        D1 = 0,
        D2 = 1,
        D3 = 2,
        D4 = 3,
        A1 = 4,
        A2 = 5,
        A3 = 6,
        A4 = 7,
    }

    public enum DataFileDetailedChannelMode
    {
        Idle,
        Pulse,
        Analog
    }

    public enum DataFileStatisticalType
    {
        Unknown,
        DYS,
        HRS
    }


    /// <summary>
    /// Flag values. The DYS and HRS bits can be combined with the existing-file handling bits.
    /// </summary>
    [Flags]
    public enum DataFileStatisticaOptions
    {
        DYS = 0x01,
        HRS = 0x02,
        OverwriteExisting = 0x40,
        BackupExisting = 0x80
    }

    /// <summary>
    /// Describes the storage Period
    /// </summary>
    public enum StoragePeriodRequest
    {
        DaysHours,
        WeeksDays
    }

    /// <summary>
    /// All = -1 is outside the range of the storage kinds, which start at 0.
    /// </summary>
    public enum DeleteLoggerDataRequest
    {
        All = -1,
        DetailedStorage = 0,
        HourlyStorage = 1,
        DailyStorege = 2
    }

    /// <summary>
    /// Describes the different kind of statistics values
    /// </summary>
    public enum StatisticalDataRequest
    {
        Hourly,
        Daily
    }

    /// <summary>
    /// Describes the different types of alarm
    /// </summary>
    [Flags]
    public enum AlarmType
    {
        AlarmContact = 0x80,
        SMSAlarm = 0x40
    }

    /// <summary>
    /// Describes the different option of the alarm settings communication
    /// </summary>
    public enum AlarmSettingRequest
    {
        FallingAlarmSMS,
        RisingAlarmSMS,
        ChannelAlarmMask,
        ChannelAlarmCriteria,
        ChannelAlarmCounter,
        AlarmStatus,
        AlarmType,
        ChannelAlarmTimeCounter
    }

    /// <summary>
    /// Describes the alarm threshold communication
    /// </summary>
    public enum ChannelMeasuringInformationRequest
    {
        ZeroFullScale,
        DisplayUnitFactor,
        ConsumptionUnitFactor
    }

    /// <summary>
    /// The first group is -1 and the following ones count from 0 upward in steps of 1.
    /// </summary>
    public enum StatusBytesRequest
    {
        S1to3 = -1,
        S4to6 = 0,
        S7to9 = 1,
        SAtoC = 2,
        SDtoF = 3

    }

    /// <summary>
    /// Describes the different date read mode
    /// </summary>
    public enum LoggerDateAndTimeRequest
    {
        /// <summary>
        /// -1 reads the logger clock. From 0 upward the values select stored timestamps in
        /// declaration order.
        /// </summary>
        LoggerDateAndTime = -1,
        FirstValueSaved = 0,
        LastValueSaved,
        StoredDataReadoutStart,
        FirstStoredHourlyData,
        LastStoredHourlyData,
        FirstStoredDailyData,
        LastStoredDailyData
    };

    /// <summary>
    /// Describes the mode to delete min, max values
    /// </summary>
    public enum DeleteMinMaxValuesRequest
    {
        /// <summary>
        /// These are explicit numbers, not a sequence, so the values must not be renumbered.
        /// </summary>
        Min = 60,
        Max = 62,
        MinAndMax = 76
    }

    /// <summary>
    /// Marked as flags, but the values 3 and 5 overlap other bits. For example, Modem equals Data |
    /// Units, so members cannot be combined.
    /// </summary>
    [Flags]
    public enum Import35Options
    {
        None = 0,
        Data = 1,
        Units = 2,
        Modem = 3,
        LoggerAddresses = 4,
        LoggerNetworks = 5,
    }

    /// <summary>
    /// Richting schreiben bvon Share files in programm data ordner oder user folders.
    /// Nachfragen für jede Kopien
    /// </summary>
    public enum CopyMode
    {
        Ask,
        Overwrite,
        OverwriteAll,
        Skip,
        SkipAll,
        Cancel,
    }

    public enum FormLoggerStyle
    {
        Open,
        Programming,
        Download,
    }

    /// <summary>
    /// Flags that can be combined. OK (0) means no disagreement.
    /// </summary>
    [Flags]
    public enum LoggerDirectoryConcord
    {
        OK = 0,
        AreaDisent = 1,
        SiteDisent = 2,
        LoggerDisent = 4,
    }

    public enum AssureDirectoryConsentResult
    {
        None,
        DeleteDirectory,
        RenameDirectory,
        RenameLogger,
        OpenLogger,
    }

    public enum StartingFolderType
    {
        LastVisited,
        TreeHome,
        TreeData,
        TreeConfiguration,
    }

    public enum LoggerInformationRequest
    {
        ROMID,
        FirmwareDate,
    }

    internal enum PulseValueState
    {
        None,
        Unknown,
        RegularIncrement,
        OneNewValue,
        TwoNewValues,
        Constant
    }

    public enum ChannelType
    {
        Pulse,
        Analog,
    }

    public enum AutoDownloadManagerRunStatus
    {
        Disabled,
        /// <summary>
        /// Status is Disabled when no automatic download is active.
        /// </summary>
        Waiting, // Waiting for the next download interval
        Running, // Currently downloading all the enabled sites
    }

    ///<summary>
    /// Describes the export file type
    ///</summary>
    public enum ExportType
    {
        Xlsx,
        Xls,
        Html,
        Rtf,
        Pdf,
        Text
    }

    /// <summary>
    /// Handlers shared across forms and communication code.
    /// </summary>
    public delegate void ConnectionEventHandler(object sender, ConnectionEventArgs e);

    public delegate void FormLogOpenChangedEventHandler(FormLog aSender, bool aIsOpen);

    public delegate void LogWriteHandler(string aKind, string aMessage);

    public delegate void NewMessageEventHandler(LogFile aSender, LogFileMessage aMessage);

    public delegate void ProgressHandler(int aValue, int aMax);

    public delegate void ProtocolProgressHandler(int aValue, int aMax);

    public interface IRemoteActions
    {
        void ActivateProgramm();
    }
}

namespace BriteNo.EvaluationNew
{
    //--------------------------------------------------------------------
    /// <summary>
    /// Describes the state for the formulare Evaluation
    /// </summary>
    public enum LayoutType
    {
        Vertical,
        Horizontal,
        Tabbed
    }

    public delegate void FilesChangedProc();
}
