// Stand-in for freqA.exe, the outside frequency-response conversion tool that system analysis (057 SS06300) starts
// (NOT part of the product; the tool itself cannot be had). Called interface only, as 057 uses it: started without
// arguments in <DataFolder>/freqA, it reads the measurement files 057 writes there and writes the result files 057 reads:
//   _sysan<n>1.csv (standard measurement)  -> _sysan<n>2.csv   header line, then "frequency[Hz],gain[dB],phase[deg]"
//   hpsysana_before.csv (extended)         -> hpsysana_after.csv  header line, then "f,open gain,open phase,close gain,close phase[,torque limit]"
// Standard: the amplifier excites with a +-torque M-sequence (10-bit LFSR x^10+x^7+1, seed 1, first <points> bits
// repeated), sampled every samplingCycle[ms] x 2^range; the response (speed) is column 1 of each point. The response is
// the ratio of the DFTs of response and excitation. Extended: each point holds the input and output phasors.
// Exit code 0 on success, 1 when a file cannot be converted.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace FreqA
{
  internal static class Program
  {
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    private static int Main()
    {
      try
      {
        string dir = Environment.CurrentDirectory;
        foreach (string input in Directory.GetFiles(dir, "_sysan*1.csv"))
        {
          string output = input.Substring(0, input.Length - "1.csv".Length) + "2.csv";
          File.WriteAllLines(output, ConvertNormal(File.ReadAllLines(input)));
        }
        string before = Path.Combine(dir, "hpsysana_before.csv");
        if (File.Exists(before))
        {
          File.WriteAllLines(Path.Combine(dir, "hpsysana_after.csv"), ConvertExtension(File.ReadAllLines(before)));
        }
        return 0;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine(ex.Message);
        return 1;
      }
    }

    private static double[] Row(string line)
    {
      return line.Split(',').Select(v => double.Parse(v.Trim(), Inv)).ToArray();
    }

    /// <summary>標準測定: 3 行の条件、6 行の制御ループパラメータ、SW 2 行、区切り 1 行、トリガ、点数、点（番号,応答,トルク制限中）</summary>
    private static IEnumerable<string> ConvertNormal(string[] lines)
    {
      double cycleMs = Row(lines[0])[0];
      double torque = Row(lines[1])[0];
      int range = (int)Row(lines[2])[0];
      int points = (int)Row(lines[13])[0];
      double[] y = new double[points];
      for (int i = 0; i < points; i++) y[i] = Row(lines[14 + i])[1];
      double[] u = new double[points];
      int lfsr = 1;
      for (int i = 0; i < points; i++)
      {
        u[i] = (lfsr & 1) != 0 ? torque : -torque;
        int bit = ((lfsr >> 0) ^ (lfsr >> 3)) & 1;
        lfsr = (lfsr >> 1) | (bit << 9);
      }
      double ts = cycleMs * 1e-3 * (1 << range);
      var result = new List<string> { points.ToString(Inv) };
      double floor = 0.05 * torque * Math.Sqrt(points);   // 励振の小さい周波数は使わない
      for (int k = 1; k < points / 2; k++)
      {
        double ur, ui, yr, yi;
        Dft(u, k, out ur, out ui);
        Dft(y, k, out yr, out yi);
        double uu = ur * ur + ui * ui;
        if (Math.Sqrt(uu) < floor) continue;
        double hr = (yr * ur + yi * ui) / uu, hi = (yi * ur - yr * ui) / uu;
        result.Add(Line(k / (points * ts), Db(hr, hi), Deg(hr, hi)));
      }
      return result;
    }

    /// <summary>拡張測定: 12 行の条件、50 行の制御ループパラメータ、SW 2 行、区切り 1 行、トリガ、点数、点（番号,周波数,入力実,入力虚,出力実,出力虚[,トルク制限]）</summary>
    private static IEnumerable<string> ConvertExtension(string[] lines)
    {
      int type = (int)Row(lines[2])[0];
      int points = (int)Row(lines[66])[0];
      var result = new List<string> { points.ToString(Inv) };
      for (int i = 0; i < points; i++)
      {
        double[] p = Row(lines[67 + i]);
        double ir = p[2], ii = p[3], or = p[4], oi = p[5];
        double uu = ir * ir + ii * ii;
        double hr = (or * ir + oi * ii) / uu, hi = (oi * ir - or * ii) / uu;   // 測定した伝達
        // 開ループ測定(1)は測定値が開ループ G、閉ループ T = G/(1+G)。閉ループ測定(2)・電流ループ(3)は測定値が T、G = T/(1-T)
        double gr, gi, tr, ti;
        if (type == 1) { gr = hr; gi = hi; Div(hr, hi, 1 + hr, hi, out tr, out ti); }
        else { tr = hr; ti = hi; Div(hr, hi, 1 - hr, -hi, out gr, out gi); }
        string line = Line(p[1], Db(gr, gi), Deg(gr, gi)) + "," + Line(Db(tr, ti), Deg(tr, ti));
        if (p.Length > 6) line += "," + ((int)p[6]).ToString(Inv);
        result.Add(line);
      }
      return result;
    }

    private static void Dft(double[] x, int k, out double re, out double im)
    {
      re = 0; im = 0;
      for (int n = 0; n < x.Length; n++)
      {
        double a = -2 * Math.PI * k * n / x.Length;
        re += x[n] * Math.Cos(a);
        im += x[n] * Math.Sin(a);
      }
    }

    private static void Div(double ar, double ai, double br, double bi, out double r, out double i)
    {
      double d = br * br + bi * bi;
      r = (ar * br + ai * bi) / d;
      i = (ai * br - ar * bi) / d;
    }

    private static double Db(double re, double im) { return 10 * Math.Log10(re * re + im * im); }

    private static double Deg(double re, double im) { return Math.Atan2(im, re) * 180 / Math.PI; }

    private static string Line(params double[] v) { return string.Join(",", v.Select(x => x.ToString("0.####", Inv))); }
  }
}
