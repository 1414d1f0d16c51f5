/*
 * Dialog for adding, updating or deleting a depth value tied to a time point on a ucChart. A null
 * Ind means add mode: the target button hides the form and turns on point selection in the chart,
 * and SetPointData later takes the chosen time in milliseconds and shows the form again. A
 * non-null Ind means edit mode: FillForm loads that row from the chart, and Delete becomes
 * visible. Save and delete both go through the chart, and the Busy flag guards them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelvoNo.Class;
using SelvoNo.UserControls;

namespace SelvoNo.Forms
{
	public partial class frmAddDepth : MetroFramework.Forms.MetroForm
	{
		#region Field

		private ucChart Chart;
		/// <summary>
		/// Null selects add mode; a value identifies the existing chart row to update or remove.
		/// </summary>
		private int? _Ind;
		/// <summary>
		/// Held in seconds, because the Time setter divides its millisecond input by 1000.
		/// </summary>
		private double? _Time;
		private double _Depth;

		#endregion

		#region Properties

		private int? Ind
		{
			get
			{
				return _Ind;
			}
			set
			{
				_Ind = value;

				// Only a non-null value switches the texts and buttons to update mode; setting
				// null later does not switch them back.
				if (_Ind != null)
				{
					this.Text = AppDictionary.pnlJob.Chart.Depth.Labels.Update;
					btnSave.Text = AppDictionary.pnlJob.Chart.Depth.Buttons.Update;

					btnSelectPoint.Visible = false;
					btnDelete.Visible = true;
				}
			}
		}
		private double? Time
		{
			get
			{
				return _Time;
			}
			set
			{
				_Time = value;

				// The input is in milliseconds: 1600000 is stored as 1600 and shown as a date and
				// time.
				if (_Time == null) return;

				// Convert msec to sec
				_Time = _Time / 1000;

				txtTime.Text = Utility.UnixTimeStampToDateTime((double)_Time.Value).ToString("");
			}
		}
		private double Depth
		{
			get
			{
				return _Depth;
			}
			set
			{
				_Depth = value;

				// Display
				txtDepth.Text = _Depth.ToString();
			}
		}


		private bool Busy = false;

		#endregion

		#region Constructor

		public frmAddDepth(ucChart _chart, int? Ind)
		{
			InitializeComponent();

			// Load Language
			this.Text = AppDictionary.pnlJob.Chart.Depth.Labels.Title;
			lblTime.Text = AppDictionary.pnlJob.Chart.Depth.Labels.Time;
			txtTime.WaterMark = AppDictionary.pnlJob.Chart.Depth.TextBoxes.Time;
			lblDepth.Text = AppDictionary.pnlJob.Chart.Depth.Labels.Depth;
			txtDepth.WaterMark = AppDictionary.pnlJob.Chart.Depth.TextBoxes.Depth;

			btnDelete.Text = AppDictionary.pnlJob.Chart.Depth.Buttons.Delete;
			btnSave.Text = AppDictionary.pnlJob.Chart.Depth.Buttons.Save;

			// Display Symbol
			lblMeasure.Text = Utility.MetricInfo.GetSymbol("Depth");


			Chart = _chart;
			// This must run after the language texts are set, because in edit mode the Ind setter
			// overwrites the title and the Save button text.
			this.Ind = Ind;

			this.TopMost = true;
			Application.DoEvents();

			//Get Data
			FillForm();
		}

		private void FillForm()
		{
			if (_Ind == null) return;

			DataRow row = Chart.GetDataInfo(_Ind, null);
			if (row == null) return;


			// The row's Time is multiplied by 1000 so that the setter's division gives it back
			// unchanged: 1600 becomes 1600000 and then 1600 again.
			Time = double.Parse(row["Time"].ToString()) * 1000;
			// An empty Depth cell is shown as 0.
			Depth = string.IsNullOrEmpty(row["Depth"].ToString()) ? 0 : double.Parse(row["Depth"].ToString());
		}

		#endregion

		private void btnSelectPoint_Click(object sender, EventArgs e)
		{
			// TopMost is cleared before hiding so the chart can take the click; the form is only
			// hidden, so SetPointData can show it again.
			this.TopMost = false;
			Application.DoEvents();

			this.Hide();
			Chart.ToggleSelectPoint(true);
		}

		public void SetPointData(double Time)
		{
			// Time Display
			this.Time = Time;

			// Show
			this.Show();
			// The timer fires once after 600 ms and refocuses the form, because its tick turns it
			// off.
			tmrFocus.Enabled = true;

			this.TopMost = true;
			Application.DoEvents();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// IF MODE BUSY THEN EXIT
			if (Busy == true) return;

			///TEST: VALIDATE...
			if (Time == null)
			{
				MessageBox.Show(AppDictionary.pnlJob.Chart.Depth.Message.EnterTime, AppDictionary.Public.Message.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			else if (txtDepth.Text.Trim() == "")
			{
				MessageBox.Show(AppDictionary.pnlJob.Chart.Depth.Message.EnterDepth, AppDictionary.Public.Message.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			else if (double.TryParse(txtDepth.Text, out _Depth) == false || _Depth < 0)
			{
				MessageBox.Show(AppDictionary.pnlJob.Chart.Depth.Message.EnterDepth, AppDictionary.Public.Message.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			///ACT: Write To Database 
			Utility.AddWaiting(btnSave);

			// Busy makes repeated Save or Delete clicks return early while the chart call runs.
			Busy = true;
			bool isSaved = Chart.SaveDepth(Ind, (double)Time, Depth);

			Utility.RemoveWaiting(btnSave);
			Busy = false;

			if (isSaved == true)
			{
				MessageBox.Show(AppDictionary.pnlJob.Chart.Depth.Message.Saved, AppDictionary.Public.Message.Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.Close();
			}
			else
			{
				MessageBox.Show(AppDictionary.pnlJob.Chart.Depth.Message.ErrorSave, AppDictionary.Public.Message.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// On failure the form stays open and keeps the error text shown, so the user can
				// try again.
				lblMessage.Text = AppDictionary.pnlJob.Chart.Depth.Message.ErrorSave;
			}
		}

		private void tmrFocus_Tick(object sender, EventArgs e)
		{
			tmrFocus.Enabled = false;
			this.Focus();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (Busy) return;

			if (MessageBox.Show(AppDictionary.pnlJob.Chart.Depth.Message.AreUDelete, AppDictionary.Public.Message.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return;

			Utility.AddWaiting(btnDelete);

			Busy = true;
			// Ind.Value needs edit mode; the Delete button is only made visible when Ind is set.
			bool isDeleted = Chart.RemoveDepth(Ind.Value);

			Utility.RemoveWaiting(btnDelete);
			Busy = false;

			if (isDeleted == true)
			{
				MessageBox.Show(AppDictionary.pnlJob.Chart.Depth.Message.Removed, AppDictionary.Public.Message.Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.Close();
			}
			else
			{
				MessageBox.Show(AppDictionary.pnlJob.Chart.Depth.Message.ErrorRemove, AppDictionary.Public.Message.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblMessage.Text = AppDictionary.pnlJob.Chart.Depth.Message.ErrorRemove;
			}
		}
	}
}
