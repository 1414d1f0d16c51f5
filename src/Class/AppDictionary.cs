/*
 * Holds the program's user-facing English texts in one tree of nested static classes, so code
 * reaches a text by a path such as AppDictionary.pnlJob.Chart.Message.Deleted. The tree is grouped
 * first by screen or panel, and then by the kind of control the text belongs to: Labels,
 * TextBoxes, Buttons, Tooltip or Message. The only state is the strings themselves, and no call
 * order is needed. Each nested class is a separate type, so its fields are initialized separately
 * from the outer classes. A few members are expression-bodied methods instead of fields, because
 * they splice a value from the caller into the text with string.Format or with + concatenation.
 */
using System;

namespace SelvoNo.Class
{
   /// <summary>
   /// Root of the text tree. It has no members of its own, only nested classes, so renaming any
   /// nested class changes the access path of every string beneath it. The strings are static
   /// fields, not const or readonly, so each read returns the current value, and assigning a new
   /// value changes what every later read sees.
   /// </summary>
   public static class AppDictionary
   {

       /// <summary>
       /// Texts that are not tied to one panel, such as generic dialog captions and the shared
       /// waiting and file-reading texts.
       /// </summary>
       public static class Public
       {
           public static class Message
           {
               /// <summary>
               /// Two waiting texts of different length. The one named WaitingButton is the short
               /// form, "Waiting...", for use on a button.
               /// </summary>
               public static string Waiting = "Please Wait...";
               public static string WaitingButton = "Waiting...";
               /// <summary>
               /// Four short captions: Warning, Success, Error and Question. The Success field
               /// holds the text "Done!", not the word Success.
               /// </summary>
               public static string Warning = "Warning!";
               public static string Success = "Done!";
               public static string Error = "Error!";
               public static string Question = "Question";
               /// <summary>
               /// Asks the user to correct the system date and time. Nothing in this class decides
               /// when it is shown.
               /// </summary>
               public static string CorrectWindowsTime = "Please adjust the system Date & Time.";
               /// <summary>
               /// Progress and failure texts for reading the TOOL's files.
               /// pnlNewJob.Message.ErrorReadFile is a separate field with different wording, so
               /// editing one does not change the other.
               /// </summary>
               public static string ReadFile = "Reading the TOOL's file(s)...";
               public static string ErrorReadFile = "Error in reading the file(s)!";
               public static string JobState = "JOB state";


           }
       }

       /// <summary>
       /// Texts for the main window. Only tooltips are kept here.
       /// </summary>
       public static class MainForm
       {
           /// <summary>
           /// Tooltip texts keyed by the action they name. Two field names differ from their text:
           /// SignOut reads "Log Out" and Back reads "Close". Code looks texts up by field name, so
           /// changing the wording needs no rename.
           /// </summary>
           public static class Tooltip
           {
               /// <summary>
               /// Builds the greeting at call time, because it depends on the name passed in.
               /// string.Format puts Name at {0}, so Welcome("Ann") gives "Welcome Ann". A null
               /// Name is formatted as an empty string, which gives "Welcome " with its trailing
               /// space.
               /// </summary>
               public static string Welcome(string Name) => string.Format("Welcome {0}",Name);
               public static string Exit = "Exit";
               public static string Minimize = "Minimize";
               public static string Setting = "Setting";

               public static string SignOut = "Log Out";

               public static string Back = "Close";
           }
       }

