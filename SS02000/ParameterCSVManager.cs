/*
 * Writes one parameter set to a CSV file, with every field wrapped in double quotes. The
 * constructor opens the file for overwriting. SetInfo stores the header data, the grid columns and
 * the dataset. Save then writes, in order, the amp/motor title line, one title/value line per
 * system parameter, a header row of column header texts, and one data row per distinct address.
 * Close or Dispose must be called to flush and release the file. Save depends on SetInfo having
 * been called first.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// CSVファイルへの出力クラス
    /// </summary>
    public class ParameterCSVManager : IDisposable
    {
        /// <summary>
        /// クォート
        /// </summary>
        private const string FT = @"""";

        /// <summary>
        /// カンマ
        /// </summary>
        private const string SEP = ",";

        /// <summary>
        /// 16進数指定
        /// </summary>
        private const string HEX = "0x";

        /// <summary>
        /// AMP，MOTOR情報のタイトル
        /// </summary>
        private const string AMP_TYPE_TITLE = "AmpType";

        /// <summary>
        /// AMP，MOTOR情報のタイトル
        /// </summary>
        private const string MOTOR_TYPE_TITLE = "MotorType";

        /// <summary>
        /// CSVファイル
        /// </summary>
        private StreamWriter sw;

        /// <summary>
        /// 保存先ファイルパス
        /// </summary>
        private string strFilePath;

        /// <summary>
        /// パラメータ作成時間
        /// </summary>
        private string strAmpMotorTitle;

        /// <summary>
        /// アンプタイプ
        /// </summary>
        private string strAmpType;

        /// <summary>
        /// モータタイプ
        /// </summary>
        private string strMotorType;

        /// <summary>
        /// システムパラメータタイトル
        /// </summary>
        private string[] strSystemParamTitles;

        /// <summary>
        /// システムパラメータの値
        /// </summary>
        private string[] strSystemParamValues;

        /// <summary>
        /// DatagridViewのカラム
        /// </summary>
        private DataGridViewColumn[] colCSVColumns;

        /// <summary>
        /// パラメータDataset
        /// </summary>
        private DSParameter dsParam;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">保存先ファイルパス</param>
        public ParameterCSVManager(string path)
        {
            strFilePath = path;

            // The file is overwritten, not appended, and is encoded as UTF-16 (Encoding.Unicode),
            // so the file starts with a byte-order mark.
            sw = new StreamWriter(path, false, System.Text.Encoding.Unicode);
        }

        /// <summary>
        /// ファイルを閉じる
        /// </summary>
        public void Close()
        {
            try
            {
                if (sw != null)
                {
                    sw.Close();
                    // Setting the writer to null makes later Close or Dispose calls do nothing.
                    // Errors while closing are swallowed.
                    sw = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// パラメータデータの蓄積
        /// </summary>
        /// <param name="ampmotorTitle">パラメータ作成時間</param>
        /// <param name="amptype">アンプタイプ</param>
        /// <param name="motortype">モータタイプ</param>
        /// <param name="systemparamtitles">システムパラメータタイトル</param>
        /// <param name="systemparamvalues">システムパラメータの値</param>
        /// <param name="columns">DatagridViewのカラム</param>
        /// <param name="ds">パラメータDataset</param>
        public void SetInfo(string ampmotorTitle, string amptype, string motortype, string[] systemparamtitles, string[] systemparamvalues, DataGridViewColumn[] columns, DSParameter ds)
        {
            strAmpMotorTitle = ampmotorTitle;
            strAmpType = amptype;
            strMotorType = motortype;
            strSystemParamTitles = systemparamtitles;
            strSystemParamValues = systemparamvalues;
            colCSVColumns = columns;
            dsParam = ds;
        }

        /// <summary>
        /// 出力処理
        /// </summary>
        public void Save()
        {
            //アンプ，モーター，パラメータ作成場所・時間情報
            sw.WriteLine(FT + strAmpMotorTitle + FT + SEP + FT + strAmpType + FT + SEP + FT + strMotorType + FT);

            //システムパラメータ
            for (int i = 0; i < strSystemParamTitles.Length; i++)
            {
                // Values are read with the same index as titles, so the values array must be at
                // least as long as the titles array.
                sw.WriteLine(FT + strSystemParamTitles[i] + FT + SEP + FT + strSystemParamValues[i] + FT);
            }

            bool initflag = true;
            foreach (DataGridViewColumn cname in colCSVColumns)
            {
                if (initflag)
                {
                    initflag = false;
                }
                else
                {
                    // The separator is written before every column except the first, so a row
                    // never starts or ends with a comma.
                    sw.Write(SEP);
                }

                sw.Write(FT + cname.HeaderText + FT);
            }

            sw.WriteLine();

            //全てのパラメータ情報
            DSParameter.TBL_ParameterInfoRow[] rows = (DSParameter.TBL_ParameterInfoRow[])dsParam.TBL_ParameterInfo.Select(dsParam.TBL_ParameterInfo.AreaKbnColumn.ColumnName + "=" + "1", dsParam.TBL_ParameterInfo.AddressColumn.ColumnName);
            // Starting at -1 means the first row is written whenever its address is not -1. After
            // that, only the first row of each address is written and later duplicates are
            // skipped.
            int oldAddress = -1;

            foreach (DSParameter.TBL_ParameterInfoRow row in rows)
            {
                initflag = true;

                //直前のアドレスと比較
                if (oldAddress != row.Address)
                {
                    foreach (DataGridViewColumn cname in colCSVColumns)
                    {
                        if (initflag)
                        {
                            initflag = false;
                        }
                        else
                        {
                            sw.Write(SEP);
                        }
                        
                        string strData = null;

                        // アドレス
                        if (cname.DataPropertyName.Equals("Address"))
                        {
                            // The address is written as six upper-case hex digits without a
                            // prefix. For example, 4660 is written as "001234".
                            strData = ((int)((DataRow)row)[cname.DataPropertyName]).ToString("X6");
                        }
                        //ID
                        else if (cname.DataPropertyName.Equals("ID"))
                        {
                            if (((DataRow)row)[cname.DataPropertyName] != DBNull.Value)
                            {
                                // The ID is written as two hex digits, such as 10 as "0A". A
                                // DBNull ID gives an empty quoted field.
                                strData = ((byte)((DataRow)row)[cname.DataPropertyName]).ToString("X2");
                            }
                            else
                            {
                                strData = string.Empty;
                            }
                        }
                        //名称
                        else if (cname.DataPropertyName.Equals("Name"))
                        {
                            //TBL_ParameterInfoRowのParameterCodeがnull
                            //→Nameはnullではなく、Formの選択箇所のTEXTが入ります
                            //（Chipset情報と一緒にモータコードなどのコードが無い場合）
                            if (((DataRow)row)["ParameterCode"] != DBNull.Value)
                            {
                                strData = NullEmpty(((DataRow)row)[cname.DataPropertyName]);
                            }
                            else
                            {
                                // Rows without a ParameterCode get the fixed name "RESERVE DATA"
                                // instead of their Name value.
                                strData = "RESERVE DATA";
                            }
                        }
                        else if (cname.DataPropertyName.Equals("ParameterCode"))
                        {
                            if (((DataRow)row)[cname.DataPropertyName] != DBNull.Value)
                            {
                                // ParameterCode is stored as a decimal string and written as 0x
                                // plus four hex digits. For example, "100" becomes "0x0064", and
                                // "-1" becomes "0xFFFF" because it is parsed as a short.
                                strData = "0x" + short.Parse((string)((DataRow)row)[cname.DataPropertyName]).ToString("X4");
                            }
                            else
                            {
                                strData = "0x0000";
                            }
                        }
                        //データベース上NULLになるから対処
                        //リブートフラグ，チェックプロパティ
                        else if (cname.DataPropertyName.Equals("RebootFlg") || cname.DataPropertyName.Equals("CheckProperty"))
                        {
                            if (((DataRow)row)[cname.DataPropertyName] == DBNull.Value)
                            {
                                // A DBNull value in these two flag columns is written as "0"
                                // rather than an empty field.
                                strData = "0";
                            }
                            else
                            {
                                strData = ((byte)((DataRow)row)[cname.DataPropertyName]).ToString();
                            }                        
                        }
                        else
                        {
                            // All other columns are written with their ToString text, or empty for
                            // null and DBNull.
                            strData = NullEmpty(((DataRow)row)[cname.DataPropertyName]);
                        }

                        //CSVファイル格納
                        sw.Write(FT + strData + FT);
                    }

                    // The last written address is updated only when a row is written, and each
                    // written row ends with a line break.
                    oldAddress = row.Address;
                    sw.WriteLine();
                }
            }
        }

        /// <summary>
        /// オブジェクトがNullの場合EmptyStringを返却
        /// </summary>
        /// <param name="obj">確認したいオブジェクト</param>
        private string NullEmpty(object obj)
        {
            // Both a plain null and DBNull.Value map to an empty string, so either kind of missing
            // value gives an empty quoted field.
            if (obj == null || obj == DBNull.Value)
            {
                return String.Empty;
            }
            else
            {
                return obj.ToString();
            }
        }

        /// <summary>
        /// Close呼び出し
        /// </summary>
        public void Dispose()
        {
            // Dispose only delegates to Close, so a using block closes the file.
            this.Close();
        }
    }
}
