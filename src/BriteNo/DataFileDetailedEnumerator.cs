/*
 * Walks a logger-header byte buffer field by field and yields one DataFileDetailedItem for each
 * field or filler block, so the raw layout can be listed. The abstract base holds the shared
 * buffer, the offset of the next field to read and the last item built. Each subclass decides in
 * MoveNext which item sits at _Offset and where the next one starts. The logger-header enumerator
 * is a state machine keyed on the offset constants of DataFileDetailedLoggerHeader: each call
 * matches the current offset, builds that field's item and moves to the following field's offset,
 * until it reaches Size and returns false. Two bytes in the buffer choose shortcuts: an empty
 * alarm-phone activation byte skips the phone numbers, and a blank GIS position byte ends the walk
 * early.
 */
using System.Collections.Generic;
using System.Collections;


namespace BriteNo
{
    /// <summary>
    /// Abstract base class for all enumerators that fetch DataFileDetailedItem objects.
    /// </summary>
    public abstract class DataFileDetailedEnumerator : IEnumerator<DataFileDetailedItem>
    {
        /// <summary>
        /// Each item is given this whole array plus its own start offset, not a separate slice of
        /// it.
        /// </summary>
        protected byte[] _Data;      // file data
        /// <summary>
        /// Always holds one of the header's offset constants or Size (741). MoveNext needs an exact
        /// match, so any other value ends the enumeration at once.
        /// </summary>
        protected int _Offset;       // offset of next block to return
        /// <summary>
        /// Null until the first MoveNext that returns true. It is not cleared when MoveNext returns
        /// false or when Reset runs, so after the end it still holds the last item produced.
        /// </summary>
        protected DataFileDetailedItem _Current; // item of last block moved to

        /// <summary>
        /// Internal, so only code in this assembly can create one. MoveNext indexes the buffer
        /// directly at offsets 125 and 495, so a shorter buffer throws IndexOutOfRangeException
        /// there.
        /// </summary>
        internal DataFileDetailedEnumerator(byte[] aData)
        {
            _Data = aData;
            // Reset is abstract and is called here from the base constructor, so the subclass
            // override runs before the subclass constructor body. This works because the override
            // only assigns a constant.
            Reset();
        }

        /// <summary>
        /// <para>
        /// In UWP remove the DisposeBase class and call this Dispose().
        /// </para>
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the item built by the most recent MoveNext that returned true; reading it
        /// neither advances nor rebuilds anything.
        /// </summary>
        public DataFileDetailedItem Current
        {
            get { return _Current; }
        }

        /// <summary>
        /// The non-generic IEnumerator view of the same field, used when the enumerator is consumed
        /// through the non-generic interface.
        /// </summary>
        object IEnumerator.Current
        {
            get { return _Current; }
        }

        /// <summary>
        /// Implementations set _Current for the field at _Offset, advance _Offset to the next
        /// field, and return false once no field is left.
        /// </summary>
        public abstract bool MoveNext();

        /// <summary>
        /// Implementations must put _Offset back on their first field. Because the base constructor
        /// calls this, an override cannot rely on subclass fields that a constructor sets.
        /// </summary>
        public abstract void Reset();
    }


    /// <summary>
    /// Walks the header in three portions. Each portion opens with a structure byte, at 0, 247 and
    /// 494, and closes with a filler block, so a full walk ends at offset 741, which is Size.
    /// </summary>
    public class DataFileDetailedLoggerHeaderEnumerator : DataFileDetailedEnumerator
    {
        #region Constructors

        /// <summary>
        /// Adds no state of its own; the starting offset comes from Reset, which the base
        /// constructor calls.
        /// </summary>
        internal DataFileDetailedLoggerHeaderEnumerator(byte[] aData)
            : base(aData)
        {
        }
        #endregion