       /// <summary>
       /// Texts for the splash panel: its own info labels, plus the License, Login and Register
       /// sections it groups.
       /// </summary>
       public static class pnlSplash
       {
           /// <summary>
           /// Most entries end with a colon and are captions for a value shown beside them.
           /// SupportLineValue and SupportEmailValue are the values themselves, stored here as
           /// fixed text.
           /// </summary>
           public static class Labels
           {
               public static string Version = "Version:";
               public static string Copyright = "© 2020 Example Instruments Ltd. All rights reserved.";
               public static string RegisterTo = "This Software is registered to:";
               public static string ExpiredDate = "Expiry Date:";
               public static string SupportLine = "Support Hotline:";
               public static string SupportEmail = "Email:";
               /// <summary>
               /// Fixed contact values paired with the SupportLine and SupportEmail captions above.
               /// They are literal strings, not read from any setting, so changing them means
               /// editing this file.
               /// </summary>
               public static string SupportLineValue = "+1 (555) 010 0000";
               public static string SupportEmailValue = "support@vendor.example";
           }
           /// <summary>
           /// Texts for the license-activation view, grouped by control kind in the same way as the
           /// other sections.
           /// </summary>
           public static class License
           {
               public static class Labels
               {
                   public static string ProductSerial = "Serial No:";
                   public static string License = "License Code:";
               }
               public static class TextBoxes
               {
                   /// <summary>
                   /// Prompt for the license-code box. Message.EnterLicense below holds the same
                   /// wording in a separate field, so changing one leaves the other as it was.
                   /// </summary>
                   public static string License = "Please enter your License Code.";
               }
               public static class Buttons
               {
                   public static string Activate ="Active!";

               }
               /// <summary>
               /// Texts for the activation flow, in two kinds. The "Checking..." entries describe
               /// work in progress; the others report an outcome: invalid resources, an
               /// unregistered or unactivated copy, an expired license, an invalid code, success,
               /// or a missing internet connection.
               /// </summary>
               public static class Message
               {
                   /// <summary>
                   /// Puts the caller's StartTime string into the activation message at {0}.
                   /// StartTime arrives as text, so no date or time formatting happens here. For
                   /// example, StartLicense("T1") gives "Your license Activate at T1", and a null
                   /// StartTime leaves the text ending in "at ".
                   /// </summary>
                   public static string StartLicense(string StartTime) => string.Format("Your license Activate at {0}",StartTime);
                   public static string CopySerial = "Click to copy the Serial No...";
                   public static string EnterLicense = "Please enter your License Code.";
                   public static string CheckingResource = "Checking the Software resources...";
                   public static string InvalidResource = "Invalid resources! Please re-install the Software.";
                   public static string CheckingLicense = "Checking the Software license...";
                   public static string CopiedApp = "This Software is not registered! Please activate it.";
                   public static string NeedActive = "Please activate the Software.";
                   public static string ExpiredApp = "Your license is expired! Please purchase a new license.";
                   public static string InvalidateLicense = "Invalid License Code! Please enter a valid code.";
                   public static string Activated = "Congratulations! This Software is activated.";
                   public static string CheckInternet = "Please connect to the internet to activate your license...";
               }
           }

           /// <summary>
           /// Texts for the login view: captions, input prompts, buttons and validation messages.
           /// </summary>
           public static class Login
           {
               public static class Labels
               {
                   public static string UserName = "Username:";
                   public static string Password = "Password:";
               }
               /// <summary>
               /// Prompts for the username and password boxes. Message.EnterUserName and
               /// Message.EnterPassword differ from them only by a trailing "...", and all four are
               /// separate fields.
               /// </summary>
               public static class TextBoxes
               {
                   public static string UserName = "Please enter your Username";
                   public static string Password = "Please enter your Password"; 
               }
               public static class Buttons
               {
                   /// <summary>
                   /// GoToRegister reads "Sign-up" and leads from the login view to registration.
                   /// Register.Buttons.GoToLogin is its counterpart.
                   /// </summary>
                   public static string Login = "Login";
                   public static string GoToRegister = "Sign-up";
               }
               public static class Message
               {
                   public static string EnterUserName = "Please enter your Username...";
                   public static string EnterPassword = "Please enter your Password...";
                   /// <summary>
                   /// Wait differs from Public.Message.Waiting only in letter case. They are
                   /// separate fields, so edits to one do not affect the other.
                   /// </summary>
                   public static string Wait = "Please wait...";
                   public static string ErrorInLogin = "Login Error! Please try again";
               }
           }
           /// <summary>
           /// Texts for the registration view. It has four inputs (Name, Position, Username,
           /// Password), and Labels, TextBoxes and the Enter* messages each cover all four in the
           /// same order.
           /// </summary>
           public static class Register
           {
               public static class Labels
               {
                   public static string Name = "Name:";
                   public static string Position = "Position:";
                   public static string UserName = "Username:";
                   public static string Password = "Password:";
               }
               public static class TextBoxes
               {
                   public static string Name = "Please enter your Name";
                   public static string Position = "Please enter your Position";
                   public static string UserName = "Please enter your Username";
                   public static string Password = "Please enter your Password";
               }
               public static class Buttons
               {
                   public static string Register = "Register";
                   public static string GoToLogin = "Login";
               }
               public static class Message
               {
                   public static string EnterName = "Please enter your Name...";
                   public static string EnterPosition = "Please enter your Position...";
                   public static string EnterUserName = "Please enter your Username...";
                   public static string EnterPassword = "Please enter Your Password...";
                   /// <summary>
                   /// Two failure texts. InvalidUserName names the username as the cause, while
                   /// ErrorInRegister is the general failure text.
                   /// </summary>
                   public static string InvalidUserName = "Registeration Error! Your Username is invalid.";
                   public static string ErrorInRegister = "Registeration Error! Please try again.";
               }
           }
       }

