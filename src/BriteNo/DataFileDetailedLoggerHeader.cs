using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BriteNo
{
    /// <summary>
    /// formatted file contents from a logger: This file contains the logger settings.
    /// </summary>
    /// <remarks>
    /// These don’t seem to be documented. However, the stream is an identical format.
    /// Method      : Call DataFile.Create() to create the entire object,
    ///             all sub-objects of this class will be guaranteed to be initialized
    /// Data format : Measurement dates are in this order: DD/MM/YYYY or MM/DD/YYYY
    /// Device ID   : A 6-hex character serial number, normally printed on a label tagged to the device.
    /// Firmware    : A number in the form DDMMYY, says when the firmware was released by Telrato.
    /// Accuracy    : A multiplier > 0, 1 is maximum accuracy, 2, 4, 8, and 16 progressively reduce the resolution (resulting in greater longevity and storage capacity).
    /// </remarks>
    public class DataFileDetailedLoggerHeader : DataFileDetailedItemCollection
    {
        #region Constants

        /// <summary>
        /// Portion 1 starts at byte 0 with a one-byte structure marker, so its first field begins
        /// at offset 1. Every later offset is the earlier one plus the earlier field's width, so
        /// changing any width moves all the fields after it.
        /// </summary>
        internal const int offsetPortion1 = 0x00000;

        /// <summary>
        /// FirstValue and LastValue each take 14 bytes, so FirstValue covers 1..14 and LastValue
        /// covers 15..28.
        /// </summary>
        internal const int offsetFirstValue = offsetPortion1 + 1;
        internal const int offsetLastValue = offsetFirstValue + 14;
        internal const int offsetArea = offsetLastValue + 14;
        internal const int offsetSite = offsetArea + 8;
        internal const int offsetLogger = offsetSite + 8;
        internal const int offsetRomID = offsetLogger + 8;
        /// <summary>
        /// Area, Site, Logger and RomID are 8-byte text fields, so RomID starts at 29 + 8*3 = 53
        /// and LoggerComment01 at 61.
        /// </summary>
        internal const int offsetLoggerComment01 = offsetRomID + 8;
        internal const int offsetLoggerComment02 = offsetLoggerComment01 + 16;
        /// <summary>
        /// Each status byte is stored as two hex characters. That is why the offsets step by 2 even
        /// though each one decodes to a single byte. StatusByte1 is at 93 and StatusByteF at 93 +
        /// 14*2 = 121.
        /// </summary>
        internal const int offsetStatusByte1 = offsetLoggerComment02 + 16;
        internal const int offsetStatusByte2 = offsetStatusByte1 + 2;
        internal const int offsetStatusByte3 = offsetStatusByte2 + 2;
        internal const int offsetStatusByte4 = offsetStatusByte3 + 2;
        internal const int offsetStatusByte5 = offsetStatusByte4 + 2;
        internal const int offsetStatusByte6 = offsetStatusByte5 + 2;
        internal const int offsetStatusByte7 = offsetStatusByte6 + 2;
        internal const int offsetStatusByte8 = offsetStatusByte7 + 2;
        internal const int offsetStatusByte9 = offsetStatusByte8 + 2;
        internal const int offsetStatusByteA = offsetStatusByte9 + 2;
        internal const int offsetStatusByteB = offsetStatusByteA + 2;
        internal const int offsetStatusByteC = offsetStatusByteB + 2;
        internal const int offsetStatusByteD = offsetStatusByteC + 2;
        internal const int offsetStatusByteE = offsetStatusByteD + 2;
        internal const int offsetStatusByteF = offsetStatusByteE + 2;

        /// <summary>
        /// The channel alarm mask and the alarm phone activation are also two-character hex fields,
        /// at 123 and 125.
        /// </summary>
        internal const int offsetChanAlarmMask = offsetStatusByteF + 2;

        internal const int offsetAlarmPhoneActivation = offsetChanAlarmMask + 2;
        /// <summary>
        /// Each phone number takes 32 bytes: number 01 at 127, number 02 at 159, and the Portion 1
        /// filler starts at 191.
        /// </summary>
        internal const int offsetAlarmPhoneNumber01 = offsetAlarmPhoneActivation + 2;
        internal const int offsetAlarmPhoneNumber02 = offsetAlarmPhoneNumber01 + 32;

        /// <summary>
        /// The filler covers whatever is left before Portion 2, here 191..246 (56 bytes). The
        /// enumerator reports it as a single filler item.
        /// </summary>
        internal const int offsetPortion1Filler = offsetAlarmPhoneNumber02 + 32;


        /// <summary>
        /// Portion 2 begins at a fixed offset instead of one computed from Portion 1, so it stays
        /// put when Portion 1 fields change. Any growth in Portion 1 must still end before 0x00F7
        /// (247).
        /// </summary>
        internal const int offsetPortion2 = 0x00f7;
        /// <summary>
        /// The two alarm strings are 64 bytes each, at 248 and 312. MemoryUsed follows at 376 as a
        /// 3-byte field.
        /// </summary>
        internal const int offsetAlarmString01 = offsetPortion2 + 1;
        internal const int offsetAlarmString02 = offsetAlarmString01 + 64;
        internal const int offsetMemoryUsed = offsetAlarmString02 + 64;
        /// <summary>
        /// Measure start and end are 8-byte dates at 379 and 387. The day period start and end are
        /// 2 bytes each, at 395 and 397.
        /// </summary>
        internal const int offsetMeasureStart = offsetMemoryUsed + 3;
        internal const int offsetMeasureEnd = offsetMeasureStart + 8;
        internal const int offsetDayPeriodStart = offsetMeasureEnd + 8;
        internal const int offsetDayPeriodEnd = offsetDayPeriodStart + 2;
        /// <summary>
        /// DaysHours and WeeksDays are 3-byte integers at 399 and 402. The PC download date and
        /// time are 8 bytes each, at 405 and 413.
        /// </summary>
        internal const int offsetDaysHours = offsetDayPeriodEnd + 2;
        internal const int offsetWeeksDays = offsetDaysHours + 3;
        internal const int offsetPCDownloadDate = offsetWeeksDays + 3;
        internal const int offsetPCDownloadTime = offsetPCDownloadDate + 8;
        /// <summary>
        /// Alarm status and destination are two-character hex fields at 421 and 423. The Portion 2
        /// filler runs from 425 up to Portion 3.
        /// </summary>
        internal const int offsetAlarmStatus = offsetPCDownloadTime + 8;
        internal const int offsetAlarmDestination = offsetAlarmStatus + 2;
        internal const int offsetPortion2Filler = offsetAlarmDestination + 2;

        /// <summary>
        /// Portion 3 is also anchored at a fixed offset, 0x01EE (494), with its marker byte there
        /// and the GIS position starting at 495.
        /// </summary>
        internal const int offsetPortion3 = 0x01EE;
        internal const int offsetGisPosition = offsetPortion3 + 1;
        /// <summary>
        /// GisComment begins 32 bytes after GisPosition, at 527, and the firmware date at 559. The
        /// GIS getters read 32 bytes from each, so neither read runs into the field after it.
        /// </summary>
        internal const int offsetGisComment = offsetGisPosition + 32;
        internal const int offsetFirmwareDate = offsetGisComment + 32;
        /// <summary>
        /// TimeSlice is 16 bytes at 567, so the Portion 3 filler starts at 583.
        /// </summary>
        internal const int offsetTimeSlice = offsetFirmwareDate + 8;
        internal const int offsetPortion3Filler = offsetTimeSlice + 16;

        /// <summary>
        /// The size of the source buffer to extract (read only) Logger Header data from.
        /// </summary>
        public const int Size = offsetPortion3Filler + 158;

        #endregion


        #region Logger Status Header Portion 1

        /// <summary>
        /// First logging date and time in the measurements list.
        /// </summary>
        private DateTime _FirstValue;
        /// <summary>
        /// Loads and returns First logging date and time in the measurements list.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetFirstValue"/>
        public DateTime FirstValue
        {
            // The cached value doubles as the "not yet loaded" marker. A field that really decodes
            // to DateTime.MinValue is read again on every access.
            get
            {
                if (_FirstValue == default(DateTime))
                {
                    _FirstValue = DataFileDetailedItem.GetDateTime(_Data, offsetFirstValue);
                }
                return _FirstValue;
            }
        }

        /// <summary>
        /// Last logging date and time in the measurements list.
        /// </summary>
        private DateTime _LastValue;
        /// <summary>
        /// Loads and returns Last logging date and time in the measurements list.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetLastValue"/>
        public DateTime LastValue
        {
            get
            {
                if (_LastValue == default(DateTime))
                {
                    _LastValue = DataFileDetailedItem.GetDateTime(_Data, offsetLastValue);
                }
                return _LastValue;
            }
        }

        /// <summary>
        /// Area name/code
        /// </summary>
        private string _Area;
        /// <summary>
        /// Loads and returns Area name/code
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetArea"/>
        public string Area
        {
            get
            {
                // A null check is the load marker, so once a value is read, even an empty string,
                // it is cached and not read again.
                if (_Area == null)
                {
                    _Area = DataFileDetailedItem.GetString(_Data, offsetArea, 8);
                }
                return _Area;
            }
        }

        /// <summary>
        /// Site name/code
        /// </summary>
        private string _Site;
        /// <summary>
        /// Loads and returns Site name/code
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetSite"/>
        public string Site
        {
            get
            {
                if (_Site == null)
                {
                    _Site = DataFileDetailedItem.GetString(_Data, offsetSite, 8);
                }
                return _Site;
            }
        }

        /// <summary>
        /// Device/logger name.
        /// </summary>
        private string _Logger;
        /// <summary>
        /// Loads and returns Device/logger name
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetLogger"/>
        public string Logger
        {
            get
            {
                if (_Logger == null)
                {
                    _Logger = DataFileDetailedItem.GetString(_Data, offsetLogger, 8);
                }
                return _Logger;
            }
        }

        /// <summary>
        /// ROM ID or serial number of the device on the one-wire bus.
        /// </summary>
        private string _RomID;
        /// <summary>
        /// Loads and returns ROM ID or serial number of the device on the one-wire bus
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetRomID"/>
        public string RomID
        {
            get
            {
                if (_RomID == null)
                {
                    _RomID = DataFileDetailedItem.GetString(_Data, offsetRomID, 8);
                }
                return _RomID;
            }
        }

        /// <summary>
        /// <remarks>
        /// Telrato use ISO-8859-1, I have found others T-SQL use 1252
        /// </remarks>
        /// </summary>
        private string _LoggerComment01;
        /// <summary>
        /// <remarks>
        /// Telrato use ISO-8859-1, I have found others T-SQL use 1252
        /// <para>
        /// LoggerComment02 is a memo (alphanumeric, unlimited length,
        /// stored in a separate file and indexed) and is usually set in the
        /// office computer using CDLwin. The text entered here will be
        /// saved into the logger memory when you perform the logger reset
        /// operation (in CDLwin), up to a maximum length of 128 chars,
        /// including any automatic line breaks which may be inserted.
        /// When the logger memory is downloaded by CDLwin, the first 16
        /// characters of the logger comment are stored in
        /// LoggerComment01. The remainder are stored as a single string
        /// and indexed in LoggerComment02.
        /// </para>
        /// </remarks>
        /// </summary>
        public string LoggerComment01
        {
            // The raw 16 bytes are decoded with the file-wide encoding rather than the shared
            // string helper. They are trimmed only when LoggerComment02 is empty, so when a
            // continuation exists, any trailing spaces stay and the two parts still join cleanly.
            get
            {
                if (_LoggerComment01 == null)
                {
                    //  I have found other T-SQL use 1252
                    _LoggerComment01 = DataFileDetailed.Encoding.GetString(_Data, offsetLoggerComment01, 16);
                    // This reads LoggerComment02 and so loads and caches it as a side effect.
                    if (string.IsNullOrEmpty(LoggerComment02))
                    {
                        _LoggerComment01 = _LoggerComment01.Trim();
                    }

                }
                return _LoggerComment01;
            }
        }

        /// <summary>
        /// <remarks>
        /// LoggerComment02 is a memo (alphanumeric, unlimited length,
        /// stored in a separate file and indexed) and is usually set in the
        /// office computer using CDLwin. The text entered here will be
        /// saved into the logger memory when you perform the logger reset
        /// operation (in CDLwin), up to a maximum length of 128 chars,
        /// including any automatic line breaks which may be inserted.
        /// When the logger memory is downloaded by CDLwin, the first 16
        /// characters of the logger comment are stored in
        /// LoggerComment01. The remainder are stored as a single string
        /// and indexed in LoggerComment02.
        /// </remarks>
        /// </summary>
        private string _LoggerComment02;
        /// <summary>
        /// <remarks>
        /// LoggerComment02 is a memo (alphanumeric, unlimited length,
        /// stored in a separate file and indexed) and is usually set in the
        /// office computer using CDLwin. The text entered here will be
        /// saved into the logger memory when you perform the logger reset
        /// operation (in CDLwin), up to a maximum length of 128 chars,
        /// including any automatic line breaks which may be inserted.
        /// When the logger memory is downloaded by CDLwin, the first 16
        /// characters of the logger comment are stored in
        /// LoggerComment01. The remainder are stored as a single string
        /// and indexed in LoggerComment02.
        /// </remarks>
        /// </summary>
        public string LoggerComment02
        {
            get
            {
                if (_LoggerComment02 == null)
                {
                    _LoggerComment02 = DataFileDetailedItem.GetString(_Data, offsetLoggerComment02, 16);

                }
                return _LoggerComment02;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByte1.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByte1"/>
        /// <seealso cref="LoggerStatusByte1"/>
        private LoggerStatusByte1 _StatusByte1;
        /// <summary>
        /// A separate flag is used because 0 is a valid status value. Without it, a zero byte would
        /// be decoded again on every access.
        /// </summary>
        private bool _StatusByte1Loaded;
        public LoggerStatusByte1 StatusByte1
        {
            get
            {
                if (!_StatusByte1Loaded)
                {
                    // The byte from GetStatusByte is cast to the flags type. Bits that the enum
                    // does not name are kept in the value.
                    _StatusByte1 = (LoggerStatusByte1)GetStatusByte(offsetStatusByte1);
                    _StatusByte1Loaded = true;
                }
                return _StatusByte1;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByte2.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByte2"/>
        /// <seealso cref="LoggerStatusByte2"/>
        private LoggerStatusByte2 _StatusByte2;
        private bool _StatusByte2Loaded;
        public LoggerStatusByte2 StatusByte2
        {
            get
            {
                if (!_StatusByte2Loaded)
                {
                    _StatusByte2 = (LoggerStatusByte2)GetStatusByte(offsetStatusByte2);
                    _StatusByte2Loaded = true;
                }
                return _StatusByte2;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByte3.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByte3"/>
        /// <seealso cref="LoggerStatusByte3"/>
        private LoggerStatusByte3 _StatusByte3;
        private bool _StatusByte3Loaded;
        public LoggerStatusByte3 StatusByte3
        {
            get
            {
                if (!_StatusByte3Loaded)
                {
                    _StatusByte3 = (LoggerStatusByte3)GetStatusByte(offsetStatusByte3);
                    _StatusByte3Loaded = true;
                }
                return _StatusByte3;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByte4.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByte4"/>
        /// <seealso cref="LoggerStatusByte4"/>
        private LoggerStatusByte4 _StatusByte4;
        private bool _StatusByte4Loaded;
        public LoggerStatusByte4 StatusByte4
        {
            get
            {
                if (!_StatusByte4Loaded)
                {
                    _StatusByte4 = (LoggerStatusByte4)GetStatusByte(offsetStatusByte4);
                    _StatusByte4Loaded = true;
                }
                return _StatusByte4;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByte5.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByte5"/>
        /// <seealso cref="LoggerStatusByte5"/>
        private LoggerStatusByte5 _StatusByte5;
        private bool _StatusByte5Loaded;
        public LoggerStatusByte5 StatusByte5
        {
            get
            {
                if (!_StatusByte5Loaded)
                {
                    _StatusByte5 = (LoggerStatusByte5)GetStatusByte(offsetStatusByte5);
                    _StatusByte5Loaded = true;
                }
                return _StatusByte5;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByte6.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByte6"/>
        /// <seealso cref="LoggerStatusByte6"/>
        private LoggerStatusByte6 _StatusByte6;
        private bool _StatusByte6Loaded;
        public LoggerStatusByte6 StatusByte6
        {
            get
            {
                if (!_StatusByte6Loaded)
                {
                    _StatusByte6 = (LoggerStatusByte6)GetStatusByte(offsetStatusByte6);
                    _StatusByte6Loaded = true;
                }
                return _StatusByte6;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByte7.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByte7"/>
        private byte _StatusByte7;
        private bool _StatusByte7Loaded;
        public byte StatusByte7
        {
            get
            {
                if (!_StatusByte7Loaded)
                {
                    _StatusByte7 = GetStatusByte(offsetStatusByte7);
                    _StatusByte7Loaded = true;
                }
                return _StatusByte7;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByte8.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByte8"/>
        /// <seealso cref="LoggerStatusByte8"/>
        private LoggerStatusByte8 _StatusByte8;
        private bool _StatusByte8Loaded;
        public LoggerStatusByte8 StatusByte8
        {
            get
            {
                if (!_StatusByte8Loaded)
                {
                    _StatusByte8 = (LoggerStatusByte8)GetStatusByte(offsetStatusByte8);
                    _StatusByte8Loaded = true;
                }
                return _StatusByte8;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByte9.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByte9"/>
        /// <seealso cref="LoggerStatusByte9"/>
        private LoggerStatusByte9 _StatusByte9;
        private bool _StatusByte9Loaded;
        public LoggerStatusByte9 StatusByte9
        {
            get
            {
                if (!_StatusByte9Loaded)
                {
                    _StatusByte9 = (LoggerStatusByte9)GetStatusByte(offsetStatusByte9);
                    _StatusByte9Loaded = true;
                }
                return _StatusByte9;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByteA.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByteA"/>
        /// <seealso cref="LoggerStatusByteA"/>
        private LoggerStatusByteA _StatusByteA;
        private bool _StatusByteALoaded;
        public LoggerStatusByteA StatusByteA
        {
            get
            {
                if (!_StatusByteALoaded)
                {
                    _StatusByteA = (LoggerStatusByteA)GetStatusByte(offsetStatusByteA);
                    _StatusByteALoaded = true;
                }
                return _StatusByteA;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByteB.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByteB"/>
        /// <seealso cref="LoggerStatusByteB"/>
        private LoggerStatusByteB _StatusByteB;
        private bool _StatusByteBLoaded;
        public LoggerStatusByteB StatusByteB
        {
            get
            {
                if (!_StatusByteBLoaded)
                {
                    _StatusByteB = (LoggerStatusByteB)GetStatusByte(offsetStatusByteB);
                    _StatusByteBLoaded = true;
                }
                return _StatusByteB;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByteC.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByteC"/>
        private byte _StatusByteC;
        private bool _StatusByteCLoaded;
        public byte StatusByteC
        {
            get
            {
                if (!_StatusByteCLoaded)
                {
                    _StatusByteC = GetStatusByte(offsetStatusByteC);
                    _StatusByteCLoaded = true;
                }
                return _StatusByteC;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByteD.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByteD"/>
        /// <seealso cref="LoggerStatusByteD"/>
        private LoggerStatusByteD _StatusByteD;
        private bool _StatusByteDLoaded;
        public LoggerStatusByteD StatusByteD
        {
            get
            {
                if (!_StatusByteDLoaded)
                {
                    _StatusByteD = (LoggerStatusByteD)GetStatusByte(offsetStatusByteD);
                    _StatusByteDLoaded = true;
                }
                return _StatusByteD;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByteE.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByteE"/>
        private byte _StatusByteE;
        private bool _StatusByteELoaded;
        public byte StatusByteE
        {
            get
            {
                if (!_StatusByteELoaded)
                {
                    _StatusByteE = GetStatusByte(offsetStatusByteE);
                    _StatusByteELoaded = true;
                }
                return _StatusByteE;
            }
        }

        /// <summary>
        /// <para>
        /// A hex value stored as a string.
        /// Loads and returns StatusByteF.Start, Pretrigger, Log Interrupt mode
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetStatusByteF"/>
        private byte _StatusByteF;
        private bool _StatusByteFLoaded;
        public byte StatusByteF
        {
            get
            {
                if (!_StatusByteFLoaded)
                {
                    _StatusByteF = GetStatusByte(offsetStatusByteF);
                    _StatusByteFLoaded = true;
                }
                return _StatusByteF;
            }
        }

        /// <summary>
        /// <para>
        /// A unit should not be shipped with broken status bits,
        /// Some files created manually (i.e.read from a logger and parsed) are broken and
        /// appear to be just padding.
        /// </para>
        /// </summary>
        private byte GetStatusByte(int aOffset)
        {
            // A status field that fails to parse as hex is accepted as 0 only when both of its
            // characters are zero bytes, which is padding. Anything else that cannot be parsed
            // rethrows.
            try
            {
                return DataFileDetailedItem.GetHexByte(_Data, aOffset);
            }
            catch (Exception e)
            {
                if (_Data[aOffset] != 0x0 || _Data[aOffset + 1] != 0x0)
                {
                    // "throw e" resets the stack trace to this point, so a caught error appears to
                    // originate here.
                    throw e;
                }
                return 0x00;
            }
        }

        /// <summary>
        /// Channel Alarm Mask.
        /// </summary>
        private byte _ChanAlarmMask;
        /// <summary>
        /// Loads and returns hex byte documenting Channel Alarm Mask.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetChanAlarmMask"/>
        public byte ChanAlarmMask
        {
            get
            {
                // Zero is the load marker, so a mask that is really 0 is parsed again on every
                // access. The same applies to the other zero-checked integer and byte getters
                // below.
                if (_ChanAlarmMask == 0x00)
                {
                    _ChanAlarmMask = DataFileDetailedItem.GetHexByte(_Data, offsetChanAlarmMask);
                }
                return _ChanAlarmMask;
            }
        }

        /// <summary>
        /// <para>
        /// Always transmitted with a SMS
        /// Status and Destination for notification.First byte represents Notification:
        ///     0 = disabled
        ///     1 = Sound alarm only,
        ///     2 = Send SMS to First number
        ///     4 = Send SMS to Second number
        ///     6 = Send SMS to both numbers
        ///     8 = Sound Alarm at the Logger and Send SMS to both numbers
        /// First byte documents Alarm Phone Activationi:
        /// 0 = disabled, and,
        /// 2 = Send SMS to the alarm: GSM model only
        /// First byte not printable = no phone numbers.
        /// Second byte documents Alarm Notification, see above for values and meanings.
        /// 0x30 = ' '. Character ' ' (0x20) indicates an empty string. 
        /// </para>
        /// </summary>
        private byte? _AlarmPhoneActivation;
        private string _AlarmPhoneNumber01;
        private string _AlarmPhoneNumber02;
        /// <summary>
        /// <para>
        /// Always transmitted with a SMS
        /// Status and Destination for notification.First byte represents Notification:
        ///     0 = disabled
        ///     1 = Sound alarm only,
        ///     2 = Send SMS to First number
        ///     4 = Send SMS to Second number
        ///     6 = Send SMS to both numbers
        ///     8 = Sound Alarm at the Logger and Send SMS to both numbers
        /// First byte documents Alarm Phone Activationi:
        /// 0 = disabled, and,
        /// 2 = Send SMS to the alarm: GSM model only
        /// First byte not printable = no phone numbers.
        /// Second byte documents Alarm Notification, see above for values and meanings.
        /// 0x30 = ' '
        /// </para>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetAlarmPhoneActivation"/>
        public byte? AlarmPhoneActivation
        {
            get
            {
                if (_AlarmPhoneActivation == null)
                {
                    // A first byte of 0x00 or 0x20 means no phone alarm is set up. The property
                    // then stays null and is re-checked on each access.
                    switch (_Data[offsetAlarmPhoneActivation])
                    {
                        case 0x00:          // alarm activation property not set
                        case 0x20:          // character ' ' (0x20) indicates an empty string. 
                            break;
                        default:
                            _AlarmPhoneActivation = DataFileDetailedItem.GetHexByte(_Data, offsetAlarmPhoneActivation);
                            break;
                    }
                }
                return _AlarmPhoneActivation;
            }
        }

        public string AlarmPhoneNumber01
        {
            get
            {
                if (_AlarmPhoneNumber01 == null)
                {
                    // Both phone numbers use the activation byte as their guard, not their own
                    // bytes. When activation is unset they return null, even if the number fields
                    // hold text.
                    switch (_Data[offsetAlarmPhoneActivation])
                    {
                        case 0x00:          // alarm activation property not set
                        case 0x20:          // character ' ' (0x20) indicates an empty string. 
                            break;
                        default:
                            _AlarmPhoneNumber01 = DataFileDetailedItem.GetString(_Data, offsetAlarmPhoneNumber01, 32);
                            break;
                    }
                }
                return _AlarmPhoneNumber01;
            }
        }

        public string AlarmPhoneNumber02
        {
            get
            {
                if (_AlarmPhoneNumber02 == null)
                {
                    switch (_Data[offsetAlarmPhoneActivation])
                    {
                        case 0x00:          // alarm activation property not set
                        case 0x20:          // character ' ' (0x20) indicates an empty string. 
                            break;
                        default:
                            _AlarmPhoneNumber02 = DataFileDetailedItem.GetString(_Data, offsetAlarmPhoneNumber02, 32);
                            break;
                    }
                }
                return _AlarmPhoneNumber02;
            }
        }
        #endregion

        #region Logger Status Header Portion 2

        /// <summary>
        /// Single user messages for SMS upon alarm notification.
        /// </summary>
        private string _AlarmString01;
        /// <summary>
        /// Single user messages for SMS upon alarm notification.
        /// Loads and returns AlarmMessage01.
        /// </summary>
        public string AlarmString01
        {
            get
            {
                if (_AlarmString01 == null)
                {
                    _AlarmString01 = DataFileDetailedItem.GetString(_Data, offsetAlarmString01, 64);
                }
                return _AlarmString01;
            }
        }

        /// <summary>
        /// Single user messages for SMS upon alarm notification.
        /// </summary>
        private string _AlarmString02;
        /// <summary>
        /// Single user messages for SMS upon alarm notification.
        /// Loads and returns AlarmMessage02.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetAlarmString02"/>
        public string AlarmString02
        {
            get
            {
                if (_AlarmString02 == null)
                {
                    _AlarmString02 = DataFileDetailedItem.GetString(_Data, offsetAlarmString02, 64);
                }
                return _AlarmString02;
            }
        }

        /// <summary>
        /// Amount of memory used to log the measurements.
        /// free memory percent = 100 * (Memory – Memory Used) / Memory.
        /// </summary>
        private int _MemoryUsed;
        /// <summary>
        /// Loads and returns The amount of memory used to log the measurements.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetMemoryUsed"/>
        public int MemoryUsed
        {
            get
            {
                // A 3-byte integer. The free-memory formula in the summary needs the total memory
                // size, which comes from elsewhere.
                if (_MemoryUsed == 0x00)
                {
                    _MemoryUsed = DataFileDetailedItem.GetInt(_Data, offsetMemoryUsed, 3);
                }
                return _MemoryUsed;
            }
        }

        /// <summary>
        /// The date on which the first log was started.
        /// </summary>
        private DateTime _MeasureStart;
        /// <summary>
        /// Loads and returns Measure Start Day
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetMeasureStart"/>
        public DateTime MeasureStart
        {
            get
            {
                if (_MeasureStart == default(DateTime))
                {
                    _MeasureStart = DataFileDetailedItem.GetDate(_Data, offsetMeasureStart);
                }
                return _MeasureStart;
            }
        }

        /// <summary>
        /// Loads and returns Measure End Day.
        /// The date on which the last log was started.
        /// </summary>
        private DateTime _MeasureEnd;
        /// <summary>
        /// Loads and returns Measure End Day
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetMeasureEnd"/>
        public DateTime MeasureEnd
        {
            get
            {
                if (_MeasureEnd == default(DateTime))
                {
                    _MeasureEnd = DataFileDetailedItem.GetDate(_Data, offsetMeasureEnd);
                }
                return _MeasureEnd;
            }
        }

        /// <summary>
        /// Day Period Start
        /// The first 30 minute period each day, as a number from 0 to 47.
        /// </summary>
        private int _DayPeriodStart;
        /// <summary>
        /// Loads and returns Day Period Start
        /// The first 30 minute period each day, as a number from 0 to 47.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetDayPeriodStart"/>
        public int DayPeriodStart
        {
            get
            {
                if (_DayPeriodStart == 0x00)
                {
                    _DayPeriodStart = DataFileDetailedItem.GetInt(_Data, offsetDayPeriodStart, 2);
                }
                return _DayPeriodStart;
            }
        }

        /// <summary>
        /// Day Period End
        /// The last 30 minute period each day, as a number from 0 to 47.
        /// </summary>
        private int _DayPeriodEnd;
        /// <summary>
        /// Loads and returns Day Period End
        /// The last 30 minute period each day, as a number from 0 to 47.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetDayPeriodEnd"/>
        public int DayPeriodEnd
        {
            get
            {
                if (_DayPeriodEnd == 0x00)
                {
                    _DayPeriodEnd = DataFileDetailedItem.GetInt(_Data, offsetDayPeriodEnd, 2);
                }
                return _DayPeriodEnd;
            }
        }

        /// <summary>
        /// <para>
        /// Loads and returns Days Hours    : how long these clips last for
        /// </para>
        /// <para>
        /// The units in which the logging period is measured,
        /// and the length of the logging period.
        /// </para>
        /// <para>
        /// E.g. if this field is set to 90 and the previous
        /// field to 0, the logging period is 90 days.
        /// If this field is set to 15 and the previous
        /// field to 1, the logging period will be 15 hours.
        /// </para>
        /// </summary>
        private int _DaysHours;
        /// <summary>
        /// Loads and returns Days Hours    : how long these clips last for
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetDaysHours"/>
        public int DaysHours
        {
            get
            {
                if (_DaysHours == 0x00)
                {
                    _DaysHours = DataFileDetailedItem.GetInt(_Data, offsetDaysHours, 3);
                }
                return _DaysHours;
            }
        }

        /// <summary>
        /// Measure Hours    : Total time logger has been recording
        /// Loads and returns Days Hours    : how long these clips last for
        /// </summary>
        private int _WeeksDays;
        public int WeeksDays
        {
            get
            {
                if (_WeeksDays == 0x00)
                {
                    _WeeksDays = DataFileDetailedItem.GetInt(_Data, offsetWeeksDays, 3);
                }
                return _WeeksDays;
            }
        }

        /// <summary>
        /// Date of TelraTo refers to PCDownloadDate and PCDownloadTime as follows:
        /// “The last time that the data was dumped from the logger memory into this
        /// disk file by LORMETOWin.EXE. This tells you how recent the data is that is stored
        /// in the data file. There is a limit of how many measurements can be stored in
        /// the logger memory, according to the logger memory capacity, the bytes per
        /// measurement and the data quantization operation in use. This means that the
        /// data file may end up with fewer measurements than you were expecting if you
        /// haven't downloaded it for a while.”
        /// In addition, You only notice this when the files are RECALCULATED.
        /// It will say 1-Jan-2012.Just use MeasureEnd instead of PCDownloadDate and all the problems go away.
        /// </summary>
        private DateTime _PCDownloadDate;
        /// <summary>
        /// Loads and returns PC Download Date.
        /// Date of TelraTo refers to PCDownloadDate and PCDownloadTime as follows:
        /// “The last time that the data was dumped from the logger memory into this
        /// disk file by LORMETOWin.EXE. This tells you how recent the data is that is stored
        /// in the data file. There is a limit of how many measurements can be stored in
        /// the logger memory, according to the logger memory capacity, the bytes per
        /// measurement and the data quantization operation in use. This means that the
        /// data file may end up with fewer measurements than you were expecting if you
        /// haven't downloaded it for a while.”
        /// In addition, You only notice this when the files are RECALCULATED.
        /// It will say 1-Jan-2012.Just use MeasureEnd instead of PCDownloadDate and all the problems go away.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetPCDownloadDate"/>
        public DateTime PCDownloadDate
        {
            get
            {
                if (_PCDownloadDate == default(DateTime))
                {
                    _PCDownloadDate = DataFileDetailedItem.GetDate(_Data, offsetPCDownloadDate);
                }
                return _PCDownloadDate;
            }
        }

        /// <summary>
        /// The time during the day at which the data file was last updated.
        /// </summary>
        private TimeSpan _PCDownloadTime;
        /// <summary>
        /// Loads and returns time of PC Download
        /// The time during the day at which the data file was last updated.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetPCDownloadTime"/>
        public TimeSpan PCDownloadTime
        {
            get
            {
                if (_PCDownloadTime == default(TimeSpan))
                {
                    _PCDownloadTime = DataFileDetailedItem.GetTime(_Data, offsetPCDownloadTime);
                }
                return _PCDownloadTime;
            }
        }

        private byte _AlarmStatus;
        /// <summary>
        /// Loads and returns Alarm Status
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetAlarmStatus"/>
        public byte AlarmStatus
        {
            get
            {
                if (_AlarmStatus == 0x00)
                {
                    _AlarmStatus = DataFileDetailedItem.GetHexByte(_Data, offsetAlarmStatus);
                }
                return _AlarmStatus;
            }
        }

        private byte _AlarmDestination;
        /// <summary>
        /// Loads and returns Alarm Destination
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetAlarmDestination"/>
        public byte AlarmDestination
        {
            get
            {
                if (_AlarmDestination == 0x00)
                {
                    _AlarmDestination = DataFileDetailedItem.GetHexByte(_Data, offsetAlarmDestination);
                }
                return _AlarmDestination;
            }
        }

        #endregion

        #region  Logger Status Header Portion 3
        /// <summary>
        /// Up to two lines of 32 characters each.
        /// </summary>
        private string _GisPosition;
        /// <summary>
        /// Up to two lines of 32 characters each. Unused bytes are padding.
        /// Loads and returns GPS position: Longitude, Latitude and Height: eg.<code>58˚12'20''N 8˚12'41''W</code>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetGisPosition"/>
        public string GisPosition
        {
            get
            {
                if (_GisPosition == null)
                {
                    // If the position starts with 0x00 or 0x20, the GPS block is treated as absent
                    // and the property returns null.
                    if (_Data[offsetGisPosition] != 0x00 &&
                        _Data[offsetGisPosition] != 0x20)
                    {
                        // 2 lines of 32 double byte characters
                        _GisPosition = DataFileDetailedItem.GetString(_Data, offsetGisPosition, 32);
                    }
                }
                return _GisPosition;
            }
        }

        /// <summary>
        /// Up to two lines of 32 characters each. Unused bytes are padding.
        /// </summary>
        private string _GisComment;
        /// <summary>
        /// Up to two lines of 32 characters each. Unused bytes are padding.
        /// Loads and returns GPS Comment: eg.<code>"Cork, Ireland</code>
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetGisComment"/>
        public string GisComment
        {
            get
            {
                if (_GisComment == null)
                {
                    // GisComment is gated on the GisPosition byte, not on its own first byte, so a
                    // comment with no position is never returned.
                    if (_Data[offsetGisPosition] != 0x00 &&
                        _Data[offsetGisPosition] != 0x20)
                    {
                        // 2 lines of 32 double byte characters
                        _GisComment = DataFileDetailedItem.GetString(_Data, offsetGisComment, 32);
                    }
                }
                return _GisComment;
            }
        }

        /// <summary>
        /// The date when the logger firmware version was released, in the
        /// form DDMMYY.
        /// </summary>
        private DateTime _FirmwareDate;
        /// <summary>
        /// Loads and returns Logger firmware version release date in the form DDMMYY.
        /// Example : 220511	    Meaning : 22/05/2011 
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetFirmwareDate"/>
        /// <remarks>
        /// 		
        /// TelraTo documentation suggests that GetDate8 should be used.
        /// CDLwin Seems to use ASCII and as follows:
        /// <code>
        ///Year:=86+(Ord(s[6])-48)*10+(Ord(s[7])-48);
        ///if Year>=100 then Year:=Year-100;
        ///Result:=EncodeDate(Year+1900, (Ord(s[4])-48)*10+(Ord(s[5])-48), (Ord(s[2])-48)*10+(Ord(s[3])-48));
        ///// where Result is a TDateTime
        /// </code>
        /// <para>
        ///    "s" is an 8-byte ANSI character buffer treated as a buffer of digits so that 2021 will be shown as Ä1" in the Helpfile. 
        /// </para>        
        /// </remarks>
        public DateTime FirmwareDate
        {
            get
            {
                if (_FirmwareDate == default(DateTime))
                {
                    // A firmware date field that starts blank returns default(DateTime). Because
                    // that value is also the load marker, the field is checked again on each
                    // access.
                    if (_Data[offsetFirmwareDate] != 0x00 &&
                        _Data[offsetFirmwareDate] != 0x20)
                    {
                        _FirmwareDate = DataFileDetailedItem.GetFirmwareDate(_Data, offsetFirmwareDate);
                    }
                }
                return _FirmwareDate;
            }
        }

        /// <summary>
        /// The minimum time slice logged by the logger as a reading.
        /// </summary>
        private double? _TimeSlice;
        /// <summary>
        /// The minimum time slice logged by the logger as a reading.
        /// </summary>
        /// <seealso cref="DataFileDetailedLoggerHeader.offsetTimeSlice"/>
        public double? TimeSlice
        {
            get
            {
                // A nullable value is used so that "not present" (null) can be told apart from a
                // real 0.0 reading.
                if (_TimeSlice == null)
                {
                    // GisPosition is a stand in for the true condition
                    // of GPS co-ordinates being layer in the database.
                    // If GPS co-ordinates exist TimeSlice will follow them.
                    if (_Data[offsetGisPosition] != 0x00 &&
                        _Data[offsetGisPosition] != 0x20)
                    {
                        _TimeSlice = DataFileDetailedItem.GetDouble(_Data, offsetTimeSlice, 16);
                    }
                }
                return _TimeSlice;
            }
        }
        #endregion

        /// <summary>
        /// The base class is given start offset 0 because the header always sits at the very
        /// beginning of the file data.
        /// </summary>
        internal DataFileDetailedLoggerHeader(string aPath, byte[] aData)
            : base(aPath, aData, 0)
        {
        }

        /// <summary>
        /// Enumeration walks the same buffer field by field. It does not use the cached property
        /// values.
        /// </summary>
        protected override IEnumerator<DataFileDetailedItem> DoGetEnumerator()
        {
            return new DataFileDetailedLoggerHeaderEnumerator(_Data);
        }
    }
}
