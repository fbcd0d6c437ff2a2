/*
 * Keeps the webcam and category lists in a SQL Server Compact file in the program folder and
 * serves them to the forms. The constructor opens the file over one shared connection, creating
 * and populating its tables when the file is absent. It then builds a data adapter with
 * hand-written insert, update and delete commands for each table, fills an in-memory DataSet, and
 * wraps each table in a name-sorted DataView. The put and delete methods change DataSet rows and
 * push them back through the adapters, while getWebcam, strGetKey, setKey and the count query read
 * the file directly. disposeDB closes the shared connection, so it belongs after the last database
 * call.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Reflection;

//
//-- This class holds all of the methods for database manipulating.
//

namespace WebcamHolmes
{
    // ===========================================================================================
    // clsDBManaging CLASS
    // ===========================================================================================

    public class clsDBManaging
    {
        #region -- Local variables ------------------------------------------------------------
        /// <summary>
        /// Full path of the .sdf file: the program folder followed by _strFileName, so a folder
        /// \Apps\Cam gives \Apps\Cam\WebcamHolmes.sdf.
        /// </summary>
        private String _strDatabaseFile;
        /// <summary>
        /// True only when initializeDB had to create the file during this run; it chooses between
        /// populating the new tables and the version upgrade step.
        /// </summary>
        private Boolean _booDBWasCreated;
        /// <summary>
        /// The leading backslash is needed because GetDirectoryName returns the folder without a
        /// trailing separator.
        /// </summary>
        private String _strFileName = @"\WebcamHolmes.sdf";

        /// <summary>
        /// Used to create the file when it is missing; it is disposed in disposeDB.
        /// </summary>
        private SqlCeEngine _objCeEngine;
        /// <summary>
        /// A single connection is opened in initializeDB and shared by every adapter and
        /// command. It stays open until disposeDB.
        /// </summary>
        private SqlCeConnection _objCeConn;

        /// <summary>
        /// Holds the Categories and Webcams tables filled in the constructor; the put and delete
        /// methods edit these rows before the adapters write the changes back to the file.
        /// </summary>
        private DataSet _objDataSet;
        /// <summary>
        /// Reads TCategories in full and writes back added, changed and deleted category rows
        /// through the commands set up in the constructor.
        /// </summary>
        private SqlCeDataAdapter _objDataAdapterCategories;
        /// <summary>
        /// Same role as the categories adapter, for TWebcams and its six columns.
        /// </summary>
        private SqlCeDataAdapter _objDataAdapterWebcams;
        /// <summary>
        /// Name-sorted view of the Categories table that bindCategories hands to a ComboBox.
        /// </summary>
        private DataView _objDataViewCategories;
        /// <summary>
        /// Name-sorted view of the Webcams table; changeWebcamCategories narrows it with a row
        /// filter, and bindWebcams hands it to a ListBox.
        /// </summary>
        private DataView _objDataViewWebcams;
        #endregion

        #region -- Class constructor ----------------------------------------------------------
        /// <summary>
        /// Order matters: the path must be set before initializeDB, the connection must be open
        /// before the commands are bound to it, and the tables must exist in the file before Fill
        /// can read them and primary keys can name the intID column.
        /// </summary>
        public clsDBManaging()
        {
            //-- Set compact database file
            GlobalVars.strPrgPath = System.IO.Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().GetName().CodeBase).LocalPath);
            // The database file always sits in the same folder as the program's assembly.
            _strDatabaseFile = GlobalVars.strPrgPath + _strFileName;

            //-- Initialize database
            initializeDB();

            //-- Initialize Categories Data adapter
            _objDataAdapterCategories = new SqlCeDataAdapter();
            //-- Initialize Categories select command
            _objDataAdapterCategories.SelectCommand = new SqlCeCommand("SELECT * FROM TCategories", _objCeConn);

            //-- Initialize Categories insert command
            _objDataAdapterCategories.InsertCommand = new SqlCeCommand("INSERT INTO TCategories (intID, strName) VALUES (?, ?)", _objCeConn);

            // The ? markers are filled in the order the parameters are added, so this list must
            // follow the column list of the INSERT: intID first, then strName.
            _objDataAdapterCategories.InsertCommand.Parameters.Add("@param1", SqlDbType.Int, 4, "intID").SourceVersion = DataRowVersion.Original;
            _objDataAdapterCategories.InsertCommand.Parameters.Add("@param2", SqlDbType.NChar, 80, "strName").SourceVersion = DataRowVersion.Original;

            //-- Initialize Categories update command
            _objDataAdapterCategories.UpdateCommand = new SqlCeCommand("UPDATE TCategories SET strName = ? WHERE intID = ?", _objCeConn);

            // The new name comes from the Current version, while the WHERE key below uses the
            // Original version, so the row found is the one that was loaded even if intID was
            // edited in memory.
            _objDataAdapterCategories.UpdateCommand.Parameters.Add("@param1", SqlDbType.NChar, 80, "strName").SourceVersion = DataRowVersion.Current;
            _objDataAdapterCategories.UpdateCommand.Parameters.Add("@param2", SqlDbType.Int, 4, "intID").SourceVersion = DataRowVersion.Original;

            //-- Initialize Categories delete command
            _objDataAdapterCategories.DeleteCommand = new SqlCeCommand("DELETE FROM TCategories WHERE intID = ?", _objCeConn);

            // Uses the Original version because a deleted DataRow has no Current values to read.
            _objDataAdapterCategories.DeleteCommand.Parameters.Add("@param1", SqlDbType.Int, 4, "intID").SourceVersion = DataRowVersion.Original;

            //-------------------------------------------------------------------------------------

            //-- Initialize Webcams Data adapter
            _objDataAdapterWebcams = new SqlCeDataAdapter();
            //-- Initialize Webcams select command
            _objDataAdapterWebcams.SelectCommand = new SqlCeCommand("SELECT * FROM TWebcams", _objCeConn);

            //-- Initialize Webcams insert command
            _objDataAdapterWebcams.InsertCommand = new SqlCeCommand("INSERT INTO TWebcams (intID, strName, strUrl, intRefresh, intCategoryID, intUpdateMode) VALUES (?, ?, ?, ?, ?, ?)", _objCeConn);

            // Six parameters in the same order as the INSERT column list: intID, strName, strUrl,
            // intRefresh, intCategoryID, intUpdateMode.
            _objDataAdapterWebcams.InsertCommand.Parameters.Add("@param1", SqlDbType.Int, 4, "intID").SourceVersion = DataRowVersion.Original;
            _objDataAdapterWebcams.InsertCommand.Parameters.Add("@param2", SqlDbType.NChar, 80, "strName").SourceVersion = DataRowVersion.Original;
            _objDataAdapterWebcams.InsertCommand.Parameters.Add("@param3", SqlDbType.NChar, 150, "strUrl").SourceVersion = DataRowVersion.Original;
            _objDataAdapterWebcams.InsertCommand.Parameters.Add("@param4", SqlDbType.Int, 4, "intRefresh").SourceVersion = DataRowVersion.Original;
            _objDataAdapterWebcams.InsertCommand.Parameters.Add("@param5", SqlDbType.Int, 4, "intCategoryID").SourceVersion = DataRowVersion.Original;
            _objDataAdapterWebcams.InsertCommand.Parameters.Add("@param6", SqlDbType.Int, 4, "intUpdateMode").SourceVersion = DataRowVersion.Original;

            //-- Initialize Webcams update command
            _objDataAdapterWebcams.UpdateCommand = new SqlCeCommand("UPDATE TWebcams SET strName = ?, strUrl = ?, intRefresh = ?, intCategoryID = ?, intUpdateMode = ? WHERE intID = ?", _objCeConn);

            // The first five follow the SET clause and take the edited Current values; the sixth
            // fills the WHERE marker with the Original intID.
            _objDataAdapterWebcams.UpdateCommand.Parameters.Add("@param1", SqlDbType.NChar, 80, "strName").SourceVersion = DataRowVersion.Current;
            _objDataAdapterWebcams.UpdateCommand.Parameters.Add("@param2", SqlDbType.NChar, 150, "strUrl").SourceVersion = DataRowVersion.Current;
            _objDataAdapterWebcams.UpdateCommand.Parameters.Add("@param3", SqlDbType.Int, 4, "intRefresh").SourceVersion = DataRowVersion.Current;
            _objDataAdapterWebcams.UpdateCommand.Parameters.Add("@param4", SqlDbType.Int, 4, "intCategoryID").SourceVersion = DataRowVersion.Current;
            _objDataAdapterWebcams.UpdateCommand.Parameters.Add("@param5", SqlDbType.Int, 4, "intUpdateMode").SourceVersion = DataRowVersion.Current;
            _objDataAdapterWebcams.UpdateCommand.Parameters.Add("@param6", SqlDbType.Int, 4, "intID").SourceVersion = DataRowVersion.Original;

            //-- Initialize Webcams delete command
            _objDataAdapterWebcams.DeleteCommand = new SqlCeCommand("DELETE FROM TWebcams WHERE intID = ?", _objCeConn);

            // The same binding as the categories delete, done in two steps: the parameter is
            // created without a size and its source column is set afterwards.
            _objDataAdapterWebcams.DeleteCommand.Parameters.Add("@param1", SqlDbType.Int).SourceVersion = DataRowVersion.Original;
            _objDataAdapterWebcams.DeleteCommand.Parameters["@param1"].SourceColumn = "intID";

            //-------------------------------------------------------------------------------------

            //-- Initialize DataSet
            _objDataSet = new DataSet();

            //-- Initialize tables into DataSet
            _objDataSet.Tables.Add(new DataTable("Categories"));
            // The tables are added empty; Fill below creates their columns from the SELECT *
            // results.
            _objDataSet.Tables.Add(new DataTable("Webcams"));

            //-- Load mapping info and DataTable schema
            _objDataAdapterCategories.Fill(_objDataSet, "Categories");
            // Fill loads every row of each file table and, because the DataTables have no columns
            // yet, builds their schema in the file's column order.
            _objDataAdapterWebcams.Fill(_objDataSet, "Webcams");

            //-- Define primary keys to allow select on primary keys
            _objDataSet.Tables["Categories"].PrimaryKey = new DataColumn[] { _objDataSet.Tables["Categories"].Columns["intID"] };
            // Fill does not set keys here, so they are declared by hand; Rows.Find in the put and
            // delete methods depends on them and looks rows up by intID.
            _objDataSet.Tables["Webcams"].PrimaryKey = new DataColumn[] { _objDataSet.Tables["Webcams"].Columns["intID"] };

            //-- Initialize DataViews
            _objDataViewCategories = new DataView(_objDataSet.Tables["Categories"]);
            // Sorting by strName makes bound lists show categories alphabetically, and the view
            // keeps that order as rows are added or renamed.
            _objDataViewCategories.Sort = "strName";

            _objDataViewWebcams = new DataView(_objDataSet.Tables["Webcams"]);
            // Sorted the same way as categories; any RowFilter set later keeps this sort.
            _objDataViewWebcams.Sort = "strName";
        }
        #endregion

        #region -- Class properties -----------------------------------------------------------
        /// <summary>
        /// Read-only full path built in the constructor.
        /// </summary>
        public String strDatabaseFile
        {
            get { return _strDatabaseFile; }
        }

        /// <summary>
        /// Lets callers tell a first run with a freshly created, empty database from a later run.
        /// </summary>
        public Boolean DBWasCreated
        {
            get { return _booDBWasCreated; }
        }
        #endregion

        #region -- Public methods and functions -----------------------------------------------
        /** Initial program settings
         * Initialize Webcams database.
         * Initialize database connection.
         */
        private void initializeDB()
        {
            //-- Create data base enginge
            _objCeEngine = new SqlCeEngine("Data Source = " + _strDatabaseFile);

            //-- If the db file doesn't exist, create db.
            if (!File.Exists(_strDatabaseFile))
            {
                //-- Create the database
                _objCeEngine.CreateDatabase();

                //-- Flag
                _booDBWasCreated = true;
            }
            else
            {
                // An existing file is taken to already hold TSystem, TCategories and TWebcams;
                // only a new file gets them through DB_populate.
                _booDBWasCreated = false;
            }

            //-- Create connection
            _objCeConn = new SqlCeConnection("Data Source = " + _strDatabaseFile);
            //-- Open database connection
            _objCeConn.Open();

            //-- If database has been created, populate it
            if (true == _booDBWasCreated)
            {
                //-- If yes, populate the database
                DB_populate();
            }

            //-- Load global vars
            GlobalVars.intDBVersion = int.Parse(strGetKey("DBVersion"));
            // Both keys are read on every start; for a new file they are the values DB_populate
            // just inserted, so DBVersion "1" parses to 1. If TSystem has no DBVersion row,
            // strGetKey returns an empty string and int.Parse throws.
            GlobalVars.strPrgUniqueID = strGetKey("PrgUniqueID");

            //-- Upgrade needed (only if database has already been created)
            if (false == _booDBWasCreated)
            {
                DB_updateVersion();
            }
        }

        /** Close database connection and release DB object.
         */
        public void disposeDB()
        {
            //-- Close connection
            if (ConnectionState.Open == _objCeConn.State)
            {
                // The state check skips Close when the connection is already closed, for example
                // on a second disposeDB call.
                _objCeConn.Close();
            }

            //-- Release resources
            _objCeEngine.Dispose();
        }

        /** Populate the database with base tables.
         */
        private void DB_populate()
        {
            //-- Initialize command object
            SqlCeCommand objSqlCeCommand = _objCeConn.CreateCommand();

            //-------------------------------------------------------------------------------------
            //-- System table
            //-------------------------------------------------------------------------------------

            //-- Create new command
            objSqlCeCommand.CommandText = "CREATE TABLE TSystem(strKeyName nchar(50), strKeyValue nchar(50))";
            //-- execute command
            objSqlCeCommand.ExecuteNonQuery();

            // TSystem stores settings as text key/value pairs, so the version is inserted as the
            // string "1" and parsed back in initializeDB.
            objSqlCeCommand.CommandText = "INSERT INTO TSystem(strKeyName, strKeyValue) VALUES (? , ?)";
            //-- Loads data base version to data base
            objSqlCeCommand.Parameters.Add(new SqlCeParameter("strKeyName", SqlDbType.NChar)).Value = "DBVersion";
            // The parameter names are not matched to the SQL; the value simply fills the second ?
            // marker.
            objSqlCeCommand.Parameters.Add(new SqlCeParameter("intVersion", SqlDbType.NChar)).Value = "1";
            //-- execute command
            objSqlCeCommand.ExecuteNonQuery();

            // The same command object is reused, so the old parameters are removed before the next
            // insert adds its own two.
            objSqlCeCommand.Parameters.Clear();

            // Same two-marker insert, this time storing the program's unique ID.
            objSqlCeCommand.CommandText = "INSERT INTO TSystem(strKeyName, strKeyValue) VALUES (?, ?)";
            //-- Loads unique program ID
            objSqlCeCommand.Parameters.Add(new SqlCeParameter("strKeyName", SqlDbType.NChar)).Value = "PrgUniqueID";
            // The ID is the creation time as year, month, day, hour, minute and second at two
            // digits each, giving a 12-character string that is unique only down to the second.
            objSqlCeCommand.Parameters.Add(new SqlCeParameter("intVersion", SqlDbType.NChar)).Value = DateTime.Now.ToString("yyMMddHHmmss");
            //-- execute command
            objSqlCeCommand.ExecuteNonQuery();

            //-------------------------------------------------------------------------------------
            //-- Categories table
            //-------------------------------------------------------------------------------------

            //-- Create new command
            objSqlCeCommand.CommandText = "CREATE TABLE TCategories(intID int PRIMARY KEY, strName nchar(80))";
            //-- execute command
            objSqlCeCommand.ExecuteNonQuery();

            //-------------------------------------------------------------------------------------
            //-- Webcams table
            //-------------------------------------------------------------------------------------

            //-- Create new command
            objSqlCeCommand.CommandText = "CREATE TABLE TWebcams(intID int PRIMARY KEY, strName nchar(80), strUrl nchar(150), intRefresh int, intCategoryID int, intUpdateMode int)";
            //-- execute command
            objSqlCeCommand.ExecuteNonQuery();
        }

        /** Update DB version.
         */
        private void DB_updateVersion()
        {
        }
        #endregion

        #region -- Public system functions ----------------------------------------------------
        /** Save key to the database
         */
        public void setKey(String strKeyName, String strKeyValue)
        {
            //-- create command
            SqlCeCommand objCommand = _objCeConn.CreateCommand();

            //-- Query database
            objCommand.CommandText = "SELECT strKeyValue FROM TSystem WHERE strKeyName LIKE ?";
            // LIKE with a trailing % matches any key that starts with strKeyName; this also
            // matches values stored in the padded nchar(50) column, so "DBVersion" finds the row
            // even with its trailing spaces. A name such as "DB" would also match "DBVersion".
            objCommand.Parameters.Add(new SqlCeParameter("strKeyName", SqlDbType.NVarChar)).Value = strKeyName + "%";
            // Only whether a matching row exists matters here; the value read is ignored.
            SqlCeDataReader objSqlDataReader = objCommand.ExecuteReader();

            //-- Do we have any results?
            Boolean booHasRecords;
            // A single Read is enough to decide between updating the row and inserting a new one.
            if (objSqlDataReader.Read())
            {
                //-- Yes
                booHasRecords = true;
            }
            else
            {
                //-- No
                booHasRecords = false;
            }

            //-- Dispose reader object
            objSqlDataReader.Close();

            // Cleared so the same command can be reused for the write with its own two parameters.
            objCommand.Parameters.Clear();

            //-- Update or insert?
            if (true == booHasRecords)
            {
                //-- Update 
                objCommand.CommandText = "UPDATE TSystem SET strKeyValue = ? WHERE strKeyName LIKE ?";
                // The value comes first and the name second, matching the order of the markers in
                // the UPDATE text.
                objCommand.Parameters.Add(new SqlCeParameter("strKeyValue", SqlDbType.NVarChar)).Value = strKeyValue;
                // Uses the same prefix pattern as the lookup, so every row whose key starts with
                // strKeyName gets the new value.
                objCommand.Parameters.Add(new SqlCeParameter("strKeyName", SqlDbType.NVarChar)).Value = strKeyName + "%";
                // The update runs through ExecuteReader; the returned reader is closed at once.
                objSqlDataReader = objCommand.ExecuteReader();
                objSqlDataReader.Close();
            }
            else
            {
                //-- Insert
                objCommand.CommandText = "INSERT INTO TSystem (strKeyName, strKeyValue) VALUES (?, ?)";
                // The insert stores the exact name without %, so later lookups with the same name
                // find it through the prefix pattern.
                objCommand.Parameters.Add(new SqlCeParameter("strKeyName", SqlDbType.NVarChar)).Value = strKeyName;
                objCommand.Parameters.Add(new SqlCeParameter("strKeyValue", SqlDbType.NVarChar)).Value = strKeyValue;
                // Runs only when the lookup found no row, so each new key is stored once.
                objCommand.ExecuteNonQuery();
            }
        }

        /** Get key from the database
         */
        public String strGetKey(String strKeyName)
        {
            //-- create command
            SqlCeCommand objCommand = _objCeConn.CreateCommand();

            //-- Query database
            objCommand.CommandText = "SELECT strKeyValue FROM TSystem WHERE strKeyName LIKE ?";
            // Uses the same prefix pattern as setKey; if several keys match, the value of the
            // first row the reader returns is used.
            objCommand.Parameters.Add(new SqlCeParameter("strKeyName", SqlDbType.NVarChar)).Value = strKeyName + "%";
            SqlCeDataReader objSqlDataReader = objCommand.ExecuteReader();

            //-- Do we have any results?
            String strValue;
            // Trim removes the nchar(50) padding, so a stored "1" comes back as "1" and not as "1"
            // followed by 49 spaces; with no matching row the result is an empty string.
            if (objSqlDataReader.Read())
            {
                //-- Yes
                strValue = objSqlDataReader[0].ToString().Trim();
            }
            else
            {
                //-- No
                strValue = String.Empty;
            }

            //-- Dispose reader object
            if (null != objSqlDataReader)
            {
                objSqlDataReader.Close();
            }

            //-- Return value
            return strValue;
        }
        #endregion

        #region -- Webcams public functions ---------------------------------------------------
        /** Update DB by webcams
         */
        public int putWebcam(clsWebcamData objWebcam)
        {
            //-- Aux vars
            int intNewKey = 0;
            // Used only for an existing webcam, to hold the row found by its key.
            DataRow objDataRow;

            // An intID of -1 marks a webcam that is not stored yet; any other value is taken as
            // the key of an existing row.
            if (-1 == objWebcam.intID)
            {
                // The new key is one above the largest intID in the file. intGetLastIndex returns
                // -1 for an empty table, so the first webcam gets key 0 and, with keys 0, 1 and 4
                // present, the next gets 5.
                intNewKey = intGetLastIndex("TWebcams") + 1;
                // The values follow the table's column order, which Fill took from SELECT * and
                // therefore from the CREATE TABLE order in DB_populate.
                _objDataSet.Tables["Webcams"].Rows.Add(new object[] { intNewKey, objWebcam.strName, objWebcam.strUrl, objWebcam.intRefresh, objWebcam.intCategoryID, objWebcam.intUpdateMode });
            }
            else
            {
                //-- Manage existing webcam
                objDataRow = _objDataSet.Tables["Webcams"].Rows.Find(objWebcam.intID);
                // An id missing from the DataSet changes nothing; the adapter Update still runs
                // and the method returns 0.
                if (null != objDataRow)
                {
                    //-- Update dataset
                    objDataRow["strName"] = objWebcam.strName;
                    objDataRow["strUrl"] = objWebcam.strUrl;
                    objDataRow["intRefresh"] = objWebcam.intRefresh;
                    objDataRow["intCategoryID"] = objWebcam.intCategoryID;
                    objDataRow["intUpdateMode"] = objWebcam.intUpdateMode;
                }
            }

            //-- Update database
            _objDataAdapterWebcams.Update(_objDataSet.Tables["Webcams"]);

            //-- Return new webcam key, if it exists
            if (-1 == objWebcam.intID)
            {
                // The caller receives the new key; the intID of the object passed in is left at
                // -1.
                return intNewKey;
            }
            else
            {
                // Updates return 0. The first inserted row also gets key 0, so callers tell the
                // two cases apart by the intID they passed in.
                return 0;
            }
        }

        /** Update DB by categories
         */
        public int putCategory(clsCategory objCategory)
        {
            //-- Aux vars
            int intNewKey = 0;
            // Used only for an existing category, to hold the row found by its key.
            DataRow objDataRow;

            // Follows the same pattern as putWebcam: -1 means insert with the next key from
            // TCategories; otherwise the name of the found row is changed.
            if (-1 == objCategory.intID)
            {
                // Same key rule as for webcams: an empty TCategories gives -1 + 1 = 0 for the
                // first category.
                intNewKey = intGetLastIndex("TCategories") + 1;
                // The values follow the TCategories column order: intID, then strName.
                _objDataSet.Tables["Categories"].Rows.Add(new object[] { intNewKey, objCategory.strName });
            }
            else
            {
                //-- Manage existing category
                objDataRow = _objDataSet.Tables["Categories"].Rows.Find(objCategory.intID);
                // An id that is not in the DataSet leaves the table unchanged.
                if (null != objDataRow)
                {
                    //-- Update dataset
                    objDataRow["strName"] = objCategory.strName;
                }
            }

            //-- Update database
            _objDataAdapterCategories.Update(_objDataSet.Tables["Categories"]);

            //-- Return new category key, if it exists
            if (-1 == objCategory.intID)
            {
                // The caller receives the key chosen for the new category.
                return intNewKey;
            }
            else
            {
                // A rename, or an unknown id, returns 0.
                return 0;
            }
        }

        /** Delete webcam from DB.
         */
        public void deleteWebcam(int intWebcamID)
        {
            // Find relies on the primary key set in the constructor; an id that is not in the
            // DataSet does nothing and skips the database write.
            DataRow objDataRow = _objDataSet.Tables["Webcams"].Rows.Find(intWebcamID);
            if (null != objDataRow)
            {
                // Delete only marks the row; the adapter Update below sends the DELETE and then
                // removes the row from the table.
                objDataRow.Delete();

                //-- Update database
                _objDataAdapterWebcams.Update(_objDataSet.Tables["Webcams"]);
            }
        }

        /** Delete category from DB.
         */
        public void deleteCategory(int intCategoryID)
        {
            // Same lookup as deleteWebcam, on the Categories table.
            DataRow objDataRow = _objDataSet.Tables["Categories"].Rows.Find(intCategoryID);
            if (null != objDataRow)
            {
                // Webcams whose intCategoryID points to this category are left as they are;
                // booCategoryEmpty can be checked before deleting.
                objDataRow.Delete();

                //-- Update database
                _objDataAdapterCategories.Update(_objDataSet.Tables["Categories"]);
            }
        }

        /** Gets the last key index from the database.
         */
        private int intGetLastIndex(String strTableName)
        {
            //-- create command
            SqlCeCommand objCommand = _objCeConn.CreateCommand();

            //-- Query database
            objCommand.CommandText = "SELECT intID FROM " + strTableName + " ORDER BY intID DESC";
            // Sorting by intID in descending order puts the largest key first, so only one row is
            // read. The table name is built into the text because it cannot be passed as a
            // parameter; within this class only TWebcams and TCategories are passed in.
            SqlCeDataReader objSqlDataReader = objCommand.ExecuteReader();

            //-- Do we have any results?
            int intValue;
            // An empty table gives -1, so the caller's +1 makes the first key 0.
            if (objSqlDataReader.Read())
            {
                //-- Yes
                intValue = (int)objSqlDataReader["intID"];
            }
            else
            {
                //-- No
                intValue = -1;
            }

            //-- Dispose reader object
            if (null != objSqlDataReader)
            {
                objSqlDataReader.Close();
            }

            //-- Return value
            return intValue;
        }

        /** Bind list to data base
         */
        public void bindCategories(ComboBox objList)
        {
            // The list shares the view, so it shows categories sorted by name and follows later
            // changes made to the DataSet.
            objList.DataSource = _objDataViewCategories;
            // The list shows strName, while SelectedValue returns the row's intID.
            objList.DisplayMember = "strName";
            objList.ValueMember = "intID";
        }

        /** Bind list to data base
         */
        public void bindWebcams(ListBox objList)
        {
            // The list shares the webcam view, so changeWebcamCategories filters it in place
            // without rebinding.
            objList.DataSource = _objDataViewWebcams;
            objList.DisplayMember = "strName";
            // SelectedValue gives the webcam's intID, which the caller can pass on as the string
            // index that getWebcam takes.
            objList.ValueMember = "intID";
        }

        /** Filter webcams list by category
         */
        public void changeWebcamCategories(String strFilterValue)
        {
            // The value is placed into the filter text as it is, so it must be a number: "3" gives
            // "intCategoryID = 3" and the list then shows only webcams of category 3.
            _objDataViewWebcams.RowFilter = "intCategoryID = " + strFilterValue;
        }

        /** Get webcam from DB
         */
        public clsWebcamData getWebcam(String strWebcamIndex)
        {
            //-- create command
            SqlCeCommand objCommand = _objCeConn.CreateCommand();

            //-- Query database
            objCommand.CommandText = "SELECT * FROM TWebcams WHERE intID = ?";
            // The string id is bound to an Int parameter, so it must hold a whole number such as
            // "5".
            objCommand.Parameters.Add(new SqlCeParameter("intID", SqlDbType.Int)).Value = strWebcamIndex;
            // The query goes straight to the file, so it sees only rows already written by the
            // adapter Update.
            SqlCeDataReader objSqlDataReader = objCommand.ExecuteReader();

            //-- Aux object
            clsWebcamData objWebcamData = new clsWebcamData("", "", 0);

            //-- Create object
            if (objSqlDataReader.Read())
            {
                // Each value is read by column name through GetOrdinal, turned into text and
                // parsed, so the column order in the file does not matter; Trim removes the nchar
                // padding from the two text columns.
                objWebcamData.intID = int.Parse(objSqlDataReader.GetValue(objSqlDataReader.GetOrdinal("intID")).ToString());
                objWebcamData.strName = objSqlDataReader.GetValue(objSqlDataReader.GetOrdinal("strName")).ToString().Trim();
                objWebcamData.strUrl = objSqlDataReader.GetValue(objSqlDataReader.GetOrdinal("strUrl")).ToString().Trim();
                objWebcamData.intRefresh = int.Parse(objSqlDataReader.GetValue(objSqlDataReader.GetOrdinal("intRefresh")).ToString());
                objWebcamData.intCategoryID = int.Parse(objSqlDataReader.GetValue(objSqlDataReader.GetOrdinal("intCategoryID")).ToString());
                objWebcamData.intUpdateMode = int.Parse(objSqlDataReader.GetValue(objSqlDataReader.GetOrdinal("intUpdateMode")).ToString());
            }
            else
            {
                // When no row is found, the default object from the ("", "", 0) constructor is
                // returned, and the reader is closed first.
                objSqlDataReader.Close();
                return objWebcamData;
            }

            //-- Dispose reader object
            objSqlDataReader.Close();

            //-- Return webcam
            return objWebcamData;
        }

        /** Checks if a category is empty
         */
        public Boolean booCategoryEmpty(int intCategoryID)
        {
            //-- create command
            SqlCeCommand objCommand = _objCeConn.CreateCommand();

            //-- Query database
            objCommand.CommandText = "SELECT COUNT(intID) AS Total FROM TWebcams WHERE intCategoryID = " + intCategoryID.ToString();
            // COUNT returns a single row even when no webcam matches, so Total is the number of
            // webcams in the category: two webcams give 2 and the method returns false.
            SqlCeDataReader objSqlDataReader = objCommand.ExecuteReader();

            //-- Do we have any results?
            int intResult = 0;
            // intResult starts at 0, so if no row is read the category counts as empty.
            if (objSqlDataReader.Read())
            {
                //-- Yes
                intResult = (int)objSqlDataReader["Total"];
            }

            //-- Dispose reader object
            objSqlDataReader.Close();

            //-- Return result
            if (0 == intResult)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
    // ===========================================================================================
}
