/*
 * Turns batches of received measurement events into graph points for this scroll-measurement form,
 * and provides the helpers the rest of the form uses. forwardMeasDataToDraw moves the work onto
 * the UI thread and keeps only the newest events up to the buffering limit. For each event it
 * parses the payload, feeds a value or an empty point for every analog and digital channel
 * configured on that event's axis into dGraph, and then refreshes the graph once for the whole
 * batch. The same channel select table and axis parameter tables drive both getChannelDecimalPlace
 * and formatChValue. The remaining helpers compare tables, read or set combo selections, capture a
 * control's image, find channel controls, clamp integers, and open a data file in a new instance
 * of this form.
 */
#define LANG_CULTURE_ON
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06200.ComManager;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS06200
{
    public partial class FrmOperationScroll : FrmSS00101
    {
        /// <summary>
        /// データ受信イベントを画面反映可能な形にしてフォワードします。
        /// </summary>
        /// <param name="measDatas">データ受信イベント引数</param>
        private void forwardMeasDataToDraw(PresentDataEventArgs[] measDatas)
        {
            // Invoke blocks until the nested call has finished on the UI thread, and the return
            // then stops the rest of the body from running a second time on the caller's thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.forwardMeasDataToDraw(measDatas);
                });
                return;
            }

            // If BufferlingPointScroll were 100 and 250 events arrived, the start index would be
            // 250 - 100 = 150, so only the last 100 events are drawn.
            int rowIndex_Ary_Start  = 0; // 最初

            // 表示のパフォーマンスが落ちない為、バッファリング点数を超えた古いデータは読み飛ばす
            if (SS06000ConstVal.BufferlingPointScroll < measDatas.Length)
            {
                // その受信データを絞る
                rowIndex_Ary_Start = measDatas.Length - SS06000ConstVal.BufferlingPointScroll;
            }

            for (int iRow = rowIndex_Ary_Start; iRow < measDatas.Length; iRow++)
            {
                PresentDataEventArgs currentIteration = measDatas[iRow];
                // An event with null Data leaves this null and bit_d1 at 0, so every channel on
                // its axis still gets a point, but with a null value.
                string[] parsedTo0x71Response = null;
                uint bit_d1 = 0;

                if (currentIteration.Data != null)
                {
                    parsedTo0x71Response = ScrollDataReadService.ParseRecieveData(currentIteration.Data);
                    // Field 5 of the parsed response is read as a decimal unsigned integer and
                    // holds the bit flags that the digital channels read below.
                    bit_d1 = uint.Parse(parsedTo0x71Response[5]);  // bit_d1のみを使う
                }

                // A channel takes a point from an event only when the event's AxisNo matches the
                // channel's configured axis, so events for different axes fill different channels.
                var ch = this.scrollMeasurer.ChannelInfos;
                foreach (Channel channelAnalog in ChannelExtensions.ScrollableAnalogChannels)
                {
                    ScrollMeasurer.ChannelInfo info = ch[channelAnalog];
                    if (currentIteration.AxisNo == info.AxisNo)
                    {
                        object value = null;
                        if (parsedTo0x71Response != null)
                        {
                            // 8バイトデータは2項目を連結して取る
                            if (channelAnalog == Channel.AnalogChannel_1 && 8 <= info.DataLen)
                            {
                                // For analog channel 1 with a data length of 8 or more, field 3 is
                                // placed in front of field 2 to form one string, and the rightmost
                                // DataLen bytes of it are kept.
                                var data = this.substringDataLength(parsedTo0x71Response[3] + parsedTo0x71Response[2], info.DataLen);
                                // Fixed-point channels are scaled by their decimal digits and sign
                                // setting, while floating channels are converted as floating-point
                                // data.
                                if (info.IsFloating == false)
                                {
                                    value = ConvertUtil.ToNumber(data, info.UnderPoint, info.Sign);
                                }
                                else
                                {
                                    value = ConvertUtil.ToFloatingValue(data);
                                }
                            }
                            else
                            {
                                // The response field index is one more than the channel number, so
                                // a channel whose GetNo is 2 reads field 3.
                                int analogChannelNumber = 1 + ChannelExtensions.GetNo(channelAnalog);
                                var data = this.substringDataLength(parsedTo0x71Response[analogChannelNumber], info.DataLen);
                                if (info.IsFloating == false)
                                {
                                    value = ConvertUtil.ToNumber(data, info.UnderPoint, info.Sign);
                                }
                                else
                                {
                                    value = ConvertUtil.ToFloatingValue(data);
                                }
                            }
                        }
                        // The true flag adds the point to the analog series. A null value still
                        // adds a point so that the time positions stay aligned.
                        this.dGraph.AddPoint(true, channelAnalog.GetNo(), (decimal?)value);
                    }
                }

                foreach (Channel channelDigital in ChannelExtensions.ScrollableDigitalChannels)
                {
                    ScrollMeasurer.ChannelInfo info = ch[channelDigital];
                    if (currentIteration.AxisNo == info.AxisNo)
                    {
                        object value = null;
                        if (parsedTo0x71Response != null)
                        {
                           // The mask selects bit GetNo - 1, so a digital channel with GetNo 3
                           // tests mask 4, and the point is 1 when that bit is set and 0
                           // otherwise.
                           uint ShiftNumber = (uint)(1 << (ChannelExtensions.GetNo(channelDigital) - 1));
                            bool bit = (bit_d1 & ShiftNumber) != 0 ? true : false;
                            value = bit ? 1m : 0m;
                        }
                        this.dGraph.AddPoint(false, channelDigital.GetNo(), (decimal?)value);
                    }
                }
            }

            // 取得データがあるか否か
            this.updateGraphControlsStatus(0 < this.dGraph.DataCount);
            // The graph is redrawn only once, after every event in the batch has been added,
            // rather than once per point.
            this.dGraph.RefleshGraph();

            // 失敗ポイントを更新
            this.updateFailedPoints();
        }

        /// <summary>
        /// データファイルを指定して、データファイルフォームを開きます。
        /// </summary>
        /// <param name="dataFilePath">データファイルパス</param>
        /// <param name="dataFile">データファイル情報</param>
        private void openDataFileForm(string dataFilePath, DataFileInfo dataFile)
        {
            // A new instance of this form is built in file mode and handed to the owner through
            // the child-form-open event. The current form is left unchanged.
            FrmOperationScroll frm = new FrmOperationScroll();
            frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
            frm.FilePath = dataFilePath;
            frm.ProjectFileInfo = dataFile;
            this.OnChildFormOpen(new ChildFormOpenArgs(frm));
        }

        #region ユーティリティ

        /// <summary>
        /// データテーブル同士を比較し、同じかどうかを判定します。
        /// </summary>
        /// <param name="table1">テーブル1</param>
        /// <param name="table2">テーブル2</param>
        /// <param name="skipColumn">飛ばす列</param>
        /// <returns>同じならtrue / 異なるならfalse</returns>
        private bool equalsDataTable(DataTable table1, DataTable table2, int skipColumn = -1)
        {
            // The same reference, including both tables being null, counts as equal without
            // comparing any rows.
            if (table1 == table2)
            {
                return true;
            }

            if (table1.Rows.Count != table2.Rows.Count)
            {
                return false;
            }

            // Cells are compared by row and column position using object.Equals. The column count
            // comes from table1, and the default skipColumn of -1 skips no column.
            for (int i = 0; i < table1.Rows.Count; i++)
            {
                for (int j = 0; j < table1.Columns.Count; j++)
                {
                    if (j == skipColumn)
                    {
                        continue;
                    }

                    if (!table1.Rows[i][j].Equals(table2.Rows[i][j]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 横軸幅単位コンボボックスで、指定の横軸幅を選択します。
        /// </summary>
        /// <param name="timeRange">指定横軸幅</param>
        private void selectTimeRangeValue(uint timeRange)
        {
            // The selection is changed only when an item with that exact Time exists. Otherwise
            // the current selection stays as it is.
            if (0 < this.timeRangeItems.Where(item => item.Time == timeRange).Count())
            {
                this.dGraphTimeRangeSelector.SelectedValue = timeRange;
            }
        }

        /// <summary>
        /// 横軸幅単位コンボボックスで選択中の横軸幅の値を取得します。
        /// </summary>
        private uint getTimeRangeValue()
        {
            // SelectedValue is unboxed straight to uint, so the combo's value member must hold
            // uint values.
            return (uint)this.dGraphTimeRangeSelector.SelectedValue;
        }

        /// <summary>
        /// 縦軸CH選択コンボボックスで、指定のCHを選択します。
        /// </summary>
        /// <param name="ch">指定CH</param>
        private void selectScaleChValue(Channel ch)
        {
            this.dGraphScaleSelector.SelectedValue = ch;
        }

        /// <summary>
        /// 縦軸CH選択コンボボックスで選択中のCHの値を取得します。
        /// </summary>
        private Channel getScaleChValue()
        {
            return (Channel)this.dGraphScaleSelector.SelectedValue;
        }

        /// <summary>
        /// 指定したコントロールの表示域を画像化して取得します。
        /// </summary>
        /// <param name="target">対象のコントロール</param>
        /// <returns>対象コントロールの表示域を画像化したビットマップ</returns>
        private Bitmap getControlSurfaceImage(Control target)
        {
            // The bitmap is sized to the control's full Width and Height, but only its client
            // rectangle is copied from the screen into it. The caller owns the returned bitmap.
            Graphics g1 = target.CreateGraphics();

            //描画先とするImageオブジェクトを作成する
            Bitmap bmp = new Bitmap(target.Width, target.Height, g1);
            //ImageオブジェクトのGraphicsオブジェクトを作成する
            Graphics g = Graphics.FromImage(bmp);

            //Graphicsの設定を取得する
            IntPtr hdc1 = g1.GetHdc();
            // Both device contexts are held only for the BitBlt call and are released straight
            // after it, before either Graphics object is used again.
            IntPtr hdc = g.GetHdc();
            BitBlt(hdc, 0, 0, target.ClientRectangle.Width, target.ClientRectangle.Height, hdc1, 0, 0, 0x00CC0020);
            //Graphicsのデバイスコンテキストを解放する
            g1.ReleaseHdc(hdc1);
            g.ReleaseHdc(hdc);

            return bmp;
        }

        /// <summary>
        /// コントロールからCHを指定し、そのCH情報コントロールを取得します。
        /// </summary>
        /// <param name="groupCtrl">情報コントロールコンテナ</param>
        /// <param name="findCh">CH</param>
        /// <returns>指定のCH情報を持ったコントロール</returns>
        private Control getChInfoControl(Control groupCtrl, Channel findCh)
        {
            // Only the direct children of groupCtrl are searched. The first one that implements
            // ITraceMeasure with a matching CH is returned, or null if none matches.
            foreach (Control ctrl in groupCtrl.Controls)
            {
                ITraceMeasure target = ctrl as ITraceMeasure;
                if (target == null)
                {
                    continue;
                }

                if (target.CH == findCh)
                {
                    return ctrl;
                }
            }
            return null;
        }

        /// <summary>
        /// CHを指定し、その少数部桁数を取得します。
        /// </summary>
        /// <param name="channel">CH</param>
        /// <returns>少数部の桁数</returns>
        private int getChannelDecimalPlace(Channel channel)
        {
            int UnderLen = 0;
            DSTraceInfo.ChannelSelectRow row = this.channelSelectTable.SelectChannelSelectRow(channel);
            // A missing row or a null Value gives 0 decimal places.
            if (row == null || row.IsValueNull())
            {
                return UnderLen;
            }
            // A Value of "FF" means the row carries its own decimal digit count. Any other Value
            // is a parameter ID to look up in the axis's parameter table.
            if (row.Value == "FF")
            {
                UnderLen = row.PointUnderLen;
            }
            else
            {
                // Value is parsed as a hexadecimal byte and matched against ParamID in the table
                // for the row's axis. If no parameter matches, the result stays 0.
                byte selParamID = byte.Parse(row.Value, System.Globalization.NumberStyles.HexNumber);
                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable paramInfos = this.axisTableManager.GetExtTBL400(row.AxisNo);
                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow info = paramInfos.Rows.Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
                    .FirstOrDefault(dr =>
                    {
                        return dr.ParamID == selParamID;
                    });
                if (info != null)
                {
                    UnderLen = info.PointUnderLen;
                }
            }
            return UnderLen;
        }

        /// <summary>
        /// CHと値を指定し、影響を及ぼす各データの単位に合わせて値を文字列で返します。
        /// </summary>
        /// <param name="ch">CH</param>
        /// <param name="value">値</param>
        /// <returns>影響を及ぼすデータの単位に合わせた文字列</returns>
        private string formatChValue(Channel ch, decimal value)
        {
            // デジタルの場合は単純な表示形式
            if (ChannelExtensions.IsDigitalChannel(ch))
            {
                // Digital channels are shown as whole numbers, so limits and decimal places are
                // never looked up for them.
                return value.ToString("0");
            }

            DSTraceInfo.ChannelSelectRow channelSelectRow = this.channelSelectTable.FindByChannel(ch.ToHex());

            // An analog channel without a configured row shows an empty string.
            if (channelSelectRow == null || channelSelectRow.IsValueNull())
            {
                return string.Empty;
            }

            decimal UpperLimit, LowerLimit;
            int PointUnderLen;
            if (channelSelectRow.Value == "FF")
            {
                // For "FF" rows the allowed range comes from the min and max of the row's DataType
                // byte length, and the decimal digits come from the row itself.
                BytesLength bytesLength = BytesLengthExtensions.FromHex(channelSelectRow.DataType);
                UpperLimit = BytesLengthExtensions.GetMaxValue(bytesLength);
                LowerLimit = BytesLengthExtensions.GetMinValue(bytesLength);
                PointUnderLen = channelSelectRow.PointUnderLen;
            }
            else
            {
                byte selParamID = byte.Parse(channelSelectRow.Value, System.Globalization.NumberStyles.HexNumber);
                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable paramInfos = this.axisTableManager.GetExtTBL400(channelSelectRow.AxisNo);
                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow info = paramInfos.Rows.Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
                    .FirstOrDefault(paramInfo =>
                    {
                        return paramInfo.ParamID == selParamID;
                    });
                // When the parameter ID is not found in the axis table, the value is shown as
                // "(Unknown)" without a range check.
                if (info == null)
                {
                    // 不明
                    return ("(Unknown)");
                }

                UpperLimit = info.LimitUpper;
                LowerLimit = info.LimitLower;
                PointUnderLen = info.PointUnderLen;
            }

            // Both limits are inclusive, and any value outside them is shown as "(Over)" instead
            // of a number.
            if (value < LowerLimit || UpperLimit < value)
            {
                // 範囲外
                return ("(Over)");
            }

            string format = "0";
            if (0 < PointUnderLen)
            {
                // With PointUnderLen of 2 the format becomes "0.00", so 12.3 is shown as "12.30".
                format += ("." + new string('0', PointUnderLen));
            }
            string formated = value.ToString(format);

            return formated;
        }

        /// <summary>
        /// 数値を範囲内に補正した値を返します。
        /// </summary>
        /// <param name="value">元の数値</param>
        /// <param name="max">最大値</param>
        /// <param name="min">最小値</param>
        /// <returns>補正した値</returns>
        private int getInboundValue(int value, int max, int min)
        {
            // Bounds given in reverse order are swapped first, so a value of 15 with max 0 and min
            // 10 is clamped to 10.
            if (max < min)
            {
                int buffer = max;
                max = min;
                min = buffer;
            }

            if (max < value)
            {
                return max;
            }
            if (value < min)
            {
                return min;
            }

            return value;
        }

        /// <summary>
        /// データの文字列を右から指定したバイトの文字列を返します。
        /// </summary>
        /// <param name="data">対象のデータ</param>
        /// <param name="len">取得するバイト数</param>
        /// <returns>右からlenバイトの文字列</returns>
        private string substringDataLength(string data, byte len)
        {
            // Keeps the last len * 2 characters, two per byte, so "0012AB34" with len 2 gives
            // "AB34". Substring throws ArgumentOutOfRangeException when data is shorter than that.
            return data.Substring(data.Length - (len * 2));
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit dispose, and the base
            // form always gets the call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
