/*
 * Keeps one SQL Server connection in a field and runs text queries, a stored procedure call and
 * non-query commands over it. It also builds a T-SQL script for chosen tables through SMO. A
 * caller opens the connection with an OpenSQLConnection overload before using the query methods,
 * because they all use the stored connection and none of them opens it. The overloads without a
 * catalog replace any current connection and return false on a SqlException. The overloads with a
 * catalog let exceptions propagate. GenerateScript does not touch the connection and works only on
 * the Server object passed to it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using Microsoft.SqlServer.Management.Smo;
using Model;

namespace DAL
{
    /// <summary>
    /// Holds at most one live SqlConnection at a time, so every query runs against whichever
    /// instance and database were opened last.
    /// </summary>
    public class DataAccess
    {
        //database Connection string
        SqlConnection conn;
        /// <summary>
        /// Holds the last connection string built, and is set before Open, so it keeps its value
        /// even when Open fails.
        /// </summary>
        public string connectionString;

        /// <summary>
        /// Open SQL connection
        /// </summary>
        /// <param name="InstanceName">SQL instance name</param>
        /// <returns>True/False</returns>
        public bool OpenSQLConnection(string InstanceName)
        {
            try
            {
                // Any earlier connection is closed first, as in the overload with a login.
                CloseConnection();
                // Without Initial Catalog the session starts in the default database of the
                // Windows login.
                connectionString = "Data Source=" + InstanceName + ";Integrated Security=True;";
                conn = new SqlConnection(connectionString);
                conn.Open();
                return true;
            }
            catch (SqlException e)
            {
                // Only SqlException is turned into false; other exceptions propagate. The unopened
                // SqlConnection stays in conn.
                return false;
            }
        }
        /// <summary>
        /// Closes conection
        /// </summary>
        public void CloseConnection()
        {
            // The null check lets this be called repeatedly or before any connection exists.
            if (conn != null)
            {
                conn.Close();
                // Resetting to null lets the catalog overloads see that no connection exists and
                // build a new one.
                conn.Dispose(); conn = null;
            }
        }

        /// <summary>
        /// Open SQL connection
        /// </summary>
        /// <param name="InstanceName">SQL instance name</param>
        /// <param name="InitialCatalog">Database name</param>
        public void OpenSQLConnection(string InstanceName, string InitialCatalog)
        {
            // This overload and the next keep an already open connection and ignore the new
            // instance and database; CloseConnection must be called first to connect elsewhere.
            // A connection whose Open failed is not open, so it is replaced.
            if (conn == null || conn.State != ConnectionState.Open)
            {
                // Integrated Security=True authenticates as the Windows account running the
                // process, with Initial Catalog choosing the database.
                connectionString = "Data Source=" + InstanceName + ";Integrated Security=True;Initial Catalog=" + InitialCatalog + ";";
                conn = new SqlConnection(connectionString);
                conn.Open();
            }
        }

        /// <summary>
        /// Open SQL connection
        /// </summary>
        /// <param name="InstanceName">SQL instance name</param>
        /// <param name="InitialCatalog">Database name</param>
        /// <param name="Username">SQL username</param>
        /// <param name="Password">SQL password</param>
        public  void OpenSQLConnection(string InstanceName, string InitialCatalog, string Username, string Password)
        {
            if (conn == null || conn.State != ConnectionState.Open)
            {
                // Integrated Security=False with uid and pwd makes SQL Server use a SQL login
                // instead of the Windows account.
                connectionString = "Data Source=" + InstanceName + ";Integrated Security=False;Initial Catalog=" + InitialCatalog + ";uid=" + Username + ";pwd=" + Password + ";";
                conn = new SqlConnection(connectionString);
                conn.Open();
            }
        }

        /// <summary>
        /// Open SQL connection
        /// </summary>
        /// <param name="InstanceName">SQL instance name</param>        
        /// <param name="Username">SQL username</param>
        /// <param name="Password">SQL password</param>
        public bool OpenSQLConnection(string InstanceName, string Username, string Password)
        {
            // Unlike the catalog overloads, this always drops the current connection, even an open
            // one, before trying the new login.
            CloseConnection();
            try
            {
                connectionString = "Data Source=" + InstanceName + ";Integrated Security=False;uid=" + Username + ";pwd=" + Password + ";";
                conn = new SqlConnection(connectionString);
                conn.Open();
                return true;
            }
            catch (SqlException e) {
                return false;
            }
        }


        /// <summary>
        /// Fills a DataSet from a stored procedure call that has exactly one named parameter, with
        /// its value passed as a string.
        /// </summary>
        public DataSet GetStoredProcedure(string sqlParameterName, string SqlParameterValue)
        {
            using (SqlCommand command = new SqlCommand())
            {
                command.Connection = conn;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "";

                command.Parameters.Add(new SqlParameter(sqlParameterName, SqlParameterValue));

                // Fill opens the connection itself if it is closed, but it throws if conn is null.
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                DataSet dataset = new DataSet();
                adapter.Fill(dataset);

                return dataset;
            }
        }

        /// <summary>
        /// Runs arbitrary SQL text exactly as given and returns every result set it produces.
        /// </summary>
        public DataSet GetDatabaseRecords(string sqlCommand)
        {
            DataSet dataset = new DataSet();
            // A failure reaches the caller, so it is not taken for a query with no rows.
            using (SqlCommand command = new SqlCommand())
            {
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandText = sqlCommand;

                SqlDataAdapter adapter = new SqlDataAdapter(command);
                // Fill adds one DataTable per result set, so a statement that returns no result
                // set leaves the DataSet with no tables.
                adapter.Fill(dataset);

                return dataset;
            }
        }

        public int ExecuteNonQuery(string sqlCommand)
        {
            // Every exception, including one from a null or closed conn, is reported as -1.
            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = conn;
                    command.CommandType = CommandType.Text;
                    command.CommandText = sqlCommand;

                    // Returns the number of affected rows. ADO.NET also returns -1 for statements
                    // that affect no rows, so -1 from the catch cannot be told apart from that
                    // case.
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception e) {
                return -1;
            }
        }

        #region SMO Script

        /// <summary>
        /// Builds, for every listed table found in the database, its CREATE script followed by the
        /// scripts of its indexes, using options taken from the checkbox model.
        /// </summary>
        public StringBuilder GenerateScript(Server svr, string database,List<string> tables, Model.Model.OptionsSelected newOptions)
        {
            StringBuilder strsql = new StringBuilder();
            Scripter scripter = new Scripter(svr);
            Database db = svr.Databases[database];

            ScriptingOptions objScriptOptions = new ScriptingOptions();
            objScriptOptions.ScriptDrops = newOptions.chkScriptDrops;
            objScriptOptions.IncludeIfNotExists = newOptions.chkScriptIfExists;
            objScriptOptions.ClusteredIndexes = newOptions.chkClusteredIndexes;
            objScriptOptions.DriChecks = newOptions.chkDriChecks;
            objScriptOptions.DriClustered = newOptions.chkDriClustered;
            objScriptOptions.DriDefaults = newOptions.chkDriDefaults;
            objScriptOptions.DriForeignKeys = newOptions.chkDriForeignKeys;
            objScriptOptions.Indexes = newOptions.chkIndexes;
            objScriptOptions.DriIndexes = newOptions.chkDriIndexes;
            objScriptOptions.DriNonClustered = newOptions.chkNonClusteredIndexes;
            objScriptOptions.DriPrimaryKey = newOptions.chkDriPrimaryKeys;
            objScriptOptions.DriUniqueKeys = newOptions.chkDriUniqueKeys;
            objScriptOptions.DriWithNoCheck = newOptions.chkDriWithNoCheck;
            objScriptOptions.ExtendedProperties = newOptions.chkExtendedProperties;
            objScriptOptions.FullTextCatalogs = newOptions.chkFullTextCatalogs;
            objScriptOptions.FullTextIndexes = newOptions.chkFullTextIndexes;
            objScriptOptions.FullTextStopLists = newOptions.chkFullTextStopLists;
            // The No options exclude a feature when true, so a checked chkAssemblies leaves
            // assemblies out of the script.
            objScriptOptions.NoAssemblies = newOptions.chkAssemblies;
            objScriptOptions.NoCollation = newOptions.chkCollation;
            objScriptOptions.NoIdentities = newOptions.chkIdentities;
            objScriptOptions.NoFileStream = newOptions.chkFileStream;
            objScriptOptions.NoFileGroup = newOptions.chkFileGroup;
            objScriptOptions.NoFileStreamColumn = newOptions.chkFileStreamColumn;
            objScriptOptions.NoIndexPartitioningSchemes = newOptions.chkIndexPartitionSchemes;
            objScriptOptions.NoTablePartitioningSchemes = newOptions.chkTablePartitionSchemes;
            objScriptOptions.Triggers = newOptions.chkTriggers;
            objScriptOptions.NonClusteredIndexes = newOptions.chkNonClusteredIndexes;
            objScriptOptions.XmlIndexes = newOptions.chkXMLIndexes;

            // Each database table is compared with every name in the list, so a name listed twice
            // scripts that table twice.
            foreach (Table tb in db.Tables)
            {
                foreach (string t in tables)
                {
                    // Table names are normalized before comparing. For example, "[dbo].[Orders]"
                    // becomes "dbo.Orders" and then "Orders", while "[sales].[Orders]" only
                    // becomes "sales.Orders". The comparison is case-sensitive.
                    if (t == tb.ToString().Replace("[", "").Replace("]", "").Replace("dbo.", ""))
                    {
                        StringCollection tableScript = tb.Script(objScriptOptions);

                        foreach (string line in tableScript)
                        {
                            strsql.AppendLine(line);
                        }

                        // Index scripts are appended after the table's own lines, in the order SMO
                        // lists the indexes.
                        foreach (Index index in tb.Indexes)
                        {
                            StringCollection indexScript = index.Script(objScriptOptions);

                            foreach (string line in indexScript)
                            {
                                strsql.AppendLine(line);
                            }
                        }
                    }
                }
            }
            // Returns an empty builder when no table name matches.
            return strsql;
        }

        #endregion
    }
}