       /// <summary>
       /// Texts for the menu panel. There are three tooltips: create a job from files, open a job
       /// file, and connect to the TOOL.
       /// </summary>
       public static class pnlMenu
       {
           public static class Tooltip
           {
               public static string NewJob = "Creating a new JOB from file...";
               public static string OpenJob = "Opening a JOB file...";
               public static string Connect = "Connecting to the TOOL...";
           }
           
       }
       /// <summary>
       /// Texts for the new-job form. The form takes a title and two sets of input files, and has
       /// Save and Reset buttons.
       /// </summary>
       public static class pnlNewJob
       {
           public static class Labels
           {
               /// <summary>
               /// Guid holds an instruction sentence, not an identifier.
               /// </summary>
               public static string Guid = "Please fill the form.";
               public static string Title = "Title: ";
               /// <summary>
               /// Captions for the two file pickers. The first names the external program whose
               /// output files are loaded; the second names the TOOL's own files.
               /// </summary>
               public static string WinchFiles = "Open WinchPilot output files: ";
               public static string EFQGFiles = "Open TOOL's files: ";


           }
           public static class TextBoxes
           {
               public static string License = "Please enter your License Code.";
           }
           public static class Buttons
           {
               /// <summary>
               /// Button captions are all upper case here, unlike the mixed-case Save in the pnlJob
               /// groups.
               /// </summary>
               public static string Save = "SAVE";
               public static string Reset = "RESET";
           }
           public static class Message
           {
               /// <summary>
               /// Messages come in start/end pairs for each file set (LoadWinch and EndLoadWinch,
               /// LoadEFQG and EndLoadEFQG). They are followed by the title check, job creation,
               /// and the read, create and save failures.
               /// </summary>
               public static string InitsForm = "Please fill the above form!";
               public static string LoadWinch = "Loading WinchPilot files...";
               public static string EndLoadWinch = "The WinchPilot files are loaded!";
               public static string LoadEFQG = "Loading the TOOL files...";
               public static string EndLoadEFQG = "The TOOL files are loaded!";
               public static string FillTitle = "Please fill the JOB title field!";
               public static string CreatingJob = "Creating the JOB...";
               public static string ErrorReadFile = "Error in reading the TOOL's files!";
               public static string ErrorCreateJob ="Error in creating the JOB file!";
               public static string ErrorSaveJob = "Error in saving the JOB!";
               public static string SavedJob = "The JOB is saved!";
           }

       }
       /// <summary>
       /// Texts for the job view. It has four sections (users, charts, tables, reports), and the
       /// Chart section has editors for info entries, tags, depths, steps and regions.
       /// </summary>
       public static class pnlJob
       {
           public static class Labels
           {
               /// <summary>
               /// Section headings are kept in upper case.
               /// </summary>
               public static string Users = "USERS";
               public static string Charts = "CHARTS";
               public static string Tables = "TABLES";
               public static string Reports = "REPORTS";
           }

           public static class Message
           {
               /// <summary>
               /// Text for a job that cannot be identified.
               /// </summary>
               public static string UnknownJob = "Unknown JOB!";
           }

