using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS03000
{
    /// <summary>モニタ項目の表示/非表示</summary>
    public static class MonitorInfo
    {
        public enum VISIBLE
        {
            INVISIBLE = 0,
            VISIBLE = 1,
        }
    }

    /// <summary>
    /// モニタファイル（Monitor.mnt）：モニタ項目ごとの表示/非表示をアドレスで保存し、読み込んで TBL_Parameter に戻す。
    /// 1行目から AmpID、Date、Name の見出し、続いて "アドレス(16進),表示" の行。
    /// </summary>
    public class MonitorFileManager
    {
        private readonly DSMonitor dsMonitor;

        public MonitorFileManager(string ampId, DSMonitor ds)
        {
            AmpID = ampId;
            dsMonitor = ds;
        }

        public string AmpID { get; set; }
        public string Date { get; set; }
        public string Name { get; set; }

        public void Save(string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("AmpID=" + AmpID);
            sb.AppendLine("Date=" + Date);
            sb.AppendLine("Name=" + Name);
            foreach (DSParameter.TBL_ParameterInfoRow row in dsMonitor.TBL_Parameter.Rows)
            {
                sb.AppendLine(row.Address.ToString("X6") + "," + row[dsMonitor.TBL_Parameter.VisibleColumn]);
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>ファイルの表示/非表示を同じアドレスの行に戻す。無いアドレスの行は読み飛ばす。</summary>
        public void Load(string path)
        {
            var visible = new Dictionary<int, byte>();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    string value = line.Substring(eq + 1);
                    switch (line.Substring(0, eq))
                    {
                        case "AmpID": AmpID = value; break;
                        case "Date": Date = value; break;
                        case "Name": Name = value; break;
                    }
                    continue;
                }
                string[] fields = line.Split(',');
                if (fields.Length == 2)
                {
                    visible[int.Parse(fields[0], NumberStyles.HexNumber)] = byte.Parse(fields[1]);
                }
            }
            foreach (DSParameter.TBL_ParameterInfoRow row in dsMonitor.TBL_Parameter.Rows)
            {
                byte v;
                if (visible.TryGetValue(row.Address, out v))
                {
                    row[dsMonitor.TBL_Parameter.VisibleColumn] = v;
                }
            }
        }
    }
}
