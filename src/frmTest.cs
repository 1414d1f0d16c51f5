/*
 * Runs two manual tests from a small form. The first button copies Report.docx from the working
 * directory to ReportText.docx, fills the copy through Class.WordUtility with bookmark text,
 * pictures, a link and a three-row table, then opens it. The second button lets the user pick a
 * binary file and decodes it into a list of fixed-size records. Each record is three Class.MQG
 * structures laid back to back. Errors in either path are shown in a message box rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;


namespace SelvoNo
{
    public class frmTest : Form
    {

        private MetroButton metroButton1;
        private MetroButton metroButton2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;
        // The records the Info Test read last.
        private List<object> _List = new List<object>();

        public frmTest()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the test report. Only the copy is edited, so Report.docx stays unchanged between
        /// runs.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            Class.WordUtility word = null;
            Image x = null;
            try
            {
                string tmpPath = System.Environment.CurrentDirectory + @"\Report.docx";
                string _FilePath = tmpPath.Replace("Report.", "ReportText.");
                // Overwrite is true, so a ReportText.docx left by an earlier run is replaced
                // rather than causing an exception.
                File.Copy(tmpPath, _FilePath, true);
                word = new Class.WordUtility(_FilePath);
                x = Image.FromFile(@"D:\Sample Company\DESIGN\Tick.jpg");
                word.SetPicturePlaceHolder("Logo", x);
                word.SetBookmark("FirstName", "Mr. John");
                word.SetBookmark("lastname", "Doe");
                word.SetBookmark("test", "Doe");
                word.SetBookmark("FullName", "John Doe");
                word.AddImage("", x);
                // The pictures' bytes are in the document once added.
                x.Dispose();
                x = Image.FromFile(@"D:\Sample Company\DESIGN\vellatro.png");
                word.AddImage("", x);
                word.AddLink("http://google.com", "Google");
                DataTable t = new DataTable();
                t.Columns.Add("Index");
                t.Columns.Add("FirstName");
                t.Columns.Add("LastName");
                t.Columns.Add("PersonnelNo");
                DataRow r = t.NewRow();
                r[0] = 1;
                r[1] = "John";
                r[2] = "Doe";
                r[3] = "15172";
                t.Rows.Add(r);
                r = t.NewRow();
                r[0] = 2;
                r[1] = "Jane";
                r[2] = "Roe";
                r[3] = "14716";
                t.Rows.Add(r);
                r = t.NewRow();
                r[0] = 3;
                r[1] = "Max";
                r[2] = "Mustermann";
                r[3] = "14717";
                t.Rows.Add(r);
                // The header strings are passed apart from the DataTable's own column names, so
                // the shown captions can differ from them, as in "Personnel No." against
                // "PersonnelNo".
                word.AddTable("List Personnel : ", new string[] { "Index", "First Name", "Last Name", "Personnel No." }, t);
                // word is disposed and set to null here, before the file is opened, so the finally
                // block does not dispose it a second time.
                word.Dispose();
                word = null;
                System.Diagnostics.Process.Start(_FilePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Releases the second picture, which is never disposed inside the try. It also
                // releases a picture left open when an exception cuts the try short.
                if (x != null) x.Dispose();
                if (word != null) word.Dispose();
            }
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
           // Nothing is read when the dialog is cancelled, so _List keeps the records from the
           // last successful pick.
           if(openFileDialog1.ShowDialog()==DialogResult.OK)
           {
               string filePath = openFileDialog1.FileName;
               ReadInfo(filePath);
           }
        }

        /// <summary>
        /// Reads records until the stream position reaches the file length. Each record is the
        /// marshalled sizes of device_status, device_info and operation_info read in that order.
        /// For example, if those sizes were 8, 16 and 4, a 56-byte file would give two tuples. An
        /// empty file gives an empty list.
        /// </summary>
        private void ReadInfo(string PathFile)
        {
            try
            {
                // _List is replaced before reading, so after an exception it holds only the
                // records parsed before the failure.
                _List = new List<object>();
                using (Stream _openingStream = File.Open(PathFile, FileMode.Open))
                {
                    BinaryReader parser = new BinaryReader(_openingStream);
                    while (parser.BaseStream.Position < parser.BaseStream.Length)
                    {
                        int Length = Marshal.SizeOf(typeof(Class.MQG.device_status));
                        byte[] Chunk = parser.ReadBytes(Length);
                        // A file cut inside a record leaves a short buffer, which is not read as one.
                        if (Chunk.Length < Length) throw new EndOfStreamException();
                        // The byte array is pinned so the garbage collector cannot move it while
                        // PtrToStructure copies from its address. The handle is freed right after
                        // the copy.
                        GCHandle h1 = GCHandle.Alloc(Chunk, GCHandleType.Pinned);
                        Class.MQG.device_status s1 = (Class.MQG.device_status)Marshal.PtrToStructure(h1.AddrOfPinnedObject(), typeof(Class.MQG.device_status));
                        h1.Free();
                        Length = Marshal.SizeOf(typeof(Class.MQG.device_info));
                        Chunk = parser.ReadBytes(Length);
                        if (Chunk.Length < Length) throw new EndOfStreamException();
                        h1 = GCHandle.Alloc(Chunk, GCHandleType.Pinned);
                        Class.MQG.device_info s2 = (Class.MQG.device_info)Marshal.PtrToStructure(h1.AddrOfPinnedObject(), typeof(Class.MQG.device_info));
                        h1.Free();
                        Length = Marshal.SizeOf(typeof(Class.MQG.operation_info));
                        Chunk = parser.ReadBytes(Length);
                        if (Chunk.Length < Length) throw new EndOfStreamException();
                        h1 = GCHandle.Alloc(Chunk, GCHandleType.Pinned);
                        Class.MQG.operation_info s3 = (Class.MQG.operation_info)Marshal.PtrToStructure(h1.AddrOfPinnedObject(), typeof(Class.MQG.operation_info));
                        h1.Free();
                        // Each tuple keeps the three parts of one record together, in file order.
                        _List.Add(new Tuple<Class.MQG.device_status, Class.MQG.device_info, Class.MQG.operation_info>(s1, s2, s3));
                    }                   
                }

            }
            catch (Exception ex)
            {
                // Shows the failure, including the EndOfStreamException raised for a cut record,
                // instead of passing it to the caller.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form's
        /// own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two buttons and the file dialog and wires each button's Click to its
        /// handler. SuspendLayout and ResumeLayout bracket the setup so layout runs once, after
        /// every control is placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // metroButton1
            // 
            this.metroButton1.Location = new System.Drawing.Point(73, 41);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(75, 23);
            this.metroButton1.TabIndex = 0;
            this.metroButton1.Text = "metroButton1";
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroButton2
            // 
            this.metroButton2.Location = new System.Drawing.Point(216, 41);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(75, 23);
            this.metroButton2.TabIndex = 1;
            this.metroButton2.Text = "Info Test";
            this.metroButton2.UseSelectable = true;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 304);
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.metroButton1);
            this.Name = "frmTest";
            this.Text = "frmTest";
            this.ResumeLayout(false);

        }

    }
}
