// Stand-in for System.Data.OleDb over SQLite (Mono.Data.Sqlite): OleDbDataAdapter, only
// new OleDbDataAdapter(command) and Fill(DataSet), which loads the result into a table named "Table".
namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Adds (or refills) the table "Table" of the set; returns the number of rows read.</summary>
        public int Fill(DataSet dataSet)
        {
            if (dataSet == null)
                throw new ArgumentNullException("dataSet");
            if (SelectCommand == null)
                throw new InvalidOperationException("The SelectCommand property has not been initialized.");
            DataTable table = dataSet.Tables.Contains("Table") ? dataSet.Tables["Table"] : dataSet.Tables.Add("Table");
            int before = table.Rows.Count;
            OleDbDataReader reader = SelectCommand.ExecuteReader();
            try
            {
                table.Load(reader);
            }
            finally
            {
                reader.Close();
            }
            return table.Rows.Count - before;
        }
    }
}
