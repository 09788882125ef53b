/*
 * Writes the condition settings as CSV lines of the form "index,value", with a 1-based index that
 * runs on across all lines. The lines are: command direction, mode selection, each decimal in
 * condition.ParameterList, then each decimal in inputParameter.ParameterList. For example, 3
 * condition values and 2 input values give lines numbered 1 to 7, the input values being 6 and 7.
 */
using System.IO;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS01062.File
{
	/// <summary>
	/// Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇの条件設定ファイルを扱うクラスです。
	/// </summary>
	public class PTuningConditionSettingFile
    {
        #region フィールド

        /// <summary>
		/// CSVファイルの区切り子
		/// </summary>
		private const string CsvSeparator = ",";

        #endregion

        #region メソッド

        /// <summary>
        /// 指定したファイルパスに条件設定のパラメーターを保存します。
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="condition">条件パラメーターデータ</param>
        /// <param name="inputParameter">変量周波数入力パルスパラメーターデータ</param>
        public static void Save(string path, PTuningConditionSettingData condition, PTuningInputParameterData inputParameter)
        {
            // 仕様詳細に記載されている順序でパラメーターをファイルに保存する
            int count = 1;
            // Passing false overwrites any existing file. The encoding comes from the application
            // settings, and the using block closes the writer even if a write throws, which can
            // leave a partly written file.
            using (StreamWriter writer = new StreamWriter(path, false, ApplicationSettingsManager.Instance.ApplicationEncoding))
            {
                writer.WriteLine(count.ToString() + CsvSeparator + condition.CommandDirection.ToString());
                count++;

                writer.WriteLine(count.ToString() + CsvSeparator + condition.ModeSelect.ToString());
                count++;

                // An empty list writes nothing and leaves count unchanged, so the input parameters
                // then continue from 3.
                foreach (decimal data in condition.ParameterList)
                {
                    writer.WriteLine(count.ToString() + CsvSeparator + data.ToString());
                    count++;
                }

                foreach (decimal data in inputParameter.ParameterList)
                {
                    writer.WriteLine(count.ToString() + CsvSeparator + data.ToString());
                    count++;
                }
            }
        }

        #endregion
    }
}
