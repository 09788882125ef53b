// Stand-in for the servo amplifier device (NOT part of the product): console start of StandInAmplifier.
// Usage: mono AmpStandIn.exe [--port N] [--axes 1,2,...]   (default 127.0.0.1:60000, axis 1)
using System;
using System.Linq;
using System.Threading;

namespace AmpStandIn
{
  internal static class Program
  {
    private static int Main(string[] args)
    {
      int port = 60000;
      int[] axes = { 1 };
      for (int i = 0; i < args.Length; i += 2)
      {
        if (i + 1 >= args.Length) args[i] = "";
        if (args[i] == "--port") port = int.Parse(args[i + 1]);
        else if (args[i] == "--axes") axes = args[i + 1].Split(',').Select(s => Convert.ToInt32(s, 16)).ToArray();
        else
        {
          Console.Error.WriteLine("usage: AmpStandIn.exe [--port N] [--axes 1,2,...]");
          return 2;
        }
      }
      StandInAmplifier amp = new StandInAmplifier(port, axes).Start();
      Console.WriteLine("AmpStandIn (stand-in servo amplifier, ID {0}) listening on 127.0.0.1:{1}, axes {2}",
        StandInAmplifier.AmpId, amp.Port, string.Join(",", axes.Select(a => a.ToString("X"))));
      Thread.Sleep(Timeout.Infinite);
      return 0;
    }
  }
}
