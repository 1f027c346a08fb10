/*
 * Shows a DevExpress message box with an added check box and returns its state through a ref
 * parameter. Show stores the inputs in static fields and hooks Application.Idle around the modal
 * call. The idle handler inserts the check box into the box's form, and a FormClosing handler
 * copies its state back. The static state allows only one such box at a time.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SelmeVia {
	public class XtraMessageBoxWithCheck {

		private static CheckEdit _CheckEdit;
		private static bool _CheckResult;
		private static string _CheckCaption;

		public static DialogResult Show(IWin32Window aOwner, string aText, string aCaption,
				MessageBoxButtons aButtons, MessageBoxIcon aIcon, string aCheckCaption, ref bool aCheckResult) {

			_CheckEdit = null;
			_CheckResult = aCheckResult;
			_CheckCaption = aCheckCaption;
			Application.Idle += new EventHandler(Application_Idle);
			DialogResult vResult = XtraMessageBox.Show(aOwner, aText, aCaption, aButtons, aIcon);
			// A new delegate for the same static method compares equal, so this removes the
			// handler added above.
			Application.Idle -= new EventHandler(Application_Idle);
			_CheckEdit = null;
			aCheckResult = _CheckResult;
			return vResult;
		}

		private static void Application_Idle(object sender, EventArgs e) {

			// Idle fires repeatedly; once the check box exists, later calls do nothing.
			if (_CheckEdit != null)
				return;
			foreach (Form vWindow in Application.OpenForms) {
				if (vWindow is XtraMessageBoxForm) {
					_CheckEdit = new CheckEdit();
					_CheckEdit.Text = _CheckCaption;
					_CheckEdit.Checked = _CheckResult;
					_CheckEdit.Properties.AutoWidth = true;
					vWindow.Height = vWindow.Height + _CheckEdit.Height;
					int vY = MoveButtons(vWindow, _CheckEdit.Height);
					_CheckEdit.Parent = vWindow;
					if (_CheckEdit.Width + 10 >= vWindow.ClientSize.Width) {
						vWindow.ClientSize = new Size(_CheckEdit.Width + 20, vWindow.ClientSize.Height);
					}

					// Centres the check box horizontally, 5 pixels above the moved buttons: a
					// button Top of 100 and a height of 20 give Y 75.
					_CheckEdit.Location = new Point((vWindow.ClientSize.Width - _CheckEdit.Width) / 2, vY - _CheckEdit.Height - 5);
					vWindow.FormClosing += new FormClosingEventHandler(MessageBoxClosing);
				}
			}
		}

		private static int MoveButtons(Form aForm, int aShift) {

			// Shifts every SimpleButton down and returns the new Top of the last one, or the
			// client height when there is none.
			int vY = aForm.ClientSize.Height;
			foreach (Control Child in aForm.Controls) {
				if (Child is SimpleButton) {
					Child.Top = Child.Top + aShift;
					vY = Child.Top;
				}
			}
			return vY;
		}

		private static void MessageBoxClosing(object sender, FormClosingEventArgs e) {

			_CheckResult = _CheckEdit.Checked;
		}
	}
}
