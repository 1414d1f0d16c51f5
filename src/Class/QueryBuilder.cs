/*
 * Builds parameterized OleDb SQL text for an Access-style database and returns it, unexecuted, in
 * a QueryInfo that pairs the statement with its OleDbParameter array. Running the statement is
 * left to the caller. The App group covers the license row, user accounts, company details,
 * per-user metric settings, job listings, sensor records and report listings. The Job group covers
 * the Info, Tags, Steps, Regions and Data tables, charts, saved user tables and reports. OleDb
 * binds "?" placeholders by position, not by parameter name, so each Params array must follow the
 * placeholder order. Several save methods choose INSERT or UPDATE from a null or empty id or a
 * bool flag.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace SelvoNo.Class
{
    /// <summary>
    /// Holds no state of its own. Values from Utility, such as Utility.DateToString() and
    /// Utility.UserInfo, are read each time a method runs, so two calls can yield different
    /// parameter values.
    /// </summary>
    public static class QueryBuilder
    {
        /// <summary>
        /// Statements for the License, Users, Details, JobUsers, Jobs, SensorInfo and Reports
        /// tables. Jobs and Reports are read through a join with Users.
        /// </summary>
        public static class App
        {
            private static string Key = "YOUR_KEY_HERE";

            //==========License
            public static QueryInfo GetProductSerial()
            {
                // Selects the license columns with no WHERE clause, so every [License] row comes
                // back. The empty Params array still hands callers a non-null array to attach.
                return new QueryInfo()
                {
                    Query = "SELECT [ID], [Serial], [License], [StartDate], [EndDate], [LoginDate], [LastLoginDate] FROM [License]",
                    Params = new OleDbParameter[] { }
                };
            }

            /// <summary>
            /// Creates a license row with a new GUID string as [ID] and an empty [License] value.
            /// The date columns are not set here; ActivateLicense and UpdateLoginDate fill them
            /// later.
            /// </summary>
            public static QueryInfo InsertProductSerial(string ProductSerial)
            {
                return new QueryInfo()
                {
                    Query = "INSERT INTO [License] ([ID], [Serial], [License]) VALUES (?, ?, ?)",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@ID", Guid.NewGuid().ToString()),
                        new OleDbParameter("@Serial", ProductSerial),
                        new OleDbParameter("@License", "")
                    }
                };
            }

            public static QueryInfo UpdateProductSerial(string ProductSerial)
            {
                // Has no WHERE clause, so every [License] row gets the new serial. [License] is
                // reset to an empty string, so it stays empty until ActivateLicense writes one
                // again.
                return new QueryInfo()
                {
                    Query = "UPDATE [License] SET [Serial] = ?, [License] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@Serial", ProductSerial),
                        new OleDbParameter("@License", "")
                    }
                };
            }

            public static QueryInfo UpdateLoginDate()
            {
                // Assigns [LastLoginDate] from [LoginDate] and then [LoginDate] from the one
                // parameter, on every [License] row because there is no WHERE clause.
                return new QueryInfo()
                {
                    Query = "UPDATE [License] SET [LastLoginDate] = [LoginDate], [LoginDate] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@LoginDate", Utility.DateToString())
                    }
                };
            }

            public static QueryInfo ActivateLicense(string License, DateTime StartDate, DateTime EndDate)
            {
                // Writes the license text and both dates to every [License] row. The dates go in
                // as the strings Utility.DateToString(DateTime) returns, not as DateTime values.
                return new QueryInfo()
                {
                    Query = "UPDATE [License] SET [License] = ?, [StartDate] = ?, [EndDate] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@License", License),
                        new OleDbParameter("@StartDate", Utility.DateToString(StartDate)),
                        new OleDbParameter("@EndDate", Utility.DateToString(EndDate))
                    }
                };
            }

            //==========Authenticate
            public static QueryInfo ExistsUser()
            {
                // Counts all [Users] rows under the alias Num, including rows whose [DeleteDate]
                // is set. A result of zero means the table is empty.
                return new QueryInfo()
                {
                    Query = "SELECT COUNT(*) Num FROM [Users]",
                    Params = new OleDbParameter[] { }
                };
            }

            public static QueryInfo ExistsUser(string UserName, string Password)
            {
                // UserName is lowercased before binding, so the match only finds usernames stored
                // in lowercase; a null UserName throws NullReferenceException before any QueryInfo
                // exists. The password is compared only after Utility.EncryptePass, so [Password]
                // must hold values produced the same way.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Users] WHERE [UserName] = ? AND [Password] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@UserName", UserName.ToLower()),
                        new OleDbParameter("@Password", Utility.EncryptePass(Password))
                    }
                };
            }

            public static QueryInfo Login(string UserName, string Password)
            {
                // Produces the same statement and parameters as ExistsUser(UserName, Password).
                // Rows with a [DeleteDate] are not excluded.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Users] WHERE [UserName] = ? AND [Password] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@UserName", UserName.ToLower()),
                        new OleDbParameter("@Password", Utility.EncryptePass(Password))
                    }
                };
            }

            public static QueryInfo LoginLog(string ID)
            {
                // For the user with this [ID], assigns [LastLoginDate] from [LoginDate],
                // [LoginDate] from the new date string, and adds one to [NumLogin]. The date
                // parameter comes first because its "?" comes before the one in the WHERE clause.
                return new QueryInfo()
                {
                    Query = "UPDATE [Users] SET LastLoginDate = LoginDate, LoginDate = ?, NumLogin = NumLogin + 1 WHERE [ID] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@LoginDate", Utility.DateToString()),
                        new OleDbParameter("@ID", ID)
                    }
                };
            }

            //==========CompanyInformation
            public static QueryInfo SaveCompanyName(int? ID, string CompanyName)
            {
                // A null ID inserts a new [Details] row titled "CompanyName"; a value updates only
                // [Content] of that row. The name is stored as UTF-8 bytes, so readers must decode
                // [Content] with UTF-8. The "@Title2" name has no effect, because binding is
                // positional.
                QueryInfo Query = new QueryInfo();

                if (!ID.HasValue)
                {
                    Query.Query = "INSERT INTO [Details] ([Title], [Content]) VALUES (?, ?)";
                    Query.Params = new OleDbParameter[]
                    {
                            new OleDbParameter("@Title2", "CompanyName"),
                            new OleDbParameter("@Content", Encoding.UTF8.GetBytes(CompanyName))
                    };
                }
                else
                {
                    Query.Query = "UPDATE [Details] SET [Content] = ? WHERE ID = ?";
                    Query.Params = new OleDbParameter[]
                    {
                            new OleDbParameter("@Content", Encoding.UTF8.GetBytes(CompanyName)),
                            new OleDbParameter("@ID", ID.Value)
                    };
                }
                return Query;
            }

            /// <summary>
            /// Follows the same INSERT or UPDATE rule as SaveCompanyName, using the title "Logo".
            /// Utility.ConvertImageToByteArray encodes the image as JPEG whatever its source
            /// format.
            /// </summary>
            public static QueryInfo SaveCompanyLogo(int? ID, Image Logo)
            {
                QueryInfo Query = new QueryInfo();

                if (!ID.HasValue)
                {
                    Query.Query = "INSERT INTO [Details] ([Title], [Content]) VALUES (?, ?)";
                    Query.Params = new OleDbParameter[]
                    {
                            new OleDbParameter("@Title2", "Logo"),
                            new OleDbParameter("@Content", Utility.ConvertImageToByteArray(Logo, ImageFormat.Jpeg))
                    };
                }
                else
                {
                    Query.Query = "UPDATE [Details] SET [Content] = ? WHERE ID = ?";
                    Query.Params = new OleDbParameter[]
                    {
                            new OleDbParameter("@Content", Utility.ConvertImageToByteArray(Logo, ImageFormat.Jpeg)),
                            new OleDbParameter("@ID", ID.Value)
                    };
                }
                return Query;
            }

            public static QueryInfo GetCompanyInfo()
            {
                // Returns the [Details] rows titled "CompanyName" or "Logo". Their [ID] values are
                // what SaveCompanyName and SaveCompanyLogo take in order to choose UPDATE over
                // INSERT.
                return new QueryInfo()
                {
                    Query = "SELECT [ID], [Title], [Content] FROM [Details] WHERE [Title] = ? OR [Title] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@Title1", "CompanyName"),
                        new OleDbParameter("@Title2", "Logo")
                    }
                };
            }

            public static QueryInfo CheckOldPassword(string ID, string OldPassword)
            {
                // Matches one user by [ID] and the transformed old password. A non-empty result
                // means OldPassword was right for that account.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Users] WHERE [ID] = ? AND [Password] = ?",
                    Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("@ID", ID),
                        new OleDbParameter("@Password", Utility.EncryptePass(OldPassword))
                    }
                };
            }

            public static QueryInfo ChangeUserInfo(string ID, string Name, string Position, string Password)
            {
                // A null or empty Password leaves [Password] untouched. In that case the statement
                // has three placeholders instead of four, and the array shrinks to match.
                QueryInfo Query = new QueryInfo();

                // Checked before the statement is chosen, so the SQL text and the Params array
                // always agree on whether a password slot exists.
                if (String.IsNullOrEmpty(Password))
                {
                    Query.Query = "UPDATE [Users] SET [Name] = ?, [Position] = ? WHERE ID = ?";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@Name", Name),
                        new OleDbParameter("@Position", Position),
                        new OleDbParameter("@ID", ID)
                    };
                }
                else
                {
                    Query.Query = "UPDATE [Users] SET [Name] = ?, [Position] = ?, [Password] = ? WHERE ID = ?";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@Name", Name),
                        new OleDbParameter("@Position", Position),
                        new OleDbParameter("@Password", Utility.EncryptePass(Password)),
                        new OleDbParameter("@ID", ID)
                    };
                }
                return Query;
            }

            //==========Manage Users
            public static QueryInfo GetUsers()
            {
                // Lists only accounts whose [DeleteDate] is null, oldest [CreateDate] first, so
                // users removed through DeleteUser drop out of the list.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Users] WHERE [DeleteDate] is NULL ORDER BY [CreateDate]",
                    Params = new OleDbParameter[] { }
                };
            }

            public static QueryInfo GetUser(string ID)
            {
                // Looks up by [ID] without a [DeleteDate] filter, so a soft-deleted user is still
                // found.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Users] WHERE [ID] = ?",
                    Params = new OleDbParameter[] { new OleDbParameter("@ID", ID) }
                };
            }

            public static QueryInfo GetUserByUserName(string UserName)
            {
                // Lowercases UserName to match how SaveUser and the insert methods store it, and
                // skips soft-deleted accounts.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Users] WHERE [DeleteDate] is NULL AND [UserName] = ?",
                    Params = new OleDbParameter[] { new OleDbParameter("@UserName", UserName.ToLower()) }
                };
            }

            public static QueryInfo SaveUser(string ID, string Name, string Position, string UserName, string Password, string Role)
            {
                // An empty ID inserts a new user with a fresh GUID; otherwise the user with that
                // ID is updated.
                QueryInfo Query = new QueryInfo();

                // The insert path sets [NumLogin] to the string "0" and [CreateDate] from
                // Utility.DateToString(). [LoginDate] and [DeleteDate] stay unset.
                if (String.IsNullOrEmpty(ID))
                {
                    Query.Query = "INSERT INTO [Users] ([ID], [Name], [Position], [UserName], [Password], [Role], [CreateDate], [NumLogin]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[] { 
                                            new OleDbParameter("@ID", Guid.NewGuid().ToString()),
                                            new OleDbParameter("@Name", Name),
                                            new OleDbParameter("@Position", Position),
                                            new OleDbParameter("@UserName", UserName.ToLower()),
                                            new OleDbParameter("@Password", Utility.EncryptePass(Password)),
                                            new OleDbParameter("@Role", Role),
                                            new OleDbParameter("@CreateDate", Utility.DateToString()),
                                            new OleDbParameter("@NumLogin", "0")
                                        };
                }
                else
                {
                    // True when the caller left Password null or empty; the stored password is
                    // then left as it is.
                    bool keepPassword = String.IsNullOrEmpty(Password);
                    // The password slot is spliced into the text only when needed. With
                    // keepPassword true the text has five "?" marks (Name, Position, UserName,
                    // Role, ID); otherwise it has six, with the password fourth.
                    Query.Query = "UPDATE [Users] SET [Name] = ?, [Position] = ?, [UserName] = ?, " + (keepPassword ? "" : "[Password] = ?, ") + "[Role] = ? WHERE ID = ?";
                    // The conditional entry puts null in the password position, and the Where
                    // filter removes it. With a blank password the array is therefore Name,
                    // Position, UserName, Role, ID, matching the five placeholders built above.
                    Query.Params = new OleDbParameter[] { 
                                            new OleDbParameter("@Name", Name),
                                            new OleDbParameter("@Position", Position),
                                            new OleDbParameter("@UserName", UserName.ToLower()),
                                            keepPassword ? null : new OleDbParameter("@Password", Utility.EncryptePass(Password)),
                                            new OleDbParameter("@Role", Role),
                                            new OleDbParameter("@ID", ID)
                                        }.Where(p => p != null).ToArray();
                }
                return Query;
            }

            public static QueryInfo InserUser(string ID, string Name, string UserName, string Password)
            {
                // Inserts with a caller-supplied ID and a fixed [Role] of "User"; unlike SaveUser,
                // it does not set [Position].
                return new QueryInfo()
                {
                    Query = "INSERT INTO [Users] ([ID], [Name], [UserName], [Password], [Role], [CreateDate], [NumLogin]) VALUES (?, ?, ?, ?, ?, ?, ?)",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@ID", ID),
                        new OleDbParameter("@Name", Name),
                        new OleDbParameter("@UserName", UserName.ToLower()),
                        new OleDbParameter("@Password", Utility.EncryptePass(Password)),
                        new OleDbParameter("@Role", "User"),
                        new OleDbParameter("@CreateDate", Utility.DateToString()),
                        new OleDbParameter("@NumLogin", "0")
                    }
                };
            }

            public static QueryInfo InsertJobAccess(string JobID, string UserID)
            {
                // Each row grants UserID access to JobID. The non-admin branch of GetJobs joins
                // through these rows. Nothing here checks for an existing identical row.
                return new QueryInfo()
                {
                    Query = "INSERT INTO [JobUsers] ([JobID], [UserID]) VALUES (?, ?)",
                    Params = new OleDbParameter[] {
                        new OleDbParameter("@JobID", JobID),
                        new OleDbParameter("@UserID", UserID)
                    }
                };
            }

            public static QueryInfo DeleteUser(string ID)
            {
                // Marks the account as deleted by stamping [DeleteDate] instead of removing the
                // row, which GetUsers and GetUserByUserName then filter out.
                return new QueryInfo()
                {
                    Query = "UPDATE [Users] SET [DeleteDate] = ? WHERE ID = ?",
                    Params = new OleDbParameter[] { 
                                            new OleDbParameter("@DeleteDate", Utility.DateToString()),
                                            new OleDbParameter("@ID", ID)
                                        }
                };
            }

            //==========UserMetric
            public static QueryInfo GetMetricInfo()
            {
                // Reads the current user from Utility.UserInfo.UserID while the query is built, so
                // the statement is tied to whoever is signed in at that moment.
                return new QueryInfo()
                {
                    Query = "SELECT [ID], [Title], [Content] FROM [Details] WHERE [Title] = ? AND [UserID] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@Title", "Metric"),
                        new OleDbParameter("UserID", Utility.UserInfo.UserID)
                    }
                };
            }

            public static QueryInfo SetMetricInfo(int? ID, string MetricInfo)
            {
                // A null ID inserts a "Metric" row owned by the current user. The update path
                // changes only [Content] and [UpdateDate] and does not touch [UserID].
                QueryInfo Query = new QueryInfo();

                // The text goes in as UTF-8 bytes in both branches, so GetMetricInfo readers
                // decode [Content] with UTF-8.
                if (!ID.HasValue)
                {
                    Query.Query = "INSERT INTO [Details] ([Title], [Content], [UserID], [UpdateDate]) VALUES (?, ?, ?,  ?)";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@Title", "Metric"),
                        new OleDbParameter("@Content", Encoding.UTF8.GetBytes(MetricInfo)),
                        new OleDbParameter("UserID", Utility.UserInfo.UserID),
                        new OleDbParameter("UpdateDate", Utility.DateToString())
                    };
                }
                else
                {
                    Query.Query = "UPDATE [Details] SET [Content] = ?, [UpdateDate] = ? WHERE ID = ?";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@Content", Encoding.UTF8.GetBytes(MetricInfo)),
                        new OleDbParameter("UpdateDate", Utility.DateToString()),
                        new OleDbParameter("@ID", ID.Value)
                    };
                }
                return Query;
            }

            //==========Job
            public static QueryInfo GetJobs()
            {
                // Branches on Utility.UserInfo.IsAdmin when the query is built, so a QueryInfo
                // built for one user is not reused after the signed-in user changes.
                QueryInfo Query = new QueryInfo();

                if (Utility.UserInfo.IsAdmin)
                {
                    // Admins get every job joined to its owner's name. The INNER JOIN drops jobs
                    // whose [UserID] has no matching [Users] row.
                    Query.Query = "SELECT J.[ID], J.[Title], J.[UserID], J.[CreateDate], U.[Name] as [UserName] FROM [Jobs] J INNER JOIN [Users] U ON U.[ID] = J.[UserID] ORDER BY [LastOpen] DESC, J.[CreateDate] DESC";
                    Query.Params = new OleDbParameter[] { };
                }
                else
                {
                    // Non-admins see jobs they own or jobs shared with them through [JobUsers].
                    // The LEFT JOIN yields one row per sharing entry, so DISTINCT folds those back
                    // to one row per job. The outer SELECT over T lets the result be sorted by
                    // [LastOpen] and [CreateDate] from the inner select list.
                    Query.Query = "SELECT * FROM (SELECT DISTINCT J.[ID], J.[Title], J.[UserID], J.[LastOpen], J.[CreateDate], U.[Name] as [UserName] FROM ([Jobs] J LEFT JOIN [JobUsers] JU ON JU.[JobID] = J.[ID]) INNER JOIN [Users] U ON U.[ID] = J.[UserID] WHERE J.[UserID] = ? OR JU.[UserID] = ?) T ORDER BY [LastOpen] DESC, [CreateDate] DESC";
                    // The same user ID is bound twice because the statement has two positional "?"
                    // marks: the owner test and the shared-access test.
                    Query.Params = new OleDbParameter[] { 
                        new OleDbParameter("@JUserID", Utility.UserInfo.UserID),
                        new OleDbParameter("@JUUserID", Utility.UserInfo.UserID)
                    };
                }
                return Query;
            }

            //==========SensorInformation
            public static QueryInfo GetSensorInfo(string SerialNo)
            {
                // Finds the sensor record by serial number. [SerialNumber] is not enforced unique
                // here, so more than one row can return.
                return new QueryInfo()
                {
                    Query = "SELECT [ID], [SerialNumber], [SensorInfo] FROM [SensorInfo] WHERE [SerialNumber] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@SerialNumber", SerialNo)
                    }
                };
            }

            public static QueryInfo SetSensorInfo(string ID, string SerialNo, byte[] SensorInfo)
            {
                // An empty ID inserts with a new GUID; otherwise the row with that ID gets the new
                // blob.
                QueryInfo Query = new QueryInfo();

                // The insert stamps [LastUpdate] with Utility.GetDateTime(), while the update path
                // uses Utility.DateToString().
                if (String.IsNullOrEmpty(ID))
                {
                    Query.Query = "INSERT INTO [SensorInfo] ([ID], [SerialNumber], [SensorInfo], [LastUpdate]) VALUES (?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[]
                    {
                            new OleDbParameter("@ID", Guid.NewGuid().ToString()),
                            new OleDbParameter("@SerialNumber", SerialNo),
                            new OleDbParameter("@SensorInfo", SensorInfo),
                            new OleDbParameter("@LastUpdate", Utility.GetDateTime())
                    };
                }
                else
                {
                    Query.Query = "UPDATE [SensorInfo] SET [SensorInfo] = ?, [LastUpdate] = ? WHERE ID = ?";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@SensorInfo", SensorInfo),
                        new OleDbParameter("@LastUpdate", Utility.DateToString()),
                        new OleDbParameter("@ID", ID)
                    };
                }
                return Query;
            }

            //==========Report
            public static QueryInfo GetReports()
            {
                // Uses the same admin check as GetJobs, read from Utility.UserInfo when the query
                // is built.
                QueryInfo Query = new QueryInfo();

                if (Utility.UserInfo.IsAdmin)
                {
                    Query.Query = "SELECT R.[ID], R.[JobID], R.[Title], R.[UserID], R.[CreateDate], U.[Name] as [UserName] FROM [Reports] R INNER JOIN [Users] U ON U.[ID] = R.[UserID] ORDER BY [LastOpen] DESC, R.[CreateDate] DESC";
                    Query.Params = new OleDbParameter[] { };
                }
                else
                {
                    // Non-admins see only reports whose [UserID] is their own. There is no
                    // shared-access join as in GetJobs.
                    Query.Query = "SELECT R.[ID], R.[JobID], R.[Title], R.[UserID], R.[CreateDate], U.[Name] as [UserName] FROM [Reports] R INNER JOIN [Users] U ON U.[ID] = R.[UserID] WHERE R.[UserID] = ? ORDER BY [LastOpen] DESC, R.[CreateDate] DESC";
                    Query.Params = new OleDbParameter[] { 
                        new OleDbParameter("UserID", Utility.UserInfo.UserID)
                    };
                }
                return Query;
            }

            //==========Job Information
            public static QueryInfo InserJob(string ID, string UserID, string OperationKey, string Delay, string Period, string GateTime, string Count, byte[] InfoStart1)
            {
                // The eighth value, named "CreateDate", lands in [StartDate] because binding
                // follows position, not name. Only [InfoS1] is written here; UpdateJobInfo fills
                // the other Info columns later, keyed by OperationKey.
                return new QueryInfo()
                {
                    Query = "INSERT INTO [Jobs] ([ID], [OperationKey], [UserID], [Delay], [Period], [GateTime], [Count], [StartDate], [InfoS1]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("ID", ID),
                        new OleDbParameter("OperationKey", OperationKey),
                        new OleDbParameter("UserID", UserID),
                        new OleDbParameter("Delay", Delay),
                        new OleDbParameter("Period", Period),
                        new OleDbParameter("GateTime", GateTime),
                        new OleDbParameter("Count", Count),
                        new OleDbParameter("CreateDate", Utility.DateToString()),
                        new OleDbParameter("InfoS1", InfoStart1)
                    }
                };
            }

            /// <summary>
            /// Chooses one UPDATE from whichever blob arguments are non-null. The checks run in
            /// order and each match replaces the previous query, so InfoEnd2 outranks InfoEnd1,
            /// which outranks InfoStart2.
            /// </summary>
            public static QueryInfo UpdateJobInfo(string OperationKey, byte[] InfoStart2, byte[] InfoStart3, byte[] InfoEnd1, byte[] InfoEnd2, byte[] InfoEnd3)
            {
                QueryInfo Query = new QueryInfo();

                // InfoStart2 and InfoStart3 are written together. InfoStart3 is bound as given,
                // even when it is null.
                if (InfoStart2 != null)
                {
                    Query.Query = "UPDATE [Jobs] SET [InfoS2] = ?, [InfoS3] = ? WHERE [OperationKey] = ?";
                    Query.Params = new OleDbParameter[] {
                        new OleDbParameter("InfoS2", InfoStart2), 
                        new OleDbParameter("InfoS3", InfoStart3),
                        new OleDbParameter("OperationKey", OperationKey)
                    };
                }

                // The InfoEnd1 case writes only [InfoE1]. [EndDate] is left unchanged here.
                if (InfoEnd1 != null)
                {
                    Query.Query = "UPDATE [Jobs] SET [InfoE1] = ? WHERE [OperationKey] = ?";
                    Query.Params = new OleDbParameter[] {
                        new OleDbParameter("InfoE1", InfoEnd1),
                        new OleDbParameter("OperationKey", OperationKey)                    
                    };
                }

                // The InfoEnd2 case also stamps [EndDate], so a job's end date is written together
                // with its last two end blobs.
                if (InfoEnd2 != null)
                {
                    Query.Query = "UPDATE [Jobs] SET [InfoE2] = ?, [InfoE3] = ?, [EndDate] = ? WHERE [OperationKey] = ?";
                    Query.Params = new OleDbParameter[] {
                        new OleDbParameter("InfoE2", InfoEnd2),
                        new OleDbParameter("InfoE3", InfoEnd3),
                        new OleDbParameter("EndDate", Utility.DateToString()),
                        new OleDbParameter("OperationKey", OperationKey)               
                    };
                }

                // If InfoStart2, InfoEnd1 and InfoEnd2 are all null, the returned QueryInfo is the
                // default, with both Query and Params null.
                return Query;
            }

            public static QueryInfo GetJobInfo(string OperationKey)
            {
                // Reads back the dates and all six Info blobs written by InserJob and
                // UpdateJobInfo for one OperationKey.
                return new QueryInfo()
                {
                    Query = "SELECT [StartDate], [EndDate], [InfoS1], [InfoS2], [InfoS3], [InfoE1], [InfoE2], [InfoE3] FROM [Jobs] WHERE [OperationKey] = ?",
                    Params = new OleDbParameter[] { new OleDbParameter("OperationKey", OperationKey) }
                };
            }

        }

        /// <summary>
        /// Statements for the Info, Tags, Steps and Regions tables, the Data table and their
        /// "_UserTable" copies, and for charts, saved user tables, reports and the JobInfo schema
        /// check.
        /// </summary>
        public static class Job
        {
            /// <summary>
            /// Converts a row index given as text into the value to bind. Numeric text becomes a
            /// boxed int, so it compares as a number.
            /// </summary>
            private static object IndValue(string Ind)
            {
                int Value;
                // The ?? applies only to the false branch. "42" gives int 42, "abc" stays the
                // string "abc", and null fails TryParse and becomes DBNull.Value.
                return int.TryParse(Ind, out Value) ? (object)Value : (object)Ind ?? DBNull.Value;
            }

            //========== Get Job Info
            public static QueryInfo GetJobInfo()
            {
                // Returns all [JobInfo] rows. SetJobInfo adds a row on each call, so more than one
                // row can come back.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [JobInfo]",
                    Params = new OleDbParameter[] { }
                };
            }

            //========== Attach File
            public static QueryInfo AttachFile(string FilePath, string Category)
            {
                // Stores the file's bytes with only its name: new FileInfo(FilePath).Name turns
                // "C:\dir\log.csv" into "log.csv". The whole file is read into memory by
                // Utility.ConvertFileToByteArray while the query is built.
                return new QueryInfo()
                {
                    Query = "INSERT INTO Files (Category, FileName, File, InsertDate) VALUES (?, ?, ?, ?)",
                    Params = new OleDbParameter[] {
                        new OleDbParameter("@Category", Category),
                        new OleDbParameter("@FileName", new FileInfo(FilePath).Name),
                        new OleDbParameter("@File", Utility.ConvertFileToByteArray(FilePath)),
                        new OleDbParameter("@InsertDate", Utility.DateToString())
                    }
                };
            }

            //========== Update Log Data
            public static QueryInfo GetData(string Columns)
            {
                // Columns goes into the SQL as written. "Time,Depth" yields "SELECT Ind,
                // Time,Depth FROM [Data] ORDER BY Time ASC", so the caller must pass valid column
                // names separated by commas.
                return new QueryInfo()
                {
                    Query = string.Format("SELECT Ind, {0} FROM [Data] ORDER BY Time ASC", Columns),
                    Params = new OleDbParameter[] { }
                };
            }

            public static QueryInfo GetDataUser(string TableUserID)
            {
                // Renames each measurement column with a trailing 0, for example [Temperature] to
                // [Temperature0], so the result uses those names instead of the [Data] column
                // names.
                return new QueryInfo()
                {
                    Query = "SELECT [Ind], [Time], [Temperature] as [Temperature0], [Pressure] as [Pressure0], [Depth] as [Depth0], [CorrectedDepth] as [CorrectedDepth0], [Speed] as [Speed0], [Tension] as [Tension0], [TableUserID] FROM [Data_UserTable] WHERE [TableUserID] = ? ORDER BY Time",
                    Params = new OleDbParameter[] { new OleDbParameter("TableUserID", TableUserID) }
                };
            }

            //========== Info
            public static QueryInfo GetInfo(string UserID)
            {
                // Returns Info rows that are not soft-deleted and are either shared ([UserID]
                // null) or owned by UserID. The parentheses keep the OR inside the DeleteDate
                // test.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Info] WHERE ([DeleteDate] is NULL AND ([UserID] is NULL OR [UserID] = ?)) ORDER BY [Ind]",
                    Params = new OleDbParameter[] { new OleDbParameter("@UserID", UserID) }
                };
            }

            public static QueryInfo GetInfo(string[] Inds)
            {
                // The "{0}" is replaced by one "?" per requested index.
                QueryInfo Query = new QueryInfo();
                Query.Query = "SELECT * FROM Info WHERE Ind in ({0}) ORDER BY Ind";
                // Three indexes produce "Ind in (?,?,?)". The placeholder count always equals
                // Inds.Length, which keeps it matched with the array built next.
                Query.Query = string.Format(Query.Query, string.Join(",", Inds.Select(i => "?")));
                // Each index goes through IndValue, in array order, so the parameters line up with
                // the "?" marks. Unlike GetInfo(UserID), this query has no [DeleteDate] filter, so
                // soft-deleted rows come back too.
                Query.Params = Inds.Select(i => new OleDbParameter("Ind", IndValue(i))).ToArray();
                return Query;
            }

            public static QueryInfo GetInfoUser(string TableUserID)
            {
                // Reads the copy of Info rows saved under one user table. The TableUserID is the
                // Table_Users [ID] that ClearTableUserContent also deletes by.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Info_UserTable] WHERE [TableUserID] = ? ORDER BY [Ind]",
                    Params = new OleDbParameter[] { new OleDbParameter("TableUserID", TableUserID) }
                };
            }

            public static QueryInfo InsertInfo(int? Ind, string Caption, string Data, string UserID)
            {
                // A null Ind inserts a new Info row; the database assigns [Ind] because it is not
                // in the column list. Otherwise the row with that Ind is updated.
                QueryInfo Query = new QueryInfo();

                if (Ind == null)
                {
                    Query.Query = "INSERT INTO [Info] ([Caption], [Data], [InsertDate], [UserID]) VALUES (?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("Data", Data),
                        new OleDbParameter("InsertDate", Utility.DateToString()),
                        new OleDbParameter("UserID", UserID)
                    };
                }
                else
                {
                    // The update does not touch [UserID] or [InsertDate]. The parameter named "ID"
                    // binds to [Ind] by position.
                    Query.Query = "UPDATE [Info] SET [Caption] = ?, [Data] = ?, [UpdateDate] = ? WHERE [Ind] = ?";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("Data", Data),
                        new OleDbParameter("UpdateDate", Utility.DateToString()),
                        new OleDbParameter("ID", Ind.Value)
                    };
                }
                return Query;
            }

            public static QueryInfo DeleteInfo(int Ind)
            {
                // Hides the row by setting [DeleteDate], which GetInfo(UserID) filters out. The
                // row itself stays in the table.
                return new QueryInfo()
                {
                    Query = "UPDATE [Info] SET [DeleteDate] = ? WHERE [Ind] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("DeleteDate", Utility.DateToString()),
                        new OleDbParameter("ID", Ind)
                    }
                };
            }

            //========== Tag
            public static QueryInfo GetTag(string UserID)
            {
                // Same visibility rule as GetInfo(UserID): rows not deleted that are shared or
                // owned by UserID, here sorted by [Time].
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Tags] WHERE ([DeleteDate] is NULL AND ([UserID] is NULL OR [UserID] = ?)) ORDER BY Time",
                    Params = new OleDbParameter[] { new OleDbParameter("@UserID", UserID) }
                };
            }

            public static QueryInfo GetTag(string[] Inds)
            {
                // [Index] is bracketed because INDEX is a reserved word in Access SQL.
                QueryInfo Query = new QueryInfo();
                Query.Query = "SELECT * FROM Tags WHERE Ind in ({0}) ORDER BY Field, [Index]";
                // Builds one "?" per index, as in GetInfo(string[]).
                Query.Query = string.Format(Query.Query, string.Join(",", Inds.Select(i => "?")));
                // Binds the indexes in array order through IndValue. As with the Info variant,
                // soft-deleted tags are not filtered out.
                Query.Params = Inds.Select(i => new OleDbParameter("Ind", IndValue(i))).ToArray();
                return Query;
            }

            public static QueryInfo GetTagUser(string TableUserID)
            {
                // Reads tags copied into a saved user table, ordered by [Time] like
                // GetTag(UserID).
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Tags_UserTable] WHERE [TableUserID] = ? ORDER BY Time",
                    Params = new OleDbParameter[] { new OleDbParameter("TableUserID", TableUserID) }
                };
            }

            public static QueryInfo InsertTag(int? Ind, int Index, double Time, string Field, string Caption, string UserID)
            {
                // A null Ind inserts a tag; a value updates the tag with that [Ind].
                QueryInfo Query = new QueryInfo();

                if (Ind == null)
                {
                    // [Index] is the Data row the tag points at. GetChartInfo joins D.[Ind] =
                    // T.[Index] on it.
                    Query.Query = "INSERT INTO Tags ([Index], [Field], [Caption], [Time], [InsertDate], [UserID]) VALUES (?, ?, ?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("Index", Index),
                        new OleDbParameter("Field", Field),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("Time", Time),
                        new OleDbParameter("InsertDate", Utility.DateToString()),
                        new OleDbParameter("UserID", UserID)
                    };
                }
                else
                {
                    // The update leaves [UserID] and [InsertDate] unchanged.
                    Query.Query = "UPDATE Tags SET [Index] = ?, [Field] = ?, [Caption] = ?, [Time] = ? WHERE [Ind] = ?";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("Index", Index),
                        new OleDbParameter("Field", Field),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("Time", Time),
                        new OleDbParameter("ID", Ind.Value)
                    };
                }
                return Query;
            }

            public static QueryInfo DeleteTag(int Ind)
            {
                // Soft delete: sets [DeleteDate], which GetTag(UserID) excludes. GetTag(string[])
                // does not check it.
                return new QueryInfo()
                {
                    Query = "UPDATE Tags SET [DeleteDate] = ? WHERE [Ind] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("DeleteDate", Utility.DateToString()),
                        new OleDbParameter("ID", Ind)
                    }
                };
            }

            //========== Step
            public static QueryInfo GetStep(string UserID)
            {
                // Steps not deleted that are shared or owned by UserID, ordered by [StartTime].
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Steps] WHERE [DeleteDate] is NULL AND ([UserID] is NULL OR [UserID] = ?) ORDER BY StartTime",
                    Params = new OleDbParameter[] { new OleDbParameter("UserID", UserID) }
                };
            }

            public static QueryInfo GetStep(string[] Inds)
            {
                // Builds one "?" per index and binds the indexes in array order through IndValue,
                // as in GetInfo(string[]).
                QueryInfo Query = new QueryInfo();
                Query.Query = "SELECT * FROM [Steps] WHERE Ind in ({0}) ORDER BY StartTime";
                Query.Query = string.Format(Query.Query, string.Join(",", Inds.Select(i => "?")));
                Query.Params = Inds.Select(i => new OleDbParameter("Ind", IndValue(i))).ToArray();
                return Query;
            }

            public static QueryInfo GetStepUser(string TableUserID)
            {
                // Reads steps copied into a saved user table, sorted by [StartTime].
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Steps_UserTable] WHERE [TableUserID] = ? ORDER BY StartTime",
                    Params = new OleDbParameter[] { new OleDbParameter("TableUserID", TableUserID) }
                };
            }

            public static QueryInfo InsertStep(int? Ind, double StartTime, double EndTime, string Caption, double Depth, string Type, string UserID)
            {
                // A null Ind inserts a new step; a value updates the step with that [Ind].
                QueryInfo Query = new QueryInfo();

                if (Ind == null)
                {
                    // StartTime, EndTime and Depth are bound as doubles. [Type] is free text taken
                    // as given.
                    Query.Query = "INSERT INTO Steps ([StartTime], [EndTime], [Caption], [Depth], [Type], [InsertDate], [UserID]) VALUES (?, ?, ?, ?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("StartTime", StartTime),
                        new OleDbParameter("EndTime", EndTime),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("Depth", Depth),
                        new OleDbParameter("Type", Type),
                        new OleDbParameter("InsertDate", Utility.DateToString()),
                        new OleDbParameter("UserID", UserID)
                    };
                }
                else
                {
                    // The update leaves [UserID] and [InsertDate] untouched. The parameter named
                    // "ID" binds to [Ind].
                    Query.Query = "UPDATE Steps SET [StartTime] = ?, [EndTime] = ?, [Caption] = ?, [Depth] = ?, [Type] = ? WHERE [Ind] = ?";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("StartTime", StartTime),
                        new OleDbParameter("EndTime", EndTime),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("Depth", Depth),
                        new OleDbParameter("Type", Type),
                        new OleDbParameter("ID", Ind.Value)
                    };
                }
                return Query;
            }

            public static QueryInfo DeleteStep(int Ind)
            {
                // Soft delete through [DeleteDate], honoured by GetStep(UserID) but not by
                // GetStep(string[]).
                return new QueryInfo()
                {
                    Query = "UPDATE Steps SET [DeleteDate] = ? WHERE [Ind] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("DeleteDate", Utility.DateToString()),
                        new OleDbParameter("ID", Ind)
                    }
                };
            }

            //========== Region
            public static QueryInfo GetRegion(string UserID)
            {
                // Regions not deleted that are shared or owned by UserID, ordered by [StartTime].
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Regions] WHERE [DeleteDate] is NULL AND ([UserID] is NULL OR [UserID] = ?) ORDER BY StartTime",
                    Params = new OleDbParameter[] { new OleDbParameter("UserID", UserID) }
                };
            }

            public static QueryInfo GetRegion(string[] Inds)
            {
                // Builds one "?" per index and binds the indexes in array order through IndValue,
                // as in the other index-list lookups.
                QueryInfo Query = new QueryInfo();
                Query.Query = "SELECT * FROM Regions WHERE Ind in ({0}) ORDER BY StartTime";
                Query.Query = string.Format(Query.Query, string.Join(",", Inds.Select(i => "?")));
                Query.Params = Inds.Select(i => new OleDbParameter("Ind", IndValue(i))).ToArray();
                return Query;
            }

            public static QueryInfo GetRegionUser(string TableUserID)
            {
                // Reads regions copied into a saved user table, ordered by [StartTime].
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Regions_UserTable] WHERE [TableUserID] = ? ORDER BY StartTime",
                    Params = new OleDbParameter[] { new OleDbParameter("TableUserID", TableUserID) }
                };
            }

            public static QueryInfo InsertRegion(int? Ind, double StartTime, double EndTime, string Caption, string Color, string UserID)
            {
                // A null Ind inserts a region; a value updates that region. [Color] is stored as
                // the string passed in.
                QueryInfo Query = new QueryInfo();

                if (Ind == null)
                {
                    Query.Query = "INSERT INTO Regions ([StartTime], [EndTime], [Caption], [Color], [InsertDate], [UserID]) VALUES (?, ?, ?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("StartTime", StartTime),
                        new OleDbParameter("EndTime", EndTime),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("Color", Color),
                        new OleDbParameter("InsertDate", Utility.DateToString()),
                        new OleDbParameter("UserID", UserID)
                    };
                }
                else
                {
                    // The update changes only the time span, caption and color; [UserID] and
                    // [InsertDate] stay.
                    Query.Query = "UPDATE Regions SET [StartTime] = ?, [EndTime] = ?, [Caption] = ?, [Color] = ? WHERE [Ind] = ?";
                    Query.Params = new OleDbParameter[]
                    {
                        new OleDbParameter("StartTime", StartTime),
                        new OleDbParameter("EndTime", EndTime),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("Color", Color),
                        new OleDbParameter("ID", Ind.Value)
                    };
                }
                return Query;
            }

            public static QueryInfo DeleteRegion(int Ind)
            {
                // Soft delete through [DeleteDate], excluded by GetRegion(UserID).
                return new QueryInfo()
                {
                    Query = "UPDATE Regions SET [DeleteDate] = ? WHERE [Ind] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("DeleteDate", Utility.DateToString()),
                        new OleDbParameter("ID", Ind)
                    }
                };
            }

            //========== Depth
            public static QueryInfo SaveDepth(int Ind, double? Depth, string UserID)
            {
                // A null Depth clears the column by binding DBNull.Value. A value is boxed as a
                // double. The row is chosen by [Ind].
                return new QueryInfo
                {
                    Query = "UPDATE [Data] SET [Depth] = ? WHERE [Ind] = ?",
                    Params = new OleDbParameter[] { new OleDbParameter("Depth", Depth.HasValue ? Depth : (object)DBNull.Value), new OleDbParameter("Ind", Ind) }
                };
            }

            public static QueryInfo SetManualDepth(string DataColumns, string UserID)
            {
                // Has no WHERE clause, so every [JobInfo] row gets the same [DataColumns] text.
                return new QueryInfo()
                {
                    Query = "UPDATE [JobInfo] SET [DataColumns] = ?",
                    Params = new OleDbParameter[] { new OleDbParameter("DataColumns", DataColumns) }
                };
            }

            //========== Chart
            public static QueryInfo SaveChart(string UserID, bool isUpdate, string ID, Image Picture, string Caption, double StartTime, double EndTime, string MoreInfo, string Legend)
            {
                // isUpdate, not ID, selects the branch, so the caller supplies the ID on insert as
                // well.
                QueryInfo Query = new QueryInfo();

                if (!isUpdate)
                {
                    // The image is stored as JPEG bytes from Utility.ConvertImageToByteArray.
                    // [InsertDate] is set only on insert.
                    Query.Query = "INSERT INTO [Charts] ([ID], [StartTime], [EndTime], [Picture], [Caption], [InsertDate], [UserID], [MoreInfo], [Legend]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("ID", ID),
                        new OleDbParameter("StartTime", StartTime),
                        new OleDbParameter("EndTime", EndTime),
                        new OleDbParameter("Image", Utility.ConvertImageToByteArray(Picture, ImageFormat.Jpeg)),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("InsertDate", Utility.DateToString()),
                        new OleDbParameter("UserID", UserID),
                        new OleDbParameter("MoreInfo", MoreInfo),
                        new OleDbParameter("Legend", Legend)
                    };
                }
                else
                {
                    // The update rewrites the caption, span, picture and both text fields, but
                    // keeps [InsertDate] and [UserID].
                    Query.Query = "UPDATE [Charts] SET [Caption] = ?, [StartTime] = ?, [EndTime] = ?, [Picture] = ?, [MoreInfo] = ?, [Legend] = ? WHERE [ID] = ?";
                    Query.Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("StartTime", StartTime),
                        new OleDbParameter("EndTime", EndTime),
                        new OleDbParameter("Image", Utility.ConvertImageToByteArray(Picture, ImageFormat.Jpeg)),
                        new OleDbParameter("MoreInfo", MoreInfo),
                        new OleDbParameter("Legend", Legend),
                        new OleDbParameter("ID", ID)
                    };
                }
                return Query;
            }

            public static QueryInfo InsertChart(string UserID, string ID, Image Picture, string Caption, double StartTime, double EndTime, string MoreInfo, string Legend)
            {
                // Produces the same INSERT as the insert branch of SaveChart, without the flag.
                return new QueryInfo()
                {
                    Query = "INSERT INTO [Charts] ([ID], [StartTime], [EndTime], [Picture], [Caption], [InsertDate], [UserID], [MoreInfo], [Legend]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("ID", ID),
                        new OleDbParameter("StartTime", StartTime),
                        new OleDbParameter("EndTime", EndTime),
                        new OleDbParameter("Image", Utility.ConvertImageToByteArray(Picture, ImageFormat.Jpeg)),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("InsertDate", Utility.DateToString()),
                        new OleDbParameter("UserID", UserID),
                        new OleDbParameter("MoreInfo", MoreInfo),
                        new OleDbParameter("Legend", Legend)
                    }
                };
            }

            public static QueryInfo UpdateChart(string ID, Image Picture, double StartTime, double EndTime, string MoreInfo, string Legend)
            {
                // Matches the update branch of SaveChart except that [Caption] is not changed.
                return new QueryInfo()
                {
                    Query = "UPDATE [Charts] SET [StartTime] = ?, [EndTime] = ?, [Picture] = ?, [MoreInfo] = ?, [Legend] = ? WHERE [ID] = ?",
                    Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("StartTime", StartTime),
                        new OleDbParameter("EndTime", EndTime),
                        new OleDbParameter("Image", Utility.ConvertImageToByteArray(Picture, ImageFormat.Jpeg)),
                        new OleDbParameter("MoreInfo", MoreInfo),
                        new OleDbParameter("Legend", Legend),
                        new OleDbParameter("ID", ID)
                    }
                };
            }

            //========== Table User
            public static QueryInfo SaveTableUser(string UserID, bool isUpdate, string ID, string TableName, string Caption)
            {
                // isUpdate selects the branch. On update only [Caption] and [UpdateDate] change;
                // [TableName] is fixed once the row is created.
                QueryInfo Query = new QueryInfo();

                if (!isUpdate)
                {
                    Query.Query = "INSERT INTO [Table_Users] ([ID], [Caption], [TableName], [UserID], [CreateDate]) VALUES (?, ?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("ID", ID),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("TableName", TableName),
                        new OleDbParameter("UserID", UserID),
                        new OleDbParameter("CreateDate", Utility.DateToString())
                    };
                }
                else
                {
                    Query.Query = "UPDATE [Table_Users] SET [Caption] = ?, [UpdateDate] = ? WHERE [ID] = ?";
                    Query.Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("UpdateDate", Utility.DateToString()),
                        new OleDbParameter("ID", ID)
                    };
                }
                return Query;
            }

            /// <summary>
            /// Maps TableName to the table holding the saved copy. The result is returned through
            /// the ref argument, so a later CleanTableUserContent call can reuse it. "Tags" yields
            /// "DELETE FROM [Tags_UserTable] WHERE [TableUserID] = ?".
            /// </summary>
            public static QueryInfo ClearTableUserContent(string ID, string TableName, ref string TableUserContent)
            {
                QueryInfo Query = new QueryInfo();

                // If TableName matches no case, TableUserContent keeps the value the caller passed
                // in, and that value becomes the table name in the DELETE.
                switch (TableName)
                {
                    case "Data":
                        TableUserContent = "Data_UserTable";
                        break;
                    case "Info":
                        TableUserContent = "Info_UserTable";
                        break;
                    case "Tags":
                        TableUserContent = "Tags_UserTable";
                        break;
                    case "Steps":
                        TableUserContent = "Steps_UserTable";
                        break;
                    case "Regions":
                        TableUserContent = "Regions_UserTable";
                        break;
                }
                // Issues a real DELETE, unlike the Delete-named methods, so the copied rows are
                // removed rather than stamped.
                Query.Query = string.Format("DELETE FROM [{0}] WHERE [TableUserID] = ?", TableUserContent);
                Query.Params = new OleDbParameter[] { new OleDbParameter("ID", ID) };

                return Query;
            }

            /// <summary>
            /// TableUserContent is spliced in as the table name, so it must name a table that has
            /// [Duration] and [TableUserID] columns.
            /// </summary>
            public static QueryInfo CleanTableUserContent(string ID, string TableUserContent)
            {
                // Cuts this table's longer Duration texts back to 8 characters. When characters 10
                // and 11 are "PM", the first 8 are kept, so "12:34:56 PM" becomes "12:34:56".
                // Otherwise "00" plus characters 3 to 8 is used, so "12:34:56 AM" becomes "00:34:56".
                return new QueryInfo()
                {
                    Query = string.Format("UPDATE [{0}] SET [Duration] = IIf(Mid([Duration], 10, 2) = 'PM', Mid([Duration], 1, 8), '00'+Mid([Duration], 3, 6)) WHERE [TableUserID] = ? AND LEN([Duration]) > 8", TableUserContent),
                    Params = new OleDbParameter[] { new OleDbParameter("ID", ID) }
                };
            }

            //========== Report
            public static QueryInfo SaveReport(string UserID, bool isUpdate, string ID, string Caption, string MoreInfo)
            {
                // isUpdate selects the branch. The update rewrites [Caption] and [MoreInfo] and
                // keeps [UserID] and [InsertDate].
                QueryInfo Query = new QueryInfo();

                if (!isUpdate)
                {
                    Query.Query = "INSERT INTO [Reports] ([ID], [Caption], [UserID], [MoreInfo], [InsertDate]) VALUES (?, ?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("ID", ID),
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("UserID", UserID),
                        new OleDbParameter("MoreInfo", MoreInfo),
                        new OleDbParameter("InsertDate", Utility.DateToString())
                    };
                }
                else
                {
                    Query.Query = "UPDATE [Reports] SET [Caption] = ?, [MoreInfo] = ? WHERE [ID] = ?";
                    Query.Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("Caption", Caption),
                        new OleDbParameter("MoreInfo", MoreInfo),
                        new OleDbParameter("ID", ID)
                    };
                }
                return Query;
            }

            /// <summary>
            /// Ind is passed by ref: when empty, a new GUID is generated and written back, so the
            /// caller learns the new report's key.
            /// </summary>
            public static QueryInfo InsertReport(ref string Ind, string Title, string Description, int PictureInd, List<string> lstInfo, List<string> lstTag, List<string> lstStep, List<string> lstRegion, List<string> lstData, string UserID)
            {
                // Packs the chosen indexes into one string: section names and their items joined
                // by "|", sections separated by "||". Info ["1","2"], Step ["5"], Data ["7"] and
                // empty Tag and Region lists give "Info|1|2||Tag||Step|5||Region||Data|7".
                string DataIndex = "";
                DataIndex += "Info";
                // A null list makes the foreach throw NullReferenceException, so callers pass
                // empty lists for sections they leave out.
                foreach (string i in lstInfo) DataIndex += "|" + i;
                DataIndex += "||";
                DataIndex += "Tag";
                foreach (string i in lstTag) DataIndex += "|" + i;
                DataIndex += "||";
                DataIndex += "Step";
                foreach (string i in lstStep) DataIndex += "|" + i;
                DataIndex += "||";
                DataIndex += "Region";
                foreach (string i in lstRegion) DataIndex += "|" + i;
                DataIndex += "||";
                DataIndex += "Data";
                foreach (string i in lstData) DataIndex += "|" + i;

                QueryInfo Query = new QueryInfo();
                // The branch depends only on whether Ind was empty. An existing Ind is kept as the
                // WHERE key.
                if (String.IsNullOrEmpty(Ind))
                {
                    Ind = Guid.NewGuid().ToString();
                    Query.Query = "INSERT INTO Reports ([Ind], [Title], [PictureInd], [Description], [DataIndex], [InsertDate], [UserID]) VALUES (?, ?, ?, ?, ?, ?, ?)";
                    Query.Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("Ind", Ind),
                        new OleDbParameter("Title", Title),
                        new OleDbParameter("PictureInd", PictureInd),
                        new OleDbParameter("Description", Description),
                        new OleDbParameter("DataIndex", DataIndex),
                        new OleDbParameter("InsertDate", Utility.DateToString()),
                        new OleDbParameter("UserID", UserID)
                    };
                }
                else
                {
                    // The update rewrites every content field but keeps [InsertDate] and [UserID].
                    Query.Query = "UPDATE Reports SET [Title] = ?, [PictureInd] = ?, [Description] = ?, [DataIndex] = ? WHERE [Ind] = ?";
                    Query.Params = new OleDbParameter[] 
                    {
                        new OleDbParameter("Title", Title),
                        new OleDbParameter("PictureInd", PictureInd),
                        new OleDbParameter("Description", Description),
                        new OleDbParameter("DataIndex", DataIndex),
                        new OleDbParameter("Ind", Ind)
                    };
                }
                return Query;
            }

            public static QueryInfo GetReports(string UserID)
            {
                // Lists one user's reports that are not soft-deleted, ordered by [Caption].
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Reports] WHERE [UserID] = ? AND [DeleteDate] is NULL ORDER BY [Caption]",
                    Params = new OleDbParameter[] { new OleDbParameter("UserID", UserID) }
                };
            }

            public static QueryInfo GetReport(string ID)
            {
                // Fetches by [ID] with no [DeleteDate] filter, so a report hidden by
                // DeleteReportUser can still be opened directly.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Reports] WHERE ID = ?",
                    Params = new OleDbParameter[] { new OleDbParameter("ID", ID) }
                };
            }

            //========== User
            public static QueryInfo ExistUser(string UserName, string Password)
            {
                // Produces the same login lookup as App.Login: lowercased username and the
                // password run through Utility.EncryptePass.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Users] WHERE [UserName] = ? AND [Password] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@UserName", UserName.ToLower()),
                        new OleDbParameter("@Password", Utility.EncryptePass(Password))
                    }
                };
            }

            public static QueryInfo GetUsers()
            {
                // Returns every user ordered by [Name]. Unlike App.GetUsers, this query does not
                // filter out soft-deleted accounts.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Users] ORDER BY [Name]",
                    Params = new OleDbParameter[] { }
                };
            }

            //========== Save Chart
            public static QueryInfo GetCharts(string UserID)
            {
                // Lists one user's charts that are not soft-deleted, ordered by [Caption].
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Charts] WHERE [UserID] = ? AND [DeleteDate] is NULL ORDER BY [Caption]",
                    Params = new OleDbParameter[] { new OleDbParameter("UserID", UserID) }
                };
            }

            public static QueryInfo GetChart(string ID)
            {
                // Fetches one chart by [ID], including soft-deleted ones.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Charts] WHERE [ID] = ?",
                    Params = new OleDbParameter[] { new OleDbParameter("ID", ID) }
                };
            }

            //========== Save Table
            public static QueryInfo GetTables(string UserID)
            {
                // Lists one user's saved tables that are not soft-deleted, ordered by [Caption].
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Table_Users] WHERE [UserID] = ? AND [DeleteDate] is NULL ORDER BY [Caption]",
                    Params = new OleDbParameter[] { new OleDbParameter("UserID", UserID) }
                };
            }

            public static QueryInfo GetTable(string ID)
            {
                // Fetches one saved table by [ID], with no [DeleteDate] filter.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Table_Users] WHERE [ID] = ?",
                    Params = new OleDbParameter[] { new OleDbParameter("ID", ID) }
                };
            }

            //========== Register User
            public static QueryInfo InsertUser(string ID, string Name, string UserName, string Password)
            {
                // Stamps [CreateDate] and [LastLogin] with the same build-time value from
                // Utility.DateToString(). Unlike SaveUser, no [Role] is written.
                return new QueryInfo()
                {
                    Query = "INSERT INTO [Users] ([ID], [Name], [UserName], [Password], [CreateDate], [LastLogin]) VALUES (?, ?, ?, ?, ?, ?)",
                    Params = new OleDbParameter[] { 
                        new OleDbParameter("@ID", ID),
                        new OleDbParameter("@Name", Name),
                        new OleDbParameter("@UserName", UserName.ToLower()),
                        new OleDbParameter("@Password", Utility.EncryptePass(Password)),
                        new OleDbParameter("@CreateDate", Utility.DateToString()),
                        new OleDbParameter("@LastLogin", Utility.DateToString())
                    }
                };
            }

            //========== Check Login
            public static QueryInfo CheckUser(string UserName, string Password)
            {
                // Identical lookup to ExistUser. The lowercased username and transformed password
                // must both match.
                return new QueryInfo()
                {
                    Query = "SELECT * FROM [Users] WHERE [UserName] = ? AND [Password] = ?",
                    Params = new OleDbParameter[] { new OleDbParameter("@UserName", UserName.ToLower()), new OleDbParameter("@Password", Utility.EncryptePass(Password)) }
                };
            }

            public static QueryInfo SetUserLog(string ID)
            {
                // Records the login time on the account with this ID in [LastLogin], the column
                // InsertUser also sets.
                return new QueryInfo()
                {
                    Query = "UPDATE [Users] SET [LastLogin] = ? WHERE ID = ?",
                    Params = new OleDbParameter[] { 
                        new OleDbParameter("@LastLogin", Utility.DateToString()),
                        new OleDbParameter("@ID", ID) 
                    }
                };
            }

            //========== Load Job
            public static QueryInfo SetJobInfo(string Title, string[] DataColumns, string UserID, DateTime BaseDate, DateTime? NewDate)
            {
                // Each call adds a new JobInfo row under a fresh GUID. DataColumns is stored
                // joined with commas, so ["Time","Depth"] becomes "Time,Depth". [LastOpen] starts
                // as DBNull, and a null NewDate is stored as an empty string, not NULL.
                return new QueryInfo()
                {
                    Query = "INSERT INTO [JobInfo] ([ID], [Title], [DataColumns], [UserID], [CreateDate], [LastOpen], [BaseDate], [NewDate]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("@ID", Guid.NewGuid().ToString()),
                        new OleDbParameter("@Title", Title),
                        new OleDbParameter("@DataColumns", string.Join(",", DataColumns)),
                        new OleDbParameter("@UserID", UserID),
                        new OleDbParameter("@CreateDate", Utility.DateToString()),
                        new OleDbParameter("@LastOpen", DBNull.Value),
                        new OleDbParameter("@BaseDate", Utility.DateToString(BaseDate)),
                        new OleDbParameter("@NewDate", NewDate == null ? "" : Utility.DateToString(NewDate.Value))
                    }
                };
            }

            //========== ReCheck DataBase
            public static QueryInfo CheckExistColumnInJobInfo()
            {
                // Selecting [BaseDate] works only if that column exists, so running this tests the
                // JobInfo schema before AlterJobInfo is needed.
                return new QueryInfo()
                {
                    Query = "SELECT [BaseDate] FROM [JobInfo]",
                    Params = new OleDbParameter[] { }
                };
            }

            public static QueryInfo AlterJobInfo()
            {
                // Adds both [BaseDate] and [NewDate] as 50-character text columns in one
                // statement, matching the strings SetJobInfo writes.
                return new QueryInfo()
                {
                    Query = "ALTER TABLE [JobInfo] ADD COLUMN [BaseDate] TEXT(50), [NewDate] TEXT(50)",
                    Params = new OleDbParameter[] { }
                };
            }

            public static QueryInfo GetChartInfo(string Type, string Ind, string DataColumns)
            {
                QueryInfo Query = new QueryInfo();
                // Type is compared in lower case, so "Tags" and "TAGS" both take the join branch.
                if (Type.ToLower() == "tags")
                {
                    // Drops the "Time," entry, so DataColumns "Time,Depth,Speed" becomes
                    // "Depth,Speed".
                    DataColumns = DataColumns.Replace("Time,", "");
                    // Replace turns "Depth,Speed" into "Depth],[Speed", and the outer brackets
                    // complete it to "[Depth],[Speed]". The join fetches the Data values at the
                    // tag's [Index] row.
                    Query.Query = string.Format("SELECT T.*, [{0}] FROM [Tags] T INNER JOIN [Data] D ON D.[Ind] = T.[Index] WHERE T.[Ind] = ?", DataColumns.Replace(",", "],["));
                }
                else
                {
                    // "steps" selects [Steps]; any other Type selects [Regions].
                    Query.Query = string.Format("SELECT * FROM [{0}] WHERE [Ind] = ?", Type.ToLower() == "steps" ? "Steps" : "Regions");
                }
                // Ind is bound as the string given, not through IndValue as in the list lookups.
                Query.Params = new OleDbParameter[] { new OleDbParameter("Ind", Ind) };
                return Query;
            }

            public static QueryInfo DeleteTableUser(string TableUserID)
            {
                // Hides a saved table by stamping [DeleteDate], which GetTables filters out; its
                // copied rows remain until ClearTableUserContent deletes them.
                return new QueryInfo()
                {
                    Query = "UPDATE [Table_Users] SET [DeleteDate] = ? WHERE [ID] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("DeleteDate", Utility.DateToString()),
                        new OleDbParameter("ID", TableUserID)
                    }
                };
            }

            public static QueryInfo DeleteChartUser(string ID)
            {
                // Soft-deletes a chart; GetCharts stops listing it, while GetChart by ID still
                // returns it.
                return new QueryInfo()
                {
                    Query = "UPDATE [Charts] SET [DeleteDate] = ? WHERE [ID] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("DeleteDate", Utility.DateToString()),
                        new OleDbParameter("ID", ID)
                    }
                };
            }

            public static QueryInfo DeleteReportUser(string ID)
            {
                // Soft-deletes a report by [ID]; GetReports stops listing it.
                return new QueryInfo()
                {
                    Query = "UPDATE [Reports] SET [DeleteDate] = ? WHERE [ID] = ?",
                    Params = new OleDbParameter[]
                    {
                        new OleDbParameter("DeleteDate", Utility.DateToString()),
                        new OleDbParameter("ID", ID)
                    }
                };
            }
        }

        /// <summary>
        /// A value type, so a default QueryInfo has both fields null, as UpdateJobInfo returns when
        /// no blob is given.
        /// </summary>
        public struct QueryInfo
        {
            /// <summary>
            /// SQL text using "?" placeholders. Some methods splice table or column names into it
            /// with string.Format.
            /// </summary>
            public string Query;
            /// <summary>
            /// Values bound in order to the "?" marks in Query. The array length must equal the
            /// placeholder count.
            /// </summary>
            public OleDbParameter[] Params;
        }
    }
}
