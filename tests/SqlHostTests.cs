/*
 * Runs SqlHost.Main for one routine with the console output captured, and compares that text with
 * a header line followed by one line per row.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class SqlHostTests
{
  static string Run(string routine)
  {
    var output = new StringWriter();
    Console.SetOut(output);
    SqlHost.Main(new[] { routine });
    return output.ToString();
  }

  [Fact]
  public void PipelineSendsColnameThen30000Hello()
  {
    Assert.Equal("colname\n" + string.Concat(Enumerable.Repeat("Hello\n", 30000)), Run("Pipeline"));
  }

  [Fact]
  public void StreamingFills0To29999WithThreeStalls()
  {
    var clock = System.Diagnostics.Stopwatch.StartNew();
    Assert.Equal("num\n" + string.Concat(Enumerable.Range(0, 30000).Select(num => num + "\n")), Run("Streaming"));
    // The Streaming run must also take at least 300 seconds of wall-clock time.
    Assert.True(clock.Elapsed.TotalSeconds >= 300);
  }
}