           /// <summary>
           /// Texts for a chart: its caption prompt, toolbar buttons, load and delete messages, and
           /// the five nested editors below.
           /// </summary>
           public static class Chart
           {
               public static class TextBoxes
               {
                   /// <summary>
                   /// The caption prompt also appears word for word as Message.EnterCaption, in a
                   /// separate field.
                   /// </summary>
                   public static string Caption = "Please enter a caption for the CHART.";
               }

               public static class Buttons
               {
                   /// <summary>
                   /// Info, Tag, Step and Region match the names of the nested editor groups below,
                   /// except that tags live in the Annotation group. No Depth button text is
                   /// defined here, although a Depth group exists.
                   /// </summary>
                   public static string Info = "Info";
                   public static string Tag = "Tags";
                   public static string Step = "Steps";
                   public static string Region = "Regions";
                   public static string Save = "Save";
                   public static string SaveAs = "Save As";
               }
               public static class Message
               {
                   /// <summary>
                   /// Builds a heading for deleting a chart by plain concatenation. For example,
                   /// AreUDeleteCaption("Run 1") gives "Deleting CHART Run 1", and a null Caption
                   /// leaves "Deleting CHART ". AreUDelete below holds the fixed question text.
                   /// </summary>
                   public static string AreUDeleteCaption(string Caption) => "Deleting CHART " + Caption;
                   public static string InitsLoad = "Please wait for loading the CHART...";
                   public static string ErrorLoad = "Error in loading the data!";
                   public static string AreUDelete = "Are you sure to delete this CHART?";
                   public static string Deleted = "the CHART is removed.";
                   public static string ErrorDeleted = "Error in removing the CHART!";
                   public static string EnterCaption = "Please enter a caption for the CHART.";
               }

               /// <summary>
               /// Texts for the editor of caption/data info entries on a chart.
               /// </summary>
               public static class Info
               {
                   public static class Labels
                   {
                       /// <summary>
                       /// Title and Update are two headings for the same editor, one for adding an
                       /// entry and one for changing it. Buttons.Save and Buttons.Update follow the
                       /// same split.
                       /// </summary>
                       public static string Title= "Add Info";
                       public static string Caption = "Caption: ";
                       public static string Data = "Data: ";
                       public static string Update = "Update Info";

                   }
                   public static class TextBoxes
                   {
                       public static string Caption = "Please enter a caption for the Info.";
                       public static string Data = "Please enter a data for the Info.";   
                   }
                   public static class Buttons
                   {
                       public static string Save = "SAVE INFO";
                       public static string Delete = "DELETE";
                       public static string Update = "UPDATE INFO";
                   }
                   /// <summary>
                   /// Each Enter* message matches one required input (Caption, Data). The remaining
                   /// entries report saving, the delete question, and removal, each with its
                   /// failure text.
                   /// </summary>
                   public static class Message
                   {
                       public static string EnterCaption = "Please enter a caption for the Info.";
                       public static string EnterData = "Please enter a data for the Info.";
                       public static string Saved = "The Info is saved!";
                       public static string ErrorSave = "Error in saving the Info!";
                       public static string AreUDelete = "Are you sure to delete this Info?";
                       public static string Removed = "The Info is removed!";
                       public static string ErrorRemove = "Error in Removing the Info!";
                   }
               }

