/*
 * Builds, fills and re-adjusts a Nevron chart and a DevExpress grid for the evaluations returned
 * by container.GetEvaluations(true). The prepare methods create labels, axes, tools, series and
 * grid columns. fillDataControls pushes ValueAtTime arrays into the series and the shared rows
 * list, then sets markerIndex. The adjust methods reapply titles, display interval, filters, axis
 * settings, statistics and the marker. prepareChart must run before prepareSeries because series
 * pick their axis from verticalAxes, and prepareGrid must run before adjustGrid, which looks up
 * columns by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using System.Windows.Forms;
using Nevron;
using Nevron.Chart;
using Nevron.GraphicsCore;
using Nevron.Chart.WinForm;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Xml.Serialization;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using BriteNo.Properties;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraRichEdit;
using System.Globalization;

namespace BriteNo.EvaluationNew
{
    public partial class FormChart : RibbonForm
    {
        /// <summary>
        /// Creates every chart element once: header and footer labels, both horizontal axes, one
        /// vertical axis per allowed curve, the zoom tool, range selection, cursor tool, marker
        /// line and callout, and the axis cursors. Later methods only change these objects'
        /// properties or attach and detach them.
        /// </summary>
        private void prepareChart()
        {
            nChart.Clear();

            chart.Width = 90f;
            chart.BoundsMode = BoundsMode.Stretch;
            nChart.Legends[0].Visible = false;

            // Title, subtitle and comment are centred at 50% of the width at 2%, 5% and 7% of the
            // height. With bottom-centre alignment the text sits just above each anchor point.
            // They start empty, and adjustChart fills them in.
            title = nChart.Labels.AddHeader("");
            title.TextStyle.FontStyle = container.ChartSettings.FontHeader;
            title.ContentAlignment = ContentAlignment.BottomCenter;
            title.Location = new NPointL(new NLength(50f, NRelativeUnit.ParentPercentage),
                                         new NLength(2f, NRelativeUnit.ParentPercentage));

            subtitle = nChart.Labels.AddHeader("");
            subtitle.TextStyle.FontStyle = container.ChartSettings.FontSubtitle;
            subtitle.ContentAlignment = ContentAlignment.BottomCenter;
            subtitle.Location = new NPointL(new NLength(50f, NRelativeUnit.ParentPercentage),
                                            new NLength(5f, NRelativeUnit.ParentPercentage));

            comment = nChart.Labels.AddHeader("");
            comment.TextStyle.FontStyle = container.ChartSettings.FontComment;
            comment.ContentAlignment = ContentAlignment.BottomCenter;
            comment.Location = new NPointL(new NLength(50f, NRelativeUnit.ParentPercentage),
                                          new NLength(7f, NRelativeUnit.ParentPercentage));

            // The footer is anchored at 10% of the width and the subfooter at 90%, both at 95% of
            // the height. The subfooter stays hidden until adjustChart finds an evaluation that
            // does not show all values.
            footer = nChart.Labels.AddFooter("");
            footer.TextStyle.FontStyle = new NFontStyle("Verdana", 7f, FontStyle.Regular);
            footer.ContentAlignment = ContentAlignment.BottomRight;
            footer.Location = new NPointL(new NLength(10f, NRelativeUnit.ParentPercentage),
                                    new NLength(95f, NRelativeUnit.ParentPercentage));

            subfooter = nChart.Labels.AddFooter("");
            subfooter.TextStyle.FontStyle = new NFontStyle("Verdana", 7f, FontStyle.Regular);
            subfooter.ContentAlignment = ContentAlignment.BottomLeft;
            subfooter.Location = new NPointL(new NLength(90f, NRelativeUnit.ParentPercentage),
                                    new NLength(95f, NRelativeUnit.ParentPercentage));
            subfooter.Visible = false;

            // Both time axes get the same configuration and start hidden; prepareOneSeries makes
            // visible only the one a series actually uses.
            prepareHorizontalAxis(chart.Axis(StandardAxis.PrimaryX));
            prepareHorizontalAxis(chart.Axis(StandardAxis.SecondaryX));

            var evaluations = container.GetEvaluations(true);
            // The array is sized by MaxCurveCount, not by the number of evaluations. Slots 0 and 1
            // reuse PrimaryY and SecondaryY, and later slots are custom axes whose side
            // alternates. bRight is false at i=0, true at i=1 and false again at i=2, so custom
            // axes 2, 4, … go left and 3, 5, … go right.
            verticalAxes = new NAxis[DefaultChartSettings.Settings.MaxCurveCount];
            var bRight = false;
            for(var i= 0;i<verticalAxes.Length;i++)
            {
                if (i == 0) verticalAxes[i] = chart.Axis(StandardAxis.PrimaryY);
                else if (i == 1) verticalAxes[i] = chart.Axis(StandardAxis.SecondaryY);
                else verticalAxes[i] = createCustomVerticalAxis(bRight);
                bRight = !bRight;
                // Axes without an evaluation are configured with null, which gives a linear scale.
                if (i < evaluations.Length) prepareVerticalAxis(verticalAxes[i], evaluations[i]);
                else prepareVerticalAxis(verticalAxes[i], null);
            }


            // The four drag events are wired to handlers in this class; AlwaysZoomIn and a zero
            // minimum area allow any dragged rectangle to zoom.
            zoomTool = new NDataZoomTool();
            zoomTool.AlwaysZoomIn = true;
            zoomTool.EndDrag += new EventHandler(zoomTool_EndDrag);
            zoomTool.BeginDrag +=new EventHandler(zoomTool_BeginDrag);
            zoomTool.Cancel += new EventHandler(zoomTool_Cancel);
            zoomTool.Drag += new EventHandler(zoomTool_Drag);

            zoomTool.Cursor = Cursors.Cross;
            zoomTool.MinSelectedAreaSize = 0;


            // Any earlier selections are cleared so only this one remains. It is bound to
            // PrimaryX/PrimaryY, and its vertical range snaps to the ruler's min/max. adjustChart
            // later decides whether horizontal values snap to major ticks.
            chart.RangeSelections.Clear();
            rangeSelection = new NRangeSelection();
            rangeSelection.HorizontalAxisId = chart.Axis(StandardAxis.PrimaryX).AxisId;
            rangeSelection.VerticalAxisId = chart.Axis(StandardAxis.PrimaryY).AxisId;
            rangeSelection.VerticalValueSnapper = new NAxisRulerMinMaxSnapper();
            rangeSelection.MinVerticalPageSize = 0;
            
            chart.RangeSelections.Add(rangeSelection);

            // Makes this chart the controller's selected chart, the one the data cursor tool added
            // below works on.
            nChart.Controller.Selection.Clear();
            nChart.Controller.Selection.Add(chart);

            cursorTool = new NDataCursorTool();
            nChart.Controller.Tools.Add(cursorTool);

            // The marker line and callout are built once here but attached only in adjustChart,
            // and only while the marker is visible.
            verticalLine = new NAxisConstLine();
            verticalLine.StrokeStyle.Color = Color.SteelBlue;
            verticalLine.StrokeStyle.Width = new NLength(1);
            verticalLine.FillStyle = new NColorFillStyle(new NArgbColor(125, Color.SteelBlue));
            
            markerCallout = new NRoundedRectangularCallout();
            markerCallout.ArrowLength = new NLength(15f, NRelativeUnit.ParentPercentage);
            markerCallout.FillStyle = new NGradientFillStyle(Color.FromArgb(125, Color.White),
                                                            Color.FromArgb(125, Color.LightGreen));
            markerCallout.UseAutomaticSize = true;
            markerCallout.Orientation = 135f;
            // The anchor starts at value 0 on PrimaryX; adjustChart moves it to the marker
            // timestamp as an OLE Automation date.
            markerCallout.Anchor = new NAxisValueAnchor(chart.Axis(StandardAxis.PrimaryX), AxisValueAnchorMode.Begin, 0);


            // Both horizontal cursors span PrimaryY, and the vertical ones, one per vertical axis,
            // span PrimaryX. All share markerValueChanged and clamp to the ruler. MouseAction.None
            // keeps mouse actions from moving them on their own.
            horizontalAxisCursor = new NAxisCursor();
            horizontalAxisCursor.BeginEndAxis = chart.Axis(StandardAxis.PrimaryY).AxisId;
            horizontalAxisCursor.ValueChanged += new EventHandler(markerValueChanged);
            horizontalAxisCursor.ValueSnapper = new NAxisRulerClampSnapper();
            horizontalAxisCursor.SynchronizeOnMouseAction = MouseAction.None;

            horizontal2ndAxisCursor = new NAxisCursor();
            horizontal2ndAxisCursor.BeginEndAxis = chart.Axis(StandardAxis.PrimaryY).AxisId;
            horizontal2ndAxisCursor.ValueChanged += new EventHandler(markerValueChanged);
            horizontal2ndAxisCursor.ValueSnapper = new NAxisRulerClampSnapper();
            horizontal2ndAxisCursor.SynchronizeOnMouseAction = MouseAction.None;

            verticalAxisCursors = new NAxisCursor[verticalAxes.Length];
            for (var i = 0; i < verticalAxes.Length; i++)
            {
                verticalAxisCursors[i] = new NAxisCursor();
                verticalAxisCursors[i].BeginEndAxis = chart.Axis(StandardAxis.PrimaryX).AxisId;
                verticalAxisCursors[i].ValueChanged += new EventHandler(markerValueChanged);
                verticalAxisCursors[i].ValueSnapper = new NAxisRulerClampSnapper();
                verticalAxisCursors[i].SynchronizeOnMouseAction = MouseAction.None;
            }

        }
        /// <summary>
        /// Sets up a two-row timeline scale with a hidden third row and no separators. Ticks are
        /// placed by label count, and labels rotate when they do not fit. Both ends of the view
        /// range get margins, so points at the interval edges are not clipped.
        /// </summary>
        private void prepareHorizontalAxis(NAxis axis)
        {
            var config = new NRangeTimelineScaleConfigurator();
            config.ViewRangeInflateMode = ScaleViewRangeInflateMode.Margins;
            config.InflateViewRangeBegin = true;
            config.InflateViewRangeEnd = true;
            config.CreateSeparatorForEachRow = false;
            config.FirstRow.EnableUnitSensitiveFormatting = false;
            config.FirstRow.TickMode = TimelineScaleRowTickMode.LabelCount;
            config.FirstRow.LabelStyle.FitMode = RangeLabelFitMode.RuleWithRotate;
            config.FirstRow.LabelStyle.KeepInsideRuler = false;
            config.SecondRow.EnableUnitSensitiveFormatting = false;
            config.SecondRow.TickMode = TimelineScaleRowTickMode.LabelCount;
            config.SecondRow.LabelStyle.FitMode = RangeLabelFitMode.RuleWithRotate;
            config.SecondRow.LabelStyle.KeepInsideRuler = false;
            config.ThirdRow.Visible = false;

            axis.ScaleConfigurator = config;
            axis.Visible = false;
        }
       
        /// <summary>
        /// Adds a vertical axis to the front-left or front-right dock zone. CreateNewZoneLevel
        /// gives each custom axis its own level beside the previous one, with a 5-pixel gap. The
        /// casts require a Cartesian axis collection and a dock anchor.
        /// </summary>
        private NAxis createCustomVerticalAxis(bool onRight)
        {
            NAxis vertAxis;
            NCartesianAxisCollection axes = (NCartesianAxisCollection)chart.Axes;
            if (onRight) vertAxis = axes.AddCustomAxis(AxisOrientation.Vertical, AxisDockZone.FrontRight);
            else vertAxis = axes.AddCustomAxis(AxisOrientation.Vertical, AxisDockZone.FrontLeft);
            NDockAxisAnchor vertAnchor = (NDockAxisAnchor)vertAxis.Anchor;
            vertAnchor.BeforeSpace = new NLength(5, NGraphicsUnit.Pixel);
            vertAnchor.CreateNewZoneLevel = true;
            vertAnchor.SynchronizeRulerOrientation = true;
            return vertAxis;
        }
        /// <summary>
        /// Uses a logarithmic scale only when an evaluation is given and its curve settings ask for
        /// one; otherwise, including null, it uses a linear scale.
        /// </summary>
        private void prepareVerticalAxis(NAxis axis, Evaluation evaluation)
        {
            NNumericScaleConfigurator scaleConfig;
            if(evaluation != null  &&  evaluation.CurveSettings.IsLogarithmic)
                scaleConfig = new NLogarithmicScaleConfigurator();
            else
                scaleConfig = new NLinearScaleConfigurator();

            scaleConfig.MajorTickMode = MajorTickMode.LabelCount;
            scaleConfig.MinorTickCount = 4;
           


            scaleConfig.ViewRangeInflateMode = ScaleViewRangeInflateMode.Margins;
            scaleConfig.InflateViewRangeBegin = true;
            scaleConfig.InflateViewRangeEnd = true;
            scaleConfig.InnerMajorTickStyle.Visible = false;
            scaleConfig.InnerMinorTickStyle.Visible = false;

            scaleConfig.Title.RulerAlignment = HorzAlign.Right;
            scaleConfig.Title.ContentAlignment = ContentAlignment.MiddleRight;

            // Shows up to ten decimals without trailing zeros, so 2.5 prints as "2.5" and 3 prints
            // as "3".
            scaleConfig.LabelValueFormatter.FormatSpecifier = "0.##########";
            axis.ScaleConfigurator = scaleConfig;
            axis.Visible = false;
        }        
        /// <summary>
        /// Rebuilds the statistics list with one record per selected evaluation, each given its
        /// evaluation index. The values themselves are computed later in adjustStatistics.
        /// </summary>
        private void prepareStatistics()  // need selected evaluations: at least equivalent to that in adjustSeries
        {
            // initialize statistics records
            var evaluations = container.GetEvaluations(true);
            statistics.Clear();
            for(var i=0;i<evaluations.Length;i++)
            {
                var stat = new Statistics(evaluations[i], container.GetEvaluationIndex (evaluations[i],true) );
                statistics.Add(stat);
            }
        }
        /// <summary>
        /// Series are added in the same order as the evaluations, so fillSeries and adjustSeries
        /// can pair chart.Series[i] with evaluations[i].
        /// </summary>
        private void prepareSeries()  // need selected evaluations: same as in adjustSeries
        {
            var evaluations = container.GetEvaluations(true);
            chart.Series.Clear();

            for(var i = 0; i< evaluations.Length;i++)
                prepareOneSeries(evaluations[i]);  // horizontalAxis always the last if wanted
        }
        private void prepareOneSeries(Evaluation evaluation)
        {

            // The cast requires SeriesType to produce an XY scatter series or a derived type such
            // as a step line. Emptying HorizontalAxes and VerticalAxes before DisplayOnAxis leaves
            // the series bound only to the axes chosen here.
            NXYScatterSeries series = (NXYScatterSeries)chart.Series.Add(evaluation.CurveSettings.SeriesType);
            series.UseXValues = true;
            series.Name = evaluation.ChartName;
            series.DataLabelStyle.Visible = false;

            series.InflateMargins = true;
            series.Visible = true;
            series.HorizontalAxes = new int[0];
            if (evaluation.TimeShiftIsActive)
            {
                // shifted series displayed on SecondaryHorizontal
                chart.Axis(StandardAxis.SecondaryX).Visible = true;
                series.DisplayOnAxis(chart.Axis(StandardAxis.SecondaryX).AxisId, true);
            }
            else
            {
                // non-shifted series displayed on PrimaryHorizontal
                chart.Axis(StandardAxis.PrimaryX).Visible = true;
                series.DisplayOnAxis(chart.Axis(StandardAxis.PrimaryX).AxisId, true);
            }

            // unit-specific axis handling: this series
            NAxis vertAxis = verticalAxes[container.GetEvaluationIndex(evaluation, true)];
            vertAxis.Visible = true;
            series.VerticalAxes = new int[0];
            series.DisplayOnAxis(vertAxis.AxisId, true);

        }
        /// <summary>
        /// Clears rows and columns, then creates a fixed TimeStamp column. Each evaluation gets a
        /// "Value{i}" column, and consumption evaluations also get a "CounterValue{i}" column.
        /// adjustGrid finds columns by these exact names, so the naming and order must stay in
        /// step.
        /// </summary>
        private void prepareGrid()  // need selected evaluations: same as in fillDataControls. Can't use only those that are in series...
        {
            rows.Clear();
            gridView.Columns.Clear();

            GridColumn column;
            column = gridView.Columns.Add();
            column.Name = "TimeStamp";
            column.FieldName = "TimeStamp";
            column.Caption = Resources.MeasuringPoints;
            column.CustomizationCaption = Resources.MeasuringPoints;
            column.Visible = true;
            column.SortIndex = 0;
            column.Fixed = FixedStyle.Left;
            column.Width = 150;
            column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // Online mode sorts newest first; otherwise rows run oldest first.
            if (isOnline) column.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            else column.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            column.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Uses the current culture's short date plus time to hundredths. With the pattern
            // M/d/yyyy, 2.5 seconds after 14:03 prints as "3/7/2021 14:03:02.50".
            column.DisplayFormat.FormatString = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.ff" ;
            column.OptionsFilter.AllowFilter = false;


            var evaluations = container.GetEvaluations(true);
            for(var iEv = 0; iEv < evaluations.Length; iEv++)
            {
                // values
                column = gridView.Columns.Add();
                column.Name = "Value" + iEv;
                column.FieldName = "Value" + iEv;
                column.Visible = true;
                column.UnboundType =  DevExpress.Data.UnboundColumnType.Decimal;
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                column.OptionsFilter.AllowFilter = false;
                column.Width = 100;

                // The caption has two lines: the column name, then the evaluation name.
                var caption = evaluations[iEv].ColumnName;
                caption += "\r\n" + evaluations[iEv].Name;
                column.Caption = caption;
                column.CustomizationCaption = caption;
                column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                // counter value
                if(evaluations[iEv].IsConsumption)
                {
                    column = gridView.Columns.Add();
                    column.Name = "CounterValue" + iEv;
                    column.FieldName = "CounterValue" + iEv;
                    column.Visible = true;
                    column.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    column.OptionsFilter.AllowFilter = false;
                    column.Width = 100;

                    caption = evaluations[iEv].ColumnName;
                    caption += "\r\n" + Resources.EvaluationCounterValue;
                    column.Caption = caption;
                    column.CustomizationCaption = caption;
                    column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                }
            }


        }

        /// <summary>	
        /// The quick way to place data onto the controls.
        /// </summary>
        private void fillDataControls(ValueAtTime[][] values)
        {

            // The finally block restores the cursor even if filling throws. initMarker runs last
            // because it reads the rows that fillGridRows has just built.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                fillSeries(values);
                fillGridRows(values);
                initMarker();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// values is indexed by evaluation index, while chart.Series is indexed by position iEv.
        /// SeriesCount records how many points the evaluation delivered.
        /// </summary>
        private void fillSeries(ValueAtTime[][] values)
        {
            var evaluations = container.GetEvaluations(true);
            for(var iEv = 0;iEv< evaluations.Length; iEv++ )
            {
                var iEvaluation = container.GetEvaluationIndex (evaluations[iEv],true);
                evaluations[iEv].CurveSettings.SeriesCount =  values[iEvaluation].Length;
                NSeries series = (NSeries)chart.Series[iEv];
                fillOneSeries(values[iEvaluation], series);                
            }
        }
        /// <summary>
        /// Null values add no point. For a step-line series, the first null after a real value
        /// repeats that value at the null's time. So (t1,5), (t2,null), (t3,7) becomes (t1,5),
        /// (t2,5), (t3,7), and the step ends at t2. A second null in a row adds nothing, because
        /// prevValue is then null.
        /// </summary>
        private void fillOneSeries(ValueAtTime[] values, NSeries series)
        {
            double? prevValue = null;
            for (var iValue = 0; iValue < values.Length; iValue++)
            {
                var value = values[iValue].Value;
                if(value.HasValue)
                    series.AddDataPoint(new NDataPoint(values[iValue].TimeStamp.ToOADate(), (values[iValue].Value ??0)));
                else if(prevValue.HasValue  && series is NStepLineSeries) // gives a line with steps backwards, not a forward jump order to show the gap. For the reason behind, see Presentation->NChart source code
                    series.AddDataPoint(new NDataPoint(values[iValue].TimeStamp.ToOADate(),  prevValue.Value));

                    // the alternative would be to create a series with one point and redo with the next... anyway this is funny bcs it means one extra point per gap

                prevValue = values[iValue].Value;
            }
             

        }
        /// <summary>
        /// BeginUpdate/EndUpdate bracket the rebuild so the grid redraws once, and EndUpdate sits
        /// in finally so the view is never left locked. MakeDataSource fills the shared rows list
        /// that the grid, initMarker and statistics all read.
        /// </summary>
        private void fillGridRows(ValueAtTime[][] values)
        {
            // Assign data to rows
            gridView.BeginUpdate();
            try
            {
                AsyncEvaluator.MakeDataSource(values, rows, null);
                gridView.RefreshData();
            }
            finally
            {
                gridView.EndUpdate();    
            }
        }
        /// <summary>
        /// Acts only when the marker is visible and snaps to data. When findMarkerPosition finds a
        /// row whose timestamp differs from the marker, the marker is moved onto that row's
        /// timestamp.
        /// </summary>
        private void initMarker()
        {
            if (container.MarkerVisible && container.SnapMarkerToData)
            {
                // Initialize marker
                markerIndex = findMarkerPosition(container.MarkerTimeStamp, MARKER_NOT_DEFINED);
                if (markerIndex != MARKER_NOT_DEFINED)
                    if (container.MarkerTimeStamp != rows[markerIndex].TimeStamp) // reset, snapping doesn't snap to another value if not found exactly
                        container.MarkerTimeStamp = rows[markerIndex].TimeStamp;
            }
        }


        /// <summary>
        /// The order matters: axes first, statistics only after data are loaded, series after
        /// statistics so the axes they change are restored, then grid and legend.
        /// </summary>
        private void adjustDataControls()
        {
            adjustChart();  // axes
            adjustStatistics();  // must be after data are loaded but asynch FormStatistics.LoadData is OK
            adjustSeries();  // axes again (statistics take it away)
            adjustGrid();  // grid visualization
            adjustLegend();
        }
        /// <summary>
        /// Widens the visible interval so time-shifted rows also pass the filter. A negative shift
        /// lowers the start, and a positive one raises the end. For 10:00–11:00, a −1 h shift
        /// filters 09:00–11:00 and a +1 h shift filters 10:00–12:00.
        /// </summary>
        private void adjustGrid()
        {

            var dFrom = container.DisplayInterval.LowerBound;
            if(container.TimeShiftActive &&  dFrom.Add(container.TimeShift) < dFrom) dFrom = dFrom.Add(container.TimeShift);
            var dTo = container.DisplayInterval.UpperBound;
            if(container.TimeShiftActive &&  dTo.Add(container.TimeShift) > dTo) dTo = dTo.Add(container.TimeShift);

            var filter1 = new DevExpress.Data.Filtering.BinaryOperator("TimeStamp", dFrom, DevExpress.Data.Filtering.BinaryOperatorType.GreaterOrEqual);
            var filter2 = new DevExpress.Data.Filtering.BinaryOperator("TimeStamp", dTo, DevExpress.Data.Filtering.BinaryOperatorType.LessOrEqual);

            gridView.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.And(filter1, filter2);

            var evaluations = container.GetEvaluations(true);
            for(var i = 0;i< evaluations.Length;i++)
            {
                // Columns are found by position-based names, so this relies on
                // GetEvaluations(true) returning the same order as in prepareGrid.
                gridView.Columns["Value" + i].DisplayFormat.FormatString = evaluations[i].ValueDisplayFormat;
                if(evaluations[i].IsConsumption)
                    gridView.Columns["CounterValue" + i].DisplayFormat.FormatString = evaluations[i].ValueDisplayFormat;
            }
            
            // markerIndex comes from initMarker, which sets it only under this same condition.
            if (container.MarkerVisible && container.SnapMarkerToData)   // or selectrecord will fail on snapping 
                selectRecord(markerIndex);
        }
        /// <summary>
        /// Runs only while the statistics form exists. Each record is computed over all rows and
        /// the unshifted display interval, then handed to the form.
        /// </summary>
        private void adjustStatistics()
        {
            if (formStatistics != null)
            {
                foreach (var stat in statistics)
                    stat.Compute(rows, container.DisplayInterval);
                
                formStatistics.LoadData(statistics);
            }
        }
        /// <summary>
        /// Each automatic text is generated and written back to the settings; otherwise the stored
        /// text is used. The title is shown only when the settings' Header is non-empty after that
        /// write-back. Subtitle visibility is not changed here.
        /// </summary>
        private void adjustChart()
        {
            // Strings
            if(container.ChartSettings.AutomaticHeader)
            {
                title.Text = getAutomaticHeader();
                container.ChartSettings.SetAutomaticHeader(title.Text); // will disable automatic header if Text is empty
            }
            else
                title.Text = container.ChartSettings.Header;
            title.Visible = container.ChartSettings.Header != "";
            title.TextStyle.FontStyle = container.ChartSettings.FontHeader;
            if(container.ChartSettings.AutomaticSubtitle)
            {
                subtitle.Text = getAutomaticSubtitle();
                container.ChartSettings.SetAutomaticSubtitle(subtitle.Text);
            }
            else
                subtitle.Text = container.ChartSettings.Subtitle;
            subtitle.TextStyle.FontStyle = container.ChartSettings.FontSubtitle;            
            comment.Text = container.Comment;
            comment.Visible = container.Comment != "";
            comment.TextStyle.FontStyle = container.ChartSettings.FontComment;

            if (container.ChartSettings.AutomaticAxisLabelLeft)
            {
                footer.Text = getAutomaticXLabelLeft();
                container.ChartSettings.SetAutomaticAxisLabelLeft(footer.Text);
            }
            else
                footer.Text = container.ChartSettings.AxisLabelLeft;

            // secondary label on the right axis depends on all series visible or not: sum those up
            var evaluations = container.GetEvaluations(true);
            // bAllValues stays true only if every evaluation has IsAllValues, and also when there
            // are no evaluations, in which case the subfooter is hidden.
            var bAllValues = true;
            foreach(var evaluation in evaluations)
                if(!evaluation.IsAllValues)
                {
                    bAllValues = false;
                    break;
                }

            if(container.ChartSettings.AutomaticAxisLabelRight)
            {
                if(bAllValues) subfooter.Text = "";
                else subfooter.Text = getAutomaticXLabelRight();
                container.ChartSettings.SetAutomaticAxisLabelRigth(subfooter.Text);
            }
            else
                subfooter.Text = container.ChartSettings.AxisLabelRight;
            subfooter.Visible = !bAllValues;
            
            // With snapping on, zoom selections align horizontally to major ticks; null removes
            // any snapping.
            if(container.ChartSettings.SnapZoomToTicks)
                rangeSelection.HorizontalValueSnapper = new NAxisMajorTickSnapper();
            else
                rangeSelection.HorizontalValueSnapper = null;

            // Axes
            adjustHorizontalAxis(chart.Axis(StandardAxis.PrimaryX), container.DisplayInterval);  
            // The secondary time axis is adjusted only when time shift is active, using the
            // display interval moved by the shift.
            if(container.TimeShiftActive)
                adjustHorizontalAxis(chart.Axis(StandardAxis.SecondaryX), 
                                            container.DisplayInterval.AddSpan(container.TimeShift));

            // Axis i is paired with evaluations[i] by position here, while prepareOneSeries picks
            // axes by GetEvaluationIndex.
            evaluations = container.GetEvaluations(true);
            for(var i = 0; i < evaluations.Length; i++)
                adjustVerticalAxis(verticalAxes[i], evaluations[i]);

            // Marker
            chart.Axis(StandardAxis.PrimaryX).ConstLines.Clear();
            if(nChart.Panels.IndexOf(markerCallout) != -1) nChart.Panels.Remove(markerCallout);
            if (container.MarkerVisible)
            {
                verticalLine.Value = container.MarkerTimeStamp.ToOADate();
                ((NAxisValueAnchor)markerCallout.Anchor).AxisValue = container.MarkerTimeStamp.ToOADate(); 
                markerCallout.Text = container.MarkerTimeStamp.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF");
                chart.Axis(StandardAxis.PrimaryX).ConstLines.Add(verticalLine);
                nChart.Panels.Add(markerCallout);
            }

            nChart.Refresh();
        }
        /// <summary>
        /// Pairs chart.Series[i] with evaluations[i]'s curve settings, which holds because
        /// prepareSeries added series in this order, then refreshes the chart.
        /// </summary>
        private void adjustSeries()
        {
            var evaluations = container.GetEvaluations(true);
            for(var i = 0; i< evaluations.Length; i++)
                adjustOneSeries((NSeries)chart.Series[i], evaluations[i].CurveSettings  );
            
            nChart.Refresh();
        }
    }
}
