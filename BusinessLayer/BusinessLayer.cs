/*
 * Passes connection, query, command and scripting requests straight to one DataAccess instance and
 * returns its results unchanged. Every method uses that same instance, so any connection state it
 * keeps is shared across calls. Its only logic of its own runs sp_columns for each named table and
 * copies names and lengths from the result into a DatabaseColumns object.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Microsoft.SqlServer.Management.Smo;
using static Model.Model;

namespace BusinessLayer
{
    public class BusinessLayer
    {
        /// <summary>
        /// Created with this object and never replaced, so every wrapper method below works through
        /// the same instance.
        /// </summary>
        DataAccess da = new DataAccess();
        Model.Model.OptionsSelected newOptions = new Model.Model.OptionsSelected();

        /// <summary>
        /// Only the one- and three-argument overloads return a bool from DataAccess; the other two
        /// return nothing to the caller.
        /// </summary>
        public bool OpenSQLConnection(string InstanceName)
        {
            return da.OpenSQLConnection(InstanceName);
        }

        public void OpenSQLConnection(string InstanceName,string InitialCatalog)
        {
            da.OpenSQLConnection(InstanceName,InitialCatalog);
        }

        public void OpenSQLConnection(string InstanceName, string InitialCatalog, string UserName, string Password)
        {
            da.OpenSQLConnection(InstanceName, InitialCatalog, UserName, Password);
        }

        public bool OpenSQLConnection(string InstanceName,string UserName,string Password)
        {
            return da.OpenSQLConnection(InstanceName,UserName,Password);
        }

        public void CloseConnection()
        {
            da.CloseConnection();
        }


        public DataSet GetDatabaseRecords(string sqlCommand)
        {
            return da.GetDatabaseRecords(sqlCommand);
        }

        public int ExecuteNonQuery(string sqlCommand)
        {
            return da.ExecuteNonQuery(sqlCommand);
        }            

        public StringBuilder GenerateScript(Server svr, string database, List<string> tables,OptionsSelected _newOptions)
        {
            return da.GenerateScript(svr, database, tables,_newOptions);
        }

        public void GenerateColumnChanges(List<string> tables)
        {
            // One DatabaseColumns object is reused for every table, row and column, so after the
            // loops it holds only the last values set; the method returns nothing.
            DatabaseColumns dc = new DatabaseColumns();

            foreach (string table in tables)
            {
                DataSet ds1 = new DataSet();
                DataTable dt1 = new DataTable();
                // Every table's lookup runs on the connection the caller opened.
                // Single quotes in the table name are doubled so the name stays inside the N'...'
                // literal passed to sp_columns; a null table is sent as an empty name rather than
                // throwing.
                ds1 = da.GetDatabaseRecords("exec sp_columns N'" + (table ?? string.Empty).Replace("'", "''") + "'");
                // Only the first table of the returned DataSet is read.
                dt1 = ds1.Tables[0];

                foreach (DataRow dr in dt1.Rows)
                {
                    foreach (DataColumn column in dt1.Columns)
                    {
                        dc.TableName = table;
                        dc.ColumnName = column.ColumnName;
                        // MaxLength here is the DataColumn's own limit in the result table, which
                        // is -1 when no limit is set.
                        dc.ColumnLength = column.MaxLength;
                    }                    
                }
            }
        }
    }
}