               /// <summary>
               /// Texts for tags on chart points. Every user-facing string in this group says
               /// "Tag", even though the class is named Annotation.
               /// </summary>
               public static class Annotation
               {
                   public static class Labels
                   {
                       public static string Title= "Add Tag";
                       public static string Time = "Time: ";
                       public static string Field = "Field: ";
                       public static string Caption = "Caption: ";
                       public static string Update = "Update Tag";
                   }
                   public static class TextBoxes
                   {
                       /// <summary>
                       /// The time comes from selecting a point on the chart, not from typing, so
                       /// the prompt asks for a selection. Message.EnterTime is the text for when
                       /// no point has been chosen.
                       /// </summary>
                       public static string Time = "Please select a Point in the CHART.";
                       /// <summary>
                       /// The tag has a title/value field pair, so there are two prompts but only
                       /// one Field caption in Labels.
                       /// </summary>
                       public static string FieldTitle = "Field Title";
                       public static string FieldValue = "Field Value";
                       public static string Caption = "Please enter a caption for the Point.";


                   }
                   public static class Buttons
                   {
                       public static string Save = "SAVE TAG";
                       public static string Delete = "DELETE";
                       public static string Update = "UPDATE TAG";
                   }
                   public static class Message
                   {
                       public static string EnterTime = "Select a Point first please.";
                       public static string EnterCaption = "Please enter a caption for the Point.";
                       public static string Saved = "The Tag is saved!";
                       public static string ErrorSave = "Error in Saving the Tag!";
                       public static string AreUDelete = "Are you sure to delete this Tag Info?";
                       public static string Removed = "The Tag is removed!";
                       public static string ErrorRemove = "Error in Removing your Tag!";
                   }
               }

               /// <summary>
               /// Texts for the editor that gives a chart point a depth. It has the same
               /// time-from-a-point input as tags, plus a depth value.
               /// </summary>
               public static class Depth
               {
                   public static class Labels
                   {
                       public static string Title = "Add Depth";
                       public static string Time = "Time: ";
                       public static string Depth = "Depth: ";
                       public static string Update = "Update Depth";
                   }
                   public static class TextBoxes
                   {
                       public static string Time = "Please select a Point in the CHART.";
                       /// <summary>
                       /// Unlike most prompts, this is a short noun phrase and not a "Please
                       /// enter..." sentence. Message.EnterDepth holds the full request.
                       /// </summary>
                       public static string Depth = "Depth of point";


                   }
                   public static class Buttons
                   {
                       public static string Save = "SAVE DEPTH";
                       public static string Delete = "DELETE";
                       public static string Update = "UPDATE Depth";
                   }
                   public static class Message
                   {
                       public static string EnterTime = "Select a Point first please.";
                       public static string EnterDepth = "Please enter Depth of the Point.";
                       public static string Saved = "The Depth is saved!";
                       public static string ErrorSave = "Error in Saving the Depth!";
                       public static string AreUDelete = "Are you sure to delete this Depth?";
                       public static string Removed = "The Depth is removed!";
                       public static string ErrorRemove = "Error in Removing your Depth!";
                   }
               }

               /// <summary>
               /// Texts for the step editor. A step spans a start point and an end point on the
               /// chart, and has a caption, a depth and a type.
               /// </summary>
               public static class Step
               {
                   public static class Labels
                   {
                       public static string Title= "Add Step";
                       public static string Start = "Start Time: ";
                       public static string End = "End Time: ";
                       public static string Caption = "Caption: ";
                       public static string Depth = "Depth: "; 
                       public static string Type = "Type: ";
                       public static string Update = "Update Step";
                   }
                   public static class TextBoxes
                   {
                       /// <summary>
                       /// The Start and End prompts are identical strings in separate fields,
                       /// because both are filled by picking a chart point.
                       /// </summary>
                       public static string Start = "Please select a Point in the CHART.";
                       public static string End = "Please select a Point in the CHART.";
                       public static string Caption = "Please enter a caption for the Point.";
                       public static string Depth = "Depth of the Step";
                       /// <summary>
                       /// The prompt names the two choices, Static and Flowing, separated by a
                       /// slash. EnterType below is the text for when neither is selected.
                       /// </summary>
                       public static string Type = "Static / Flowing";

                   }
                   public static class Buttons
                   {
                       public static string Save = "SAVE STEP";
                       public static string Delete = "DELETE";
                       public static string Update = "UPDATE STEP";
                   }
                   /// <summary>
                   /// There is one Enter* message per step input, in the same order as Labels
                   /// (start, end, caption, depth, type), followed by the save and delete outcome
                   /// texts.
                   /// </summary>
                   public static class Message
                   {
                       public static string EnterStart = "Please, select the start Point of the Step.";
                       public static string EnterEnd = "Please, select the end Point of the Step.";
                       public static string EnterCaption = "Please enter a caption of the Step.";
                       public static string EnterDepth = "Please enter the depth of the Step.";
                       public static string EnterType = "Please select the type of the Step.";
                       public static string Saved = "The Step is Saved!";
                       public static string ErrorSave = "Error in Saving the Step!";
                       public static string AreUDelete = "Are you sure to delete the Step?";
                       public static string Removed = "The Step is removed!";
                       public static string ErrorRemove = "Error in Removing the Step!";

                   }
               }

