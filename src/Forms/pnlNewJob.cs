/*
 * Collects inputs for a new job file: a title, a set of WinchPilot .mdb files and a set of EFQG
 * data files. Each file pick starts a worker thread (ReadFiles) that feeds the files to one shared
 * VELLATRO reader, and Save starts a second worker (CreatJob) that reads the data and writes the
 * job file through that same reader. The static Busy flag is set before each worker starts and
 * cleared when it finishes, and every click handler returns at once while it is set. The labels
 * keep their starting text in Tag so that Reset can put it back.
 */
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelvoNo.Class;
using System.Threading;

using SelvoNo.UserControls;

namespace SelvoNo.Forms
{
    public partial class pnlNewJob : pnlSlider
    {
        /// <summary>
        /// Created in the Load handler and shared by both file readers and by job creation, so it
        /// holds whatever has been loaded so far; Reset clears it through ReInits.
        /// </summary>
        VELLATRO _vellatro;

        string JobTitle;
        /// <summary>
        /// Either "Winch" or "EFQG"; tells ReadFiles which file list to process and must be set
        /// before its thread starts.
        /// </summary>
        string command;
        List<string> lstWinchFiles;
        List<string> lstEFQGFiles;
        /// <summary>
        /// Rebuilt by ReadFiles on each run to hold the display lines for the label being
        /// refreshed.
        /// </summary>
        List<string> lstFiles;

        public event EventHandler CloseForm = null;

        /// <summary>
        /// Static, so one running read or save blocks the handlers of every pnlNewJob instance, not
        /// only this one.
        /// </summary>
        static bool Busy = false;

        Form _owner = null;
        /// <summary>
        /// Stays null until the first successful save dialog, so Load and the first save see null
        /// here.
        /// </summary>
        string JobPath = null;

        public pnlNewJob(Form owner)
            : base(owner)
        {
            InitializeComponent();

            lblGuide.Text = Class.AppDictionary.pnlNewJob.Labels.Guid;
            lblTitle.Text = Class.AppDictionary.pnlNewJob.Labels.Title;
            lblWinchFiles.Text = Class.AppDictionary.pnlNewJob.Labels.WinchFiles;
            lblEFQGFiles.Text = Class.AppDictionary.pnlNewJob.Labels.EFQGFiles;
            btnSave.Text = Class.AppDictionary.pnlNewJob.Buttons.Save;
            btnReset.Text = Class.AppDictionary.pnlNewJob.Buttons.Reset;
            lblMessage.Text = Class.AppDictionary.pnlNewJob.Message.InitsForm;

            // Overrides the designer size with the application-wide form size.
            base.Size = SelvoNo.Class.Utility.FormSize;

            this._owner = owner;
        }

        private void pnlNewJob_Load(object sender, EventArgs e)
        {
            Utility.SetTransparentPanel(ref metroPanel1);

            // JobPath is still null at this point, because only btnSave_Click assigns it.
            _vellatro = new VELLATRO("Read", JobPath);
            lblErrorMessage.Text = _vellatro.Message;

            // Stores the designer text so btnReset_Click can restore the labels after file lists
            // have replaced it.
            txtWPFiles.Tag = txtWPFiles.Text;
            txtEFQGFiles.Tag = txtEFQGFiles.Text;
        }

        /// <summary>
        /// Raised by the host rather than wired in the designer; does nothing while a worker is
        /// running, so the reader is never disposed mid-read.
        /// </summary>
        public void lnkBack_Click()
        {
            if (Busy) return;

            if (_vellatro != null)
                _vellatro.Dispose(true);

            if (CloseForm != null)
                CloseForm(this, EventArgs.Empty);
        }

        private void lnkWPFilesSelect_Click(object sender, EventArgs e)
        {
            if (Busy) return;

            Utility.SetText(lblMessage, "");

            dlgFilesSelect.Filter = "Winch Pilot Files|*.mdb";
            dlgFilesSelect.Multiselect = true;

            // Keeps the label's current text in Tag before it is replaced by the waiting message.
            txtWPFiles.Tag = txtWPFiles.Text;

            // A cancelled dialog still leaves the list empty, but no thread starts in that case.
            lstWinchFiles = new List<string>();

            if (dlgFilesSelect.ShowDialog() == DialogResult.OK)
            {
                Utility.SetText(lblMessage, AppDictionary.pnlNewJob.Message.LoadWinch);

                Utility.SetText(txtWPFiles, SelvoNo.Class.AppDictionary.Public.Message.Waiting);

                foreach (string file in dlgFilesSelect.FileNames)
                {
                    lstWinchFiles.Add(file);
                }

                command = "Winch";

                // Set before the thread starts, so no click slips in before the read begins.
                Busy = true;
                // The dialog allows several files, and the worker reads them one after another.
                Thread trd = new Thread(ReadFiles);
                trd.Start();
            }
        }

