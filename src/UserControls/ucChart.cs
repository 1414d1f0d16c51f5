/*
 * Hosts a chart page in a WebBrowser and keeps it in step with one VELLATRO data set. InitsChart
 * builds the browser, LoadChart loads data on a worker thread and sends the page its settings, and
 * SetChart applies a saved chart's range and legend and draws its linked items. Calls go out to
 * page script through Utility.InvokeScript and come back through ScriptManager to SelectPoint and
 * RunCaptureChart. lstSelectedShowInfoItem mirrors the annotations and plot bands drawn on the
 * page, and a save stores it as links. Saving takes two steps: btnSaveChart_Click sets Busy and
 * calls the page, then RunCaptureChart captures the image, writes the record and clears Busy.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using SelvoNo.Class;
using SelvoNo.Class.Events;
using SelvoNo.Forms;
using MessageBox = System.Windows.Forms.MessageBox;
using Timer = System.Windows.Forms.Timer;

namespace SelvoNo.UserControls
{
    public partial class ucChart : MetroFramework.Controls.MetroUserControl , IMessageFilter
    {
        /// <summary>
        /// Handed to the browser as ObjectForScripting, which needs a COM-visible class, so page
        /// script can call its public methods. Each method passes the raw JSON text on to the
        /// owning control unchanged.
        /// </summary>
        [ComVisibleAttribute(true)]
        public class ScriptManager
        {
            private ucChart mForm;

            public ScriptManager(ucChart form) { mForm = form; }

            public void SelectPoint(string data)
            {
                mForm.SelectPoint(data);
            }

            /// <summary>
            /// Passes the page's Min, Max and Legend JSON to RunCaptureChart, the second half of a
            /// save that btnSaveChart_Click started.
            /// </summary>
            public void SetMinMax(string data)
            {
                mForm.RunCaptureChart(data);
            }

        }

        /// <summary>
        /// Empty while the main chart is shown. A caller's "0" is turned into empty both in the
        /// constructor and in SetChart.
        /// </summary>
        private string ChartID;
        /// <summary>
        /// Caption written by a save, copied from txtCaption in RunCaptureChart. SetChart sets it
        /// to the caption of the shown chart.
        /// </summary>
        private string Caption;
        /// <summary>
        /// Mirror of the annotations and plot bands now drawn on the page, keyed by their page ID.
        /// LoadChart rebuilds it for every new browser, and its Type and Ind pairs become the links
        /// that a save stores.
        /// </summary>
        private List<ShowInfoItem> lstSelectedShowInfoItem;
        private VELLATROChart vellatroChart;
        private string ChartParam;

        public WebBrowser wbChart;
        /// <summary>
        /// Set while a save or delete is running, so another click on Save, Save As or Delete
        /// returns at once.
        /// </summary>
        private bool Busy = false;
        private string Legend;
        /// <summary>
        /// Tag of the save button that was clicked, "Save" or "SaveAs". CaptureChart reads it to
        /// choose between updating and inserting.
        /// </summary>
        private string Command;
        /// <summary>
        /// Outcome of the last database save. CaptureChart writes it and RunCaptureChart reads it
        /// right after.
        /// </summary>
        private bool Result = false;
        private pnlJob _owner = null;
        private int ChartWidth;
        private int ChartHeight;
        /// <summary>
        /// Saved range in seconds. The page works in milliseconds, so values are multiplied or
        /// divided by 1000 where they cross over.
        /// </summary>
        private double StartTime;
        private double EndTime;
        /// <summary>
        /// Whether the side panel was open when a save began, so it can be reopened once the save
        /// ends.
        /// </summary>
        private bool isShowPanel = false;
        private Image ChartPicture;
        /// <summary>
        /// At most one add or edit form is tracked. Opening a new form closes the old one, and
        /// SelectPoint sends page clicks to whichever form is set.
        /// </summary>
        private MetroFramework.Forms.MetroForm frm; 
        /// <summary>
        /// Pending reload timer, or null when none is waiting.
        /// </summary>
        private Timer tmrReload = null;

        /// <summary>
        /// Load registers this filter for the whole application. From then on, each message with id
        /// 522 is swallowed, because returning true stops it from reaching any control; every other
        /// message passes.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 522)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// One item drawn on the page. Point is kept for annotations and Color for plot bands, so
        /// an edit can redraw the item under the same page ID. Because this is a struct, a
        /// List.Find with no match returns a default whose ID is null, and the callers use that as
        /// the not-found test.
        /// </summary>
        struct ShowInfoItem
        {
            public string ID;
            public string Type;
            public string Point;
            public string Color;
            public int Ind;
        };
        

        /// <summary>
        /// Button texts come from AppDictionary. With a saved chart ID both save buttons show;
        /// without one only Save As shows, since there is no record to update.
        /// </summary>
        public ucChart(pnlJob owner, ref VELLATRO vellatro, string ID)
        {
            InitializeComponent();

            btnInfo.Text = AppDictionary.pnlJob.Chart.Buttons.Info;
            btnTags.Text = AppDictionary.pnlJob.Chart.Buttons.Tag;
            btnSteps.Text = AppDictionary.pnlJob.Chart.Buttons.Step;
            btnRegion.Text = AppDictionary.pnlJob.Chart.Buttons.Region;
            btnSaveChart.Text = AppDictionary.pnlJob.Chart.Buttons.Save;
            btnSaveAsChart.Text = AppDictionary.pnlJob.Chart.Buttons.SaveAs;
            txtCaption.WaterMark= AppDictionary.pnlJob.Chart.TextBoxes.Caption;
            Utility.SetText(lblMessage, AppDictionary.pnlJob.Chart.Message.InitsLoad);

            // The VELLATRO instance is passed on by reference to the wrapper, and the rest of the
            // control reaches it as vellatroChart.vellatro.
            vellatroChart = new VELLATROChart(ref vellatro);
            _owner = owner;
   
            ChartID = ID == "0" ? "" : ID;
            if (!string.IsNullOrEmpty(ChartID))
            {
                btnSaveChart.Visible = true;
                btnSaveAsChart.Visible = true;
 
            }
            else
            {
                btnSaveChart.Visible = false;
                btnSaveAsChart.Visible = true;
            }
        }

        /// <summary>
        /// InitsChart starts the browser and the background load. The message filter is added after
        /// that and applies to the whole application.
        /// </summary>
        private void ucChart_Load(object sender, EventArgs e)
        {
            InitsChart();
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Puts the UI back into its loading state and builds a new browser. The buttons stay
        /// hidden until LoadChart has sent the chart and drawn the saved items.
        /// </summary>
        private void InitsChart()
        {
            lblMessage.Visible = true;
            pnlButtons.Visible = false;
            btnManualDepth.Visible = false;
            pnlShowInfo.Visible = false;

            // The container holds at most the one browser. The old one is disposed, which also
            // removes it, before a fresh one replaces it on reload.
            if (pnlContainer.Controls.Count == 1) pnlContainer.Controls[0].Dispose();
            
            wbChart=null;
            wbChart = new WebBrowser();
            pnlContainer.Controls.Add(wbChart);
            wbChart.Dock = DockStyle.Fill;
            wbChart.ScriptErrorsSuppressed = true;
            wbChart.IsWebBrowserContextMenuEnabled = false;
            wbChart.AllowWebBrowserDrop = false;
            wbChart.Url = new Uri(Utility.ChartUrl);
            wbChart.ObjectForScripting = new ScriptManager(this);
            // LoadChart runs off the UI thread. Its control updates go through the Utility helpers
            // or Invoke rather than setting properties directly.
            Task.Factory.StartNew(LoadChart);
        }

        /// <summary>
        /// The timer fires once, 500 ms later, because the tick stops it. It rebuilds the browser
        /// and data from scratch. A reload still waiting is stopped, so the last one alone runs.
        /// </summary>
        private void ReloadChart()
        {
            if (tmrReload != null) tmrReload.Stop();
            tmrReload = new Timer();
            tmrReload.Interval = 500;
            tmrReload.Tick += TmrReload_Tick;
            tmrReload.Start();

        }
        /// <summary>
        /// Forms timer ticks run on the UI thread, so this handler can rebuild controls directly.
        /// vellatroChart.Clear runs before InitsChart, so the reload starts from a cleared wrapper.
        /// </summary>
        private void TmrReload_Tick(object sender, EventArgs e)
        {
            tmrReload.Stop();
            tmrReload = null;
            vellatroChart.Clear();
            InitsChart();
        }

        /// <summary>
        /// Runs on a pool thread started by InitsChart. It blocks that thread for one second and
        /// then loads the data. If loading fails, it shows the error text and returns, and the
        /// buttons stay hidden.
        /// </summary>
        private void LoadChart()
        {
            Task.Delay(1000).Wait();
            if (!vellatroChart.LoadData()) { Utility.SetText(lblMessage, AppDictionary.pnlJob.Chart.Message.ErrorLoad); return; }
            var startTime = 0d;var endTime = 0d;

            // Fills in the first and last time of the data in seconds; they are sent to the page
            // as milliseconds.
            vellatroChart.GetDateInfo(ref startTime, ref endTime);

            ChartParam =
                JsonConvert.SerializeObject(new
                {
                    Width = string.Format("{0}px", "@ChartWidth"),
                    Height = string.Format("{0}px", "@ChartHeight"),
                    Title = "EFQG and WP Integrated Report",
                    SubTitle = "Click and drag in the plot area to zoom in",
                    XAxisCaption = "x",
                    YAxis = vellatroChart.GetYAxisData(),
                    Legend = new { Align = "center", VerticalAlign = "bottom", Margin = 0, Padding = 0 },
                    TimeMin = startTime * 1000,
                    TimeMax = endTime * 1000,
                    Series = vellatroChart.GetSeriesData(),
                    Symbols = new
                    {
                        Depth = Utility.MetricInfo.Depth.Symbol,
                        Pressure = Utility.MetricInfo.Pressure.Symbol,
                        Temperature = Utility.MetricInfo.Temperature.Symbol,
                        Tension = Utility.MetricInfo.Tension.Symbol,
                        Speed = Utility.MetricInfo.Speed.Symbol,
                        Depth2 = Utility.MetricInfo.Depth.Symbol,
                    }
                });
            // The browser size is read only after serialization, so the placeholders are filled by
            // text replacement. With the designer size of 1109 by 600, the chart gets 1069px by
            // 570px.
            ChartWidth = wbChart.Width-40;
            ChartHeight = wbChart.Height-30;
            ChartParam = ChartParam.Replace("@ChartWidth", ChartWidth.ToString()).Replace("@ChartHeight", ChartHeight.ToString());

            Utility.InvokeScript(wbChart, "ShowChart", new[] { ChartParam });
            
            // Each new browser starts with nothing drawn, so the list of shown items is reset to
            // match before SetChart draws the saved ones. The buttons and the menu use the list
            // on the UI thread, so it is reset and filled there, and the buttons show after.
            Invoke(new Action(() =>
            {
                lstSelectedShowInfoItem = new List<ShowInfoItem>();
                SetChart(ChartID);
            }));
            Utility.ChangeVisibe(pnlButtons, true);
            Utility.ChangeVisibe(btnManualDepth, true);
        }
        /// <summary>
        /// Show information of any item ( Info | Tag | Step | Region)
        /// </summary>
        private void lnkShowInfo_Click(object sender, EventArgs e)
        {
            // The panel is hidden while its list is rebuilt, and it is brought in front of the
            // browser so it lies over the chart.
            pnlShowInfo.Visible = false;
            pnlShowInfo.BringToFront();

            var type = "";
            var dt = new DataTable();

            // The button's Tag picks the table. A table is loaded from the store only while it is
            // still null, and a copy of it is listed. A Tag outside the four cases leaves type
            // empty and dt without rows, so the panel opens with an empty list.
            switch ((sender as MetroFramework.Controls.MetroButton).Tag.ToString())
            {
                case "Info":
                    type = "Info";
                    if (vellatroChart.vellatro.InfoTable == null) vellatroChart.vellatro.LoadInfo();
                    dt = vellatroChart.vellatro.InfoTable.Copy();
                    break;
                case "Tags":
                    type = "Tags";
                    if (vellatroChart.vellatro.TagTable == null) vellatroChart.vellatro.LoadTag();
                    dt =vellatroChart.vellatro.TagTable.Copy();
                    break;
                case "Steps":
                    type = "Steps";
                    if (vellatroChart.vellatro.StepTable == null) vellatroChart.vellatro.LoadStep();
                    dt = vellatroChart.vellatro.StepTable.Copy();
                    break;
                case "Region":
                    type = "Region";
                    if (vellatroChart.vellatro.RegionTable == null) vellatroChart.vellatro.LoadRegion();
                    dt =vellatroChart.vellatro.RegionTable.Copy();
                    break;
            }

            lblShowInfo.Text = type;
            lstShowInfo.Controls.Clear();
            Application.DoEvents();
            foreach (DataRow item in dt.Rows)
            {
                var c = new ucShowInfoItem();
                // Ind and InsertDate are read from every row, whichever table it comes from, so
                // each of the four tables must have those columns.
                c.Ind =int.Parse(item["Ind"].ToString());
                c.Caption = item["Caption"].ToString();
                // Only tag rows carry Index. The point label is the first three letters of Field
                // followed by Index, so Field "Pressure" with Index 12 gives "Pre12". A Field
                // shorter than three letters makes Substring throw.
                if (item.Table.Columns.Contains("Index"))
                {
                    c.Point = string.Format("{0}{1}", item["Field"].ToString().Substring(0, 3), item["Index"].ToString());
                    c.Time = item["Time"].ToString();

                    c.Value = (vellatroChart.vellatro.GetValueByIndexField(item["Time"].ToString(), item["Field"].ToString()));
                    c.Field = item["Field"].ToString();
                }
                if (item.Table.Columns.Contains("Duration")) { c.Duration = item["Duration"].ToString(); }

                if (item.Table.Columns.Contains("Time")) { c.TimeEn = item["TimeEn"].ToString(); }
                if (item.Table.Columns.Contains("StartTime"))
                {
                    c.StartTime = item["StartTime"].ToString();
                    c.StartTimeEn = item["StartTimeEn"].ToString();

                }
                if (item.Table.Columns.Contains("EndTime")) c.EndTime = item["EndTime"].ToString();
                if (item.Table.Columns.Contains("Color")) { c.Color = item["Color"].ToString(); }
                if (item.Table.Columns.Contains("Data")) { c.Data = item["Data"].ToString(); }
                // Rows without an InsertDate are listed read-only.
                if (string.IsNullOrEmpty(item["InsertDate"].ToString()))
                    c.Editable = false;
                else
                    c.Editable = true;

                c.Type = type;
                // The width leaves room for the scroll margin: with the designer sizes it is 196 −
                // 25 = 171.
                c.Size = new Size(lstShowInfo.Width- lstShowInfo.AutoScrollMargin.Width, 40);
                c.BackColor = pnlShowInfo.BackColor;

                lstShowInfo.Controls.Add(c);

                // A Find with no match gives a null ID, so only items already drawn on the page
                // start out selected.
                if (!String.IsNullOrEmpty(lstSelectedShowInfoItem.Find(o => o.ID == c.ChartID).ID)) c.Selected = true;

                c.SelectItem += InfoItem_SelectItem;
                c.EditItem += item_EditItem;

            }

            pnlShowInfo.Visible = true;
            Application.DoEvents();
        }

        /// <summary>
        /// Closes any tracked form, then opens the edit form for the item's type with its Ind.
        /// ShowDialog blocks until that form closes. A type outside the five cases opens no form.
        /// </summary>
        private void item_EditItem(object sender, string type, int ind)
        {
            if (frm != null) frm.Close();

            switch (type)
            {
                case "Info":
                    frm = new frmAddInfo(this, ind);
                    frm.ShowDialog();
                    break;
                case "Tags":
                    frm = new frmAddAnnotation(this,ind);
                    frm.ShowDialog();
                    break;
                case "Steps":
                    frm = new frmAddPlotBandStep(this, ind);
                    frm.ShowDialog();
                    break;
                case "Region":
                    frm = new frmAddPlotBandRegion(this, ind);
                    frm.ShowDialog();
                    break;
                case "Manual Depth":
                    frm = new frmAddDepth(this, ind);
                    frm.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Starts a save; RunCaptureChart writes the record later, when the page calls SetMinMax,
        /// and clears Busy. The current ChartID is kept in txtCaption.Tag so it can be restored if
        /// a Save As fails after assigning a new ID.
        /// </summary>
        private void btnSaveChart_Click(object sender, EventArgs e)
        {
            if (Busy) return;
          

            if (txtCaption.Text.Trim().Length==0)
            {
                MessageBox.Show(AppDictionary.pnlJob.Chart.Message.EnterCaption);
                return;
            }
            Busy = true;
            txtCaption.Tag = ChartID;

            Utility.AddWaiting(sender as MetroFramework.Controls.MetroButton);
            // Both Save and Save As use this handler, and the sender's Tag becomes Command.
            Command = (sender as MetroFramework.Controls.MetroButton).Tag.ToString();
            isShowPanel = pnlShowInfo.Visible;
            Utility.ChangeVisibe(pnlShowInfo, false);
            var ChartParam = JsonConvert.SerializeObject(new { IsReset =true});
            Utility.InvokeScript(wbChart, "ToggleResetButton",new[]{ ChartParam});
            
        }

        /// <summary>
        /// Called from page script with JSON holding X, Category and Y. It does nothing unless an
        /// add or edit form is tracked, and it passes the point to that form according to its type.
        /// For tags and manual depth it sets the page's select mode to annotation; for steps and
        /// regions it sets it off.
        /// </summary>
        public void SelectPoint(string data)
        {
            if (frm == null) return;
            dynamic point = Newtonsoft.Json.Linq.JObject.Parse(data);
            if (frm is frmAddAnnotation)
            {
                ToggleSelectPoint(true);
                (frm as frmAddAnnotation).SetPointData(point["X"].Value, point["Category"].Value, point["Y"].Value.ToString());
            }
            if (frm is frmAddPlotBandStep)
            {
                ToggleSelectPoint(false);
                double X = point["X"].Value;

                // For a step, the depth at time X is passed too, but only when the chart has depth
                // data; otherwise the depth is null.
                DataRow data1 = vellatroChart.vellatro.GetTimeInfo(X, null);
                (frm as frmAddPlotBandStep).SetPointData(X, vellatroChart.HasDepthData ? (double?)double.Parse(data1["Depth"].ToString()) : null);
            }
            if (frm is frmAddPlotBandRegion)
            {
                ToggleSelectPoint(false);
                (frm as frmAddPlotBandRegion).SetPointData(point["X"].Value);
            }
            if (frm is frmAddDepth)
            {
                ToggleSelectPoint(true);
                (frm as frmAddDepth).SetPointData(point["X"].Value);
            }
        }
        /// <summary>
        /// Second half of a save, called from page script once btnSaveChart_Click has set Busy and
        /// Command.
        /// </summary>
        public void RunCaptureChart(string data)
        {
            dynamic point = Newtonsoft.Json.Linq.JObject.Parse(data);
            // Page milliseconds are converted back to seconds, so 1500 becomes 1.5.
            StartTime = (double)(point["Min"].Value / 1000d);
            EndTime = (double)(point["Max"].Value / 1000d);
            Legend = point["Legend"].Value;
            Caption = txtCaption.Text;
            Application.DoEvents();
            // The capture reads the browser, so it runs here on the UI thread, which goes on only
            // when the capture and the database save have both finished.
            CaptureChart();
           
            // On success the owner reloads its chart list, given this ID. On failure ChartID goes
            // back to the value kept in txtCaption.Tag, which undoes the new GUID that a failed
            // Save As assigned.
            if (Result)
            {
                _owner.LoadCharts(ChartID);
            }
            else
            {
                ChartID = txtCaption.Tag.ToString();
            }
            // Save shows once an ID exists, so after a first Save As the chart can be updated in
            // place.
            if (!string.IsNullOrEmpty(ChartID)) Utility.ChangeVisibe(btnSaveChart, true);
            Utility.RemoveWaiting(btnSaveChart);
            Utility.RemoveWaiting(btnSaveAsChart);
            // Called without arguments, unlike the start of the save, which passed IsReset true.
            Utility.InvokeScript(wbChart, "ToggleResetButton");
            Utility.ChangeVisibe(pnlShowInfo, isShowPanel);
            Busy = false;
        }

        /// <summary>
        /// This runs on the UI thread, called from RunCaptureChart.
        /// </summary>
        private void CaptureChart()
        {
            Task.Delay(100);
            // DrawToImage renders the browser control into the image that is saved with the
            // record.
            ChartPicture=ControlExtensions.DrawToImage(wbChart);

            // Each drawn item becomes a "Type|Ind" link, and the links are joined with "||", so
            // two items give for example "Tags|3||Region|7".
            var lstLink = new List<string>();
            foreach (var item in lstSelectedShowInfoItem)
            {
                lstLink.Add(string.Format("{0}|{1}",item.Type,item.Ind));
            }

            // Save As inserts a new record under a fresh GUID and passes false; Save updates the
            // current ChartID and passes true. Both store Caption, the range in seconds, the
            // joined links and the legend.
            if (Command.Replace(" ","")=="SaveAs")
            {
                ChartID =Guid.NewGuid().ToString();
                Result = vellatroChart.vellatro.SaveChart(false, ChartID, ChartPicture, Caption, StartTime, EndTime, String.Join("||", lstLink),Legend);                
            }
            else
            {
                Result = vellatroChart.vellatro.SaveChart(true, ChartID, ChartPicture, Caption, StartTime, EndTime, String.Join("||", lstLink),Legend);
            }
            
        }

        public bool SaveChart(string Caption)
        {
            return false;
        }

        /// <summary>
        /// Shows the main chart for an empty ID, or the saved chart with that ID, and runs on the
        /// UI thread. It sends the page the range and legend, removes every drawn item, then draws
        /// the saved links. For the main chart the range is 0 to 0 and the legend is empty.
        /// </summary>
        public void SetChart(string ID)
        {
            ChartID = ID == "0" ? "" : ID;

            Utility.ChangeVisibe(lblMessage, true);
            Utility.SetText(lblMessage, AppDictionary.pnlJob.Chart.Message.InitsLoad);
            Utility.ChangeVisibe(btnSaveChart, true);
            Utility.ChangeVisibe(btnDeleteChart, true);

            var caption = "Main";
            var startTime = 0.0;
            var endTime = 0.0;
            var lstInfo = "";
            var legend = "";
            
            // Without an ID there is no record to update or delete, so both buttons are hidden.
            if (string.IsNullOrEmpty(ChartID))
            {
                Utility.ChangeVisibe(btnSaveChart, false);
                Utility.ChangeVisibe(btnDeleteChart, false);
            }
            else
            {   
                var dataRow =vellatroChart.vellatro.GetChart(ChartID);
                // If the saved chart cannot be found, the method stops here and the loading
                // message is hidden again.
                if (dataRow == null) { Utility.ChangeVisibe(lblMessage, false); return; }

                caption = dataRow["Caption"].ToString();
                // Stored seconds become page milliseconds, so 1.5 becomes 1500.
                startTime = double.Parse(dataRow["StartTime"].ToString()) * 1000;
                endTime = double.Parse(dataRow["EndTime"].ToString()) * 1000;
                lstInfo = dataRow["MoreInfo"].ToString();
                legend = dataRow["Legend"].ToString();
                Utility.ChangeVisibe(btnSaveChart,true);
                
            }

            // The caption of the chart shown, as Delete names it.
            Caption = caption;
            Utility.SetText(txtCaption, caption);
            Application.DoEvents();
            var ChartParam = JsonConvert.SerializeObject(new { Min = startTime, Max = endTime, Legend = legend });
            Utility.InvokeScript(wbChart,"SetExtreme",new[]{ChartParam});
            Utility.ChangeVisibe(pnlShowInfo, false);

            //Remove item
            while (true)
            {
                // Each pass takes the first item off the page and, through Chart_RemoveAnnotation
                // or Chart_RemovePlotband, out of the list, so the list shrinks until it is empty.
                // Types are matched without case, and only tags, steps and region are handled.
                if (lstSelectedShowInfoItem == null || lstSelectedShowInfoItem.Count == 0) break;
                var point = lstSelectedShowInfoItem[0];
                switch (point.Type.ToLower())
                {
                    case "tags":
                        Chart_RemoveAnnotation(point.ID);
                        break;

                    case "steps":
                    case "region":
                        Chart_RemovePlotband(point.ID);
                        break;
                   
                }
                Task.Delay(10);
            }
            //add new item
            var lst = lstInfo.Split(new[] {"||"}, StringSplitOptions.RemoveEmptyEntries);
            // Links are split on "||" and then on "|": "Tags|3||Region|7" gives ["Tags","3"] and
            // ["Region","7"]. Empty parts are dropped, so an empty MoreInfo draws nothing.
            foreach (var item in lst)
            {
                var items = item.Split("|".ToCharArray());
                // A link whose row lookup or parsing throws is skipped, and the remaining links
                // still load.
                try
                {
                    var row = vellatroChart.GetChartInfo(items[0], items[1]);
                    var point = "";
                    switch (items[0].ToLower())
                    {
                        case "tags":
                            point = string.Format("{0}{1}", row["Field"].ToString().Substring(0, 3), row["Index"].ToString());
                            // The value is read from the column named by Field, with spaces
                            // removed from the name.
                            var value = row[row["Field"].ToString().Replace(" ", "")].ToString();
                            Chart_AddAnnotation(int.Parse(row["ind"].ToString()), "Tags", point, point, row["Caption"].ToString(),
                                row["Time"].ToString(), value,row["Field"].ToString());
                            break;
                        case "steps":
                        case "region":
                            // Plot band IDs are the first letter of the stored type followed by
                            // Ind, so Steps 5 gives "S5" and Region 7 gives "R7"; the letter keeps
                            // the stored type's case.
                            point = string.Format("{0}{1}", items[0].Substring(0, 1), row["Ind"].ToString());
                            // Steps always use this fixed color. Regions take their stored HTML
                            // color, passed through RemoveAlpha with the panel's back color.
                            var color = "#eef0d5";
                            if (items[0].ToLower() != "steps")
                            {
                                color = row["Color"].ToString();
                                color = System.Drawing.ColorTranslator.FromHtml(color).RemoveAlpha(pnlShowInfo.BackColor);
                            }


                            Chart_AddPlotband(int.Parse(row["ind"].ToString()), items[0], point, row["StartTime"].ToString(), row["EndTime"].ToString(), color, row["Caption"].ToString());
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }

            Utility.ChangeVisibe(lblMessage, false);
        }

        /// <summary>
        /// Handles a click on a listed item. Selected tells whether the item is drawn now: an
        /// unselected item is drawn and a selected one is removed. ChartType chooses between
        /// annotation and plot band; any other value does nothing.
        /// </summary>
        private void InfoItem_SelectItem(object sender, ShowInfoEventArgs e)
        {
            if (e.ChartType == "Annotation")
            {
                if (!e.Selected)
                {
                    Chart_AddAnnotation(e.Ind,e.Type,e.ChartID, e.Point, e.Caption, e.Time,e.Value,e.Field);
                }
                else
                {
                    Chart_RemoveAnnotation(e.ChartID);
                }
            }

            if (e.ChartType == "PlotBand")
            {
                if (!e.Selected)
                {
                    Chart_AddPlotband(e.Ind, e.Type, e.ChartID, e.StartTime, e.EndTime,e.Color, e.Caption );
                }
                else
                {
                    Chart_RemovePlotband(e.ChartID);
                }
            }
        }

        /// <summary>
        /// Draws an annotation on the Y axis that GetYAxisIndex gives for Field, then records it.
        /// The list must change together with the page, or later removals will not find the item.
        /// </summary>
        private void Chart_AddAnnotation(int Ind,string Type, string ChartID, string Point, string Caption, string Time, string Value,string Field)
        {
            var ChartParam = JsonConvert.SerializeObject(new { ChartID = ChartID, Point = Point, Caption = Caption, Time = Time,Value = Value, Axis = vellatroChart.GetYAxisIndex(Field)});
            Utility.InvokeScript(wbChart, "AddAnnotation", new[] {ChartParam});
            lstSelectedShowInfoItem.Add(new ShowInfoItem { ID = ChartID, Type = Type, Ind=Ind,Point=Point });
        }

        private void Chart_RemoveAnnotation(string ChartID)
        {
            var ChartParam = JsonConvert.SerializeObject(new { ChartID = ChartID });
            Utility.InvokeScript(wbChart, "RemoveAnnotation", new[] { ChartParam });
            // The ID must be in the list: FindIndex returns −1 otherwise, and RemoveAt throws.
            lstSelectedShowInfoItem.RemoveAt(lstSelectedShowInfoItem.FindIndex(o => o.ID == ChartID));
        }

        private void Chart_AddPlotband(int Ind,string Type, string ChartID, string StartTime, string EndTime, string Color, string Caption)
        {
            // Times arrive as strings of seconds and are sent as milliseconds. A string that
            // double.Parse rejects throws before anything is drawn or recorded.
            var ChartParam = JsonConvert.SerializeObject(new
            {
                ChartID = ChartID,
                StartTime =double.Parse(StartTime) * 1000,
                EndTime = double.Parse(EndTime) * 1000,
                Color = Color,
                Caption = Caption
            });
            Utility.InvokeScript(wbChart, "AddPlotBand", new[] { ChartParam });
            lstSelectedShowInfoItem.Add(new ShowInfoItem { ID = ChartID, Type = Type, Color= Color,Ind=Ind });
        }

        private void Chart_RemovePlotband(string ChartID)
        {
            var ChartParam = JsonConvert.SerializeObject(new { ChartID = ChartID });
            Utility.InvokeScript(wbChart, "RemovePlotBand", new[] { ChartParam });
            // The same rule holds as for annotations: the ID must be in the list, or RemoveAt
            // receives −1 and throws.
            lstSelectedShowInfoItem.RemoveAt(lstSelectedShowInfoItem.FindIndex(o => o.ID== ChartID));
        }

        private void lnkCloseShowInfo_Click(object sender, EventArgs e)
        {
            pnlShowInfo.Visible = false;
            lblShowInfo.Text = "";
        }

        /// <summary>
        /// Closes any tracked form, then opens an empty form for the type that the panel is listing
        /// right now.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            if (frm != null) frm.Close();
            switch (lblShowInfo.Text)
            {
                case "Info":
                    frm = new frmAddInfo(this);
                    break;
                case "Tags":
                    frm = new frmAddAnnotation(this);
                    break;
                case "Steps":
                    frm = new frmAddPlotBandStep(this, null);
                    break;
                case "Region":
                    frm = new frmAddPlotBandRegion(this, null);
                    break;
                case "Manual Depth":
                    frm = new frmAddDepth(this, null);
                    break;
            }

            frm.ShowDialog();
        }

        public void ToggleSelectPoint(bool isAnnotation)
        {
            var ChartParam = JsonConvert.SerializeObject(new { IsAnnotation = isAnnotation });
            Utility.InvokeScript(wbChart,"ToggleSelectPoint",new[]{ChartParam});
        }

        public DataRow GetInfo(int Ind)
        {
            return vellatroChart.vellatro.GetInfo(Ind);
        }

        /// <summary>
        /// Writes through vellatro, with a null Ind for a new record. On success the side panel is
        /// refreshed, but only if it is listing Info.
        /// </summary>
        public bool InsertInfo(int? Ind, string Caption, string Data)
        {
            var rs = vellatroChart.vellatro.InsertInfo(Ind, Caption, Data);
            if (rs)
            {
               LoadInfo();
            }
            return rs;
        }

        public bool RemoveInfo(int Ind)
        {
            var rs = vellatroChart.vellatro.RemoveInfo(Ind);
            if (rs)
            {
                LoadInfo();
            }
            return rs;
        }

      
        public DataRow GetTagInfo(int? Ind,double? Time)
        {
            return vellatroChart.vellatro.GetTag(Ind,Time);
        }

        /// <summary>
        /// After a successful write the panel is refreshed. If an edited tag (Ind set) is drawn, it
        /// is removed and drawn again under the same ID with the new caption, time and value. A new
        /// tag is not drawn until it is selected in the list.
        /// </summary>
        public bool InsertTag(int? Ind, double Time, string Field, string Caption)
        {
            var rs = vellatroChart.vellatro.InsertTag(Ind, Time, Field, Caption);
            if (rs)
            {
                LoadTag();
                if (Ind != null)
                {
                    var item = lstSelectedShowInfoItem.Find(o => o.Ind == Ind && o.Type=="Tags");

                    if (item.ID != null)
                    {
                        Chart_RemoveAnnotation(item.ID );
                        Thread.Sleep(100);
                        Chart_AddAnnotation(item.Ind, item.Type, item.ID,item.Point,Caption,Time.ToString(),vellatroChart.vellatro.GetValueByIndexField(Time.ToString(),Field),Field);
                    }
                }
            }
            return rs;
        }

        /// <summary>
        /// The panel is refreshed whether or not the delete worked. A drawn tag is taken off the
        /// page only when the delete succeeds.
        /// </summary>
        public bool RemoveTag(int Ind)
        {
            var rs = vellatroChart.vellatro.RemoveTag(Ind);
            LoadTag();
            if (rs)
            {
                var item = lstSelectedShowInfoItem.Find(o => o.Ind == Ind && o.Type == "Tags");
                if (item.ID != null)
                {
                   Chart_RemoveAnnotation(item.ID);
                }
            }
            return rs;
        }

        public DataRow GetStepInfo(int Ind)
        {
            return vellatroChart.vellatro.GetStep(Ind);
        }

        /// <summary>
        /// Works like InsertTag, for steps: an edited step that is drawn is redrawn with its kept
        /// Color and the new times and caption.
        /// </summary>
        public bool InsertStep(int? Ind, double StartTime, double EndTime, string Caption, double Depth,string Type)
        {
            var rs = vellatroChart.vellatro.InsertStep(Ind,StartTime,EndTime,Caption,Depth,Type);
            if (rs)            
            {
                LoadStep();
                if (Ind != null)
                {
                    var item= lstSelectedShowInfoItem.Find(o => o.Ind == Ind && o.Type == "Steps");

                    if (item.ID != null)
                    {
                        Chart_RemovePlotband(item.ID);
                        Thread.Sleep(100);
                        Chart_AddPlotband(item.Ind, item.Type, item.ID, StartTime.ToString(), EndTime.ToString(),item.Color,  Caption);
                    }
                }
            }
                return rs;
        }

        /// <summary>
        /// When the delete succeeds, refreshes the panel and takes the step off the page if it is
        /// drawn.
        /// </summary>
        public bool RemoveStep(int Ind)
        {
            var rs = vellatroChart.vellatro.RemoveStep(Ind);
            if (rs)
            {
                LoadStep();
                if (rs)
                {
                    var item = lstSelectedShowInfoItem.Find(o => o.Ind == Ind && o.Type == "Steps");
                    if (item.ID != null)
                    {
                        Chart_RemovePlotband(item.ID);
                    }
                }
            }
            return rs;
        }
        public DataRow GetRegionInfo(int Ind)
        {
            return vellatroChart.vellatro.GetRegion(Ind);
        }
        /// <summary>
        /// Works like InsertStep, but the region is redrawn with the Color given here rather than
        /// the kept one.
        /// </summary>
        public bool InsertRegion(int? Ind, double StartTime, double EndTime, string Caption, string Color)
        {
            var rs = vellatroChart.vellatro.InsertRegion(Ind, StartTime, EndTime, Caption,Color);
            if (rs)
            {
                LoadRegion();
                if (Ind != null)
                {
                    var item = lstSelectedShowInfoItem.Find(o => o.Ind == Ind && o.Type == "Region");

                    if (item.ID != null)
                    {
                        Chart_RemovePlotband(item.ID);
                        Thread.Sleep(100);
                        Chart_AddPlotband(item.Ind, item.Type, item.ID, StartTime.ToString(), EndTime.ToString(), Color, Caption);
                    }
                }
            }
            return rs;
        }

        public DataRow GetDataInfo(int? Ind, double? Time)
        {
            return vellatroChart.vellatro.GetData(Ind,Time);
        }
        /// <summary>
        /// On success the whole chart is rebuilt through ReloadChart rather than a single item
        /// being redrawn. Several saves within 500 ms lead to one rebuild.
        /// </summary>
        public bool SaveDepth(int? Ind, double Time, double Depth)
        {
            var rs = vellatroChart.vellatro.SaveDepth(Ind,Time,Depth);
            if (rs)
            {
                ReloadChart();
            }

            return rs;
        }
        
        public bool RemoveDepth(int Ind)
        {
            var rs = vellatroChart.vellatro.RemoveDepth(Ind);
            if (rs)
            {
                ReloadChart();
            }

            return rs;
        }
        /// <summary>
        /// Lists the manual depth points. The table is loaded again when it is null or empty. Items
        /// get only an edit handler, so they cannot be drawn on the chart from this list.
        /// </summary>
        private void btnManualDepth_Click(object sender, EventArgs e)
        {
            pnlShowInfo.Visible = false;
            pnlShowInfo.BringToFront();

            var type = "";
            var dt = new DataTable();

            type = "Manual Depth";
            if (vellatroChart.vellatro.ManualDepthTable == null || vellatroChart.vellatro.ManualDepthTable.Rows.Count==0) vellatroChart.vellatro.LoadManualDepth();
            dt = vellatroChart.vellatro.ManualDepthTable.Copy();
            lblShowInfo.Text = type;
            lstShowInfo.Controls.Clear();
            Application.DoEvents();
            foreach (DataRow item in dt.Rows)
            {
                var c = new ucShowInfoItem();
                c.Ind = int.Parse(item["Ind"].ToString());
                // Caption is the depth followed by the depth unit symbol. Data is the second
                // space-separated part of TimeEn, so a TimeEn without a space throws.
                c.Caption = string.Format("{0} {1}", item["Depth"], Utility.MetricInfo.GetSymbol("Depth"));
                c.Data = item["TimeEn"].ToString().Split(" ".ToCharArray())[1];
                c.Type = type;
                c.Editable = true;

                c.Size = new Size(lstShowInfo.Width - lstShowInfo.AutoScrollMargin.Width, 40);
                c.BackColor = pnlShowInfo.BackColor;

                lstShowInfo.Controls.Add(c);

                c.EditItem += item_EditItem;
            }

            pnlShowInfo.Visible = true;
            Application.DoEvents();
        }

        /// <summary>
        /// Deletes the shown saved chart once Yes is answered; the prompt names it by Caption. On
        /// success the owner reloads its list without an ID, and SetChart("") goes back to the main
        /// chart.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Busy) return;
            if (MessageBox.Show(AppDictionary.pnlJob.Chart.Message.AreUDelete, AppDictionary.pnlJob.Chart.Message.AreUDeleteCaption(Caption), MessageBoxButtons.YesNo) == DialogResult.No) return;

            Utility.AddWaiting(btnDeleteChart);

            Busy = true;
            var rs=vellatroChart.vellatro.RemoveChartUser(ChartID);
         
            Utility.RemoveWaiting(btnDeleteChart);

            if (rs)
            {
                _owner.LoadCharts("");
                SetChart("");
                MessageBox.Show(AppDictionary.pnlJob.Chart.Message.Deleted);
            }
            else
            {
                MessageBox.Show(AppDictionary.pnlJob.Chart.Message.ErrorDeleted);

            }
            Busy = false;
        }

        /// <summary>
        /// When the delete succeeds, refreshes the panel and takes the region off the page if it is
        /// drawn.
        /// </summary>
        public bool RemoveRegion(int Ind)
        {
            var rs = vellatroChart.vellatro.RemoveRegion(Ind);
            if (rs)
            {
                LoadRegion();
                if (rs)
                {
                    var item = lstSelectedShowInfoItem.Find(o => o.Ind == Ind && o.Type == "Region");
                    if (item.ID != null)
                    {
                        Chart_RemovePlotband(item.ID);
                    }
                }
            }
            return rs;
        }

        /// <summary>
        /// Each of these helpers refreshes the panel only when it is listing that type, by running
        /// the button handler again with the matching button.
        /// </summary>
        private void LoadInfo()
        {
            if (lblShowInfo.Text == "Info") lnkShowInfo_Click(btnInfo, EventArgs.Empty);
        }

        private void LoadTag()
        {
            if (lblShowInfo.Text == "Tags") lnkShowInfo_Click(btnTags, EventArgs.Empty);
        }

        private void LoadStep()
        {
            if (lblShowInfo.Text == "Steps") lnkShowInfo_Click(btnSteps, EventArgs.Empty);
        }

        private void LoadRegion()
        {
            if (lblShowInfo.Text == "Region") lnkShowInfo_Click(btnRegion, EventArgs.Empty);
        }

        private void LoadManualDepth()
        {
            if (lblShowInfo.Text == "Manual Depth") lnkShowInfo_Click(btnManualDepth, EventArgs.Empty);
        }
    }
    
}
