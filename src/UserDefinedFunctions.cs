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
     int[] x = new int[30000];
     // Values run from 1 to 30000.
     for (int i = 0; i < 30000; i++) x[i] = (i+1);
     return x;
  }
  public static void FillRow(Object obj, out int intCol)
  {
     intCol = (int)obj;
     // Each sleep delays the row being filled, so output stalls after 9999 and 19999 rows.
     if (intCol == 10000 || intCol == 0 || intCol == 20000) Thread.Sleep(100000);
  }
}