        private void lnkEFQGFilesSelect_Click(object sender, EventArgs e)
        {
            if (Busy) return;

            Utility.SetText(lblMessage, "");

            dlgFilesSelect.Filter = "EFQJ Files|*.cal;*.inf;*.cmp";
            dlgFilesSelect.Multiselect = true;

            txtEFQGFiles.Tag = txtEFQGFiles.Text;

            lstEFQGFiles = new List<string>();

            if (dlgFilesSelect.ShowDialog() == DialogResult.OK)
            {
                Utility.SetText(lblMessage, AppDictionary.pnlNewJob.Message.LoadEFQG);

                Utility.SetText(txtEFQGFiles, SelvoNo.Class.AppDictionary.Public.Message.Waiting);

                // All chosen files go to the reader together, which sorts out the calibration,
                // information and data files itself.
                lstEFQGFiles.AddRange(dlgFilesSelect.FileNames);

                command = "EFQG";

                Busy = true;
                Thread trd = new Thread(ReadFiles);
                trd.Start();
            }
        }

        private void ReadFiles()
        {
            // Already set by the caller; repeated so the flag holds even if ReadFiles is started
            // some other way.
            Busy = true;

            if (command == "Winch")
            {
                lstFiles = new List<string>();

                foreach (string item in lstWinchFiles)
                {
                    // Each file is read on its own, so one bad file does not stop the rest. With
                    // three files where the second fails, the label shows two "Data File" lines
                    // and one "Invalid Data File" line, and one error box appears.
                    bool b = _vellatro.ReadWinchPilotFile(item);

                    if (b)
                    {
                        lstFiles.Add(string.Format("Data File: {0}",
                             new FileInfo(item).Name));
                    }
                    else
                    {
                        lstFiles.Add(string.Format("Invalid Data File: {0}",
                         new FileInfo(item).Name));

                        MessageBox.Show(SelvoNo.Class.AppDictionary.Public.Message.ErrorReadFile, SelvoNo.Class.AppDictionary.Public.Message.ReadFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Cleared before the label updates, so the handlers accept clicks as soon as
                // reading ends.
                Busy = false;

                Utility.SetText(txtWPFiles, string.Join("\n", lstFiles.ToArray()));

                Utility.SetText(lblMessage, AppDictionary.pnlNewJob.Message.EndLoadWinch);
            }

            if (command == "EFQG")
            {
                lstFiles = new List<string>();

                // All-or-nothing: on failure a single "Invalid Files" line replaces all three file
                // names.
                bool b = _vellatro.ReadEFQGFile(lstEFQGFiles.ToArray());

                if (b)
                {
                    lstFiles.Add(string.Format("Calibration File : {0}",
                        new FileInfo(_vellatro.CalibrationFile).Name));

                    lstFiles.Add(string.Format("Information File: {0}",
                        new FileInfo(_vellatro.InfoFile).Name));

                    lstFiles.Add(string.Format("Data File: {0}",
                        new FileInfo(_vellatro.DataFile).Name));
                }
                else
                {
                    lstFiles.Add("Invalid Files ....");

                    MessageBox.Show(SelvoNo.Class.AppDictionary.Public.Message.ErrorReadFile, SelvoNo.Class.AppDictionary.Public.Message.ReadFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Busy = false;

                Utility.SetText(txtEFQGFiles, string.Join("\n", lstFiles.ToArray()));

                Utility.SetText(lblMessage, AppDictionary.pnlNewJob.Message.EndLoadEFQG);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Busy) return;

            JobTitle = txtTitle.Text.Trim();

            if (JobTitle == "")
            {
                Utility.SetText(lblMessage, AppDictionary.pnlNewJob.Message.FillTitle);
                MessageBox.Show(AppDictionary.pnlNewJob.Message.FillTitle, SelvoNo.Class.AppDictionary.Public.Message.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The picker is only visible after an earlier CreatJob found that the data needs a new
            // time, so the date chosen then takes effect on this save.
            if (tpNewDate.Visible)
            {
                _vellatro.NewDate = tpNewDate.Value;
            }

            try
            {
                // new FileInfo(null) throws ArgumentNullException on the first save, and the catch
                // then proposes the job title as the file name.
                dlgSaveFile.FileName = new FileInfo(JobPath).Name;
            }
            catch
            {
                dlgSaveFile.FileName = JobTitle;
            }

            if (dlgSaveFile.ShowDialog() != DialogResult.OK)
                return;

            JobPath = dlgSaveFile.FileName;

            // Set on the UI thread before the worker starts, so a second click cannot start
            // another save.
            Busy = true;
            Thread trd = new Thread(CreatJob);
            trd.Start();
        }


        private void CreatJob()
        {
            try
            {
                Utility.SetText(lblMessage,
                    AppDictionary.pnlNewJob.Message.CreatingJob);

                Utility.AddWaiting(btnSave);

                Busy = true;

                bool b = _vellatro.ReadData();

                // Visibility is updated before the read result is checked, so the picker appears
                // even when the read then fails. The job built in this same pass uses the NewDate
                // value that was already set.
                if (_vellatro.NeedNewTime)
                {
                    Utility.ChangeVisibe(lblNewDate, true);
                    Utility.ChangeVisibe(tpNewDate, true);

                    // This runs on the worker thread, so the picker value is set through
                    // BeginInvoke on the control's UI thread.
                    if (tpNewDate.InvokeRequired)
                        tpNewDate.BeginInvoke((MethodInvoker)delegate ()
                        {
                            // Shows the earlier correction if there is one, otherwise the base
                            // date from the data.
                            tpNewDate.Value = !_vellatro.NewDate.HasValue ? _vellatro.BaseDate : _vellatro.NewDate.Value;
                        });
                    else
                        tpNewDate.Value = !_vellatro.NewDate.HasValue ? _vellatro.BaseDate : _vellatro.NewDate.Value;
                }
                else
                {
                    Utility.ChangeVisibe(lblNewDate, false);
                    Utility.ChangeVisibe(tpNewDate, false);
                }

                if (!b)
                {
                    // Each failing step throws its own localized message, and the catch block
                    // below shows that message in the label and in a message box.
                    throw new Exception(AppDictionary.pnlNewJob.Message.ErrorReadFile);
                }

                b = _vellatro.CreateJobFile(JobPath);

                if (!b)
                {
                    throw new Exception(AppDictionary.pnlNewJob.Message.ErrorCreateJob);
                }

                // Stores the logged-in user's details, the title, the columns read and both dates
                // in the job file.
                b = _vellatro.SetJobInfo(Utility.UserInfo.UserID, JobTitle, _vellatro.DataColumns, 
                        Utility.UserInfo.Name, Utility.UserInfo.UserName, Utility.UserInfo.Password, _vellatro.BaseDate, _vellatro.NewDate);

                if (!b)
                {
                    throw new Exception(SelvoNo.Class.AppDictionary.pnlNewJob.Message.ErrorSaveJob);
                }

                Utility.SetText(lblMessage, AppDictionary.pnlNewJob.Message.SavedJob);
                MessageBox.Show(AppDictionary.pnlNewJob.Message.SavedJob, SelvoNo.Class.AppDictionary.Public.Message.Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Utility.SetText(lblMessage, ex.Message);
                MessageBox.Show(ex.Message, SelvoNo.Class.AppDictionary.Public.Message.JobState, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Runs on success and on failure, so the Save button's waiting state is removed
                // and Busy is released either way.
                Utility.RemoveWaiting(btnSave);
                Busy = false;
            }


        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (Busy) return;

            try
            {
                Utility.SetText(txtTitle, "");

                lnkWPFilesSelect.Visible = true;
                // Restores the text kept in Tag by Load or by the last file selection.
                txtWPFiles.Text = txtWPFiles.Tag.ToString();

                lnkEFQGFilesSelect.Visible = true;
                txtEFQGFiles.Text = txtEFQGFiles.Tag.ToString();

                // Clears what the reader has loaded, so the next save starts from freshly selected
                // files.
                _vellatro.ReInits();
            }
            catch (Exception ex)
            {
                // Reset errors are logged and shown to the user, and the form stays open.
                Logger.GetLogger().WriteLog(ex, "Reset Job");
                MessageBox.Show(ex.Message, AppDictionary.Public.Message.Warning, MessageBoxButtons.OK);
            }
        }
    }
}
