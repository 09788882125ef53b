// Stand-in for the analysis DLL of the recommended-value tuning (041 SS01062), which the program loads from
// <program folder>/<Name_Directory_PTuning_Analysis>/<Name_File_Analysis_Dll> and whose class <Name_File_Analysis_DllClass>
// it calls after each trial (NOT part of the product; the DLL itself cannot be had). Interface only, as 041's AnalysisThread
// and DuringTuningSeq use it: Execute(folder, input1, input2, input3, output1) returns 0 and appends the trial's row to
// output1 in <folder>:
//   input1  condition file: "1,<direction>", "2,<mode>", then "<n>,<value>" parameters
//   input2  amplifier parameter file: "0x<address>,0x<len>,0x<value>,<symbol>,..." rows
//   input3  trace file of the trial: "SamplingCycleTime,<cycles>,<ms>" and the rows under [BufferPointInfo]'s
//           "Point,A_CH1,..." header (values in ''); A_CH1 is the response
//   output1 heading line, then per trial "trial,next step,next execution,completed,error,final,<adjusted values>,
//           settling time[ms],overshoot,position deviation"
// The tuned parameters are the gains in Tuned (found by symbol in input2). Each step raises them by 10 % per execution
// while the overshoot stays within the mode's limit (mode 0: 2 %, else 10 % of the move); a larger overshoot takes them
// back by 10 % and ends the step, as do Executions executions. After Steps steps the trial's row is marked completed and a
// final row follows with the trial of the shortest settling time and its values. A trace without movement is an error
// row that repeats the step. Returns 1 when a file cannot be read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

public class Analysis
{
  private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
  private static readonly string[] Tuned = { "KP1", "KVP1" };
  private const int Steps = 3, Executions = 3;

  public int Execute(string folder, string input1, string input2, string input3, string output1)
  {
    try
    {
      string outPath = Path.Combine(folder, output1);
      List<string[]> rows = File.ReadAllLines(outPath).Skip(1).Where(l => l.Trim().Length > 0).Select(l => l.Split(',')).ToList();
      int mode = (int)Value(File.ReadAllLines(Path.Combine(folder, input1))[1].Split(',')[1]);
      decimal[] gains = rows.Count > 0
        ? rows.Last().Skip(6).Take(Tuned.Length).Select(v => decimal.Parse(v, Inv)).ToArray()
        : Gains(File.ReadAllLines(Path.Combine(folder, input2)));
      int step = rows.Count > 0 ? int.Parse(rows.Last()[1]) : 1, exec = rows.Count > 0 ? int.Parse(rows.Last()[2]) : 1;
      double[] measured = Measure(File.ReadAllLines(Path.Combine(folder, input3)));

      var lines = new List<string>();
      if (rows.Count == 0) lines.Add("Count,Step,Exec,Complete,Error,Final," + string.Join(",", Tuned) + ",Settling,Overshoot,Deviation");
      int trial = rows.Count + 1;
      if (measured == null)
      {
        lines.Add(Row(trial, step, exec, 0, 1, 0, gains, new[] { double.NaN, double.NaN, double.NaN }));
      }
      else
      {
        bool over = measured[1] > (mode == 0 ? 0.02 : 0.10) * measured[3];
        decimal factor = over ? 0.9m : 1.1m;
        decimal[] next = gains.Select(g => Math.Max(1, Math.Round(g * factor))).ToArray();
        bool stepEnds = over || exec >= Executions;
        bool done = stepEnds && step >= Steps;
        int nextStep = stepEnds && !done ? step + 1 : step, nextExec = stepEnds ? (done ? exec : 1) : exec + 1;
        lines.Add(Row(trial, nextStep, nextExec, done ? 1 : 0, 0, 0, next, measured));
        if (done)
        {
          // 最終行: 整定時間の最も短い試行（エラーの試行を除く）と、その試行で使ったゲイン
          var trials = rows.Where(r => r[4] == "0").Select(r => new { No = int.Parse(r[0]), Settle = double.Parse(r[6 + Tuned.Length], Inv), Row = r }).ToList();
          int best = trial;
          double bestSettle = measured[0];
          decimal[] bestGains = gains;
          foreach (var t in trials)
          {
            if (t.Settle < bestSettle)
            {
              best = t.No;
              bestSettle = t.Settle;
              // 試行 k のゲインは k-1 行目が決めた値（1 回目は入力ファイル2の値）
              bestGains = t.No == 1 ? Gains(File.ReadAllLines(Path.Combine(folder, input2)))
                : rows[t.No - 2].Skip(6).Take(Tuned.Length).Select(v => decimal.Parse(v, Inv)).ToArray();
            }
          }
          double[] bestMeasured = best == trial ? measured : rows[best - 1].Skip(6 + Tuned.Length).Take(3).Select(v => double.Parse(v, Inv)).ToArray();
          lines.Add(Row(best, step, exec, 1, 0, 1, bestGains, bestMeasured));
        }
      }
      File.AppendAllLines(outPath, lines);
      return 0;
    }
    catch (Exception ex)
    {
      Console.Error.WriteLine(ex.Message);
      return 1;
    }
  }

