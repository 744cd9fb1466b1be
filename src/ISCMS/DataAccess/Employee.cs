/*
 * Reads and writes the Employee table over OleDb and builds on Access for its connection fields
 * and its Fill and Execute helpers. GetList opens its own connection and loads every row. The
 * other methods pass SQL with "?" placeholders to the inherited helpers. OleDb binds parameters by
 * position, so the parameter order must match the placeholders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;


namespace ISCMS.DataAccess
{
  class Employee : Access
  {
    /// <summary>
    /// Returns a DataSet holding a single table named "List" with all employees.
    /// </summary>
    public DataSet GetList()
      {
        DataSet ds = new DataSet(); 
        con = new OleDbConnection(connection);
        dsCommand = new OleDbCommand();
        dsCommand.Connection = con;
        
        try
        {
          con.Open();
          dsCommand.CommandText = "select * from Employee";
          IDataReader rdr=dsCommand.ExecuteReader();
          ds.Tables.Add("List");
          // OverwriteChanges replaces any existing values in the "List" table with the ones read
          // from the database.
          ds.Load(rdr,LoadOption.OverwriteChanges,"List") ;
          rdr.Close();
        }
          catch (Exception)
        {
            // Any failure becomes this generic exception, and the original exception is discarded.
            throw new ApplicationException("Data error.");
         }
        finally
        {
          // Runs on both success and failure, so the connection is closed before the exception
          // propagates.
          con.Close();
        }
          return(ds);
      }

    public DataSet GetRecord(int employee_ID)
      {
        return this.Fill("select * from Employee where Employee_ID = ?", CommandType.Text, new OleDbParameter("@Employee_ID", employee_ID));
      }

    public int Insert(string employee_Name, string employee_Address, string employee_Email)
      {
        return this.Execute("insert into Employee (Employee_Name, Employee_Address, Employee_Email) values (?, ?, ?)",
          new OleDbParameter("@Employee_Name", employee_Name),
          new OleDbParameter("@Employee_Address", employee_Address),
          new OleDbParameter("@Employee_Email", employee_Email));
      }

    public int Update(int employee_ID, string employee_Name, string employee_Address, string employee_Email)
      {
        // The ID parameter comes last to match the WHERE placeholder, because the names are not
        // used for binding.
        return this.Execute("update Employee set Employee_Name = ?, Employee_Address = ?, Employee_Email = ? where Employee_ID = ?",
          new OleDbParameter("@Employee_Name", employee_Name),
          new OleDbParameter("@Employee_Address", employee_Address),
          new OleDbParameter("@Employee_Email", employee_Email),
          new OleDbParameter("@Employee_ID", employee_ID));
      }
  
      
    }
}
