using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;


namespace ISCMS.DataAccess
{
  class Employee : Access
  {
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
          ds.Load(rdr,LoadOption.OverwriteChanges,"List") ;
          rdr.Close();
        }
          catch (Exception)
        {
            throw new ApplicationException("Data error.");
         }
        finally
        {
          con.Close();
        }
          return(ds);
      }
  
      
    }
}