  private static decimal Value(string s)
  {
    return decimal.Parse(s.Trim(), Inv);
  }

  /// <summary>パラメータファイルから調整するゲインの今の値（記号で探す）</summary>
  private static decimal[] Gains(string[] paramFile)
  {
    var found = new Dictionary<string, decimal>();
    foreach (string line in paramFile)
    {
      string[] f = line.Split(',');
      if (f.Length > 3 && f[0].StartsWith("0x") && Tuned.Contains(f[3].Trim()))
      {
        found[f[3].Trim()] = Convert.ToInt64(f[2].Substring(2), 16);
      }
    }
    return Tuned.Select(s => found[s]).ToArray();
  }

  /// <summary>
  /// 応答 A_CH1 から 整定時間[ms]、オーバーシュート、位置偏差、移動量 を求める（動きが無ければ null）。
  /// 最終値は末尾 5 % の平均。移動量は最終値と先頭の差、オーバーシュートは最終値を移動方向に越えた最大、
  /// 整定時間は最終値から移動量の 2 % を外れた最後の点まで、位置偏差は末尾 5 % の振れ幅。
  /// </summary>
  private static double[] Measure(string[] trace)
  {
    double cycle = 1;
    int start = -1;
    for (int i = 0; i < trace.Length; i++)
    {
      string[] f = Fields(trace[i]);
      if (f[0] == "SamplingCycleTime" && f.Length > 2) double.TryParse(f[2], NumberStyles.Float, Inv, out cycle);
      if (f[0] == "Point" && i > 0) start = i + 1;
    }
    var y = new List<double>();
    for (int i = start; start > 0 && i < trace.Length; i++)
    {
      string[] f = Fields(trace[i]);
      double v;
      if (f.Length > 1 && double.TryParse(f[1], NumberStyles.Float, Inv, out v)) y.Add(v);
    }
    if (y.Count < 20) return null;
    int tail = Math.Max(1, y.Count / 20);
    double final = y.Skip(y.Count - tail).Average();
    double move = final - y[0];
    if (Math.Abs(move) < 1e-9) return null;
    double dir = Math.Sign(move);
    double overshoot = Math.Max(0, y.Max(v => (v - final) * dir));
    int last = 0;
    for (int i = 0; i < y.Count; i++) if (Math.Abs(y[i] - final) > 0.02 * Math.Abs(move)) last = i + 1;
    double deviation = y.Skip(y.Count - tail).Max() - y.Skip(y.Count - tail).Min();
    return new[] { last * cycle, overshoot, deviation, Math.Abs(move) };
  }

  /// <summary>トレースファイルの一行（値は ' で囲まれる）</summary>
  private static string[] Fields(string line)
  {
    return line.Split(',').Select(v => v.Trim().Trim('\'')).ToArray();
  }

  private static string Row(int trial, int step, int exec, int complete, int error, int final, decimal[] gains, double[] m)
  {
    return string.Join(",", new[] { trial, step, exec, complete, error, final }.Select(v => v.ToString(Inv))
      .Concat(gains.Select(g => g.ToString(Inv)))
      .Concat(m.Take(3).Select(v => double.IsNaN(v) ? "NaN" : v.ToString("0.###", Inv))));
  }
}
