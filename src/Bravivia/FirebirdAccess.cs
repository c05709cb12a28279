/*
 * Static data access for the application, driven by shared state in MyDB: ConStr, isOnline,
 * ServiceUrl, tenant and token. RunQuery, GetDataTable and GetFieldResult branch on MyDB.isOnline.
 * When it is 1 they POST the SQL to an HTTPS service as {query: URL-encoded SQL}, sending the
 * tenant in a company-code header and a bearer token. Otherwise they run the SQL on Firebird
 * through MyDB.ConStr. MyLookup, GetData and GetDataTable1 always use Firebird. SQL is built by
 * string concatenation, with EscapeSql protecting quoted literals. Most failures are shown in a
 * MessageBox and turned into an empty or false result rather than thrown.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using FirebirdSql.Data.Services;
using System.IO;
using RestSharp;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Web;
namespace Bravivia
{
    class FirebirdAccess
    {
        /// <summary>
        /// URL-encodes the text as UTF-8, so a space becomes "+"; for example "a b" gives "a+b". On
        /// any exception it shows the value and the error and returns "".
        /// </summary>
        public static string encodeValue(string value)
        {
            var str = "";
            try
            {
                str = System.Web.HttpUtility.UrlEncode(value, System.Text.Encoding.UTF8);
            }
            catch(Exception e)
            {
                MessageBox.Show("encodeValue" + Environment.NewLine + value + Environment.NewLine + e.Message);
            }
            
            return str;
        }

        /// <summary>
        /// Reverses encodeValue and is used on the status, message and data fields of service
        /// replies. On any exception it shows the value and returns "".
        /// </summary>
        public static string decodeValue(string value)
        {
            var str = "";
            try
            {
                str = System.Web.HttpUtility.UrlDecode(value, System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                MessageBox.Show("decodeValue" + Environment.NewLine + value + Environment.NewLine + e.Message);
            }

            return str;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, for example
        /// it's becomes it''s. A null value gives "".
        /// </summary>
        public static string EscapeSql(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        public static void OpenFb()
        {
            FbConnection connection = new FbConnection();
            connection.ConnectionString = MyDB.ConStr;
            if (connection == null )
            {
                connection = new FbConnection(MyDB.ConStr);
                connection.Open();
            }
        }
        /// <summary>
        /// Does nothing when no connection string is set. Otherwise FbConnection.ClearPool drops
        /// the pooled connections for MyDB.ConStr, so later opens start fresh.
        /// </summary>
        public static void CloseFb()
        {
            if (MyDB.ConStr == "") return;
            FbConnection conn = new FbConnection();
            conn.ConnectionString =  MyDB.ConStr;
            if (conn != null)
                conn.Close();
            FbConnection.ClearPool(conn);
        }

        /// <summary>
        /// Copies the current connection string into the application settings value; nothing here
        /// saves the settings.
        /// </summary>
        public static void SetConnectionString()
        {
            RallaRen.Properties.Settings.Default["ConnectionString"] = MyDB.ConStr;
        }

        /// <summary>
        /// Restores the backup at GBKLocation into FDBLocation on FDBServerName. It returns true
        /// only if the database file exists afterwards.
        /// </summary>
        public static bool RestoreDB(string GBKLocation, string FDBServerName, string FDBLocation)
        {
            bool success = false;
            try
            {
                CloseFb();
                FbConnectionStringBuilder csb = new FbConnectionStringBuilder();
                csb.Database = FDBLocation;
                csb.UserID = MyDB.DBUSER;
                csb.Password = MyDB.DBPASSWORD;
                csb.Role = "SYSDBA";
                csb.DataSource = FDBServerName;
                csb.Dialect = 3;
                csb.ServerType = FbServerType.Default;
                // Side effect: MyDB.ConStr now points at the restored database, and every later
                // call in this class uses it.
                MyDB.ConStr = csb.ToString();
                // Clears every pool so no pooled connection still holds the database file while it
                // is replaced.
                FbConnection.ClearAllPools();
                FbRestore restoreSvc = new FbRestore();
                FbBackupFile bkpFile = new FbBackupFile(GBKLocation, 12485);
                restoreSvc.BackupFiles.Add(bkpFile);
                // Replace overwrites an existing database file; Create allows the file to be made
                // when it is absent.
                restoreSvc.Options = FbRestoreFlags.Replace | FbRestoreFlags.Create;
                restoreSvc.Verbose = true;
                restoreSvc.ConnectionString = MyDB.ConStr;
                restoreSvc.Execute();
                // Success is judged by File.Exists on this machine, so FDBLocation must be a path
                // this process can see.
                if (File.Exists(FDBLocation))
                    success = true;
                else
                {
                    MessageBox.Show("Database Gagal di Restore", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    success = false;
                }
            }
            catch (FbException fe)
            {
                // Only FbException is caught here; any other exception reaches the caller.
                MessageBox.Show(fe.Message);
                return false;
            }
            return success;
        }

        /// <summary>
        /// Writes a backup of the database named by the current MyDB.ConStr to Location and
        /// confirms with a message. Firebird errors are passed on to the caller.
        /// </summary>
        public static void BackupDB(string Location)
        {
            try
            {
                FbBackup backupSvc = new FbBackup();
                FbBackupFile bkpFile = new FbBackupFile(@Location, 12485);
                backupSvc.ConnectionString = MyDB.ConStr;
                backupSvc.BackupFiles.Add(bkpFile);
                backupSvc.Verbose = true;
                backupSvc.Execute();
                MessageBox.Show("Database telah di backup");
            }
            catch (FbException fe)
            {
                throw (fe);
            }
        }

        /// <summary>
        /// Executes a statement that returns no rows. Online, the service reply decides the result;
        /// offline, the statement runs with ExecuteNonQuery on a new connection.
        /// </summary>
        public static bool RunQuery(string Sql)
        {
            
            if (MyDB.isOnline == 1)
            {
                try
                {
                    try
                    {

                        RestClient client = new RestClient("https://" + MyDB.ServiceUrl + "/api/exec");
                        RestRequest request = new RestRequest();
                        // The SQL is URL-encoded before JSON serialisation; the service reply
                        // fields are URL-decoded in turn.
                        var body = new { query = encodeValue(Sql) };
                        client.AddDefaultHeader("company-code", MyDB.tenant);
                        client.AddDefaultHeader("Authorization", $"Bearer {MyDB.token}");

                        request.Method = Method.POST;
                        request.AddHeader("Accept", "application/json");


                        request.Parameters.Clear();
                        request.AddJsonBody(body);

                        IRestResponse response = client.Execute(request);

                        var content = response.Content;
                        JObject json = JObject.Parse(content);
                        // A decoded status of "0" means success. Any other status shows the
                        // decoded message and returns false.
                        if (FirebirdAccess.decodeValue(json["status"].ToString()) == "0")
                        {
                            return true;
                        }
                        else
                        {
                            MessageBox.Show(FirebirdAccess.decodeValue(json["message"].ToString()));
                            return false;
                        }
                        

                       
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                try
                {
                    // In offline mode an FbException shows the error with the SQL and returns
                    // false. Other exception types are not caught here.
                    using (FbConnection conn = new FbConnection())
                    {
                        conn.ConnectionString = MyDB.ConStr;
                        FbCommand cmd = new FbCommand(Sql, conn);
                        cmd.CommandType = CommandType.Text;
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (FbException fe)
                {
                    MessageBox.Show(fe.Message + "\n\r" + Sql);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first column of the last row matched by WHERE FieldSearch = 'value' as a
        /// string. Only the search value is escaped; the field and table names go into the SQL as
        /// given. The method always uses the local Firebird connection, and returns "" when no row
        /// matches or after an error is shown.
        /// </summary>
        public static string MyLookup(string FieldName, string TableName, string FieldSearch, string FieldSearchValue)
        {
            string sqlresult = "";
            string sql = "";
            sql = "Select " + FieldName + " from " + TableName + " Where " + FieldSearch + " = '" + EscapeSql(FieldSearchValue) + "'";
            using (FbConnection fb = new FbConnection(MyDB.ConStr))
            {
                try
                {
                    fb.Open();
                    FbCommand fbCmd = new FbCommand(sql, fb);

                    using (FbDataReader fbReader = fbCmd.ExecuteReader())
                    {
                        while (fbReader.Read())
                        {
                            sqlresult = fbReader.GetString(0);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return sqlresult;
        }

        /// <summary>
        /// Fills a new DataSet from the local database. On error it shows the message and returns
        /// the DataSet filled so far, possibly with no tables.
        /// </summary>
        public static DataSet GetData(string SQLText)
        {

            DataSet ds = new DataSet();
            try
            {
                FbConnection con = new FbConnection();
                con.ConnectionString = MyDB.ConStr;
                FbCommand cmd = new FbCommand();
                cmd.Connection = con;
                cmd.CommandText = SQLText;
                con.Open();
                FbDataAdapter da = new FbDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(ds);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return ds;

        }
        /// <summary>
        /// Builds a DataTable whose columns take the reader's names and types, then copies every
        /// remaining row. Duplicate column names make Columns.Add throw.
        /// </summary>
        public static DataTable DataReaderToDataTable(IDataReader reader)
        {
            DataTable dataTable = new DataTable();
            int fieldCount = reader.FieldCount;
            for (int i = 0; i < fieldCount; i++)
                dataTable.Columns.Add(reader.GetName(i), reader.GetFieldType(i));

            // BeginLoadData suspends notifications, index maintenance and constraints until
            // EndLoadData, which speeds the bulk load.
            dataTable.BeginLoadData();
            object[] values = new object[fieldCount];

            while (reader.Read())
            {
                reader.GetValues(values);
                // LoadDataRow copies the values into a new row, so one buffer can be reused for
                // each row. Passing true marks the loaded rows as unchanged.
                dataTable.LoadDataRow(values, true);
            }

            dataTable.EndLoadData();
            return dataTable;
        }
        /// <summary>
        /// Returns query results as a DataTable, either from the service's /api/getdata or from
        /// Firebird. On any error the message is shown and an empty table is returned.
        /// </summary>
        public static DataTable GetDataTable(string Sql)
        {
            DataTable DataTable = new DataTable();
            if (MyDB.isOnline == 1)
            {
                string jsonDataStr = "";
                try
                {
                    RestClient client = new RestClient("https://" + MyDB.ServiceUrl + "/api/getdata");
                    RestRequest request = new RestRequest();
                    var body = new { query = encodeValue(Sql) };

                    client.AddDefaultHeader("company-code", MyDB.tenant);
                    client.AddDefaultHeader("Authorization", $"Bearer {MyDB.token}");

                    request.Method = Method.POST;
                    request.AddHeader("Accept", "application/json");

                    request.Parameters.Clear();
                    request.AddJsonBody(body);
                    // The timeout is in milliseconds, so this request waits up to 30 seconds.
                    request.Timeout = 30000;

                    IRestResponse response = client.Execute(request);

                    var content = response.Content;
                    JObject json = JObject.Parse(content);
                    
                    // A status of 1 is turned into an exception carrying the service message,
                    // which the catch below shows.
                    if (MyConvert.ToInt32(json["status"]) == 1)
                    {
                        throw new Exception(json["message"].ToString());
                    }
                    
                    var returnedStr = FirebirdAccess.decodeValue(json["data"].ToString());
                    // The decoded data is read by Json.NET's DataTable converter, which expects a
                    // JSON array of row objects.
                    DataTable = JsonConvert.DeserializeObject<DataTable>(returnedStr);
                }
                catch (Exception e)
                {
                    MessageBox.Show("GetDataTable " + Sql + Environment.NewLine + e.Message + Environment.NewLine + jsonDataStr);
                }
                return DataTable;
            }
            else
            {
                using (FbConnection fb = new FbConnection(MyDB.ConStr))
                {
                    try
                    {
                        using (FbCommand SQLCmd = new FbCommand(Sql, fb))
                        {
                            if (fb.State != ConnectionState.Open)
                                fb.Open();
                            // CloseConnection makes disposing the reader close the connection as
                            // well; the finally block closes it again.
                            using (FbDataReader dr = SQLCmd.ExecuteReader(CommandBehavior.CloseConnection))
                            {
                                DataTable = DataReaderToDataTable(dr);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                    finally
                    {
                        fb.Close();
                    }
                }
                return DataTable;
            }
        }

        /// <summary>
        /// Fills a table from the local database only. The adapter opens and closes its own
        /// connection from the connection string.
        /// </summary>
        public static DataTable GetDataTable1(string Sql)
        {
            FbDataAdapter adapter = new FbDataAdapter(Sql, MyDB.ConStr);
            DataTable dt = new DataTable();
            try
            {
                adapter.Fill(dt);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return dt;


        }

        /// <summary>
        /// The ds argument is replaced, so the caller's DataSet is left untouched. The method
        /// returns a new DataSet named "table" that holds dt, renamed to "Table1". Adding dt throws
        /// if dt already belongs to another DataSet.
        /// </summary>
        public static DataSet DataTableToDataSet(DataTable dt, DataSet ds)
        {
            dt.TableName = "Table1";
            ds = new DataSet("table");
            ds.Tables.Clear();
            ds.Tables.Add(dt);
            return (ds);
        }

        /// <summary>
        /// Returns true when no row in tablename has this noindex, meaning the number is free. It
        /// returns false when at least one row uses it.
        /// </summary>
        static bool _CekNoIndexExist(int noindex, string tablename)
        {
            if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count(noindex) as jumlah from " + tablename + " where noindex=" + noindex.ToString(), "jumlah")) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Steps upward from indextable until it reaches a noindex that no row in tablename uses,
        /// and returns that number.
        /// </summary>
        static Int32 CekIndexTableExist(Int32 indextable, string tablename)
        {
            Int32 tableid = indextable;
            while (!_CekNoIndexExist(tableid, tablename))
            {
                tableid = tableid + 1;
                _CekNoIndexExist(tableid, tablename);
            }
            return tableid;
        }

        /// <summary>
        /// Hands out the next free noindex for a table and moves the counter in TEMP_INDEXTABLE
        /// past it. Example: the stored INDEXTABLE is 5 and rows with noindex 5 and 6 exist. The
        /// method returns 7 and stores 8. An unknown table name reads as 0, so the search starts at
        /// 0.
        /// </summary>
        public static Int32 GetTableID(String TableName)
        {
            Int32 tableid = -1;
            string result = GetFieldResult("Select INDEXTABLE from TEMP_INDEXTABLE where UPPER(TABLENAME) = UPPER('" + EscapeSql(TableName) + "')", "INDEXTABLE");
            tableid  = CekIndexTableExist(MyConvert.ToInt32(result),TableName);
            
            RunQuery("UPDATE TEMP_INDEXTABLE SET INDEXTABLE=" + (tableid + 1).ToString() + " WHERE UPPER(TABLENAME)=UPPER('" + EscapeSql(TableName) + "')");
            return tableid;
        }

        /// <summary>
        /// Returns one field of a query result as text, or "" when there is no row or any failure
        /// occurs. Online errors are swallowed without a message. This method is the shared lookup
        /// used by GetTableID and by Reporting.
        /// </summary>
        public static string GetFieldResult(string sql, string FieldResult)
        {
            string returnStr = "";
            if (MyDB.isOnline == 1)
            {
                try
                {
                    RestClient client = new RestClient("https://" + MyDB.ServiceUrl + "/api/getdata");
                    RestRequest request = new RestRequest();
                    var body = new { query = encodeValue(sql) };

                    client.AddDefaultHeader("company-code", MyDB.tenant);
                    client.AddDefaultHeader("Authorization", $"Bearer {MyDB.token}");

                    request.Method = Method.POST;
                    request.AddHeader("Accept", "application/json");

                    request.Parameters.Clear();
                    request.AddJsonBody(body);

                    IRestResponse response = client.Execute(request);

                    var content = response.Content;
                    JObject json = JObject.Parse(content);
                    var returnedStr = FirebirdAccess.decodeValue(json["data"].ToString());
                    JArray parsedArray = JArray.Parse(returnedStr.ToString());
                    // An empty array means no rows matched. Otherwise the first row is used, and
                    // its property is looked up by the upper-cased FieldResult; a missing property
                    // ends in the catch and yields "".
                    if (parsedArray.ToString().Equals("[]"))
                        returnStr = "";
                    else
                    {
                        returnStr = parsedArray[0][FieldResult.ToUpper()].ToString();
                    }
                    
                }
                catch (Exception ex)
                {
                    
                }
            }
            else
            {
                using (FbConnection fb = new FbConnection(MyDB.ConStr))
                {
                    try
                    {
                        fb.Open();
                        FbCommand fbCmd = new FbCommand(sql, fb);

                        using (FbDataReader fbReader = fbCmd.ExecuteReader())
                        {
                            while (fbReader.Read())
                            {
                                // Offline, each row overwrites the result, so the last row wins.
                                // This differs from the online branch, which takes the first row.
                                // A NULL field gives "".
                                returnStr = fbReader[FieldResult].ToString();
                            }
                        }
                    }
                    catch
                    {
                        returnStr = "";
                    }
                }
            }
            return returnStr;
        }
    }
}
