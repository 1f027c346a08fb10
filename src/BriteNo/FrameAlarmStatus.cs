	/*
	 * Shows an alarm state, a run time and its seconds unit in read-only fields that an owner
	 * fills through UpdateAlarmStatus. GetMaxlabelSize and UpdateSize let an owner measure the
	 * caption widths and then apply one shared width.
	 */
	using System;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Windows.Forms;
	using DevExpress.XtraLayout;

	namespace BriteNo
	{
			public partial class FrameAlarmStatus : DevExpress.XtraEditors.XtraUserControl
			{
					public FrameAlarmStatus()
					{
							InitializeComponent();
					}

					/// <summary>
					/// An alarm shows aTime and paints the status red; no alarm clears the time and
					/// restores the read-only back colour.
					/// </summary>
					internal void UpdateAlarmStatus( bool isAlarm, int aTime )
					{
							if ( isAlarm )
							{
									textEditTimeRun.Text = aTime.ToString();
									textEditStatus.Text = Properties.Resources.AlarmAlarm;
									textEditStatus.BackColor = Color.Red;
							}
							else
							{
									textEditTimeRun.Text = "";
									textEditStatus.Text = Properties.Resources.AlarmNoAlarm;
									textEditStatus.BackColor = textEditStatus.Properties.AppearanceReadOnly.BackColor;

							}
							textEditTimeRunUnit.Text = Properties.Resources.UnitSecond;
					}

					internal int GetMaxlabelSize()
					{
							Graphics g = CreateGraphics();
							int width, w;
							Font f = layoutControlItemTimeRun.AppearanceItemCaption.Font;

							// Both captions are measured in the time caption's font, typographic
							// format, limited to 2048 wide; the wider rounded width is returned.
							SizeF s = g.MeasureString( layoutControlItemTimeRun.Text, f, 2048, StringFormat.GenericTypographic );
							width = (int)Math.Round( s.Width );

							w = (int)Math.Round( g.MeasureString( layoutControlItemStatus.Text, f, 2048, StringFormat.GenericTypographic ).Width );
							if ( w > width )
							{
									width = w;
							}
							return width;
					}

					internal void UpdateSize( int aLabelWidth )
					{
							layoutControlItemTimeRun.TextSize = new Size( aLabelWidth, layoutControlItemTimeRun.TextSize.Height );
							layoutControlItemStatus.TextSize = new Size( aLabelWidth, layoutControlItemStatus.TextSize.Height );
					}

					public bool AlarmActive
					{
							get
							{
									// Read back from the shown text, so it is true only after
									// UpdateAlarmStatus(true, …).
									return textEditStatus.Text == Properties.Resources.AlarmAlarm;
							}
					}

					public bool Enabled
					{
							set
							{
									// Sets the layout root group, not the control itself; there is
									// no getter.
									layoutControlGroupRoot.Enabled = value;
							}
					}
			}
	}
