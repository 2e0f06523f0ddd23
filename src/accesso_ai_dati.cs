/*
 * Runs SQL queries against an Access database file, by default db.mdb beside the running assembly,
 * and returns the results as a DataSet. Every query opens its own OleDb connection through cn()
 * and closes it in a finally block, so instances keep no connection between calls. Both
 * EseguiComandoSQL overloads return null when the query fails; the first also binds ? parameters
 * by position, and the second passes back the error text. The two static XML documents are
 * shared by all code in the process.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;

using System.Data.OleDb;

using System.Xml;


namespace CreazioneOfferta
{
    public class accesso_ai_dati
    {
        /// <summary>
        /// Set once by the constructor and used only to build the connection string.
        /// </summary>
        private string pathDB = "";

        /// <summary>
        /// Nel caso in cui il costruttore venga invocato senza parametri viene preso il default,
        /// ovvero il DB db.mdb si trova nella cartella dell'applicazione
        /// </summary>
       public accesso_ai_dati()
        {
         
        pathDB = getCurrentFolder() + "\\db.mdb";

        } 

       public accesso_ai_dati(string path_db)
        {

            pathDB = path_db;

        }

       /// <summary>
/// Get The path of the executing application
/// </summary>
            public static string getCurrentFolder()
            {
             // Location is the full path of the assembly file, and GetDirectoryName removes the
             // file name, so C:\App\Offerta.exe gives C:\App.
             string AssemblyPathExecuting = Assembly.GetExecutingAssembly().Location;
             System.String DirectoryPathExecuting = Path.GetDirectoryName(AssemblyPathExecuting);
             return DirectoryPathExecuting;
            }
       
       
       /// <summary>
       /// Creazione della connessione al DB
       /// </summary>
        private OleDbConnection cn()
        {
            OleDbConnection con = new OleDbConnection();
            con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + pathDB;
            try
            {
                // If Open fails, the error only goes to the console and a closed connection is
                // returned; Fill then tries to open it again, so the failure surfaces there.
                con.Open();

            }


            catch (Exception e)
            {
                Console.WriteLine(e.Message);

            }

            return con;
        }



        /// <summary>
        /// Esegue una query di selezione, con gli eventuali parametri posizionali (?) passati
        /// nell'ordine in cui compaiono
        /// </summary>
        public DataSet EseguiComandoSQL(string sqlString, params object[] parametri)
        {
            DataSet ds = new DataSet();
            OleDbConnection con = cn();

            try
            {
                //Creazione dell'oggetto OleDbDataAdapter
                OleDbCommand cmd = new OleDbCommand(sqlString, con);
                foreach (object parametro in parametri)
                {
                    cmd.Parameters.AddWithValue("?", parametro);
                }
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
            }
            catch (Exception)
            {
                // Callers get null, not an empty DataSet, and must check for it.
                ds = null;


            }
            finally
            {
                //chiusura della connessione al DB
                con.Close();
            }
            return ds;
        }

        public DataSet EseguiComandoSQL(string sqlString,out string msg)
        {
            // Stays empty when the query succeeds.
            msg = "";
            DataSet ds = new DataSet();
            OleDbConnection con = cn();

            try
            {
                //Creazione dell'oggetto OleDbDataAdapter
                OleDbCommand cmd = new OleDbCommand(sqlString, con);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
            }
            catch (Exception e)
            {
            ds = null;

            msg = e.Message;



            }
            finally
            {
                //chiusura della connessione al DB
                con.Close();
            }
            return ds;
        }

        /// <summary>
        /// Created empty; nothing in this class loads them.
        /// </summary>
        public static XmlDocument x_conf = new XmlDocument();
        public static XmlDocument x_elenco_Clienti = new XmlDocument();
        
    }
}
