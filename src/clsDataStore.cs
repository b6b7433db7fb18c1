using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;

public class clsDataStore
{
    #region 1. Select Database
    /// <summary>
    /// Each helper calls this separately for its connection, command and adapter. The global state
    /// must not change during one call, or those objects come from different providers.
    /// </summary>
    private static System.Data.Common.DbProviderFactory DatabaseType()
    {
        System.Data.Common.DbProviderFactory functionReturnValue = default(System.Data.Common.DbProviderFactory);
        // Either condition selects SQL Server. Anything else uses OLE DB. With | both operands are
        // always evaluated.
        if (Globals.GlobalVariables.ValidationState == 3 | Globals.GlobalVariables.StartupStage == 4)
        {
            functionReturnValue = SqlClientFactory.Instance;
        }
        else
        {
            functionReturnValue = OleDbFactory.Instance;
        }
        return functionReturnValue;
    }
    #endregion

    #region 2. Access

    /// <summary>
    /// Each static method opens its own connection, runs its work and disposes everything in
    /// finally. Nothing is shared between calls.
    /// </summary>
    public class Access
    {
        public static long InsertStatement(string sqlQuery)
        {
            System.Data.Common.DbConnection dbConn = DatabaseType().CreateConnection();
            System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
            try
            {
                // The returned value is assigned as a complete connection string, not as a bare
                // file path.
                dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                dbConn.Open();
                dbCmd.CommandText = sqlQuery;
                dbCmd.Connection = dbConn;
                dbCmd.ExecuteNonQuery();
                // The last-id query reuses the same command on the same open connection.
                // Last-identity functions are scoped to the connection, so a fresh connection
                // would not see the insert.
                dbCmd.CommandText = Globals.GlobalVariables.SQLSelectLastId;
                // The int result is widened to long on return. A null scalar (no row) converts to
                // 0.
                return Conversions.ToInteger(dbCmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbCmd.Dispose();
                dbConn.Close();
                dbConn.Dispose();
                dbConn = null;
            }
        }

        public static int UpdateStatement(string sqlQuery)
        {
            System.Data.Common.DbConnection dbConn = DatabaseType().CreateConnection();
            System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
            try
            {
                dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                dbConn.Open();
                dbCmd.CommandText = sqlQuery;
                dbCmd.Connection = dbConn;
                return dbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbConn.Close();
                dbCmd.Dispose();
                dbConn.Dispose();
                dbConn = null;
            }
        }

        public static int DeleteStatement(string sqlQuery)
        {
            System.Data.Common.DbConnection dbConn = DatabaseType().CreateConnection();
            System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
            try
            {
                dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                dbConn.Open();
                dbCmd.CommandText = sqlQuery;
                dbCmd.Connection = dbConn;
                return dbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbConn.Close();
                dbCmd.Dispose();
                dbConn.Dispose();
                dbConn = null;
            }
        }

        public static DataTable FillStatement(string sqlQuery)
        {
            DataTable Filltable = new DataTable();
            System.Data.Common.DbConnection dbConn = DatabaseType().CreateConnection();
            System.Data.Common.DbDataAdapter dbDA = DatabaseType().CreateDataAdapter();
            System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
            try
            {
                dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                dbConn.Open();
                dbCmd.CommandText = sqlQuery;
                dbCmd.Connection = dbConn;
                dbDA.SelectCommand = dbCmd;
                // Fill leaves an already-open connection open. Disposing the connection in finally
                // closes it.
                dbDA.Fill(Filltable);
                return Filltable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbConn.Dispose();
                dbCmd.Dispose();
                dbDA.Dispose();
                dbConn = null;
            }
        }

        /// <summary>
        /// Rows are added to the caller's table. Existing rows are kept, or refreshed in place when
        /// the table has a matching primary key.
        /// </summary>
        public static void FillStatement(string sqlQuery, ref DataTable Filltable)
        {
            System.Data.Common.DbConnection dbConn = DatabaseType().CreateConnection();
            System.Data.Common.DbDataAdapter dbDA = DatabaseType().CreateDataAdapter();
            System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
            try
            {
                dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                dbConn.Open();
                dbCmd.CommandText = sqlQuery;
                dbCmd.Connection = dbConn;
                dbDA.SelectCommand = dbCmd;
                dbDA.Fill(Filltable);
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbDA.Dispose();
                dbConn.Dispose();
                dbCmd.Dispose();
                dbConn = null;
            }
        }

        public static void FillStatement_Temp(string sqlQuery, ref DataTable Filltable)
        {
            System.Data.Common.DbConnection dbConn = DatabaseType().CreateConnection();
            System.Data.Common.DbDataAdapter dbDA = DatabaseType().CreateDataAdapter();
            System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
            try
            {
                // This variant reads from the settings source instead of the data file.
                dbConn.ConnectionString = Paths.AppPaths.GetSettingsName();
                dbConn.Open();
                dbCmd.CommandText = sqlQuery;
                dbCmd.Connection = dbConn;
                dbDA.SelectCommand = dbCmd;
                dbDA.Fill(Filltable);
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbDA.Dispose();
                dbConn.Dispose();
                dbCmd.Dispose();
                dbConn = null;
            }
        }

        /// <summary>
        /// Each query must return a single count. The result is true only when every count is zero
        /// or below.
        /// </summary>
        public static bool CanDeleteStatements(Collection colsqlQueries)
        {
            System.Data.Common.DbConnection dbConn = DatabaseType().CreateConnection();
            System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
            try
            {
                dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                dbConn.Open();
                dbCmd.Connection = dbConn;
                // Items of the VB Collection are cast to string. A non-string item throws
                // InvalidCastException.
                foreach (string sqlQuery in colsqlQueries)
                {
                    dbCmd.CommandText = sqlQuery;
                    int Count = Conversions.ToInteger(dbCmd.ExecuteScalar());
                    // The first positive count ends the check, and the remaining queries are not
                    // run.
                    if (Count > 0)
                        return false;
                }
                // An empty collection reaches here and returns true.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbCmd.Dispose();
                dbConn.Close();
                dbConn.Dispose();
                dbConn = null;
            }
        }

        public static object GetSingleValue(string sqlQuery)
        {
            System.Data.Common.DbConnection dbConn = DatabaseType().CreateConnection();
            System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
            try
            {
                dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                dbConn.Open();
                dbCmd.CommandText = sqlQuery;
                dbCmd.Connection = dbConn;
                // Returns the first column of the first row, or null when the query yields no
                // rows.
                return dbCmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dbConn.Close();
                dbConn.Dispose();
                dbCmd.Dispose();
                dbConn = null;
            }
        }

        /// <summary>
        /// Before BeginTransaction, dbConn is null and each method opens and closes its own
        /// connection, as the static helpers do. After it, all methods share dbConn and enlist in
        /// dbTran until commit or rollback.
        /// </summary>
        public class Transaction
        {
            private System.Data.Common.DbConnection dbConn;
            private System.Data.Common.DbTransaction dbTran;
            private DataTable dtParameters;

            //Properties
            private string m_SpName;
            public string SpName
            {
                get { return m_SpName; }
                set { m_SpName = value; }
            }

            //Methods related to DbTransaction
            public void BeginTransaction()
            {
                try
                {
                    // The connection stays open in the field so later statements can run inside
                    // the same transaction.
                    dbConn = DatabaseType().CreateConnection();
                    dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                    dbConn.Open();
                    dbTran = dbConn.BeginTransaction();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            public void CommitTransaction()
            {
                try
                {
                    // Commit must come before disposal. Disposing the connection also closes it, and
                    // clearing both fields sends later statement calls back to their own connections.
                    dbTran.Commit();
                    dbTran.Dispose();
                    dbConn.Dispose();
                    dbConn = null;
                    dbTran = null;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            public void RollbackTransaction()
            {
                try
                {
                    dbTran.Rollback();
                    dbTran.Dispose();
                    dbConn.Dispose();
                    // Clearing both fields sends later statement calls back to opening their own
                    // connections.
                    dbConn = null;
                    dbTran = null;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            //Methods related to Stanard Statements
            public long InsertStatement(string sqlQuery)
            {
                // blnClose records that this call opened the connection. Only then is it closed
                // and cleared in finally.
                bool blnClose = false;
                System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
                try
                {
                    if ((dbConn == null))
                    {
                        blnClose = true;
                        dbConn = DatabaseType().CreateConnection();
                        dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                        dbConn.Open();
                    }
                    else
                    {
                        // ADO.NET requires a command on a connection with a pending local
                        // transaction to carry that transaction. SqlClient throws otherwise.
                        dbCmd.Transaction = dbTran;
                    }
                    dbCmd.CommandText = sqlQuery;
                    dbCmd.Connection = dbConn;
                    dbCmd.ExecuteNonQuery();
                    // The last-id query runs on the same connection and, when present, inside the
                    // same transaction as the insert.
                    dbCmd.CommandText = Globals.GlobalVariables.SQLSelectLastId;
                    return Conversions.ToInteger(dbCmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // A connection owned by an open transaction is left open for the next
                    // statement.
                    if (blnClose)
                    {
                        dbConn.Close();
                        dbConn.Dispose();
                        // Resetting to null keeps the object in the no-transaction state after a
                        // standalone call.
                        dbConn = null;
                    }
                    dbCmd.Dispose();
                }
            }

            public int UpdateStatement(string sqlQuery)
            {
                bool blnClose = false;
                System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
                try
                {
                    if ((dbConn == null))
                    {
                        blnClose = true;
                        dbConn = DatabaseType().CreateConnection();
                        dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                        dbConn.Open();
                    }
                    else
                    {
                        dbCmd.Transaction = dbTran;
                    }
                    dbCmd.CommandText = sqlQuery;
                    dbCmd.Connection = dbConn;
                    return dbCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (blnClose)
                    {
                        dbConn.Close();
                        dbConn.Dispose();
                        dbConn = null;
                    }
                    dbCmd.Dispose();
                }
            }

            public int DeleteStatement(string sqlQuery)
            {
                bool blnClose = false;
                System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
                try
                {
                    if ((dbConn == null))
                    {
                        blnClose = true;
                        dbConn = DatabaseType().CreateConnection();
                        dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                        dbConn.Open();
                    }
                    else
                    {
                        dbCmd.Transaction = dbTran;
                    }
                    dbCmd.CommandText = sqlQuery;
                    dbCmd.Connection = dbConn;
                    return dbCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (blnClose)
                    {
                        dbConn.Close();
                        dbConn.Dispose();
                        dbConn = null;
                    }
                    dbCmd.Dispose();
                }
            }

            public DataTable FillStatement(string sqlQuery)
            {
                bool blnClose = false;
                System.Data.Common.DbDataAdapter dbDA = DatabaseType().CreateDataAdapter();
                System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
                try
                {
                    DataTable FillTable = new DataTable();
                    // The adapter runs its SelectCommand, so the transaction and connection are
                    // set through it.
                    dbDA.SelectCommand = dbCmd;
                    if ((dbConn == null))
                    {
                        blnClose = true;
                        dbConn = DatabaseType().CreateConnection();
                        dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                        dbConn.Open();
                    }
                    else
                    {
                        dbDA.SelectCommand.Transaction = dbTran;
                    }
                    dbDA.SelectCommand.CommandText = sqlQuery;
                    dbDA.SelectCommand.Connection = dbConn;
                    dbDA.Fill(FillTable);
                    return FillTable;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (blnClose)
                    {
                        dbConn.Close();
                        dbConn.Dispose();
                        dbConn = null;
                    }
                    dbCmd.Dispose();
                    dbDA.Dispose();
                }
            }

            /// <summary>
            /// Rows are added to the caller's table, keeping or refreshing existing rows as in
            /// Fill.
            /// </summary>
            public void FillStatement(string sqlQuery, ref DataTable FillTable)
            {
                bool blnClose = false;
                System.Data.Common.DbDataAdapter dbDA = DatabaseType().CreateDataAdapter();
                try
                {
                    dbDA.SelectCommand = DatabaseType().CreateCommand();
                    if ((dbConn == null))
                    {
                        blnClose = true;
                        dbConn = DatabaseType().CreateConnection();
                        dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                        dbConn.Open();
                    }
                    else
                    {
                        dbDA.SelectCommand.Transaction = dbTran;
                    }
                    dbDA.SelectCommand.CommandText = sqlQuery;
                    dbDA.SelectCommand.Connection = dbConn;
                    dbDA.Fill(FillTable);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (blnClose)
                    {
                        dbConn.Close();
                        dbConn.Dispose();
                        dbConn = null;
                    }
                    dbDA.Dispose();
                }
            }

            public bool CanDeleteStatements(Collection colsqlQueries)
            {
                bool blnClose = false;
                System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
                try
                {
                    if ((dbConn == null))
                    {
                        blnClose = true;
                        dbConn = DatabaseType().CreateConnection();
                        dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                        dbConn.Open();
                    }
                    else
                    {
                        dbCmd.Transaction = dbTran;
                    }
                    dbCmd.Connection = dbConn;
                    // Items must be strings. The first positive count returns false, and an empty
                    // collection returns true.
                    foreach (string sqlQuery in colsqlQueries)
                    {
                        dbCmd.CommandText = sqlQuery;
                        int Count = Conversions.ToInteger(dbCmd.ExecuteScalar());
                        if (Count > 0)
                            return false;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (blnClose)
                    {
                        dbConn.Close();
                        dbConn.Dispose();
                        dbConn = null;
                    }
                    dbCmd.Dispose();
                }
            }

            public object GetSingleValue(string sqlQuery)
            {
                bool blnClose = false;
                System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();

                try
                {
                    if ((dbConn == null))
                    {
                        blnClose = true;
                        dbConn = DatabaseType().CreateConnection();
                        dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                        dbConn.Open();
                    }
                    else
                    {
                        dbCmd.Transaction = dbTran;
                    }
                    dbCmd.CommandText = sqlQuery;
                    dbCmd.Connection = dbConn;
                    return dbCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (blnClose)
                    {
                        dbConn.Close();
                        dbConn.Dispose();
                        dbConn = null;
                    }
                    dbCmd.Dispose();
                }
            }
            #endregion

            #region 3. Transaction

            //Methods related to Stored Procedure
            public void SpAddParameters(string ParameterName, object ParameterValue)
            {
                try
                {
                    // The table is created on first use, so calling SpFill with no prior call
                    // sends no parameters.
                    if (dtParameters == null)
                    {
                        dtParameters = new DataTable();
                        // Columns added by name only are typed string, so each value is held in
                        // its text form.
                        dtParameters.Columns.Add("ParameterName");
                        dtParameters.Columns.Add("ParameterValue");
                    }
                    DataRow dr = dtParameters.NewRow();
                    dr["ParameterName"] = ParameterName;
                    dr["ParameterValue"] = ParameterValue;
                    dtParameters.Rows.Add(dr);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            public DataTable SpFill()
            {
                bool blnClose = false;
                System.Data.Common.DbCommand dbCmd = DatabaseType().CreateCommand();
                System.Data.Common.DbDataAdapter dbDA = DatabaseType().CreateDataAdapter();
                try
                {
                    DataTable FillTable = new DataTable();
                    if ((dbConn == null))
                    {
                        blnClose = true;
                        dbConn = DatabaseType().CreateConnection();
                        dbConn.ConnectionString = Paths.AppPaths.GetDataFilePath();
                        dbConn.Open();
                    }
                    else
                    {
                        dbCmd.Transaction = dbTran;
                    }
                    // SpName must be set before calling. It is used as the procedure name and is
                    // kept across calls.
                    dbCmd.CommandText = m_SpName;
                    dbCmd.CommandType = CommandType.StoredProcedure;
                    dbCmd.Connection = dbConn;
                    if (dtParameters != null)
                    {
                        // Parameters are added in the order SpAddParameters was called, one per
                        // row.
                        foreach (DataRow drParameters in dtParameters.Rows)
                        {
                            System.Data.Common.DbParameter dbParam = dbCmd.CreateParameter();
                            dbParam.ParameterName = Conversions.ToString(drParameters["ParameterName"]);
                            dbParam.Value = drParameters["ParameterValue"];
                            dbCmd.Parameters.Add(dbParam);
                        }
                    }
                    dbDA.SelectCommand = dbCmd;
                    dbDA.Fill(FillTable);
                    return FillTable;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // A connection this call opened is closed, whether Fill succeeded or threw. A
                    // transaction connection stays open.
                    if (blnClose)
                    {
                        dbConn.Close();
                        dbConn.Dispose();
                        dbConn = null;
                    }
                    dbDA.Dispose();
                    dbCmd.Dispose();
                    // The parameter table is dropped after every call, whether Fill succeeded or
                    // threw. The next procedure call starts with no parameters.
                    if (dtParameters != null)
                        dtParameters.Dispose();
                    dtParameters = null;
                }
            }
        }
    }
    #endregion
}