               /// <summary>
               /// Texts for the region editor. A region spans a start point and an end point, and
               /// has a caption and a color.
               /// </summary>
               public static class Region
               {
                   public static class Labels
                   {
                       public static string Title= "Add Region";
                       public static string Start = "Start Time: ";
                       public static string End = "End Time: ";
                       public static string Caption = "Caption: ";
                       /// <summary>
                       /// Color has a label and an EnterColor message but no TextBoxes prompt.
                       /// EnterColor asks the user to select a color instead of typing one.
                       /// </summary>
                       public static string Color = "Color: ";
                       public static string Update = "Update Region";
                   }
                   public static class TextBoxes
                   {
                       public static string Start = "Please select Point in the CHART.";
                       public static string End = "Please select Point in the CHART.";
                       public static string Caption = "Please enter a caption for the Point.";
                   }
                   public static class Buttons
                   {
                       public static string Save = "SAVE REGION";
                       public static string Delete = "DELETE";
                       public static string Update = "UPDATE REGION";
                   }
                   public static class Message
                   {
                       public static string EnterStart = "Please select the start Point of the Region.";
                       public static string EnterEnd = "Please select the end Point of the Region.";
                       public static string EnterCaption = "Please enter a caption for the Region.";
                       public static string EnterColor = "Please select a color for the Region.";
                       public static string Saved = "The Region is saved!";
                       public static string ErrorSave = "Error in saving the Region!";
                       public static string AreUDelete = "Are you sure to delete this Region?";
                       public static string Removed = "The Region is Removed!";
                       public static string ErrorRemove = "Error in Removing the Region!";
                   }
               }
           }

           /// <summary>
           /// Texts for a table view. Its buttons add Delete to the Save and Save As pair used for
           /// charts.
           /// </summary>
           public static class Table
           {
               public static class TextBoxes
               {
                   public static string Caption = "Please enter a caption for the TABLE.";
               }
               public static class Buttons
               {
                   public static string Save = "Save";
                   public static string SaveAs= "Save As";
                   public static string Delete = "Delete";
               }

               public static class Message
               {
                   /// <summary>
                   /// Same pattern as the chart version, with TABLE in the text. For example, "T1"
                   /// gives "Deleting TABLE T1", and a null Caption leaves "Deleting TABLE ".
                   /// </summary>
                   public static string AreUDeleteCaption(string Caption) => "Deleting TABLE " + Caption;
                   public static string InitsLoad = "Please wait for loading the data...";
                   public static string ErrorLoad = "Error in loading the data!";
                   public static string AreUDelete = "Are you sure to delete this TABLE?";
                   public static string Deleted = "The TABLE is removed!";
                   public static string ErrorDeleted = "Error in removing the TABLE!";
                   public static string EnterCaption = "Please enter a caption for the TABLE.";
                   /// <summary>
                   /// Asks the user to click a Load Data button. The caption for that button is not
                   /// among this group's Buttons strings.
                   /// </summary>
                   public static string LoadData = "Please click the Load Data button.";

               }
           }

           /// <summary>
           /// Texts for a report view. Its buttons are those of the table view plus Export.
           /// </summary>
           public static class Report
           {
               public static class TextBoxes
               {
                   public static string Caption = "Please enter a caption for the REPORT.";
               }
               public static class Buttons
               {
                   public static string Save = "Save";
                   public static string SaveAs = "Save As";
                   public static string Delete = "Delete";
                   public static string Export = "Export";
               }

