using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

//
//-- Stand-in for System.Data.SqlServerCe (SQL Server CE, Windows only): the SqlCe classes and
//-- members that clsDBManaging calls, handing on to SQLite through Mono.Data.Sqlite. It keeps
//-- the SQL CE behaviour the callers rely on: CreateDatabase creates the file and fails where
//-- it exists, integer values read back as Int32 (COUNT included), parameters take the type
//-- they are declared with, and a data source path may hold '\'.
//

namespace System.Data.SqlServerCe
{
	// ===========================================================================================
	// SqlCeEngine CLASS
	// ===========================================================================================

	public class SqlCeEngine : IDisposable
	{
		private String _strFile;

		public SqlCeEngine(String strConnectionString)
		{
			_strFile = SqlCeConnection.strGetFile(strConnectionString);
		}

		/** Create the database file; it must not exist yet.
		 */
		public void CreateDatabase()
		{
			if (File.Exists(_strFile))
			{
				throw new IOException("The database file already exists: " + _strFile);
			}
			SqliteConnection.CreateFile(_strFile);
		}

		public void Dispose()
		{
		}
	}

	// ===========================================================================================
	// SqlCeConnection CLASS
	// ===========================================================================================

	public class SqlCeConnection : DbConnection
	{
		internal SqliteConnection _objConn;

		public SqlCeConnection(String strConnectionString)
		{
			_objConn = new SqliteConnection("Data Source=" + strGetFile(strConnectionString));
		}

		/** The file named by "Data Source = ...", with the device's '\' taken as '/'.
		 */
		internal static String strGetFile(String strConnectionString)
		{
			return strConnectionString.Substring(strConnectionString.IndexOf('=') + 1).Trim().Replace('\\', '/');
		}

		public new SqlCeCommand CreateCommand()
		{
			return new SqlCeCommand(String.Empty, this);
		}

		protected override DbCommand CreateDbCommand()
		{
			return CreateCommand();
		}

		public override void Open()
		{
			_objConn.Open();
		}

		public override void Close()
		{
			_objConn.Close();
		}

		public override ConnectionState State
		{
			get { return _objConn.State; }
		}

		public override String ConnectionString
		{
			get { return _objConn.ConnectionString; }
			set { _objConn.ConnectionString = value; }
		}

		public override String Database
		{
			get { return _objConn.Database; }
		}

		public override String DataSource
		{
			get { return _objConn.DataSource; }
		}

		public override String ServerVersion
		{
			get { return _objConn.ServerVersion; }
		}

		public override void ChangeDatabase(String strDatabaseName)
		{
			_objConn.ChangeDatabase(strDatabaseName);
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return _objConn.BeginTransaction(isolationLevel);
		}
	}

	// ===========================================================================================
	// SqlCeCommand CLASS
	// ===========================================================================================

	public class SqlCeCommand : DbCommand
	{
		private SqlCeConnection _objCeConn;
		private SqlCeParameterCollection _objParameters = new SqlCeParameterCollection();
		private String _strCommandText;

		public SqlCeCommand(String strCommandText, SqlCeConnection objCeConn)
		{
			_strCommandText = strCommandText;
			_objCeConn = objCeConn;
		}

		/** An SQLite command with this command's text and the current parameter values, by
		 * position, each converted to the type it is declared with.
		 */
		private SqliteCommand objGetSqliteCommand()
		{
			SqliteCommand objCommand = new SqliteCommand(_strCommandText, _objCeConn._objConn);
			foreach (SqlCeParameter objParameter in _objParameters)
			{
				Object objValue = objParameter.Value;
				if (null != objValue && DBNull.Value != objValue && SqlDbType.Int == objParameter.SqlDbType)
				{
					objValue = Convert.ToInt32(objValue);
				}
				else if (null != objValue && DBNull.Value != objValue)
				{
					objValue = objValue.ToString();
				}
				SqliteParameter objSqliteParameter = objCommand.CreateParameter();
				objSqliteParameter.Value = objValue;
				objCommand.Parameters.Add(objSqliteParameter);
			}
			return objCommand;
		}

		public new SqlCeParameterCollection Parameters
		{
			get { return _objParameters; }
		}

		public new SqlCeDataReader ExecuteReader()
		{
			return new SqlCeDataReader(objGetSqliteCommand().ExecuteReader());
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return ExecuteReader();
		}

		public override int ExecuteNonQuery()
		{
			return objGetSqliteCommand().ExecuteNonQuery();
		}

		public override Object ExecuteScalar()
		{
			return objGetSqliteCommand().ExecuteScalar();
		}

		public override String CommandText
		{
			get { return _strCommandText; }
			set { _strCommandText = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return _objCeConn; }
			set { _objCeConn = (SqlCeConnection)value; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return _objParameters; }
		}

