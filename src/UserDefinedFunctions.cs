using System;
using System.Collections;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using System.Threading;
public class UserDefinedFunctions
{
  [SqlFunction(FillRowMethodName="FillRow",TableDefinition="num int")]
  public static IEnumerable Streaming()
  {
     int[] values = new int[30000];
     // Values run from 0 to 29999.
     for (int i = 0; i < values.Length; i++) values[i] = i;
     return values;
  }
  public static void FillRow(Object obj, out int intCol)
  {
     intCol = (int)obj;
     // Each sleep delays the row being filled, so output stalls before the first row and after 10000 and 20000 rows.
     if (intCol == 10000 || intCol == 0 || intCol == 20000) Thread.Sleep(100000);
  }
}
