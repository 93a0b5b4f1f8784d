// Stand-in for SQL Server: runs the routines of src/, printing what a client gets.
using System;
using System.Linq;

namespace Microsoft.SqlServer.Server
{
  public class SqlContext
  {
    public static SqlPipe Pipe = new SqlPipe();
  }

  public class SqlPipe
  {
    public void SendResultsStart(SqlDataRecord record) => Print(record, record.GetName);
    public void SendResultsRow(SqlDataRecord record) => Print(record, record.GetValue);
    /// <summary>
    /// Does nothing in this stub, while SQL Server ends the result set and frees the pipe for
    /// further sends.
    /// </summary>
    public void SendResultsEnd() { }
    static void Print<T>(SqlDataRecord record, Func<int, T> column) =>
      Console.WriteLine(string.Join("\t", Enumerable.Range(0, record.FieldCount).Select(column)));
  }
}

public class SqlHost
{
  public static void Main(string[] args)
  {
    var routine = args.FirstOrDefault();
    if (routine == "Pipeline") StoredProcedures.Pipeline();
    else if (routine == "Streaming")
    {
      Console.WriteLine("num");
      foreach (object row in UserDefinedFunctions.Streaming())
      {
        UserDefinedFunctions.FillRow(row, out int num);
        Console.WriteLine(num);
      }
    }
    else Console.WriteLine("Pipeline\nStreaming");
  }
}