		protected override DbParameter CreateDbParameter()
		{
			return new SqlCeParameter(String.Empty, SqlDbType.NVarChar);
		}

		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		protected override DbTransaction DbTransaction { get; set; }

		public override void Cancel()
		{
		}

		public override void Prepare()
		{
		}
	}

	// ===========================================================================================
	// SqlCeParameter CLASS
	// ===========================================================================================

	public class SqlCeParameter : DbParameter
	{
		public SqlCeParameter(String strName, SqlDbType enuType)
		{
			ParameterName = strName;
			SqlDbType = enuType;
			SourceVersion = DataRowVersion.Current;
			Direction = ParameterDirection.Input;
		}

		public SqlDbType SqlDbType { get; set; }

		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		public override String ParameterName { get; set; }
		public override int Size { get; set; }
		public override String SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override Object Value { get; set; }

		public override void ResetDbType()
		{
		}
	}

	// ===========================================================================================
	// SqlCeParameterCollection CLASS
	// ===========================================================================================

	public class SqlCeParameterCollection : DbParameterCollection
	{
		private ArrayList _arrParameters = new ArrayList();

		public SqlCeParameter Add(SqlCeParameter objParameter)
		{
			_arrParameters.Add(objParameter);
			return objParameter;
		}

		public SqlCeParameter Add(String strName, SqlDbType enuType)
		{
			return Add(new SqlCeParameter(strName, enuType));
		}

		public SqlCeParameter Add(String strName, SqlDbType enuType, int intSize, String strSourceColumn)
		{
			SqlCeParameter objParameter = Add(strName, enuType);
			objParameter.Size = intSize;
			objParameter.SourceColumn = strSourceColumn;
			return objParameter;
		}

		public new SqlCeParameter this[String strName]
		{
			get { return (SqlCeParameter)_arrParameters[IndexOf(strName)]; }
		}

		public override int Add(Object objValue)
		{
			return _arrParameters.Add((SqlCeParameter)objValue);
		}

		public override void AddRange(Array arrValues)
		{
			foreach (Object objValue in arrValues)
			{
				Add(objValue);
			}
		}

		public override void Clear()
		{
			_arrParameters.Clear();
		}

		public override bool Contains(Object objValue)
		{
			return _arrParameters.Contains(objValue);
		}

		public override bool Contains(String strName)
		{
			return -1 != IndexOf(strName);
		}

		public override void CopyTo(Array arrTarget, int intIndex)
		{
			_arrParameters.CopyTo(arrTarget, intIndex);
		}

		public override int Count
		{
			get { return _arrParameters.Count; }
		}

		public override IEnumerator GetEnumerator()
		{
			return _arrParameters.GetEnumerator();
		}

		protected override DbParameter GetParameter(int intIndex)
		{
			return (DbParameter)_arrParameters[intIndex];
		}

		protected override DbParameter GetParameter(String strName)
		{
			return this[strName];
		}

		public override int IndexOf(Object objValue)
		{
			return _arrParameters.IndexOf(objValue);
		}

		public override int IndexOf(String strName)
		{
			for (int intIndex = 0; intIndex < _arrParameters.Count; intIndex++)
			{
				if (((SqlCeParameter)_arrParameters[intIndex]).ParameterName == strName)
				{
					return intIndex;
				}
			}
			return -1;
		}

		public override void Insert(int intIndex, Object objValue)
		{
			_arrParameters.Insert(intIndex, objValue);
		}

		public override bool IsFixedSize
		{
			get { return false; }
		}

		public override bool IsReadOnly
		{
			get { return false; }
		}

		public override bool IsSynchronized
		{
			get { return false; }
		}

		public override void Remove(Object objValue)
		{
			_arrParameters.Remove(objValue);
		}

		public override void RemoveAt(int intIndex)
		{
			_arrParameters.RemoveAt(intIndex);
		}

		public override void RemoveAt(String strName)
		{
			_arrParameters.RemoveAt(IndexOf(strName));
		}

		protected override void SetParameter(int intIndex, DbParameter objValue)
		{
			_arrParameters[intIndex] = objValue;
		}

		protected override void SetParameter(String strName, DbParameter objValue)
		{
			_arrParameters[IndexOf(strName)] = objValue;
		}

		public override Object SyncRoot
		{
			get { return _arrParameters.SyncRoot; }
		}
	}

	// ===========================================================================================
	// SqlCeDataReader CLASS
	// ===========================================================================================

	public class SqlCeDataReader : DbDataReader
	{
		private SqliteDataReader _objReader;

		internal SqlCeDataReader(SqliteDataReader objReader)
		{
			_objReader = objReader;
		}

		/** SQLite gives Int64 where SQL CE gives Int32, as for COUNT.
		 */
		public override Object GetValue(int intOrdinal)
		{
			Object objValue = _objReader.GetValue(intOrdinal);
			if (objValue is Int64)
			{
				return Convert.ToInt32(objValue);
			}
			return objValue;
		}

