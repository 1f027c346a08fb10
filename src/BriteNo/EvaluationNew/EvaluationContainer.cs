/*
 * Holds the loggers and evaluations of one evaluation view together with its display state (mean
 * interval, time shift, display interval, zoom history, marker, chart and window settings,
 * comment) and saves or loads them as XML. Evaluations are created by reflection from a fixed list
 * of basic types and get curve settings from the default chart settings. A time-shifted copy of
 * the whole set can be appended and removed again. Loading deserializes a second instance, relinks
 * it in buildLoadedContainer, copies it in copyFromLoadedContainer, then clears the modified
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using BriteNo.Properties;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriteNo.EvaluationNew
{
    /// <summary>
    /// Derived classes supply the interval logic and need a parameterless constructor, since Save
    /// and Load build the XmlSerializer from this.GetType().
    /// </summary>
    public abstract class EvaluationContainer
    {
        public enum MeanIntervalUnitType
        {
            Milisecond,
            Second100,
            Second,
            Minute,
            Hour,
            Day,
            Month,
            Year
        }

        /// <summary>
        /// The order matters: GetBasicEvaluationIndex returns positions in this array and
        /// GetBasicEvaluationTypeNames returns names in the same order, so an index from one picks
        /// the matching name from the other. Matching is by exact Type, so a subclass of a listed
        /// type does not count as basic.
        /// </summary>
        public readonly static Type[] BasicEvaluationTypes = new Type[] {
            typeof(EvaluationConsumption),
            typeof(EvaluationAverage),
            typeof(EvaluationMax),
            typeof(EvaluationMin),
            typeof(EvaluationAllValues)
            };

        /// <summary>
        /// Loggers own the channel objects; after loading, buildLoadedContainer resolves each
        /// evaluation's channel ids against this list.
        /// </summary>
        private List<LoggerData> _Loggers;
        private List<Evaluation> _Evaluations;

        /// <summary>
        /// When it is set through the MeanInterval property, every evaluation in the list receives
        /// its own copy, so evaluations never share this instance with the container.
        /// </summary>
        private MeanInterval _MeanInterval;
        private bool _AutomaticMeanInterval;

        private TimeSpan _TimeShift;
        private bool _TimeShiftIsActive;

        /// <summary>
        /// The setter accepts null but the getter throws on null; the constructor sets a
        /// default-constructed interval so reads succeed before InitDisplayInterval runs.
        /// </summary>
        private ClosedTimeInterval _DisplayInterval;

        /// <summary>
        /// This is the container's own flag only; IsModified also ORs in the flags of evaluations,
        /// chart, window and VOF settings, and ClearModified resets all of them.
        /// </summary>
        protected bool _IsModified;

        private ZoomHistory _ZoomHistory;

        private bool _MarkerVisible;
        private DateTime _MarkerTimeStamp;
        private bool _SnapMarkerToData;
        private ChartSettings _ChartSettings;
        private string _Comment;
        private EvalWindowSettings _WindowSettings;
        /// <summary>
        /// This is optional and may stay null; IsModified and ClearModified check for null before
        /// using it.
        /// </summary>
        private VOFContainer _VOFContainer;

        /// <summary>
        /// MaxInterval and EvaluateInterval call the two protected getters on every read, so
        /// nothing is cached here.
        /// </summary>
        public abstract void InitDisplayInterval( DateTime timeOfFirstEvaluation );
        public abstract void UpdateMeanInterval();
        protected abstract ClosedTimeInterval getMaxInterval();
        protected abstract ClosedTimeInterval getEvaluateInterval();

        /// <summary>
        /// Defaults for a new container: automatic mean interval on, with a starting value of 2 in
        /// Second100 units, no time shift, marker hidden but snapping to data, chart settings built
        /// from the defaults, and an empty comment.
        /// </summary>
        public EvaluationContainer()
        {
            _Loggers = new List<LoggerData>();
            _Evaluations = new List<Evaluation>();

            _AutomaticMeanInterval = true;
            _MeanInterval = new MeanInterval( 2, MeanInterval.UnitType.Second100 );

            _TimeShift = new TimeSpan( 0 );
            _TimeShiftIsActive = false;

            _DisplayInterval = new ClosedTimeInterval();

            _ZoomHistory = new ZoomHistory();

            _MarkerVisible = false;
            _MarkerTimeStamp = DateTime.MinValue;
            _SnapMarkerToData = true;

            _ChartSettings = new ChartSettings( DefaultChartSettings.Settings.Chart );

            _Comment = "";

            _WindowSettings = new EvalWindowSettings();
        }

        /// <summary>
        /// The lists themselves are new, but they hold the same LoggerData and Evaluation objects
        /// as the source, so a change to an evaluation through either container shows in both. The
        /// mean interval, display interval, zoom history, chart and window settings are constructed
        /// anew from the source's values. The VOF container is not taken over, and the modified
        /// flag starts false.
        /// </summary>
        public EvaluationContainer( EvaluationContainer source )
        {
            _Loggers = new List<LoggerData>( source._Loggers );
            _Evaluations = new List<Evaluation>( source._Evaluations );

            _AutomaticMeanInterval = source._AutomaticMeanInterval;
            _MeanInterval = new MeanInterval( source.MeanInterval );

            _TimeShift = source._TimeShift;
            _TimeShiftIsActive = source._TimeShiftIsActive;

            _DisplayInterval = new ClosedTimeInterval( source._DisplayInterval.LowerBound, source._DisplayInterval.UpperBound );

            _ZoomHistory = new ZoomHistory( source.ZoomHistory );

            _MarkerVisible = source._MarkerVisible;
            _MarkerTimeStamp = source._MarkerTimeStamp;
            _SnapMarkerToData = source.SnapMarkerToData;

            _ChartSettings = new ChartSettings( source.ChartSettings );

            _Comment = source.Comment;

            _WindowSettings = new EvalWindowSettings( source.WindowSettings );
        }

        public List<LoggerData> Loggers
        {
            get { return _Loggers; }
            set { _Loggers = value; }
        }

        public List<Evaluation> Evaluations
        {
            get { return _Evaluations; }
            set { _Evaluations = value;  }
        }

        /// <summary>
        /// This is the XML form of the mean interval's number, paired with StoredMeanIntervalUnit.
        /// The setter keeps the current unit and replaces only the value, going through
        /// MeanInterval so the evaluations receive it and the container is marked modified.
        /// Example: starting from the default (2, Second100), reading 5 and then unit Minute gives
        /// (5, Second100) and then (5, Minute). The stored long is narrowed to int when it is read
        /// back.
        /// </summary>
        [XmlElement("MeanInterval")]
        public long StoredMeanInterval
        {
            get { return _MeanInterval.Value; }
            set 
            {
                if ( _MeanInterval == null )
                    MeanInterval = new MeanInterval( (int) value, MeanInterval.UnitType.Second );
                else
                    MeanInterval = new MeanInterval( (int) value, MeanInterval.Unit );
            }
        }

        /// <summary>
        /// The setter keeps the current value and replaces only the unit.
        /// </summary>
        [XmlElement("MeanIntervalUnit")]
        public MeanInterval.UnitType StoredMeanIntervalUnit
        {
            get { return _MeanInterval.Unit; }
            set
            {
                if ( _MeanInterval == null )
                    MeanInterval = new MeanInterval( (int) value, MeanInterval.UnitType.Second );
                else
                    MeanInterval = new MeanInterval( MeanInterval.Value, value );
            }
        }

        /// <summary>
        /// This property is excluded from XML because the two Stored properties carry it. Setting
        /// it gives a copy to the evaluations in the list at that moment, so evaluations added
        /// later get nothing from here; it also marks the container modified.
        /// </summary>
        [XmlIgnore]
        public MeanInterval MeanInterval
        {
            get { return _MeanInterval; }
            set
            {
                _MeanInterval = value;

                foreach ( Evaluation item in _Evaluations )
                {
                    item.MeanInterval = new MeanInterval( value );
                }

                _IsModified = true;
            }
        }

        public bool AutomaticMeanInterval
        {
            get { return _AutomaticMeanInterval; }
            set
            {
                _AutomaticMeanInterval = value;
                _IsModified = true;
            }
        }

        /// <summary>
        /// This is computed fresh on each read from the current display interval's length, so it
        /// throws just as DisplayInterval does when that interval is null.
        /// </summary>
        public MeanInterval DefaultMeanInterval
        {
            get { return new MeanInterval(DisplayInterval.Length); }
        }

        /// <summary>
        /// This is written to XML as ticks through TimeShiftSerializable. Setting TimeShift marks
        /// the container modified, whereas the serializable setter does not, so deserializing the
        /// shift leaves the flag alone.
        /// </summary>
        [XmlIgnore]
        public TimeSpan TimeShift
        {
            get { return _TimeShift; }
            set
            {
                _TimeShift = value;
                _IsModified = true;
            }
        }

        /// <summary>
        /// The shift round-trips by ticks: a 90-minute shift is stored as 54,000,000,000 ticks (90
        /// × 60 × 10,000,000) and rebuilt exactly.
        /// </summary>
        [XmlElement("TimeShift")]
        public long TimeShiftSerializable
        {
            get { return _TimeShift.Ticks; }
            set { _TimeShift = new TimeSpan( value ); }
        }

        /// <summary>
        /// This sets only the flag; AddBasicEvaluationsWithTimeShift and
        /// RemoveBasicEvaluationsWithTimeShift add and remove the shifted evaluations and set the
        /// backing fields directly.
        /// </summary>
        public bool TimeShiftActive 
        {
            get { return _TimeShiftIsActive; }
            set 
            {
                _TimeShiftIsActive = value;
                _IsModified = true;
            } 
        }

        public ClosedTimeInterval MaxInterval
        {
            get { return getMaxInterval(); }
        }

        public ClosedTimeInterval DisplayInterval
        {
            get
            {
                if ( _DisplayInterval == null )
                    throw new Exception( "Evaluator: DisplayInterval was not initialized" );
                return _DisplayInterval;
            }
            set
            {
                _DisplayInterval = value;
                _IsModified = true;
            }
        }

        public ClosedTimeInterval EvaluateInterval
        {
            get { return getEvaluateInterval(); }
        }

        /// <summary>
        /// The axis tick spacing is chosen from the display interval length by getCoarseTick, and
        /// FineTick does the same with getFineTick. Both throw if the display interval is null.
        /// </summary>
        public TimeSpan CoarseTick
        {
            get { return getCoarseTick( DisplayInterval.Length ); }
        }

        public TimeSpan FineTick
        {
            get { return getFineTick( DisplayInterval.Length ); }
        }

        /// <summary>
        /// Any changed evaluation, chart settings, window settings or existing VOF container counts
        /// as a change even when the container's own flag is clear; only when none of them has
        /// changed does that flag decide.
        /// </summary>
        public bool IsModified
        {
            get
            {
                foreach ( Evaluation item in this.Evaluations )
                {
                    if ( item.IsModified )
                        return true;
                }

                if ( ChartSettings.IsModified )
                    return true;

                if ( WindowSettings.IsModified )
                    return true;

                if ( this.VOFContainer != null && this.VOFContainer.IsModified )
                    return true;
                
                return _IsModified;
            }
        }

        /// <summary>
        /// The setters of ZoomHistory, WindowSettings, VOFContainer, Loggers and Evaluations do not
        /// mark the container modified; the other setters with backing fields do.
        /// </summary>
        public ZoomHistory ZoomHistory
        {
            get { return _ZoomHistory; }
            set { _ZoomHistory = value; }
        }

        public bool MarkerVisible
        {
            get { return _MarkerVisible; }
            set
            {
                _MarkerVisible = value;
                _IsModified = true;
            }
        }

        public DateTime MarkerTimeStamp
        {
            get { return _MarkerTimeStamp; }
            set
            {
                _MarkerTimeStamp = value;
                _IsModified = true;
            }
        }

        public bool SnapMarkerToData
        {
            get { return _SnapMarkerToData; }
            set
            {
                _SnapMarkerToData = value;
                _IsModified = true;
            }
        }

        /// <summary>
        /// IsNullable makes XmlSerializer write a null value as an explicit nil element instead of
        /// leaving the element out.
        /// </summary>
        [XmlElement( IsNullable = true )]
        public ChartSettings ChartSettings
        {
            get { return _ChartSettings; }
            set
            {
                _ChartSettings = value;
                _IsModified = true;
            }
        }

        public string Comment
        {
            get { return _Comment; }
            set
            {
                _Comment = value;
                _IsModified = true;
            }
        }

        [XmlElement( IsNullable = true )]
        public EvalWindowSettings WindowSettings
        {
            get { return _WindowSettings; }
            set { _WindowSettings = value; }
        }

        public VOFContainer VOFContainer
        {
            get { return _VOFContainer; }
            set { _VOFContainer = value; }
        }

        /// <summary>
        /// The text of the active evaluations is joined with a comma and a space, and the result is
        /// empty when none is active. Example: active A and C around an inactive B give A, C.
        /// </summary>
        public override string ToString()
        {
            string text = "";

            foreach ( Evaluation item in this.Evaluations )
            {
                if ( item.IsActive )
                {
                    if ( text.Length > 0 )
                        text += ", ";

                    text += item.ToString();
                }
            }

            return text;
        }

        /// <summary>
        /// The base version only empties the history; it is virtual so derived containers can add
        /// their own starting entries.
        /// </summary>
        public virtual void InitZoomHistory()
        {
            this.ZoomHistory.Clear();
        }

        /// <summary>
        /// This is a linear scan with exact Type equality over the five basic types.
        /// </summary>
        public static bool IsBasicEvaluation( Type evaluationType )
        {
            for ( int i = 0; i < EvaluationContainer.BasicEvaluationTypes.Length; i++ )
            {
                if ( EvaluationContainer.BasicEvaluationTypes[i] == evaluationType )
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This throws instead of returning -1 for a type that is not listed, so callers that may
        /// pass a non-basic type check IsBasicEvaluation first.
        /// </summary>
        public static int GetBasicEvaluationIndex( Type evaluationType )
        {
            for ( int i = 0; i < EvaluationContainer.BasicEvaluationTypes.Length; i++ )
            {
                if ( EvaluationContainer.BasicEvaluationTypes[i] == evaluationType )
                    return i;
            }
            throw new Exception( "Evaluator: Unknown basic evaluation" );
        }

        /// <summary>
        /// Each basic type must declare a static non-public property named rsName that holds a
        /// string; otherwise GetProperty yields null and the call fails. The names come back in the
        /// order of BasicEvaluationTypes.
        /// </summary>
        public static string[] GetBasicEvaluationTypeNames()
        {
            List<string> names = new List<string>();

            foreach ( Type item in BasicEvaluationTypes )
            {
                names.Add( (string) item.GetProperty( "rsName", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic ).GetValue( null, null ) );
            }

            return names.ToArray();
        }

        /// <summary>
        /// Makes sure the unit collection has a unit for the evaluation's channel type, measuring
        /// unit, consumption flag and display unit, and asks the user when it does not. The method
        /// returns false when the user cancels a question or the edit dialog, and true otherwise,
        /// including when the user answers No to adding a missing unit. Each unit the user confirms
        /// is added and saved at once. The collection is loaded first so that the lookups use its
        /// stored units.
        /// </summary>
        public static bool InitUnits( Form owner, Evaluation evaluation )
        {
            UnitCollection.Load();

            /* initialize display unit */
            string displayUnit = evaluation.DisplayUnit;
            // The display unit is taken from the evaluation first, then from the channel. For a
            // consumption evaluation a pulse channel supplies its measuring unit; an analog channel
            // takes a stored unit of its measuring unit, as GetDisplayFactor does (one saved for an
            // earlier evaluation of the batch too), and with none the user is asked.
            if ( displayUnit == "" )
            {
                if ( evaluation.IsConsumption )
                {
                    // This lookup runs for every consumption evaluation, but its result is used
                    // only for analog channels; for a pulse channel the measuring unit wins.
                    Unit stored = UnitCollection.GetFirstUnitByKey( false, evaluation.DefaultChannel.MeasuringUnit, true );
                    if ( evaluation.DefaultChannel.IsPulse )
                        displayUnit = evaluation.DefaultChannel.MeasuringUnit;
                    else if ( stored != null )
                        displayUnit = stored.DisplayUnit;
                }
                else
                    displayUnit = evaluation.DefaultChannel.DisplayUnit;
            }
            // A display unit that is still empty here could not be derived, so the user may only
            // confirm creating one (OK) or abort.
            if ( displayUnit == "" )
            {   // prompt user to create the missing display unit
                DialogResult result = XtraMessageBox.Show( owner, getUnitRequiredQuestion( evaluation ), Resources.Question, MessageBoxButtons.OKCancel, MessageBoxIcon.Question );
                if ( result == DialogResult.Cancel )
                    return false;
                // INFO: First we create a new unit with name equal to measuring unit and then we allow the user to change the display unit name.
                Unit unit = new Unit( evaluation.DefaultChannel.IsPulse, evaluation.DefaultChannel.MeasuringUnit, evaluation.IsConsumption );
                if ( DialogUnitEdit.Execute( owner, unit, true ) )
                {
                    UnitCollection.Add( unit );
                    UnitCollection.Save();
                }
                else
                    return false;
            }
            else if ( UnitCollection.GetUnitByKey( evaluation.DefaultChannel.IsPulse, evaluation.DefaultChannel.MeasuringUnit, evaluation.IsConsumption, displayUnit ) == null )
            {   // prompt user to create the missing display unit
                // A display unit is known, but no unit matches the full key. Yes creates one, No
                // continues without it, and Cancel aborts.
                DialogResult result = XtraMessageBox.Show( owner, getUnitNotFoundQuestion( evaluation, displayUnit ), Resources.Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
                if ( result == DialogResult.Cancel )
                    return false;
                if ( result == DialogResult.Yes )
                {
                    // This unit is built from the channel object itself, unlike the first branch,
                    // which builds it from the pulse flag and the measuring unit.
                    Unit unit = new Unit( evaluation.DefaultChannel, evaluation.IsConsumption );
                    if ( DialogUnitEdit.Execute( owner, unit, true ) )
                    {
                        UnitCollection.Add( unit );
                        UnitCollection.Save();
                    }
                    else
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The check runs over the active evaluations in list order and stops at the first
        /// cancellation; units saved for earlier evaluations stay in the collection.
        /// </summary>
        public bool InitUnits( Form owner )
        {
            Evaluation[] evaluations = GetEvaluations( true );

            for ( int i = 0; i < evaluations.Length; i++ )
            {
                if ( !InitUnits( owner, evaluations[i] ) )
                    return false;
            }

            return true;
        }

        /// <summary>
        /// This follows the same flow as InitUnits but for a given consumption unit, with the
        /// consumption flag fixed to true in the key and in the question texts. An empty unit is
        /// replaced by a pulse channel's measuring unit; for an analog channel it stays empty and
        /// the user is asked to create one.
        /// </summary>
        public static bool InitConsumptionUnit( Form owner, Evaluation evaluation, string consumptionUnit )
        {
            UnitCollection.Load();
            
            /* initialize consumption unit */
            if ( consumptionUnit == "" && evaluation.DefaultChannel.IsPulse )
                consumptionUnit = evaluation.DefaultChannel.MeasuringUnit;
            if ( consumptionUnit == "" )
            {   // prompt user to create the missing consumption unit
                DialogResult result = XtraMessageBox.Show( owner, getConsumptionUnitRequiredQuestion( evaluation ), Resources.Question, MessageBoxButtons.OKCancel, MessageBoxIcon.Question );
                if ( result == DialogResult.Cancel )
                    return false;
                // INFO: First we create a new unit with name equal to measuring unit and then we allow the user to change the display unit name.
                Unit unit = new Unit( evaluation.DefaultChannel.IsPulse, evaluation.DefaultChannel.MeasuringUnit, true );
                if ( DialogUnitEdit.Execute( owner, unit, true ) )
                {
                    UnitCollection.Add( unit );
                    UnitCollection.Save();
                }
                else
                    return false;
            }
            else if ( UnitCollection.GetUnitByKey( evaluation.DefaultChannel.IsPulse, evaluation.DefaultChannel.MeasuringUnit, true, consumptionUnit ) == null )
            {   // prompt user to create the missing consumption unit
                DialogResult result = XtraMessageBox.Show( owner, getConsumptionUnitNotFoundQuestion( evaluation, consumptionUnit ), Resources.Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
                if ( result == DialogResult.Cancel )
                    return false;
                if ( result == DialogResult.Yes )
                {
                    Unit unit = new Unit( evaluation.DefaultChannel, true );
                    if ( DialogUnitEdit.Execute( owner, unit, true ) )
                    {
                        UnitCollection.Add( unit );
                        UnitCollection.Save();
                    }
                    else
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Both the precomputed and the detailed data held by each logger's data adapter are
        /// dropped; the loggers and evaluations stay in place.
        /// </summary>
        public void ClearLoadedValues()
        {
            foreach ( var item in _Loggers )
            {
                item.DataAdapter.ClearPreComputed();
                item.DataAdapter.ClearDetailed();
            }
        }

        /// <summary>
        /// The type needs a public constructor whose parameters are exactly ChannelData[],
        /// string[], string and double?; a type without one is rejected before anything is created.
        /// If that constructor throws, the reflection wrapper is stripped and a plain Exception
        /// carrying the inner message is raised, so callers see the evaluation's own error text.
        /// </summary>
        public static Evaluation CreateBacicEvaluation( Type evaluationType, ChannelData[] channels, string[] operations, string operationForConstant, double? constant )
        {
            /* find constructor which accepts parameter with suitable type */
            var info = evaluationType.GetConstructor( new Type[] { typeof( ChannelData[] ), typeof( string[] ), typeof( string ), typeof( double? ) } );
            if ( info == null )
                throw new Exception( "Evaluator: Invalid basic evaluation type" );

            /* create evaluation */
            Evaluation evaluation = null;
            try
            {
                evaluation = (Evaluation) info.Invoke( new object[] { channels, operations, operationForConstant, constant } );
            }
            catch ( System.Reflection.TargetInvocationException exc )
            {
                throw new Exception( exc.InnerException.Message );
            }

            return evaluation;
        }

        /// <summary>
        /// The evaluation is created, given curve settings built from a default curve template, and
        /// inserted at index. The template is picked by curveIndex modulo MaxCurveCount, while
        /// Index keeps the full value: with MaxCurveCount 8, curve index 10 uses template 2 but
        /// keeps Index 10. The default chart settings are reloaded on each call.
        /// </summary>
        public Evaluation InsertBasicEvaluation( int index, int curveIndex, Type evaluationType, ChannelData[] channels, string[] operations, string operationForConstant, double? constant )
        {
            Evaluation evaluation = CreateBacicEvaluation( evaluationType, channels, operations, operationForConstant, constant );

            /* create and initialize curve settings */
            DefaultChartSettings.Load();
            evaluation.CurveSettings = new CurveSettings( DefaultChartSettings.Settings.Curves[curveIndex % DefaultChartSettings.Settings.MaxCurveCount] );
            evaluation.CurveSettings.Index = curveIndex;

            _Evaluations.Insert( index, evaluation );

            _IsModified = true;

            return evaluation;
        }

        /// <summary>
        /// The new evaluation is appended at the end, and the current total count, active or not,
        /// becomes its curve index: with three evaluations present, the new one gets curve index 3.
        /// </summary>
        public Evaluation AddBasicEvaluation( Type evaluationType, ChannelData[] channels, string[] operations, string operationForConstant, double? constant )
        {
            return InsertBasicEvaluation( _Evaluations.Count, GetEvaluationCount( false ), evaluationType, channels, operations, operationForConstant, constant );
        }

        /// <summary>
        /// An evaluation of the same runtime type is rebuilt from the source's channels, operations
        /// and constant; no other property of the source is carried over, so callers follow this
        /// call with CopyProperties.
        /// </summary>
        public Evaluation AddBasicEvaluation( Evaluation source )
        {
            return AddBasicEvaluation( source.GetType(), source.Channels, source.Operations, source.OperationForConstant, source.Constant );
        }

        /// <summary>
        /// List.Remove drops the first matching item; removing an evaluation that is not in the
        /// list changes nothing but still marks the container modified.
        /// </summary>
        public void RemoveBasicEvaluation( Evaluation evaluation )
        {
            _Evaluations.Remove( evaluation );
            _IsModified = true;
        }

        /// <summary>
        /// The evaluation at index is replaced by one of newType, built from the same channels,
        /// operations and constant and kept at the same position with the same curve index. The
        /// inputs are read before the removal because the old object leaves the list;
        /// CopyProperties then carries its remaining settings over to the new one.
        /// </summary>
        public void ChangeBasicEvaluationType( int index, Type newType )
        {
            ChannelData[] channels = _Evaluations[index].Channels;
            string[] operations = _Evaluations[index].Operations;
            string operationForConstant = _Evaluations[index].OperationForConstant;
            double? constant = _Evaluations[index].Constant;
            int curveIndex = _Evaluations[index].CurveSettings.Index;

            Evaluation oldEvaluation = _Evaluations[index];
            RemoveBasicEvaluation( oldEvaluation );
            Evaluation evaluation = InsertBasicEvaluation( index, curveIndex, newType, channels, operations, operationForConstant, constant );
            evaluation.CopyProperties( oldEvaluation );
        }

        /// <summary>
        /// One time-shifted copy of every evaluation, active or not, is appended after the
        /// originals. An earlier shifted set is removed first, so copies are never stacked. The
        /// snapshot is taken before any copy is added, so the loop never sees its own copies.
        /// Example: with three originals, the copies use curve templates and indices 3, 4 and 5.
        /// </summary>
        public void AddBasicEvaluationsWithTimeShift( TimeSpan timeShift )
        {
            if ( TimeShiftActive )
                RemoveBasicEvaluationsWithTimeShift();

            Evaluation[] evaluations = GetEvaluations( false );

            for ( int i = 0; i < evaluations.Length; i++ )
            {
                Evaluation evaluation = AddBasicEvaluation( evaluations[i] );
                evaluation.CopyProperties( evaluations[i] );
                // This is set after CopyProperties so that this curve choice is the one kept.
                evaluation.CurveSettings = new CurveSettings( DefaultChartSettings.Settings.Curves[evaluations.Length + i] );
                evaluation.CurveSettings.Index = evaluations.Length + i;
                evaluation.TimeShift = timeShift;
                evaluation.TimeShiftIsActive = true;
            }

            // The backing fields are set directly; the container still counts as modified because
            // each insertion above set the flag.
            _TimeShift = timeShift;
            _TimeShiftIsActive = true; 
        }

        /// <summary>
        /// The index i advances only when nothing was removed, because a removal moves the next
        /// item into slot i. Afterwards the container's shift is reset to zero and marked inactive.
        /// </summary>
        public void RemoveBasicEvaluationsWithTimeShift()
        {
            for ( int i = 0; i < Evaluations.Count; )
            {
                if ( Evaluations[i].TimeShiftIsActive )
                    RemoveBasicEvaluation( Evaluations[i] );
                else
                    i++;
            }

            _TimeShift = new TimeSpan( 0 );
            _TimeShiftIsActive = false;
        }

        /// <summary>
        /// Only the evaluation and logger lists are emptied; intervals, settings and modified flags
        /// stay as they are.
        /// </summary>
        public void Clear()
        {
            _Evaluations.Clear();
            _Loggers.Clear();
        }

        /// <summary>
        /// The index counts only matching evaluations: for [A active, B inactive, C active], index
        /// 1 returns C with onlyActive true and B with onlyActive false. The result is null when
        /// the index is negative or past the last match.
        /// </summary>
        public Evaluation GetEvaluation( int index, bool onlyActive )
        {
            int count = 0;
            for ( int i = 0; i < Evaluations.Count; i++ )
            {
                if ( Evaluations[i].IsActive || !onlyActive )
                {
                    if ( count == index )
                        return Evaluations[i];
                    count++;
                }
            }

            return null;
        }

        /// <summary>
        /// This is the inverse of GetEvaluation: the position among the matching evaluations, or -1
        /// when the evaluation is absent or excluded as inactive.
        /// </summary>
        public int GetEvaluationIndex( Evaluation evaluation, bool onlyActive )
        {
            int count = 0;
            for ( int i = 0; i < Evaluations.Count; i++ )
            {
                if ( Evaluations[i].IsActive || !onlyActive )
                {
                    if ( Evaluations[i] == evaluation )
                        return count;
                    count++;
                }
            }

            return -1;
        }

        /// <summary>
        /// This gives the number of evaluations that GetEvaluation can reach with the same flag.
        /// </summary>
        public int GetEvaluationCount( bool onlyActive )
        {
            int count = 0;
            for ( int i = 0; i < Evaluations.Count; i++ )
            {
                if ( Evaluations[i].IsActive || !onlyActive )
                {
                    count++;
                }
            }

            return count;
        }

        public Evaluation[] GetEvaluations( bool onlyActive )
        {
            List<Evaluation> evaluations = new List<Evaluation>();

            for ( int i = 0; i < Evaluations.Count; i++ )
            {
                if ( Evaluations[i].IsActive || !onlyActive )
                    evaluations.Add( Evaluations[i] );
            }

            return evaluations.ToArray();
        }

        /// <summary>
        /// Returns the active evaluations that report they can compute a histogram, in list order.
        /// </summary>
        public Evaluation[] GetHistogramEvaluations()
        {
            List<Evaluation> evaluations = new List<Evaluation>();

            for ( int i = 0; i < Evaluations.Count; i++ )
            {
                if ( Evaluations[i].IsActive && Evaluations[i].CanComputeHistogram )
                    evaluations.Add( Evaluations[i] );
            }

            return evaluations.ToArray();
        }

        /// <summary>
        /// Serialization uses the runtime type, so members of the derived class are written too.
        /// The file is overwritten, the modified flags are cleared only after serialization
        /// succeeds, and the writer is closed in either case.
        /// </summary>
        public void Save( string fileName )
        {
            XmlSerializer serializer = new XmlSerializer( this.GetType() );

            TextWriter textWriter = new StreamWriter( fileName );
            try
            {
                serializer.Serialize( textWriter, this );
                ClearModified();
            }
            finally
            {
                if ( textWriter != null )
                    textWriter.Close();
            }
        }

        /// <summary>
        /// The file is read into a separate instance first, so a parse error, or a broken channel
        /// id found by buildLoadedContainer, leaves this container unchanged. Only after relinking
        /// is the loaded instance copied into this one. ClearModified must come last because the
        /// property setters used while copying mark the container modified.
        /// </summary>
        public void Load( string fileName )
        {
            XmlSerializer serializer = new XmlSerializer( this.GetType() );

            EvaluationContainer loadedContainer;

            TextReader textReader = new StreamReader( fileName );
            try
            {
                loadedContainer = (EvaluationContainer) serializer.Deserialize( textReader );
            }
            finally
            {
                if ( textReader != null )
                    textReader.Close();
            }

            /* initialize evaluations from loaded container */
            buildLoadedContainer( loadedContainer );
            copyFromLoadedContainer( loadedContainer );

            loadedContainer = null;

            ClearModified();
        }

        /// <summary>
        /// This serves a container that was deserialized directly rather than through Load: it runs
        /// the same relinking on itself, with no copy step.
        /// </summary>
        public void BuildAfterLoad()
        {
            buildLoadedContainer( this );
        }

        /// <summary>
        /// The container flag and each part flag that IsModified reads are reset; ChartSettings and
        /// WindowSettings must be non-null here.
        /// </summary>
        public void ClearModified()
        {
            _IsModified = false;

            foreach ( Evaluation item in Evaluations )
            {
                item.IsModified = false;
            }

            ChartSettings.IsModified = false;
            WindowSettings.IsModified = false;

            if ( this.VOFContainer != null )
                VOFContainer.ClearModified();
        }

        /// <summary>
        /// Returns the first logger whose area, site and logger name all match by ordinal string
        /// equality, or null if none does.
        /// </summary>
        protected LoggerData findLogger( string area, string site, string loggerName )
        {
            foreach ( LoggerData item in Loggers )
            {
                if ( item.Area == area && item.Site == site && item.LoggerName == loggerName )
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// The stored form is turned into linked objects: each channel gets its logger set, counter
        /// evaluations are dropped, each evaluation's channel ids are resolved to channel objects,
        /// and the curve indices are renumbered. Any id that cannot be resolved aborts the whole
        /// load with an exception.
        /// </summary>
        protected virtual void buildLoadedContainer( EvaluationContainer loadedContainer )
        {
            /* update references to owner logger */
            foreach ( LoggerData logger in loadedContainer.Loggers )
            {
                foreach ( ChannelData channel in logger.Channels )
                {
                    channel.Logger = logger;
                }
            }

            /* initialize evaluations from loaded container */
            for ( int i = 0; i < loadedContainer.Evaluations.Count; )
            {
                if ( loadedContainer.Evaluations[i] is EvaluationCounterValue ) // counter evaluation values are not supported anymore
                    loadedContainer.Evaluations.RemoveAt( i ); // remove i-th item
                else
                    i++;
            }
            // Counter evaluations are already gone here, so they need no valid ids and take no
            // curve index below.
            foreach ( Evaluation evaluation in loadedContainer.Evaluations )
            {
                List<ChannelData> channelList = new List<ChannelData>();

                foreach ( string item in evaluation.ChannelIds )
                {
                    if ( item == null )
                        throw new Exception( Resources.ErrorCombinationCorrupted + " - " + Resources.ErrorInvalidChannelId );

                    // Ids have the form area\site\logger\channel, and exactly four parts are
                    // required, so a name that contains a backslash gives a different count and is
                    // rejected.
                    string[] args = item.Split( new char[] { '\\' } );
                    if ( args.Length != 4 )
                        throw new Exception( Resources.ErrorCombinationCorrupted + " - " + Resources.ErrorInvalidChannelId + " (" + item + ")" );

                    LoggerData loggerData = loadedContainer.findLogger( args[0] /* area */, args[1] /* site */, args[2] /* logger name */ );
                    if ( loggerData == null )
                        throw new Exception( Resources.ErrorCombinationCorrupted + " - " + Resources.ErrorLoggerNotFound + " (" + item + ")" );

                    ChannelData channel = loggerData.GetChannelByName( args[3] /* channel name */ );
                    if ( channel == null )
                        throw new Exception( Resources.ErrorCombinationCorrupted + " - " + Resources.ErrorChannelNotFound + " (" + item + ")" );

                    channelList.Add( channel );
                }

                // Channels is replaced with the resolved objects in ChannelIds order.
                evaluation.Channels = channelList.ToArray();
            }
            {
                // Evaluations saved without curve settings get a default template, cycling through
                // the available curves. Then every evaluation is renumbered 0, 1, 2 and so on in
                // list order, replacing the stored indices. Example with four default curves: a
                // fifth evaluation without settings takes template 0 and index 4.
                int curveIndex = 0;
                for ( int i = 0; i < loadedContainer.Evaluations.Count; i++ )
                {
                    if ( loadedContainer.Evaluations[i].CurveSettings == null )
                        loadedContainer.Evaluations[i].CurveSettings = new CurveSettings( DefaultChartSettings.Settings.Curves[curveIndex % DefaultChartSettings.Settings.Curves.Count] );
                    if ( loadedContainer.Evaluations[i].CurveSettings != null )
                    {
                        loadedContainer.Evaluations[i].CurveSettings.Index = curveIndex;
                        curveIndex++;
                    }
                }
            }

            /* base implementation does not import charts nor VOF data */
        }

        /// <summary>
        /// The loaded logger and evaluation lists are taken over by reference, and new objects are
        /// built for the mean interval, zoom history, chart and window settings. Evaluations is
        /// assigned before MeanInterval because the MeanInterval setter pushes its value into the
        /// evaluations the container holds at that moment.
        /// </summary>
        protected virtual void copyFromLoadedContainer( EvaluationContainer loadedContainer )
        {
            Loggers = loadedContainer.Loggers;
            Evaluations = loadedContainer.Evaluations;

            MeanInterval = new MeanInterval( loadedContainer.MeanInterval );
            AutomaticMeanInterval = loadedContainer.AutomaticMeanInterval;

            TimeShift = loadedContainer.TimeShift;
            TimeShiftActive = loadedContainer.TimeShiftActive;

            DisplayInterval = loadedContainer.DisplayInterval;

            ZoomHistory = new ZoomHistory( loadedContainer.ZoomHistory );
            
            MarkerVisible = loadedContainer.MarkerVisible;
            MarkerTimeStamp = loadedContainer.MarkerTimeStamp;

            ChartSettings = new ChartSettings( loadedContainer.ChartSettings );

            Comment = loadedContainer.Comment;

            WindowSettings = new EvalWindowSettings( loadedContainer.WindowSettings );

            VOFContainer = loadedContainer.VOFContainer;
        }

        /// <summary>
        /// The major tick step is picked by the first threshold the length falls under, checked
        /// from the shortest upward. Example: 10 minutes is not under 75 seconds but is under 19
        /// minutes, so the ticks are 5 minutes apart; 48 hours falls under 90 hours and gives 1
        /// day. Some neighbouring bands return the same step, and anything from 114 days up gets 28
        /// days.
        /// </summary>
        private static TimeSpan getCoarseTick( TimeSpan displayIntervalLength )
        {
            if ( displayIntervalLength.TotalSeconds < 3 )
                return new TimeSpan( 0, 0, 1 );
            else if ( displayIntervalLength.TotalSeconds < 6 )
                return new TimeSpan( 0, 0, 1 );
            else if ( displayIntervalLength.TotalSeconds < 19 )
                return new TimeSpan( 0, 0, 10 );
            else if ( displayIntervalLength.TotalSeconds < 38 )
                return new TimeSpan( 0, 0, 15 );
            else if ( displayIntervalLength.TotalSeconds < 75 )
                return new TimeSpan( 0, 0, 30 );
            else if ( displayIntervalLength.TotalMinutes < 3 )
                return new TimeSpan( 0, 1, 0 );
            else if ( displayIntervalLength.TotalMinutes < 6 )
                return new TimeSpan( 0, 1, 0 );
            else if ( displayIntervalLength.TotalMinutes < 19 )
                return new TimeSpan( 0, 5, 0 );
            else if ( displayIntervalLength.TotalMinutes < 38 )
                return new TimeSpan( 0, 15, 0 );
            else if ( displayIntervalLength.TotalMinutes < 75 )
                return new TimeSpan( 0, 30, 0 );
            else if ( displayIntervalLength.TotalHours < 4 )
                return new TimeSpan( 1, 0, 0 );
            else if ( displayIntervalLength.TotalHours < 8 )
                return new TimeSpan( 1, 0, 0 );
            else if ( displayIntervalLength.TotalHours < 15 )
                return new TimeSpan( 6, 0, 0 );
            else if ( displayIntervalLength.TotalHours < 30 )
                return new TimeSpan( 12, 0, 0 );
            else if ( displayIntervalLength.TotalHours < 90 )
                return new TimeSpan( 1, 0, 0, 0 );
            else if ( displayIntervalLength.TotalHours < 210 )
                return new TimeSpan( 1, 0, 0, 0 );
            else if ( displayIntervalLength.TotalDays < 38 )
                return new TimeSpan( 7, 0, 0, 0 );
            else if ( displayIntervalLength.TotalDays < 114 )
                return new TimeSpan( 28, 0, 0, 0 );
            else if ( displayIntervalLength.TotalDays < 228 )
                return new TimeSpan( 28, 0, 0, 0 );
            else
                return new TimeSpan( 28, 0, 0, 0 );
        }

        /// <summary>
        /// The minor tick step uses the same thresholds as getCoarseTick. Example: 10 minutes gives
        /// 1 minute, five fine ticks per coarse tick; 48 hours gives 6 hours, four per coarse tick;
        /// under 3 seconds the step is 200 ms.
        /// </summary>
        private static TimeSpan getFineTick( TimeSpan wholeInterval )
        {
            if ( wholeInterval.TotalSeconds < 3 )
                return new TimeSpan( 0, 0, 0, 0, 200 );
            else if ( wholeInterval.TotalSeconds < 6 )
                return new TimeSpan( 0, 0, 0, 0, 500 );
            else if ( wholeInterval.TotalSeconds < 19 )
                return new TimeSpan( 0, 0, 2 );
            else if ( wholeInterval.TotalSeconds < 38 )
                return new TimeSpan( 0, 0, 3 );
            else if ( wholeInterval.TotalSeconds < 75 )
                return new TimeSpan( 0, 0, 5 );
            else if ( wholeInterval.TotalMinutes < 3 )
                return new TimeSpan( 0, 0, 15 );
            else if ( wholeInterval.TotalMinutes < 6 )
                return new TimeSpan( 0, 0, 30 );
            else if ( wholeInterval.TotalMinutes < 19 )
                return new TimeSpan( 0, 1, 0 );
            else if ( wholeInterval.TotalMinutes < 38 )
                return new TimeSpan( 0, 3, 0 );
            else if ( wholeInterval.TotalMinutes < 75 )
                return new TimeSpan( 0, 5, 0 );
            else if ( wholeInterval.TotalHours < 4 )
                return new TimeSpan( 0, 15, 0 );
            else if ( wholeInterval.TotalHours < 8 )
                return new TimeSpan( 0, 30, 0 );
            else if ( wholeInterval.TotalHours < 15 )
                return new TimeSpan( 1, 0, 0 );
            else if ( wholeInterval.TotalHours < 30 )
                return new TimeSpan( 3, 0, 0 );
            else if ( wholeInterval.TotalHours < 90 )
                return new TimeSpan( 6, 0, 0 );
            else if ( wholeInterval.TotalHours < 210 )
                return new TimeSpan( 12, 0, 0 );
            else if ( wholeInterval.TotalDays < 38 )
                return new TimeSpan( 1, 0, 0, 0 );
            else if ( wholeInterval.TotalDays < 114 )
                return new TimeSpan( 7, 0, 0, 0 );
            else if ( wholeInterval.TotalDays < 228 )
                return new TimeSpan( 14, 0, 0, 0 );
            else
                return new TimeSpan( 14, 0, 0, 0 );
        }


        /// <summary>
        /// Builds the prompt shown when no display unit could be derived: the missing-unit text,
        /// then the channel type, measuring unit and consumption flag in parentheses, then the
        /// UnitRequired text. The three builders below follow the same layout.
        /// </summary>
        private static string getUnitRequiredQuestion( Evaluation evaluation )
        {
            string question = Resources.UnitDoesNotExist + " (";
            question += Resources.ChannelType + ": " + (evaluation.DefaultChannel.IsPulse ? Resources.ChannelPulse : Resources.ChannelAnalog) + ", ";
            question += Resources.MeasuringUnit + ": " + evaluation.DefaultChannel.MeasuringUnit + ", ";
            question += Resources.Consumption + ": " + (evaluation.IsConsumption ? Resources.ConsumptionYes : Resources.ConsumptionNo);
            question += ") " + Resources.UnitRequired;

            return question;
        }

        /// <summary>
        /// The consumption part is fixed to yes, matching the consumption flag that
        /// InitConsumptionUnit uses in its key.
        /// </summary>
        private static string getConsumptionUnitRequiredQuestion( Evaluation evaluation )
        {
            string question = Resources.UnitDoesNotExist + " (";
            question += Resources.ChannelType + ": " + (evaluation.DefaultChannel.IsPulse ? Resources.ChannelPulse : Resources.ChannelAnalog) + ", ";
            question += Resources.MeasuringUnit + ": " + evaluation.DefaultChannel.MeasuringUnit + ", ";
            question += Resources.Consumption + ": " + Resources.ConsumptionYes;
            question += ") " + Resources.UnitRequired;

            return question;
        }

        /// <summary>
        /// The display unit is added inside the parentheses, and the prompt ends with UnitAdd
        /// instead of UnitRequired, to match the Yes/No/Cancel prompt it is shown with.
        /// </summary>
        private static string getUnitNotFoundQuestion( Evaluation evaluation, string displayUnit )
        {
            string question = Resources.UnitDoesNotExist + " (";
            question += Resources.ChannelType + ": " + (evaluation.DefaultChannel.IsPulse ? Resources.ChannelPulse : Resources.ChannelAnalog) + ", ";
            question += Resources.MeasuringUnit + ": " + evaluation.DefaultChannel.MeasuringUnit + ", ";
            question += Resources.Consumption + ": " + (evaluation.IsConsumption ? Resources.ConsumptionYes : Resources.ConsumptionNo) + ", ";
            question += Resources.DisplayUnit + ": " + displayUnit;
            question += ") " + Resources.UnitAdd;

            return question;
        }

        /// <summary>
        /// The parameter named displayUnit carries the consumption unit passed in by
        /// InitConsumptionUnit.
        /// </summary>
        private static string getConsumptionUnitNotFoundQuestion( Evaluation evaluation, string displayUnit )
        {
            string question = Resources.UnitDoesNotExist + " (";
            question += Resources.ChannelType + ": " + (evaluation.DefaultChannel.IsPulse ? Resources.ChannelPulse : Resources.ChannelAnalog) + ", ";
            question += Resources.MeasuringUnit + ": " + evaluation.DefaultChannel.MeasuringUnit + ", ";
            question += Resources.Consumption + ": " + Resources.ConsumptionYes + ", ";
            question += Resources.DisplayUnit + ": " + displayUnit;
            question += ") " + Resources.UnitAdd;

            return question;
        }
    }
}
