/*
 * Holds one SqliteConnection and at most one transaction, and routes every command through
 * GetCommand, which applies the timeout, enlists the command in the open transaction and records
 * its text. The execute methods return the provider's raw results. The fill methods read results
 * into DataTable and DataSet objects and dispose their own readers. BeginTransaction must precede
 * CommitTransaction or RollbackTransaction, which both end the transaction and clear the open
 * flag. Nothing here catches exceptions; DBManager does that.
 */
using System;
using System.Data;
using Microsoft.Data.Sqlite;

namespace migapp
{
    public class DbProvider : IDisposable
    {
        /// <summary>
        /// Default databse command timeout
        /// </summary>
        protected const int DefaultTimeout = 30;

        #region Private variables
        /// <summary>
        /// Connection object
        /// </summary>
        protected SqliteConnection _connection;
        /// <summary>
        /// Transaction object
        /// </summary>
        protected SqliteTransaction _transaction;
        /// <summary>
        /// Incates if transaction is open
        /// </summary>
        protected bool _transactionOpen;
        /// <summary>
        /// Holds the value of the most recent command text
        /// </summary>
        protected string _lastCommandText;
        #endregion

        #region Public properties

        /// <summary>
        /// Provides access to the database connection
        /// </summary>
        public SqliteConnection Connection { get { return _connection; } }

        /// <summary>
        /// Provides access to the database command transaction
        /// </summary>
        public SqliteTransaction Transaction { get { return _transaction; } }

        /// <summary>
        /// Indicates if a transaction is open
        /// </summary>
        public bool TransactionOpen { get { return _transactionOpen; } }

        /// <summary>
        /// Indicates the last command text used to create a database command
        /// </summary>
        public string LastCommandText { get { return _lastCommandText; } }

        /// <summary>
        /// Database command timeout
        /// </summary>
        public int CommandTimeout { get; set; }
        #endregion

        #region Protected methods
        /// <summary>
        /// Creates a databse command based on the parameters passed in
        /// </summary>
        /// <param name="commandText">Command text</param>
        /// <returns>Return the database command</returns>
        protected SqliteCommand GetCommand(string commandText)
        {
            // Every command is created here, so each one gets the current CommandTimeout, measured
            // in seconds.
            var command = _connection.CreateCommand();

            command.CommandText = commandText;
            command.CommandTimeout = CommandTimeout;
            // Microsoft.Data.Sqlite refuses to run a command on a connection with a pending
            // transaction unless the command's Transaction is set to it, so this line is what lets
            // queries run after BeginTransaction.
            if (_transactionOpen) { command.Transaction = _transaction; }

            // Stored before execution, so LastCommandText holds the failing text when a command
            // throws.
            _lastCommandText = commandText;

            return command;
        }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// Indicates if the current object has been disposed
        /// </summary>
        protected bool disposedValue = false;

        /// <summary>
        /// Releases the resources held by the object
        /// </summary>
        /// <param name="disposing">Indicates whether managed objects should be disposed</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing; when disposing is false, as from a
            // finalizer, only the flag is set.
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (_connection != null) { _connection.Dispose(); }
                    if (_transaction != null) { _transaction.Dispose(); }
                }

                disposedValue = true;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Provides initialization logic for the class
        /// </summary>
        /// <param name="connection">Connection object</param>
        public DbProvider(SqliteConnection connection)
        {
            _connection = connection;

            // Applies the 30-second default; a later change through CommandTimeout affects only
            // commands created afterwards.
            CommandTimeout = DefaultTimeout;
        }

        /// <summary>
        /// Creates a transaction object to be used with the current connection
        /// </summary>
        public void BeginTransaction()
        {
            // Requires an open connection, and Microsoft.Data.Sqlite does not support nested
            // transactions, so calling this while one is open throws.
            _transaction = _connection.BeginTransaction();
            _transactionOpen = true;
        }

        /// <summary>
        /// Commits the current transaction
        /// </summary>
        public void CommitTransaction()
        {
            // Dispose follows Commit so the transaction's resources are released at once, and
            // clearing the flag stops GetCommand from attaching the finished transaction to later
            // commands.
            _transaction.Commit();
            _transaction.Dispose();
            _transactionOpen = false;
        }

        /// <summary>
        /// Rolls back the current transaction
        /// </summary>
        public void RollbackTransaction()
        {
            // Mirrors CommitTransaction: clearing the flag makes later commands run outside any
            // transaction.
            _transaction.Rollback();
            _transaction.Dispose();
            _transactionOpen = false;
        }

        /// <summary>
        /// Executes a database command
        /// </summary>
        /// <param name="commandText">Command text</param>
        /// <returns>Returns the count of records affected</returns>
        public int ExecuteNonQuery(string commandText)
        {
            using (var command = GetCommand(commandText))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Uses the current connection and command to return a reader for the database result
        /// </summary>
        /// <param name="commandText">Command text</param>
        /// <returns>Returns a reader for the database result</returns>
        public SqliteDataReader ExecuteReader(string commandText)
        {
            // The reader is returned open and stays the caller's to dispose.
            var command = GetCommand(commandText);

            return command.ExecuteReader();
        }

        /// <summary>
        /// Uses the current connection and command to create a scalar database result
        /// </summary>
        /// <param name="commandText">Command text</param>
        /// <returns>Scalar database result</returns>
        public object ExecuteScalar(string commandText)
        {
            using (SqliteCommand command = GetCommand(commandText))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Uses the reader and connection to fill the dataset provided
        /// </summary>
        /// <param name="dataSet">Dataset to fill with retrieved data</param>
        /// <param name="commandText">Command text</param>
        /// <param name="tableName">Table name to use when adding the retrieved data in the dataset</param>
        public void FillDataSet(DataSet dataSet, string commandText, string tableName = "Result")
        {
            // The using block disposes the reader even if Load throws. A table named tableName is
            // added only when missing, and Load infers its columns from the reader's schema.
            using (var reader = ExecuteReader(commandText))
            {
                if (!dataSet.Tables.Contains(tableName)) { dataSet.Tables.Add(tableName); }

                dataSet.Tables[tableName].Load(reader);
            }
        }

        /// <summary>
        /// Uses the reader and connection to fill the datatable provided
        /// </summary>
        /// <param name="dataTable">Datatable to fill with retrieved data</param>
        /// <param name="commandText">Command text</param>
        public void FillDataTable(DataTable dataTable, string commandText)
        {
            using (SqliteDataReader reader = ExecuteReader(commandText))
            {
                // Load adds the result to whatever the table already holds.
                dataTable.Load(reader);
            }
        }

        /// <summary>
        /// Method for destroying any objects created
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
