/*
 * Runs raw SQL text against the database named by the "con" connection string, through one
 * connection per instance that each query method opens before its work and closes afterward. Every
 * query method catches any exception, writes its message to the console and returns a fallback:
 * -1, "-1", the table or set as filled so far, or false.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;

public class DataAccessLayer
{
    /// <summary>
    /// The one connection is reused by every call; the other fields are overwritten on each query.
    /// </summary>
    SqlConnection con;
    SqlCommand cmd;
    DataTable dt;
    DataSet ds;
    SqlDataAdapter adapter;
    SqlDataReader dr;

    public DataAccessLayer()
    {
        // A missing "con" entry makes the indexer return null, so ToString throws here.
        con = new SqlConnection(ConfigurationManager.ConnectionStrings["con"].ToString());      
    }

    public void openconnection()
    {
        // The state check keeps Open from throwing when the connection is already open.
        if (con.State == ConnectionState.Closed)
            con.Open();
    }

    public void closeconnection()
    {
        if (con.State == ConnectionState.Open)
            con.Close();
    }

    public int executenonquery(string query)
    {
        try
        {
            openconnection();
            cmd = new SqlCommand(query, con);
            int rows_count = cmd.ExecuteNonQuery();
            closeconnection();
            return rows_count;
        }
        catch (Exception exc)
        {
            Console.WriteLine(exc.Message);
            return -1;
        }
    }

    public string executescalar(string query)
    {
        try
        {
            openconnection();
            cmd = new SqlCommand(query, con);
            // A query with no result row makes ExecuteScalar return null, ToString throws, and the
            // catch returns "-1".
            string r = cmd.ExecuteScalar().ToString();
            closeconnection();
            return r;
        }
        catch (Exception exc)
        {
            Console.WriteLine(exc.Message);
            return "-1";
        }
    }
    public DataTable filldatatable(string query)
    {
        dt = new DataTable();
        try
        {
            openconnection();
            adapter = new SqlDataAdapter(query, con);
            // Fill leaves an already open connection open, so the explicit close below releases
            // it.
            adapter.Fill(dt);
            closeconnection();
            return dt;
        }
        catch (Exception exc)
        {
            Console.WriteLine(exc.Message);
            return dt;
        }
    }

    public DataSet filldataset(string query)
    {
        ds = new DataSet();
        try
        {
            openconnection();
            adapter = new SqlDataAdapter(query, con);
            adapter.Fill(ds);
            closeconnection();
            return ds;
        }
        catch (Exception exc)
        {
            Console.WriteLine(exc.Message);
            return ds;
        }
    }

    public Boolean filldatareader(string query)
    {
        try
        {
            openconnection();
            cmd = new SqlCommand(query, con);
            dr = cmd.ExecuteReader();
            // Only whether any row exists is returned; no row is read.
            if (dr.HasRows)
            {
                closeconnection();
                return true;
            }
            else
            {
                closeconnection();
                return false;
            }
        }
        catch (Exception exc)
        {
            Console.WriteLine(exc.Message); return false;
        }
    }
}