        /// <summary>
        /// Each call handles exactly one field: the case for the current offset builds the item and
        /// sets _Offset to the next field, so items come out in file order. For example, after
        /// Reset the first call yields the structure byte at 0 and moves to 1, and the second
        /// yields FirstValue at 1 and moves to 15.
        /// </summary>
        public override bool MoveNext()
        {
            // Stays true in every matched case; only the default branch clears it.
            bool result = true;

            // Case labels must be distinct constants. The header's offsets are distinct because
            // each one grows from the previous one within a portion, and the portions start at 0,
            // 247 and 494.
            switch (_Offset)
            {
                case DataFileDetailedLoggerHeader.offsetPortion1:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StructureByte, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetFirstValue;
                    // file version byte
                    break;

                // FirstValue and LastValue are 14 bytes each, so they sit at 1 and 15, and Area
                // starts at 29.
                case DataFileDetailedLoggerHeader.offsetFirstValue:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.FirstValue, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetLastValue;
                    break;

                case DataFileDetailedLoggerHeader.offsetLastValue:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.LastValue, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetArea;
                    break;

                case DataFileDetailedLoggerHeader.offsetArea:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.Area, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetSite;
                    break;

                case DataFileDetailedLoggerHeader.offsetSite:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.Site, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetLogger;
                    break;

                case DataFileDetailedLoggerHeader.offsetLogger:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.Logger, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetRomID;
                    break;

                case DataFileDetailedLoggerHeader.offsetRomID:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.RomID, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetLoggerComment01;
                    break;

                case DataFileDetailedLoggerHeader.offsetLoggerComment01:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.LoggerComment01, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetLoggerComment02;
                    break;

                case DataFileDetailedLoggerHeader.offsetLoggerComment02:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.LoggerComment02, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByte1;
                    break;

                // The fifteen status bytes are two bytes apart, from 93 to 121, and are chained
                // strictly in the order 1 to 9, then A to F.
                case DataFileDetailedLoggerHeader.offsetStatusByte1:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByte1, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByte2;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByte2:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByte2, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByte3;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByte3:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByte3, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByte4;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByte4:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByte4, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByte5;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByte5:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByte5, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByte6;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByte6:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByte6, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByte7;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByte7:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByte7, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByte8;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByte8:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByte8, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByte9;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByte9:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByte9, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByteA;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByteA:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByteA, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByteB;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByteB:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByteB, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByteC;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByteC:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByteC, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByteD;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByteD:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByteD, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByteE;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByteE:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByteE, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetStatusByteF;
                    break;

                case DataFileDetailedLoggerHeader.offsetStatusByteF:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StatusByteF, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetChanAlarmMask;
                    break;

                // The channel alarm mask at 123 is followed by the activation field at 125, whose
                // first byte decides how the rest of portion 1 is walked.
                case DataFileDetailedLoggerHeader.offsetChanAlarmMask:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.ChanAlarmMask, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetAlarmPhoneActivation;
                    break;

                case DataFileDetailedLoggerHeader.offsetAlarmPhoneActivation:
                    // Tests the raw first byte of the activation field in the buffer. The header's
                    // AlarmPhoneNumber getters apply the same 0x00 and 0x20 test, so the listing
                    // and the properties agree on whether phone numbers are present.
                    switch (_Data[DataFileDetailedLoggerHeader.offsetAlarmPhoneActivation])
                    {
                        // alarm activation and alarm phone number are related
                        // no phone alarm notification
                        // 0x20 = ' '. Character ' ' (0x20) indicates an empty string. 
                        case 0x00:
                        case 0x20:
                            // A single filler item at 125 replaces the activation field, so no
                            // separate items are produced for either phone number or for the
                            // portion 1 filler.
                            _Current = new DataFileDetailedItemFiller(_Data, _Offset);
                            // Jumping straight to 247 means the cases at 127, 159 and 191 are
                            // never reached on this path.
                            _Offset = DataFileDetailedLoggerHeader.offsetPortion2;
                            break;

                        default:
                            // Any byte other than 0x00 or 0x20, printable or not, counts as a set
                            // activation value.
                            _Current = new DataFileDetailedItem(DataFileDetailedItemKind.AlarmPhoneActivation, _Data, _Offset);
                            // The following calls yield the first phone number at 127, the second
                            // at 159, and then the filler at 191.
                            _Offset = DataFileDetailedLoggerHeader.offsetAlarmPhoneNumber01;
                            break;
                    }
                    break;

                case DataFileDetailedLoggerHeader.offsetAlarmPhoneNumber01:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.AlarmPhoneNumber01, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetAlarmPhoneNumber02;
                    break;

                case DataFileDetailedLoggerHeader.offsetAlarmPhoneNumber02:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.AlarmPhoneNumber02, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetPortion1Filler;
                    break;

                // Reached only through a set activation byte; the empty path jumps past this case.
                case DataFileDetailedLoggerHeader.offsetPortion1Filler:
                    _Current = new DataFileDetailedItemFiller(_Data, _Offset);
                    // Both paths through portion 1 meet again at the portion 2 structure byte, 247
                    // (0xF7).
                    _Offset = DataFileDetailedLoggerHeader.offsetPortion2;
                    break;

                // Portion 2 starts at a fixed offset rather than one computed from the end of
                // portion 1, so the step after the filler always lands on 247.
                case DataFileDetailedLoggerHeader.offsetPortion2:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StructureByte, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetAlarmString01;
                    break;

                case DataFileDetailedLoggerHeader.offsetAlarmString01:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.AlarmString01, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetAlarmString02;
                    break;

                case DataFileDetailedLoggerHeader.offsetAlarmString02:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.AlarmString02, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetMemoryUsed;
                    break;

                // MemoryUsed at 376 is three bytes long, so MeasureStart follows at 379.
                case DataFileDetailedLoggerHeader.offsetMemoryUsed:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.MemoryUsed, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetMeasureStart;
                    break;

                case DataFileDetailedLoggerHeader.offsetMeasureStart:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.MeasureStart, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetMeasureEnd;
                    break;

                case DataFileDetailedLoggerHeader.offsetMeasureEnd:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.MeasureEnd, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetDayPeriodStart;
                    break;

                case DataFileDetailedLoggerHeader.offsetDayPeriodStart:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.DayPeriodStart, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetDayPeriodEnd;
                    break;

                case DataFileDetailedLoggerHeader.offsetDayPeriodEnd:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.DayPeriodEnd, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetDaysHours;
                    break;

                case DataFileDetailedLoggerHeader.offsetDaysHours:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.DaysHours, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetWeeksDays;
                    break;

                case DataFileDetailedLoggerHeader.offsetWeeksDays:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.WeeksDays, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetPCDownloadDate;
                    break;

                // The download date at 405 and the download time at 413 are separate eight-byte
                // fields and are yielded as two items.
                case DataFileDetailedLoggerHeader.offsetPCDownloadDate:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.PCDownloadDate, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetPCDownloadTime;
                    break;

                case DataFileDetailedLoggerHeader.offsetPCDownloadTime:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.PCDownloadTime, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetAlarmStatus;
                    break;

                case DataFileDetailedLoggerHeader.offsetAlarmStatus:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.AlarmStatus, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetAlarmDestination;
                    break;

                // Alarm status at 421 and alarm destination at 423 are two bytes each, so the
                // filler begins at 425.
                case DataFileDetailedLoggerHeader.offsetAlarmDestination:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.AlarmDestination, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetPortion2Filler;
                    break;

                case DataFileDetailedLoggerHeader.offsetPortion2Filler:
                    _Current = new DataFileDetailedItemFiller(_Data, _Offset);
                    // The next call resumes at 494, the fixed start of portion 3, whatever the
                    // filler's own length is.
                    _Offset = DataFileDetailedLoggerHeader.offsetPortion3;
                    break;

                // Portion 3 opens at 494 (0x1EE), and the GIS position follows right after it at
                // 495.
                case DataFileDetailedLoggerHeader.offsetPortion3:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StructureByte, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetGisPosition;
                    break;

                case DataFileDetailedLoggerHeader.offsetGisPosition:
                    // GisPosition is a stand in for the true condition
                    // of GPS co-ordinates being logger in the database.
                    if (_Data[DataFileDetailedLoggerHeader.offsetGisPosition] == 0x20)
                    {
                        // an empty string is set to 0x20, blanks to 0x00
                        _Current = new DataFileDetailedItemFiller(_Data, _Offset);
                        // Setting _Offset to Size (741) makes the next call fall to default, so
                        // GisComment, FirmwareDate, TimeSlice and the portion 3 filler are never
                        // yielded.
                        _Offset = DataFileDetailedLoggerHeader.Size;
                    }
                    else
                    {
                        // Only a first byte of 0x20 takes the short path above. Any other value,
                        // 0x00 included, yields the GIS position item and continues with the
                        // comment at 527.
                        _Current = new DataFileDetailedItem(DataFileDetailedItemKind.GisPosition, _Data, _Offset);
                        _Offset = DataFileDetailedLoggerHeader.offsetGisComment;
                    }
                    break;

                // The GIS comment at 527, the firmware date at 559 and the 16-byte time slice at
                // 567 follow in this fixed order.
                case DataFileDetailedLoggerHeader.offsetGisComment:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.GisComment, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetFirmwareDate;
                    break;

                case DataFileDetailedLoggerHeader.offsetFirmwareDate:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.FirmwareDate, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetTimeSlice;
                    break;

                case DataFileDetailedLoggerHeader.offsetTimeSlice:
                    _Current = new DataFileDetailedItem(DataFileDetailedItemKind.TimeSlice, _Data, _Offset);
                    _Offset = DataFileDetailedLoggerHeader.offsetPortion3Filler;
                    break;

                // This is the last field in the header. Size lies 158 bytes past its start: 583 +
                // 158 = 741.
                case DataFileDetailedLoggerHeader.offsetPortion3Filler:
                    _Current = new DataFileDetailedItemFiller(_Data, _Offset);
                    // Moving to Size instead of to another field offset is what ends the walk.
                    _Offset = DataFileDetailedLoggerHeader.Size;
                    break;

                // Reached for Size and for any offset that matches no field, including repeated
                // calls after the end, which keep returning false and leave _Current unchanged.
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Leaves _Current alone, so Current keeps the previous item until the next MoveNext.
        /// </summary>
        public override void Reset()
        {
            // Offset 0 is the portion 1 structure byte, so the next MoveNext starts the whole
            // header walk again.
            _Offset = DataFileDetailedLoggerHeader.offsetPortion1;
        }
    }
}