               public static class Message
               {
                   /// <summary>
                   /// Same concatenation as the chart and table versions, with REPORT in the text.
                   /// For example, "R1" gives "Deleting REPORT R1".
                   /// </summary>
                   public static string AreUDeleteCaption(string Caption) => "Deleting REPORT " + Caption;
                   public static string InitsLoad = "Please wait for loading the data...";
                   public static string ErrorLoad = "Error in loading the data!";
                   public static string AreUDelete = "Are you sure to delete this REPORT?";
                   public static string Deleted = "the REPORT is removed!";
                   public static string ErrorDeleted = "Error in removing the REPORT!";
                   public static string EnterCaption = "Please enter a caption for the REPORT.";
                   public static string LoadData = "Please click the Load Data button.";

               }

           }
       }
       /// <summary>
       /// Texts for the connection panel, which covers two things. The first is upgrading the TOOL
       /// from a selected .crp file. The second is setting up a job (delay, period, count),
       /// starting and stopping it, and exporting it.
       /// </summary>
       public static class pnlConnection
       {
           public static class Labels
           {
               public static string UpgradeDesc = "Please select the upgrade file (*.crp) to Upgrade the TOOL.";
               public static string DeviceName = "TOOLName: ";
               public static string Version = "Version: ";
               public static string SettingDesc = "Please set the JOB attribute, then start the JOB!";
               /// <summary>
               /// The Delay and Period captions state their unit, seconds, in the text. Count is a
               /// plain number with no unit.
               /// </summary>
               public static string Delay = "Delay (s): ";
               public static string Period = "Period (s): ";
               public static string Count = "Count: ";
               public static string Connected = "Connected!";
           }
           public static class Buttons
           {
               /// <summary>
               /// Upgrade starts an upgrade from the chosen file, while GoToApp reads "Exit
               /// Upgrade" and leaves upgrade mode.
               /// </summary>
               public static string Upgrade = "Upgrade TOOL";
               public static string GoToApp = "Exit Upgrade";
               public static string Start = "Start JOB";
               public static string Stop = "Stop JOB";
               public static string ExportJob = "Export JOB";
               /// <summary>
               /// In these names, Boot goes with the upgrade mode and App with normal operation.
               /// GoToBoot reads "Go to Upgrade", ExitingApp reads "Going to upgrade..." and
               /// ExitingBoot reads "Exit upgrading...".
               /// </summary>
               public static string GoToBoot = "Go to Upgrade";
           }

           public static class Message
           {
               /// <summary>
               /// Puts the sensor's serial number into the text at {0}. For example,
               /// ErrorSensorInfo("A1") gives "Error in reading the sensor info (SN: A1)", and a
               /// null SerialNumber gives "(SN: )".
               /// </summary>
               public static string ErrorSensorInfo(string SerialNumber) => string.Format("Error in reading the sensor info (SN: {0})", SerialNumber);
               /// <summary>
               /// Prompts for a job run, in this order: push the start trigger, sampling is
               /// finished, then push the stop trigger.
               /// </summary>
               public static string PushStartTrigger = "Please push START trigger.";
               public static string FinishJob = "Sampling is finished... Please stop the JOB.";
               public static string PushStopTrigger = "Please push STOP trigger.";
               public static string Connecting = "Connecting...";
               public static string Upgraded = "TOOL upgrading is finished!";
               public static string CantUpgrade = "Can't upgrade!";
               public static string ErrorUpgrade = "Error in upgrading!";
               public static string ExitingBoot = "Exit upgrading...";
               /// <summary>
               /// A confirmation question about deleting the last job, asked on this panel.
               /// </summary>
               public static string AreUDeleteJob = "Are you sure to delete the last JOB?"; 
               public static string ExitingApp = "Going to upgrade...";
               public static string SavedJob = "JOB is saved!";
               public static string ErrorMonitoring = "Error in monitoring!";
               /// <summary>
               /// NotMQG's text reports that the connected TOOL is not compatible.
               /// ErrorDeviceSerial and ErrorReadSaveSensorInfo cover failures to read the TOOL's
               /// serial number and its sensor info.
               /// </summary>
               public static string NotMQG = "The TOOL is not compatible!";
               public static string ErrorDeviceSerial = "Error in reading the TOOL's Serial No!";
               public static string ErrorReadSaveSensorInfo  = "Error in reading & saving the sensor info!";
           }
       }
   }
}
