// Stand-in for the two outside analysis tools of frequency-response tuning (040 SS01061), NOT part of the product (the
// tools themselves cannot be had). One exe, placed twice by the main build as freqA/FreqResNormal.exe and
// freqA/FreqResExtension.exe. Called interface only, as 040's AnalyzeThread starts it: working directory = the cache
// folder, arguments = the quoted full paths of the input files and then of the output files (3 + 4 for the normal
// analysis, 3 + 9 for the extended one). Exit code 0 when the outputs are written, 1 on bad arguments or unreadable
// input, 2 when the measurement holds no usable response; outputs are removed first, so a failed run leaves none.
//
// Normal (in: parameter file .ap1, tuning settings, 057 measurement file; out: parameter file, result settings,
// measured response, model response). From the measured gain/phase ([TemporaryFile2]) with g0 = gain at the lowest
// frequency: fc = first frequency where the gain is 3 dB below g0 (the mechanics' corner). Gains from fc:
// KVP1 = fc [Hz], KP1 = 2*pi*fc/4 [1/s], TVI1 = 4/(2*pi*fc) [0.1 ms], TCFIL1 = 4*fc [Hz]. Result settings (6 lines):
// Complete 1, frequency range, limits lower = max(10, lowest frequency) and upper = highest frequency whose gain is
// within 40 dB of the peak (<= 5000), resolution index = finest of 10/20/40/100 points/decade that gives <= 30 points,
// misalignment prevention 1 when the peak is 3 dB above g0. Fewer than 8 valid points: Complete 0 and the next
// frequency range (range + 1, longer sampling), parameters unchanged; at range 3 the run fails.
//
// Extended (in: parameter file, tuning settings, 057 extended measurement file; out: 01 parameter file, 08 candidate
// summary, 02 result settings, 03-07 candidate responses, 09 log). The measured open loop L is scaled by the candidate
// factors k (0.5, 0.71, 1, 1.41, 2); the phase margin is 180 + phase where k*|L| falls to 0 dB (at the top of the band
// if it never does). The largest k with a margin >= 45 deg (else 0.5) scales KP1, KVP1, TCFIL1 by k and TVI1 by 1/k.
// Result settings (4 lines): limits fc/10 .. fc*10 (10..5000 Hz) around that crossover fc, resolution index as above,
// misalignment prevention as measured.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FreqResTool
{
  internal static class Program
  {
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    private static readonly int[] PointsPerDecade = { 10, 20, 40, 100 };
    private static readonly double[] Candidates = { 0.5, 0.71, 1, 1.41, 2 };

    private static int Main(string[] args)
    {
      if (args.Length != 7 && args.Length != 12)
      {
        Console.Error.WriteLine("usage: <3 input files> <4 output files (normal) | 9 output files (extended)>");
        return 1;
      }
      foreach (string output in args.Skip(3)) File.Delete(output);
      try
      {
        return args.Length == 7 ? Normal(args) : Extension(args);
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine(ex.Message);
        return 1;
      }
    }

    private static int Normal(string[] files)
    {
      var m = new Measurement(files[2]);
      double range = m.Head[2][0];
      double[][] pts = m.Rows.Skip(1).Where(r => Valid(r, 3)).ToArray();   // 先頭は点数の行
      if (pts.Length < 8)
      {
        if (range >= 3) { Console.Error.WriteLine("no usable response at frequency range 3"); return 2; }
        File.Copy(files[0], files[3]);
        File.WriteAllLines(files[4], new[] { "0", F(range + 1), "0", "0", "0", "0" });
        return 0;
      }
      double g0 = pts[0][1], peak = pts.Max(r => r[1]);
      double fc = (pts.FirstOrDefault(r => r[1] <= g0 - 3) ?? pts.Last())[0];
      double lower = Math.Max(10, Math.Ceiling(pts[0][0]));
      double upper = Math.Max(lower, Math.Min(5000, Math.Floor(pts.Where(r => r[1] >= peak - 40).Max(r => r[0]))));
      WriteParameters(files[0], files[3], fc, 1);
      File.WriteAllLines(files[4], new[] { "1", F(range), F(lower), F(upper), F(Resolution(lower, upper)), peak >= g0 + 3 ? "1" : "0" });
      m.Write(files[5], pts.Where(r => r[0] >= lower && r[0] <= upper).Select(r => F(r[0], r[1], r[2])));
      m.Write(files[6], pts.Select(r => F(r[0], g0 - 10 * Math.Log10(1 + Math.Pow(r[0] / fc, 2)), -Math.Atan(r[0] / fc) * 180 / Math.PI)));
      return 0;
    }

    private static int Extension(string[] files)
    {
      var m = new Measurement(files[2]);
      double[][] pts = m.Rows.Where(r => Valid(r, 5)).ToArray();
      if (pts.Length == 0) { Console.Error.WriteLine("no usable response"); return 2; }
      var log = new List<string> { "parameters " + files[0], "settings " + files[1], "measurement " + files[2] + ", " + pts.Length + " points" };
      var summary = new List<string> { "k,crossover[Hz],phase margin[deg]" };
      double chosen = Candidates[0], chosenFc = 0;
      for (int c = 0; c < Candidates.Length; c++)
      {
        double k = Candidates[c], db = 20 * Math.Log10(k);
        double[] cross = pts.FirstOrDefault(r => r[1] + db <= 0) ?? pts.Last();
        double margin = 180 + Wrap(cross[2]);
        summary.Add(F(k, cross[0], margin));
        if (c == 0) chosenFc = cross[0];
        if (margin >= 45) { chosen = k; chosenFc = cross[0]; }
        m.Write(files[6 + c], pts.Select(r => Candidate(r, db)));
      }
      summary.Add("chosen," + F(chosen));
      log.Add("chosen k = " + F(chosen) + ", crossover " + F(chosenFc) + " Hz");
      WriteParameters(files[0], files[3], 0, chosen);
      File.WriteAllLines(files[4], summary);
      double lower = Math.Max(10, Math.Floor(chosenFc / 10)), upper = Math.Max(lower, Math.Min(5000, Math.Ceiling(chosenFc * 10)));
      File.WriteAllLines(files[5], new[] { F(lower), F(upper), F(Resolution(lower, upper)), F(m.Head[9][0]) });
      File.WriteAllLines(files[11], log);
      return 0;
    }

    /// <summary>候補の応答: 開ループ k*L（位相はそのまま）、閉ループ kL/(1+kL)</summary>
    private static string Candidate(double[] r, double db)
    {
      double mag = Math.Pow(10, (r[1] + db) / 20), ph = r[2] * Math.PI / 180;
      double lr = mag * Math.Cos(ph), li = mag * Math.Sin(ph), d = (1 + lr) * (1 + lr) + li * li;
      double tr = (lr * (1 + lr) + li * li) / d, ti = li / d;
      return F(r[0], r[1] + db, r[2], 10 * Math.Log10(tr * tr + ti * ti), Math.Atan2(ti, tr) * 180 / Math.PI);
    }

    /// <summary>
    /// パラメータファイル（.ap1）の [Parameter] 行（アドレス,長さ,値,記号,...）のうちゲインを書き換えて写す。
    /// fc &gt; 0 なら fc から求め、そうでなければ今の値を k 倍する（TVI1 は 1/k 倍）
    /// </summary>
    private static void WriteParameters(string input, string output, double fc, double k)
    {
      var lines = File.ReadAllLines(input);
      for (int i = 0; i < lines.Length; i++)
      {
        string[] f = lines[i].Split(',');
        // ゲインの行だけを読む（ほかの行には 8 バイトを超える文字列の値もある）
        if (f.Length < 4 || !f[0].StartsWith("0x") || !f[2].StartsWith("0x") || Array.IndexOf(new[] { "KVP1", "KP1", "TVI1", "TCFIL1" }, f[3]) < 0) continue;
        double now = Convert.ToInt64(f[2].Substring(2), 16), value;
        switch (f[3])
        {
          case "KVP1": value = fc > 0 ? fc : now * k; value = Clip(value, 1, 2000); break;
          case "KP1": value = fc > 0 ? 2 * Math.PI * fc / 4 : now * k; value = Clip(value, 1, 3000); break;
          case "TVI1": value = fc > 0 ? 4 / (2 * Math.PI * fc) * 1e4 : now / k; value = Clip(value, 5, 10000); break;
          case "TCFIL1": value = fc > 0 ? 4 * fc : now * k; value = Clip(value, 0, 5000); break;
          default: continue;
        }
        f[2] = "0x" + ((long)Math.Round(value)).ToString("X" + (f[2].Length - 2));
        lines[i] = string.Join(",", f);
      }
      File.WriteAllLines(output, lines);
    }

    /// <summary>[lower, upper] に 30 点以下で収まる最も細かい分解能（表 10/20/40/100 点/デケードの番号）</summary>
    private static int Resolution(double lower, double upper)
    {
      int index = PointsPerDecade.Length - 1;
      while (index > 0 && PointsPerDecade[index] * Math.Log10(upper / lower) > 30) index--;
      return index;
    }

    private static double Clip(double v, double min, double max) { return Math.Max(min, Math.Min(max, v)); }

    private static double Wrap(double deg) { while (deg > 0) deg -= 360; while (deg <= -360) deg += 360; return deg; }

    private static bool Valid(double[] r, int n) { return r.Length >= n && r.Take(n).All(v => !double.IsNaN(v) && !double.IsInfinity(v)); }

    private static string F(params double[] v) { return string.Join(",", v.Select(x => x.ToString("0.####", Inv))); }

    /// <summary>057 のシステム解析ファイル: [TemporaryFile1] の条件行と [TemporaryFile2] の結果行（値は ' で囲まれることがある）</summary>
    private sealed class Measurement
    {
      private readonly string[] lines;
      private readonly int resultsAt;
      public readonly double[][] Head, Rows;

      public Measurement(string path)
      {
        lines = File.ReadAllLines(path);
        int conditionsAt = Array.IndexOf(lines, "[TemporaryFile1]");
        resultsAt = Array.IndexOf(lines, "[TemporaryFile2]");
        if (conditionsAt < 0 || resultsAt < conditionsAt) throw new InvalidDataException(path + ": not a system analysis file");
        Head = lines.Skip(conditionsAt + 1).Take(resultsAt - conditionsAt - 1).Select(Parse).ToArray();
        Rows = lines.Skip(resultsAt + 1).Where(l => l.Trim().Length > 0).Select(Parse).ToArray();
      }

      private static double[] Parse(string line)
      {
        return line.Split(',').Select(v => { double d; return double.TryParse(v.Trim().Trim('\''), NumberStyles.Float, Inv, out d) ? d : double.NaN; }).ToArray();
      }

      /// <summary>同じ見出し・条件で、結果行を rows に替えたファイルを書く</summary>
      public void Write(string path, IEnumerable<string> rows)
      {
        File.WriteAllLines(path, lines.Take(resultsAt + 1).Concat(rows));
      }
    }
  }
}
