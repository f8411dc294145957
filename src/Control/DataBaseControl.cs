/*
 * Runs raw SQL text against the database named by the Contratos_Zennono connection string. Each
 * call opens a fresh connection and closes it before returning. ExecuteReader_Sql buffers a
 * query's rows into a DataTable, while ExecuteNonQuery_Sql runs a command and discards its result.
 * Both use a 600-second timeout and pass exceptions on to the caller.
 */
using System.Data;
using System.Data.SqlClient;
using System;

namespace ContratoZennono.Control
{
    public class DataBaseControl
    {
        public DataTable ExecuteReader_Sql(string qry)
        {
            DataTable dt = new DataTable();

            using (SqlConnection cn = new SqlConnection(ConectionString()))
            {
                SqlCommand cmd = new SqlCommand(qry, cn);
                cmd.CommandTimeout = 600;
                cn.Open();

                try
                {
                    SqlDataReader sdr = cmd.ExecuteReader();

                    // Load reads every row before the finally block closes the connection, so the
                    // returned table stays usable after the connection is gone.
                    dt.Load(sdr);

                    return dt;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    cn.Close();
                }
            }
        }
        public void ExecuteNonQuery_Sql(string qry)
        {
            using (SqlConnection cn = new SqlConnection(ConectionString()))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(qry, cn);
                    cmd.CommandTimeout = 600;

                    cn.Open();

                    cmd.ExecuteNonQuery();

                    return;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    cn.Close();
                }
            }
        }
        private string ConectionString()
        {
            return System.Configuration.ConfigurationManager.ConnectionStrings["Contratos_Zennono"].ConnectionString;
        }
    }
}
