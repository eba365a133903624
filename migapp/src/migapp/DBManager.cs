/*
 * Wraps a DbProvider for one SQLite database file and turns failures into state instead of
 * exceptions: methods catch errors, store the message in ErrorMessage, set HasError, and return
 * false or null. A typical sequence is a constructor with a path or AutoInit, then OpenConnection
 * and optionally BeginTrans. Queries run through Execute, GetOneData or the Fill and Get methods,
 * followed by CommitTrans or RollbackTrans, CloseConnection and Dispose. Internal checks throw
 * through RaiseErr and are caught by the same public method, so callers see only the return value
 * and HasError. Select departs from this pattern: its errors reach the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using static SQLitePCL.raw;
using Microsoft.Data.Sqlite;

namespace migapp
{
    public class DBManager : IDisposable
	{
		/// <summary>
		/// Null until InitializeConn or AutoInit runs; every member except the constructors and
		/// Dispose reads it, so a connection must be initialised before any of them is used.
		/// </summary>
		protected DbProvider _provider;
		private bool disposed = false;

        public string ErrorMessage { get; private set; }
        public int AffectedRecords { get; private set; }

        /// <summary>
        /// Text of the most recent command built by DbProvider, recorded before the command runs,
        /// so after a failure it shows the query that failed.
        /// </summary>
        public string LastQuery { get { return _provider.LastCommandText; } }

        private enum ErrNumber
        {
            DbTypeUnknown = 0,
            ConnNotInitialized,
            ConnString,
            ConnBroken,
            ConnBusy,
            ConnClosed,
            NoTransOpen
        }

		public DBManager()
		{
            // Loads the native SQLite provider that Microsoft.Data.Sqlite needs before any
            // connection can open.
            SQLitePCL.Batteries.Init();
		}

		public DBManager(string datasource)
            : this()
		{
			InitializeConn(datasource);
		}

        public void AutoInit()
        {
            InitializeConn(Global.DBPath());
        }

        public bool IsTransOpen { get { return _provider.TransactionOpen; } }

        public void InitializeConn(string DataSource)
        {
            // Only builds the connection; it stays closed until OpenConnection is called.
            _provider = new DbProvider(new SqliteConnection($"Data Source={DataSource};"));
        }

        /// <summary>
        /// Only the message is kept; the exception type and stack trace are dropped.
        /// </summary>
        private void CreateReport(Exception ex)
        {
            ErrorMessage = ex.Message;
            HasError = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer path passes false and leaves _provider alone, since managed objects may
        /// already have been finalised; the disposed flag makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (_provider != null) { _provider.Dispose(); }

                }

                disposed = true;
            }
        }

        ~DBManager()
        {
            Dispose(false);
        }

		public int CommandTimeout { get { return _provider.CommandTimeout; } set { _provider.CommandTimeout = value; } }
        public ConnectionState ConnState {  get { return _provider.Connection.State; } }
        public System.Data.Common.DbConnection Connection {  get { return _provider.Connection; } }
        public System.Data.Common.DbTransaction Transaction { get { return _provider.Transaction; } }
        public bool IsTransactionOpen { get { return _provider.TransactionOpen; } }
        /// <summary>
        /// Reset to false at the start of each query method and after a successful commit or
        /// rollback, so it describes the latest such call. OpenConnection, CloseConnection and
        /// BeginTrans only set it, on failure.
        /// </summary>
        public bool HasError { get; set; }

        /// <summary>
        /// Always throws, which lets callers write a check followed by code that assumes the check
        /// passed; the public callers catch the exception and report its prefixed message.
        /// </summary>
        private void RaiseErr(ErrNumber number)
        {
            var errDsc = string.Empty;

            switch (number)
            {
                case ErrNumber.DbTypeUnknown:
                    errDsc = "Tipologia di database non riconosciuta.";
                    break;
                case ErrNumber.ConnNotInitialized:
                    errDsc = "Connessione al database non impostata.";
                    break;
                case ErrNumber.ConnString:
                    errDsc = "Stringa di connessione formattata male (controllare caratteri speciali).";
                    break;
                case ErrNumber.ConnBroken:
                    errDsc = "Impossibile completare l'operazione. La connessione risulta interrotta.";
                    break;
                case ErrNumber.ConnBusy:
                    errDsc = "Impossibile completare l'operazione. La connessione risulta occupata.";
                    break;
                case ErrNumber.ConnClosed:
                    errDsc = "Impossibile completare l'operazione. La connessione risulta chiusa.";
                    break;
                case ErrNumber.NoTransOpen:
                    errDsc = "Non riuslta alcuna transazione aperta.";
                    break;
                default:
                    errDsc = "Codice di errore sconosciuto.";
                    break;
            }

            throw new Exception("[DbManager] " + errDsc);
        }

        /// <summary>
        /// Passes only when the state is Open; Closed, Broken and the busy states throw, so
        /// transaction methods require OpenConnection to have succeeded first.
        /// </summary>
        private void CheckConnection()
		{
			if (_provider.Connection == null) { RaiseErr(ErrNumber.ConnNotInitialized); }

			var state = _provider.Connection.State;

            switch (state)
            {
                case ConnectionState.Closed:
                    RaiseErr(ErrNumber.ConnClosed);

                    break;
                case ConnectionState.Connecting:
                case ConnectionState.Executing:
                case ConnectionState.Fetching:
                    RaiseErr(ErrNumber.ConnBusy);
                    break;
                case ConnectionState.Broken:
                    RaiseErr(ErrNumber.ConnBroken);
                    break;
            }
        }

        /// <summary>
        /// Returns true when the connection is already open, and closes then reopens a Broken
        /// connection.
        /// </summary>
        public bool OpenConnection()
        {
            try
            {
                if (_provider.Connection == null) { RaiseErr(ErrNumber.ConnNotInitialized); }

                var state = _provider.Connection.State;

                switch (state)
                {
                    case ConnectionState.Closed:
                        _provider.Connection.Open();
                        break;
                    case ConnectionState.Broken:
                        _provider.Connection.Close();
                        _provider.Connection.Open();
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                CreateReport(ex);
                return false;
            }
        }

        public bool CloseConnection()
        {
            try
            {
                if (_provider.Connection == null) { RaiseErr(ErrNumber.ConnNotInitialized); }

                var state = _provider.Connection.State;

                if (state != ConnectionState.Closed) { _provider.Connection.Close(); }

                return true;
            }
            catch (Exception ex)
            {
                CreateReport(ex);
                return false;
            }
        }

        /// <summary>
        /// For example, calling BeginTrans before OpenConnection hits the Closed case in
        /// CheckConnection, so ErrorMessage gets the closed-connection text and the method returns
        /// false without starting a transaction.
        /// </summary>
        public virtual bool BeginTrans()
        {
            try
            {
                CheckConnection();

                _provider.BeginTransaction();

                return true;
            }
            catch (Exception ex)
            {
                CreateReport(ex);
                return false;
            }
        }

        public virtual bool CommitTrans()
        {
            try
            {
                CheckConnection();

                // Without an open transaction this reports NoTransOpen rather than calling the
                // provider, whose _transaction would be null or already finished.
                if (!_provider.TransactionOpen) { RaiseErr(ErrNumber.NoTransOpen); }

                _provider.CommitTransaction();

                HasError = false;

                return true;
            }
            catch (Exception ex)
            {
                CreateReport(ex);
                return false;
            }
        }

        public virtual bool RollbackTrans()
        {
            try
            {
                CheckConnection();

                if (!_provider.TransactionOpen) { RaiseErr(ErrNumber.NoTransOpen); }

                _provider.RollbackTransaction();

                HasError = false;

                return true;
            }
            catch (Exception ex)
            {
                CreateReport(ex);
                return false;
            }
        }

        public virtual void Execute(string query)
		{
			try
			{
				HasError = false;

				// On failure, AffectedRecords keeps the count from the previous call, so check
				// HasError before reading it.
				AffectedRecords = _provider.ExecuteNonQuery(query);
			}
			catch (Exception ex)
			{
				CreateReport(ex);
			}
		}

		public object GetOneData(string query)
		{
			try
			{
				HasError = false;

				var result = _provider.ExecuteScalar(query);

				// ExecuteScalar gives null when no row comes back and DBNull for an SQL NULL. Both
				// become null here, as does an error, so only HasError tells them apart.
				if (result == DBNull.Value) { return null; }

				return result;
			}
			catch (Exception ex)
			{
				CreateReport(ex);
				return null;
			}
		}

        public virtual DataRow GetDataRow(string query)
		{
			try
			{
				var table = new DataTable();

				HasError = false;

				_provider.FillDataTable(table, query);

                // Returns the first row only; null covers both an empty result and an error.
                if (table.Rows.Count == 0) { return null; }

                return table.Rows[0];
			}
			catch (Exception ex)
			{
				CreateReport(ex);
				return null;
			}
		}

        public DataTable GetDataTable(string query)
		{
			try
			{
				var table = new DataTable();

				HasError = false;

				_provider.FillDataTable(table, query);

				return table;
			}
			catch (Exception ex)
			{
				CreateReport(ex);
				return null;
			}
		}

        /// <summary>
        /// Runs lazily: the query executes when enumeration starts, not at the call. Its exceptions
        /// are not caught here, so they reach the enumerating code and leave HasError untouched.
        /// </summary>
        public IEnumerable<T> Select<T>(string query)
        {
            using (var reader = _provider.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    yield return DataReaderMap<T>(reader);
                }
            }
        }

        /// <summary>
        /// Creates T with its parameterless constructor and copies each public property from the
        /// column of the same name; a property without such a column makes the reader's indexer
        /// throw. Values arrive as the reader returns them, for example an INTEGER column as long,
        /// so property types must accept them. NULL columns are skipped and keep the property's
        /// default.
        /// </summary>
        private static T DataReaderMap<T>(IDataReader dr)
        {
            T x = (T)Activator.CreateInstance(typeof(T));

            foreach (PropertyInfo prop in x.GetType().GetProperties())
            {
                var target = dr[prop.Name];

                var hasTarget = !Equals(target, DBNull.Value);
                if (hasTarget)
                {
                    prop.SetValue(x, dr[prop.Name], null);
                }
            }

            return x;
        }

        /// <summary>
        /// Loads into the caller's table, so existing rows and columns are kept and the result is
        /// merged with them.
        /// </summary>
        public void FillDataTable(DataTable dt, string query)
        {
            try
            {
                HasError = false;

                _provider.FillDataTable(dt, query);
            }
            catch (Exception ex)
            {
                CreateReport(ex);
            }
        }

        public DataSet GetDataSet(string query)
		{
			try
			{
				var resultSet = new DataSet();

				HasError = false;

				_provider.FillDataSet(resultSet, query);

				return resultSet;
			}
			catch (Exception ex)
			{
				CreateReport(ex);
				return null;
			}
		}

		/// <summary>
		/// Creates the named table if the DataSet lacks it, so repeated calls with different names
		/// collect several results in one DataSet.
		/// </summary>
		public void GetDataSetMultiTable(DataSet ds, string query, string tableName)
		{
			try
			{
				HasError = false;

				_provider.FillDataSet(ds, query, tableName);
			}
			catch (Exception ex)
			{
				CreateReport(ex);
			}
		}

		/// <summary>
		///  Estrae un data reader usabile in tutti gli scenari.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public SqliteDataReader GetDataReader(string query)
		{
			try
			{
				HasError = false;

				// The reader is returned open, so the caller owns it and must dispose it.
				var reader = _provider.ExecuteReader(query);

				return reader;
			}
			catch (Exception ex)
			{
				CreateReport(ex);
				return null;
			}
		}
    }
}
