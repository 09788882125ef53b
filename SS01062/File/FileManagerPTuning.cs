/*
 * Manages a temporary folder under the application's data folder that holds the files exchanged
 * for position tuning: two input files, one output file and ID-tagged CSV waveform files. Each
 * create method first ensures the folder exists, then writes to a fixed resource-named path inside
 * it. Input file 1 is written by PTuningConditionSettingFile.Save, input file 2 through
 * ParameterFileManager behind a progress bar, and output file 1 is created empty so
 * LoadOutputFile1 can later parse it from the same path. DeleteTemporaryFile clears all of these.
 * All members are static and share no state beyond the application settings singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS01061.Util;
using System.Text.RegularExpressions;
using CalvaVik.SetupSystem.SS01062.Properties;

namespace CalvaVik.SetupSystem.SS01062.File
{
	/// <summary>
	/// Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇのファイルを扱うクラスです。
	/// </summary>
	public class FileManagerPTuning
    {

#region メソッド

		/// <summary>
		/// テンポラリ　フォルダのパスを取得します。
		/// </summary>
		/// <returns>テンポラリ　フォルダのパス</returns>
		public static string GetTemporaryFolderPath()
        {
            // The path is rebuilt on every call from the current DataFolder, so every method here
            // follows a change to that setting on its next call.
            return Path.Combine(ApplicationSettingsManager.Instance.DataFolder, SS01061.Properties.Resources.Name_Directory_Temporary);
		}

		/// <summary>
		/// テンポラリ　フォルダの既存ファイルを削除します。
		/// </summary>
		public static void DeleteTemporaryFile()
		{
			string temporaryFolderPath = GetTemporaryFolderPath();
			string filePath = string.Empty;

			// When the folder is missing nothing is deleted and no error is raised.
			if (Directory.Exists(temporaryFolderPath))
			{
                // Ｐｏｓｉｔｉｏｎ　Ｔ‐ｕｎｉｎｇでのみ生成する一時ファイル
				string[] fileNames = new string[]
				{ 
                    Resources.Name_File_Input1,
                    Resources.Name_File_Input2,
                    Resources.Name_File_Output1
				};

                // Only these three fixed names are removed here; each is checked first, so absent
                // files are skipped.
                foreach (string name in fileNames)
				{
					filePath = Path.Combine(temporaryFolderPath, name);

					if (System.IO.File.Exists(filePath))
					{
						System.IO.File.Delete(filePath);
					}
				}

                // 励振　波形ファイル
                filePath = temporaryFolderPath;
                {
                    // Only top-level .csv files are listed, because GetFiles with a pattern does
                    // not search subfolders. The regex is then tested against the bare file name,
                    // ignoring case, and IsMatch succeeds on a match anywhere in the name unless
                    // the resource pattern anchors itself. A Delete that fails throws out to the
                    // caller, and files after it in the list are left in place.
                    string[] fileNameList = Directory.GetFiles(filePath, "*.csv");
                    {
                        // 正規表現　比較機能を生成
                        Regex regex = new Regex(Resources.Name_File_Input3_Regular, RegexOptions.IgnoreCase | RegexOptions.Singleline);

                        // 検索処理
                        foreach (string fileName in fileNameList)
                        {
                            // パスがID付き励振　波形ファイル名かどうかを判定し、
                            // 条件を満たしたIDのID付き励振　波形ファイルを削除する。

                            filePath = Path.GetFileName(fileName);

                            // 条件比較
                            if (regex.IsMatch(filePath) == true)
                            {
                                // ＩＤ付き励振　波形ファイル削除
                                System.IO.File.Delete(fileName);
                            }
                        }
                    }
                }
			}
		}

		/// <summary>
		/// テンポラリ　フォルダに入力ファイル１を作成します。
		/// </summary>
		/// <param name="condition">条件設定パラメータ</param>
		/// <param name="inputParameter">変量周波数入力パルスパラメータ</param>
		public static void CreateInputFile1(PTuningConditionSettingData condition, PTuningInputParameterData inputParameter)
		{
			// テンポラリ　フォルダがなければ作成
			createTemporaryDirectory();

			string temporaryFolderPath = FileManagerPTuning.GetTemporaryFolderPath();
            string filePath = Path.Combine(temporaryFolderPath, Resources.Name_File_Input1);

			// Any existing input file 1 is overwritten rather than appended to.
			PTuningConditionSettingFile.Save(filePath, condition, inputParameter);
		}

		/// <summary>
		/// テンポラリ　フォルダに入力ファイル２を作成します。
		/// </summary>
		/// <param name="appParamData">アンプ内部に保持しているパラメータデータ</param>
		public static void CreateInputFile2(PTuningAmpParameter appParamData)
		{
			// テンポラリ　フォルダがなければ作成
			createTemporaryDirectory();

			string temporaryFolderPath = FileManagerPTuning.GetTemporaryFolderPath();
            string filePath = Path.Combine(temporaryFolderPath, Resources.Name_File_Input2);

			// プログレスバー
			using (FrmProcessBar frmBar = new FrmProcessBar())
			{
				// The nested usings dispose the manager before the progress bar when the block
				// ends, whether it completes or throws.
				using (ParameterFileManager paramFileMng = new ParameterFileManager())
				{
					// The bar runs from 0 to 100, and the same maximum is passed to Save as its
					// progress range.
					frmBar.MaxValue = 100;
					frmBar.Value = 0;

					AxisManager axis = appParamData.Axis;
					DSParameter dsParam = appParamData.AmpParameter;

					// The order matters: header fields must be set before the file is opened and
					// the values written. Any exception from these three steps, including one from
					// opening the file, reaches the caller only as a SetupApplicationException
					// with message W031.
					try
					{
						// ファイル書き込み前の準備
						setAmpParameterFileInfo(paramFileMng, axis);

						// UTF8エンコーディングで書き込みを開始
						paramFileMng.OpenUTF8(filePath, false);

						// 代表値ファイル出力
						paramFileMng.Save(frmBar, frmBar.MaxValue, dsParam, axis.AxisNo);

					}
					catch
					{
						// パラメータファイルの回収に失敗しました。 
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_W031"));     // W031：[W031] パラメータファイルの回収に失敗しました。
					}
				}
			}
		}

		/// <summary>
		/// テンポラリ　フォルダに出力ファイル１を作成します。
		/// </summary>
		public static void CreateOutputFile1()
		{
			// テンポラリ　フォルダがなければ作成
			createTemporaryDirectory();

			string temporaryFolderPath = FileManagerPTuning.GetTemporaryFolderPath();
            string filePath = Path.Combine(temporaryFolderPath, Resources.Name_File_Output1);

			// Deleting first guarantees that the recreated file starts with zero length.
			if (System.IO.File.Exists(filePath))
			{
				System.IO.File.Delete(filePath);
			}

			// File.Create returns an open stream, and it is closed at once so no handle to the
			// empty file stays open.
			FileStream fs = System.IO.File.Create(filePath);

			fs.Close();
		}

		/// <summary>
		/// Reads the output file from the path CreateOutputFile1 uses. numAdjParam is passed
		/// straight to the parser, and nothing here checks that the file exists.
		/// </summary>
		public static List<PTuningAdjustResult> LoadOutputFile1(int numAdjParam)
        {
            string temporaryFolderPath = FileManagerPTuning.GetTemporaryFolderPath();
            string filePath = Path.Combine(temporaryFolderPath, Resources.Name_File_Output1);

            return PTuningAdjustResultFile.Load(filePath, numAdjParam);
        }

        /// <summary>
        /// ファイル書き込み前の準備
        /// </summary>
        /// <param name="mng"></param>
        /// <param name="axis"></param>
        private static void setAmpParameterFileInfo(ParameterFileManager mng, AxisManager axis)
        {
            mng.Name = axis.AxisName;                   // 名称
            // The date is taken when the header is prepared, just before the file is written.
            mng.Date = DateTime.Now;                    // 日付
            mng.AmpID = axis.AmpId;                     // アンプＩＤ
            mng.AmpType = axis.AmpModel;                // アンプ型式
            mng.MotorType = axis.MotorModel;            // モータ型式
            mng.SoftVersion = axis.SoftwareVertion;     // アンプソフトウェアバージョン
            mng.ModuleVersion = axis.ModuleVersion;     // モジュールバージョン
            mng.SetupVersion = ApplicationSettingsManager.Instance.ApplicationVersion;      // Ｓｅｔｕｐバージョン
            mng.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;      // ＤＢバージョン
            mng.VariableDecimal1Point = axis.VariableDecimalPlace1;     // 変数小数点位置１
            mng.VariableDecimal1Unit = axis.VariableUnit1;              // 変数単位１
            mng.VariableDecimal2Point = axis.VariableDecimalPlace2;     // 変数小数点位置２
            mng.VariableDecimal2Unit = axis.VariableUnit2;              // 変数単位２
        }

        /// <summary>
        /// テンポラリディレクトリの生成
        /// </summary>
        private static void createTemporaryDirectory()
        {
            string temporaryFolderPath = FileManagerPTuning.GetTemporaryFolderPath();

            // CreateDirectory also creates any missing parent folders of the path.
            if (Directory.Exists(temporaryFolderPath) == false)
            {
                Directory.CreateDirectory(temporaryFolderPath);
            }
        }

		#endregion

	}
}
