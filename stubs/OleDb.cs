// Stand-in for Windows' Jet OLE DB provider; keeps db.mdb's password in db.mdb.pw.
using System.Data.Common;
using System.IO;

namespace System.Data.OleDb
{
    class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string Provider
        {
            set { this["Provider"] = value; }
        }

        public string DataSource
        {
            set { this["Data Source"] = value; }
        }
    }

    class OleDbConnection
    {
        string dataSource;

        public OleDbConnection(string connectionString)
        {
            dataSource = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }

        public void Open()
        {
            if (!File.Exists(dataSource) || File.Exists(dataSource + ".pw"))
            {
                throw new OleDbException();
            }
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand { dataSource = dataSource };
        }

        public void Close()
        {
        }
    }

    class OleDbCommand
    {
        public string CommandText;
        internal string dataSource;

        /// <summary>
        /// Unlike OleDb, which returns an int row count, this stub returns nothing and writes the
        /// text after CommandText's first bracket, up to the next, to the .pw file.
        /// </summary>
        public void ExecuteNonQuery()
        {
            File.WriteAllText(dataSource + ".pw", CommandText.Split('[', ']')[1]);
        }
    }

    class OleDbException : Exception
    {
    }
}