		public override Type GetFieldType(int intOrdinal)
		{
			Type objType = _objReader.GetFieldType(intOrdinal);
			return typeof(Int64) == objType ? typeof(Int32) : objType;
		}

		public override int GetValues(Object[] arrValues)
		{
			int intCount = Math.Min(arrValues.Length, FieldCount);
			for (int intIndex = 0; intIndex < intCount; intIndex++)
			{
				arrValues[intIndex] = GetValue(intIndex);
			}
			return intCount;
		}

		public override Object this[int intOrdinal]
		{
			get { return GetValue(intOrdinal); }
		}

		public override Object this[String strName]
		{
			get { return GetValue(GetOrdinal(strName)); }
		}

		public override bool Read()
		{
			return _objReader.Read();
		}

		public override void Close()
		{
			_objReader.Close();
		}

		public override int GetOrdinal(String strName)
		{
			return _objReader.GetOrdinal(strName);
		}

		public override String GetName(int intOrdinal)
		{
			return _objReader.GetName(intOrdinal);
		}

		public override String GetDataTypeName(int intOrdinal)
		{
			return _objReader.GetDataTypeName(intOrdinal);
		}

		public override DataTable GetSchemaTable()
		{
			return _objReader.GetSchemaTable();
		}

		public override bool NextResult()
		{
			return _objReader.NextResult();
		}

		public override int FieldCount
		{
			get { return _objReader.FieldCount; }
		}

		public override bool HasRows
		{
			get { return _objReader.HasRows; }
		}

		public override bool IsClosed
		{
			get { return _objReader.IsClosed; }
		}

		public override int RecordsAffected
		{
			get { return _objReader.RecordsAffected; }
		}

		public override int Depth
		{
			get { return _objReader.Depth; }
		}

		public override bool IsDBNull(int intOrdinal)
		{
			return _objReader.IsDBNull(intOrdinal);
		}

		public override IEnumerator GetEnumerator()
		{
			return new DbEnumerator(this);
		}

		public override bool GetBoolean(int intOrdinal) { return Convert.ToBoolean(GetValue(intOrdinal)); }
		public override byte GetByte(int intOrdinal) { return Convert.ToByte(GetValue(intOrdinal)); }
		public override long GetBytes(int intOrdinal, long lngOffset, byte[] arrBuffer, int intBufferOffset, int intLength) { return _objReader.GetBytes(intOrdinal, lngOffset, arrBuffer, intBufferOffset, intLength); }
		public override char GetChar(int intOrdinal) { return Convert.ToChar(GetValue(intOrdinal)); }
		public override long GetChars(int intOrdinal, long lngOffset, char[] arrBuffer, int intBufferOffset, int intLength) { return _objReader.GetChars(intOrdinal, lngOffset, arrBuffer, intBufferOffset, intLength); }
		public override DateTime GetDateTime(int intOrdinal) { return Convert.ToDateTime(GetValue(intOrdinal)); }
		public override decimal GetDecimal(int intOrdinal) { return Convert.ToDecimal(GetValue(intOrdinal)); }
		public override double GetDouble(int intOrdinal) { return Convert.ToDouble(GetValue(intOrdinal)); }
		public override float GetFloat(int intOrdinal) { return Convert.ToSingle(GetValue(intOrdinal)); }
		public override Guid GetGuid(int intOrdinal) { return _objReader.GetGuid(intOrdinal); }
		public override short GetInt16(int intOrdinal) { return Convert.ToInt16(GetValue(intOrdinal)); }
		public override int GetInt32(int intOrdinal) { return Convert.ToInt32(GetValue(intOrdinal)); }
		public override long GetInt64(int intOrdinal) { return Convert.ToInt64(GetValue(intOrdinal)); }
		public override String GetString(int intOrdinal) { return Convert.ToString(GetValue(intOrdinal)); }
	}

	// ===========================================================================================
	// SqlCeDataAdapter CLASS
	// ===========================================================================================

	/** Fill and Update come from DbDataAdapter; the commands are typed as SqlCeCommand.
	 */
	public class SqlCeDataAdapter : DbDataAdapter
	{
		public new SqlCeCommand SelectCommand
		{
			get { return (SqlCeCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}

		public new SqlCeCommand InsertCommand
		{
			get { return (SqlCeCommand)base.InsertCommand; }
			set { base.InsertCommand = value; }
		}

		public new SqlCeCommand UpdateCommand
		{
			get { return (SqlCeCommand)base.UpdateCommand; }
			set { base.UpdateCommand = value; }
		}

		public new SqlCeCommand DeleteCommand
		{
			get { return (SqlCeCommand)base.DeleteCommand; }
			set { base.DeleteCommand = value; }
		}
	}
	// ===========================================================================================
}
