using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using System.Threading;
public class StoredProcedures
{
[SqlProcedure]
public static void Pipeline()
{
    SqlMetaData[] columns = new SqlMetaData[1];
    // The five-character column width exactly fits the value "Hello" set below.
    columns[0] = new SqlMetaData("colname", SqlDbType.NVarChar, 5);

    SqlDataRecord record = new SqlDataRecord(columns);

    record.SetSqlString(0, "Hello");
    SqlPipe pipe = SqlContext.Pipe;
    // Only the metadata is sent here; rows follow through SendResultsRow until SendResultsEnd
    // closes the result set.
    pipe.SendResultsStart(record);

    // The same record is sent each time, so every row carries "Hello".
    for (int i = 0; i < 10000; i++) { pipe.SendResultsRow(record); }
    // This loop sends nothing, so the client waits between batches while the result set stays
    // open.
    for (long i = 0, spin = 0; i < 10000000000; i++) { spin++; }
    for (int i = 0; i < 10000; i++) { pipe.SendResultsRow(record); }
    for (int i = 0; i < 10000; i++) { pipe.SendResultsRow(record); }
    pipe.SendResultsEnd();
    // The sleep comes after SendResultsEnd, so all rows are already sent when it starts.
    Thread.Sleep(10000);
}
}
