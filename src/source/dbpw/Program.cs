/*
 * Sets a password on the Jet database file named by the first command-line argument by opening it
 * exclusively and running ALTER DATABASE PASSWORD.
 */
using System;
using System.Data.OleDb;

namespace SetDBPW2
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                // Without a file path there is nothing to open, so the program exits silently.
                return;
            }
            try
            {
                OleDbConnectionStringBuilder obBuilder = new OleDbConnectionStringBuilder();
                obBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
                obBuilder.DataSource = args[0];
                // Mode 12 requests exclusive access, which Jet requires before it will change a
                // database password.
                obBuilder["Mode"] = "12";
                OleDbConnection obCon = new OleDbConnection(obBuilder.ConnectionString);
                obCon.Open();
                OleDbCommand obCmd = obCon.CreateCommand();
                // The new password comes first and the current one second, so the empty brackets
                // make this succeed only on a database with no password yet.
                obCmd.CommandText = "ALTER DATABASE PASSWORD [NEW_DB_PASSWORD] []";
                obCmd.ExecuteNonQuery();
                obCon.Close();
            }
            catch (OleDbException e)
            {
                // Only OLE DB errors are caught and printed; any other exception ends the program.
                Console.WriteLine("Open failed...."+ e.ToString());
            }
        }
    }
}
