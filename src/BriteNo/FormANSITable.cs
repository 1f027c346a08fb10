	/*
	 * Shows the 256 byte codes as a 16 by 16 read-only grid, each cell holding the text
	 * LoggerLCDText.GetLCDChar returns for that code. On Load, prepareControls rebuilds the grid's
	 * columns and then fillControls binds sixteen ANSIRow objects to them. Binding works by name:
	 * each column's FieldName must equal an ANSIRow property name. The Copy button and the
	 * right-click menu both copy the focused cell's text to the clipboard through copyFocused.
	 */
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	namespace BriteNo
	{
			public partial class FormANSITable : DevExpress.XtraEditors.XtraForm
			{

				/// <summary>
				/// One grid row; row holds the code of its first cell, and each ColXX property adds
				/// its hex offset, so for row 0x40 Col0A renders code 0x4A.
				/// </summary>
				public class ANSIRow
				{

					private byte row;

					public ANSIRow( byte row )
					{
						this.row = row;
					}
					public string Row
					{
						// Two uppercase hex digits, so the row starting at 0xA0 is labelled "A0".
						get { return row.ToString( "X2" ); }
					}
					public string Col00
					{
						get { return LoggerLCDText.GetLCDChar( row ); }
					}
					public string Col01
					{
						// The byte cast cannot wrap for rows built by fillControls, since the
						// largest start 0xF0 plus 15 is 0xFF.
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 1 ) ); }
					}
					public string Col02
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 2 ) ); }
					}
					public string Col03
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 3 ) ); }
					}
					public string Col04
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 4 ) ); }
					}
					public string Col05
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 5 ) ); }
					}
					public string Col06
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 6 ) ); }
					}
					public string Col07
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 7 ) ); }
					}
					public string Col08
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 8 ) ); }
					}
					public string Col09
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 9 ) ); }
					}
					public string Col0A
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 10 ) ); }
					}
					public string Col0B
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 11 ) ); }
					}
					public string Col0C
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 12 ) ); }
					}
					public string Col0D
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 13 ) ); }
					}
					public string Col0E
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 14 ) ); }
					}
					public string Col0F
					{
						get { return LoggerLCDText.GetLCDChar( (byte)( row + 15 ) ); }
					}
				}

				public FormANSITable()
				{
					InitializeComponent();
				}

				#region Private functions
				private void prepareControls()
				{
					// Clearing drops the designer's gridColumn1, leaving one label column plus
					// sixteen code columns.
					gridView.Columns.Clear();
					var c = gridView.Columns.Add();
					c.Name = "Row";
					c.FieldName = "Row";
					c.Caption = null;
					c.Width = 20;
					c.OptionsColumn.FixedWidth = true;
					c.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
					c.OptionsColumn.ShowCaption = false;
					c.Visible = true;
					// Names come out as "Col00" to "Col0F" (10 formats as "0A"), matching the
					// ANSIRow properties; a renamed property would leave its column empty.
					for( byte i = 0; i <= 15; i++ )
					{
						c = gridView.Columns.Add();
						c.Name = "Col" + i.ToString( "X2" );
						c.FieldName = "Col" + i.ToString( "X2" );
						c.Caption = i.ToString( "X2" );
						c.Width = 20;
						c.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
						c.Visible = true;
					}

				}

				private void fillControls()
				{
					List<ANSIRow> ss = new List<ANSIRow>();
					for( int i = 0; i < 16; i++ )
					{
						// Row starts run 0, 16, …, 240, giving labels "00" to "F0".
						ss.Add( new ANSIRow( (byte)( i * 16 ) ) );
					}
					gridControl.DataSource = ss;
				}

				private void copyFocused()
				{
					// Every bound column holds strings, so the cast holds for any focused cell; a
					// null or empty value leaves the clipboard unchanged.
					string s = (string)gridView.GetFocusedValue();
					if( !string.IsNullOrEmpty( s ) )
					{
						Clipboard.SetData( DataFormats.Text, s );
					}
				}

				#endregion

				#region Events handelers
				private void FormANSITable_Load( object sender, EventArgs e )
				{
					prepareControls();
					fillControls();
				}

				private void gridView_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
				{
					if( e.Button == System.Windows.Forms.MouseButtons.Right )
					{
						// The menu opens only when the right-click lands on a data cell, not on
						// headers or empty space.
						DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView.CalcHitInfo( e.X, e.Y );
						if( info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell )
						{
							contextMenuStripTable.Show( gridControl.PointToScreen( e.Location ) );
							gridControl.Focus();
						}
					}
				}

				private void simpleButtonClose_Click( object sender, EventArgs e )
				{
					Close();
				}

				private void simpleButtonCopy_Click( object sender, EventArgs e )
				{
					copyFocused();
				}

				private void toolStripMenuItemCopy_Click( object sender, EventArgs e )
				{
					copyFocused();
				}


				#endregion


			}
	}
