/*
 * Reads parameter values from the AMP's memory into the shared parameter table and writes edited
 * input values back, logging each change into the history box dLog. Reads go through
 * sendAddressRequest: normal modules batch consecutive same-size addresses into one request (built
 * by makeServiceString, unpacked by storeReceiveData), while safety modules send one
 * SafetyMemoryReadService request per distinct address. Writes go through writeAmpParameter, which
 * hands safety modules to writeSafetyParameter and otherwise writes motor-file values first, then
 * one request per distinct address among rows with a non-empty InputValue. All paths share
 * mParameterEditInfo.ParameterTable and the axis number, and rely on rows sorted by address so
 * that rows sharing an address sit next to each other. After a successful write the table can be
 * reloaded through loadAmpParameterAndRefresh.
 */
#region Using

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Safety;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090.Safety;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS02000.ParameterEditControls;
using CalvaVik.SetupSystem.SS02050;
using TBL_ParameterInfoDataTable = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoDataTable;
using TBL_ParameterInfoRow = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow;
using TBL_500_SetupApplicationAddressRow = CalvaVik.SetupSystem.SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow;

#endregion // Using

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// パラメータ一覧編集メインフォーム。
    /// </summary>
    public partial class FrmParamListEdit : FrmSS00101, IParameterEditHost, IFunctionSituationListener
    {
        #region パラメータ編集情報を読み込み処理を行うメソッド

        /// <summary>
        /// AMPのメモリの値を読み込み、データテーブルにセットします。
        /// </summary>
        /// <param name="frmProgress">進捗フォーム</param>
        private void loadAmpMotorParameter(FrmProcessBar frmProgress, MotorFileManager motorFile)
        {
            // Selects the table rows that fall in the motor parameter area, reads their values
            // from the AMP, then rebuilds their display columns.
            TBL_ParameterInfoDataTable ampInfoTable = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
            int startAddress = mMotorParameterStartRecord.Address;
            // Each motor file entry takes 2 bytes, so the area ends 2 × count past the start. For
            // example, start 4096 with 10 motor file rows gives end 4116, and rows with 4096 <=
            // Address < 4116 are selected.
            int endAddress = startAddress + motorFile.DSMotorFile.TBL_MotorFile.Count * 2;
            // Rows without a ParameterCode are left out. Ascending address order is needed because
            // makeServiceString only merges neighbouring rows and skips repeats of the previous
            // address.
            string selectExpr = ampInfoTable.ParameterCodeColumn.ColumnName + " IS NOT NULL " +
                " AND " + startAddress + "<=" + ampInfoTable.AddressColumn.ColumnName +
                " AND " + ampInfoTable.AddressColumn.ColumnName + "<" + endAddress;
            DataRow[] readAddressRows = ampInfoTable.Select(selectExpr,
                ampInfoTable.AddressColumn.ColumnName + " ASC");

            if (frmProgress != null)
            {
                // Adds to the existing maximum rather than replacing it, so a caller can share one
                // progress bar across several loading steps.
                frmProgress.MaxValue += readAddressRows.Length;
            }

            // Fills NowValue of the selected rows from the AMP. The loop below then rebuilds
            // display columns for the same rows.
            sendAddressRequest(frmProgress, readAddressRows);
            
            try
            {            
                // The cast is valid because the rows come from a Select on the typed
                // TBL_ParameterInfo table.
                foreach (DataRow readAddressRow in readAddressRows)
                {
                    TBL_ParameterInfoRow ampInfoRow = (TBL_ParameterInfoRow)readAddressRow;
                    mParameterEditInfo.ParameterTable.EditRowDisplayColumn(ampInfoRow);
                }
            }
            catch (Exception ex)
            {
                // An exception on any row stops the loop, so later rows keep their old display
                // columns. The error is logged and MSG_E021 is shown with the form caption.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E021", this.Text);
            }
        }

        /// <summary>
        /// チェックサムを読み込みと結果を返す
        /// </summary>
        /// <returns>チェックサムの値</returns>
        private String loadCheckSum()
        {
            // A failed read returns an empty string. getCheckSumValue is called only after the
            // checksum row's value and display columns have been refreshed.
            if (!readAddresParameter(checkSumRecord))
            {
                return String.Empty;
            }

            return getCheckSumValue();
        }

        /// <summary>
        /// アドレスパラメータの読込
        /// </summary>
        /// <param name="row500">読み込むアドレスの行</param>
        private bool readAddresParameter(TBL_500_SetupApplicationAddressRow row500)
        {
            // The axis number is held as a hex string and parsed to a byte, so "0A" becomes 10.
            var request = new RequestProcess(byte.Parse(base.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            // Rows with DataTypeCode "30" are requested as DataLen items of one byte each. For
            // example, DataLen "4" reads Address through Address+3. Other rows use the
            // two-argument overload with DataLen alone.
            if (row500.DataTypeCode.Equals("30"))
            {
                request.SendService.Add(AddressParameterReadService.CreateSendServiceString(row500.Address.ToString("X"), (byte)1, byte.Parse(row500.DataLen)));
            }
            else
            {
                request.SendService.Add(AddressParameterReadService.CreateSendServiceString(row500.Address.ToString("X"), byte.Parse(row500.DataLen)));
            }
            // Send fills Result and RecvService on the request object. Any result other than
            // Success returns false before the table is touched.
            base.Send(request);
            if (request.Result != CommunicationResult.Success)
            {
                return false;
            }
            var parameterTable = mParameterEditInfo.ParameterTable;
            if (row500.DataTypeCode.Equals("30"))
            {
                // For "30" rows, element 1 of the parsed reply holds two characters per byte. Each
                // pair goes to the row at Address+i, so DataLen 3 with "A1B2C3" stores "A1", "B2"
                // and "C3" at Address, Address+1 and Address+2.
                string[] recvData = AddressParameterReadService.ParseRecieveData(byte.Parse(row500.DataLen), request.RecvService[0]);
                for (int i = 0; i < byte.Parse(row500.DataLen); i++)
                {
                    var row = parameterTable.DSParameter.SelectRow(row500.Address + i);
                    row.NowValue = recvData[1].Substring(i * 2, 2);
                    // If the display rebuild fails, the method returns false at once. Bytes
                    // already stored before that point keep their new NowValue.
                    try
                    {
                        parameterTable.EditRowDisplayColumn(row);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog(ex);
                        MessageManager.Show(this, "MSG_E021", this.Text);
                        return false;
                    }
                }
            }
            else
            {
                // Any other type code is one value at one address, taken from element 1 of the
                // parsed reply.
                var row = parameterTable.DSParameter.SelectRow(row500.Address);
                row.NowValue = AddressParameterReadService.ParseRecieveData(byte.Parse(row500.DataLen), request.RecvService[0])[1];
                try
                {
                    parameterTable.EditRowDisplayColumn(row);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    MessageManager.Show(this, "MSG_E021", this.Text);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 指定したアドレスのデータを取得する要求を送信する。
        /// </summary>
        /// <param name="formProgress">進捗表示フォーム</param>
        /// <param name="rows">アドレス番号を行データとして持つ配列</param>
        /// <returns>
        /// 成功時<c>true</c>
        /// </returns>
        private Boolean sendAddressRequest(FrmProcessBar formProgress, DataRow[] rows)
        {
            // Safety modules use a separate read protocol and report progress per address instead
            // of per row.
            if (mParameterEditInfo.IsSafetyModule)
            {
                return sendAddressRequestSafety(formProgress, rows);
            }

            Byte axis = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
            int index = 0;
            int old_index = 0;
            // Each pass sends one request covering the rows that makeServiceString consumes, and
            // index moves past all of them.
            while (index < rows.Length)
            {
                RequestProcess request = new RequestProcess(axis);
                String service = makeServiceString(rows, ref index);
                // An empty service string is returned only when index has reached the end, so this
                // break ends the loop normally.
                if (service.Length <= 0)
                {
                    break;
                }
                request.SendService.Add(service);
                Send(request);

                if (request.Result == CommunicationResult.Success)
                {
                    // The sent string is passed back in so storeReceiveData can recover the start
                    // address, item size and item count that the reply answers.
                    storeReceiveData(request.SendService[0], request.RecvService[0]);
                
                }
                else
                {
                    // A failed request aborts the remaining batches. Rows stored by earlier
                    // batches keep their new NowValue.
                    return false;
                }
                if (formProgress != null)
                {
                    // Progress advances by the rows consumed, including repeated-address rows. A
                    // batch that moves index from 0 to 5 adds 5.
                    formProgress.Value += index - old_index;
                }
                old_index = index;
            }

            return true;
        }
        /// <summary>
        /// Reads each distinct address through SafetyMemoryReadService and copies the value,
        /// timestamp and version from the reply into every table row at that address.
        /// </summary>
        private Boolean sendAddressRequestSafety(FrmProcessBar formProgress, DataRow[] rows)
        {
            var dTable = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
            var service = new SafetyMemoryReadService();
            // One service object is reused for every request. Count 1 makes each request read a
            // single value.
            service.Count = 1;
            // -1 acts as the "no previous address" marker, so the first row starts a read.
            int oldAddress = -1;
            foreach (DataRow row in rows)
            {
                var paramRow = (TBL_ParameterInfoRow)row;
                // Because rows are sorted by address, only the first row of each address triggers
                // a read. The repeats that follow are skipped.
                if (oldAddress != paramRow.Address)
                {
                    oldAddress = paramRow.Address;
                    int size = 0;
                    // A DataLen that is not an integer aborts the whole read with false, and no
                    // more addresses are read.
                    if (!int.TryParse(paramRow.DataLen, out size))
                    {
                        return false;
                    }
                    // 安全メモリ読み出しは 1/2/4/8 バイトの値だけを読む（型式などの文字列の行は読まない）
                    if (SafetyMemoryAcces.DataSizeToType(size) == SafetyMemoryAcces.DataType.Invalid)
                    {
                        // oldAddress has already been updated here, so the other rows at the same
                        // address are skipped as well.
                        continue;
                    }
                    // Searches the whole table rather than only the passed rows, so rows outside
                    // the selection that share the address are updated too.
                    var foundParameters = dTable.Select(dTable.AddressColumn.ColumnName + "=" + paramRow.Address) as TBL_ParameterInfoRow[];
                    if (foundParameters.Length > 0)
                    {
                        service.Address = paramRow.Address;
                        service.Size = size;
                        var request = new RequestProcess(Axis.AxisNumber);
                        request.SendService.Add(service.Make());
                        Send(request);
                        if (request.Result != CommunicationResult.Success)
                        {
                            return false;
                        }
                        var recvData = service.Parse(request.RecvService.FirstOrDefault());
                        foreach (var rec in foundParameters)
                        {
                            // The first value of the reply is written to every row at the address,
                            // together with the reply's timestamp and version.
                            rec.NowValue = recvData.Values[0];
                            rec.TimeStamp = recvData.TimeStamp;
                            rec.SetupVersion = recvData.Version;
                        }
                        if (formProgress != null)
                        {
                            // Progress advances once per address read. Rows at repeated addresses
                            // and rows with an invalid size add nothing.
                            formProgress.Value += 1;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 送信文字列を生成する
        /// </summary>
        /// <param name="paramRecords">アドレスが格納されたテーブルの行群</param>
        /// <param name="index">処理を開始する行の番号</param>
        /// <returns>
        /// 生成された送信文字列。
        /// もしパラメータに対応するアドレスが存在しない場合は空文字を返す。
        /// </returns>
        private String makeServiceString(DataRow[] paramRecords, ref int index)
        {
            // An index at or beyond the end yields an empty string, which ends the caller's loop.
            if (paramRecords.Length <= index)
            {
                return String.Empty;
            }

            TBL_ParameterInfoDataTable adds = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
            // The first unconsumed row fixes the start address and the item size for the whole
            // batch.
            int startAdd = (int)paramRecords[index][adds.AddressColumn];
            byte dataSize = Convert.ToByte(paramRecords[index][adds.DataLenColumn]);

            // "30" rows are never merged with others. They are requested as DataLen one-byte items
            // and consume only this row.
            if (paramRecords[index][adds.DataTypeCodeColumn] != System.DBNull.Value &&
                (String)paramRecords[index][adds.DataTypeCodeColumn] == "30")
            {
                index++;
                return AddressParameterReadService.CreateSendServiceString(startAdd.ToString("X6"), 1, dataSize);
            }

            index++;
            byte dataCount = 1;
            int prevAdd = startAdd;
            // At most 8 items are merged into one request.
            while (index < paramRecords.Length && dataCount < 8)
            {
                int nowAdd = (int)paramRecords[index][adds.AddressColumn];
                int nowDataSize = Convert.ToByte(paramRecords[index][adds.DataLenColumn]);

                // A row at the same address as the previous one is consumed without adding an
                // item, because the read already covers it.
                if (prevAdd != nowAdd)
                {
                    prevAdd = nowAdd;
                    // The next distinct address joins the batch only if its size matches and it
                    // lies exactly at startAdd + dataSize × dataCount. With start 256 and size 2,
                    // a row at 258 makes the count 2. A row at 262 then fails the check against
                    // 260 and ends the batch.
                    if (dataSize != nowDataSize || startAdd + dataSize * dataCount != nowAdd)
                    {
                        // index is left on the row that did not fit, so the next call starts its
                        // batch there.
                        break;
                    }
                    else
                    {
                        dataCount++;
                    }
                }
                index++;
            }

            // The start address is written as six hex digits, so 4096 becomes "001000".
            return AddressParameterReadService.CreateSendServiceString(startAdd.ToString("X6"), dataSize, dataCount);
        }

        /// <summary>
        /// 送信文字列の内容に対応する行に、受信した値を表示用文字列に
        /// 変換した値をセットする
        /// </summary>
        /// <param name="senddata">送信文字列</param>
        /// <param name="receivedata">受信文字列</param>
        private void storeReceiveData(String senddata, String receivedata)
        {
            TBL_ParameterInfoDataTable adds = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;

            // Elements 1 to 3 of the parsed send string are the start address, item size and item
            // count, all in hex.
            String[] sendInfo = AddressParameterReadService.ParseSendData(senddata);
            int startAdd = Int32.Parse(sendInfo[1], System.Globalization.NumberStyles.HexNumber);
            byte dataSize = byte.Parse(sendInfo[2], System.Globalization.NumberStyles.HexNumber);
            byte dataCount = byte.Parse(sendInfo[3], System.Globalization.NumberStyles.HexNumber);

            DataRow[] rows = adds.Select(
                adds.AddressColumn.ColumnName + "=" + startAdd.ToString());
            // rows[0] must exist at the start address. For "30" rows the request was sent as size
            // 1 with count DataLen. Swapping the fields parses the reply as one DataLen-byte
            // value, so size 1 with count 4 becomes size 4 with count 1.
            if (rows[0][adds.DataTypeCodeColumn] != System.DBNull.Value &&
                (String)rows[0][adds.DataTypeCodeColumn] == "30")
            {
                dataSize = dataCount;
                dataCount = 1;
            }
            // Values start at element 1 of the parsed array, which is why the loop below counts
            // from 1.
            String[] parsedData = AddressParameterReadService.ParseRecieveData(dataSize, receivedata);

            for (byte index = 1; index <= dataCount; index++)
            {
                // Item n sits at start + (n−1) × size. Every row sharing that address receives the
                // same value.
                rows = adds.Select(adds.AddressColumn.ColumnName + "=" + startAdd.ToString());
                if (rows.Length < 0)
                {
                    startAdd = startAdd + dataSize;
                    continue;
                }

                foreach (DataRow row in rows)
                {
                    // Only NowValue is set here. Display columns are rebuilt later by the caller
                    // (see loadAmpMotorParameter).
                    row[adds.NowValueColumn] = parsedData[index];
                }

                startAdd = startAdd + dataSize;
            }
        }

        #endregion // パラメータ編集情報を読み込み処理を行うメソッド

        /// <summary>
        /// AMPにパラメータを書き込み得る
        /// </summary>
        private Boolean writeAmpParameter(Boolean Reload)
        {
            // Safety modules take their own path, which asks the user to confirm and then writes
            // address by address.
            if (mParameterEditInfo.IsSafetyModule)
            {
                return writeSafetyParameter();
            }
            else
            {
                // Set once anything reaches the AMP. The finally block uses it to reload, even
                // when a later step returns false.
                Boolean isWrite = false;

                try
                {
                    // Both objects are disposed when the block ends, including on any early return
                    // inside it.
                    using (FrmProcessBar frmProgress = new FrmProcessBar())
                    using (var wSilenser = new MemoryWriteSilenser(this))
                    {
                        TBL_ParameterInfoDataTable ampInfo = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
                        // Picks rows whose InputValue is neither null nor empty, in ascending
                        // address order so that rows sharing an address are adjacent.
                        String selectExpr = "ISNULL(" + ampInfo.InputValueColumn + ",'') <> ''";
                        DataRow[] ampRows = ampInfo.Select(selectExpr, ampInfo.AddressColumn.ColumnName + " ASC");
                        TBL_ParameterInfoRow[] ampInfoRows = ampRows as TBL_ParameterInfoRow[];
                        if (ampInfoRows == null)
                        {
                            return false;
                        }


                        //更新するパラメータが１つも存在しない場合は、処理なしとする
                        if (ampInfoRows.Length <= 0 && mParameterEditInfo.MotorFile == null)
                        {
                            return true;
                        }

                        frmProgress.Text = ApplicationResourceManager.GetString("SS02000_011");
                        frmProgress.Show(this);
                        // Starts from the edited-row count. writeMotorParameter then adds its own
                        // entry count on top.
                        frmProgress.MaxValue = ampInfoRows.Length;

                        #region モータパラメータの書き込み

                        if (mParameterEditInfo.MotorFile != null)
                        {
                            // Motor values are written before the edited rows. On failure the
                            // method returns false, but the finally block still reloads if some
                            // motor entries were already written.
                            if (!writeMotorParameter(mParameterEditInfo.MotorFile, ref isWrite, frmProgress))
                            {
                                return false;
                            }

                            // A newline is added only when the log already has text, so the log
                            // never starts with an empty line.
                            if (0 < dLog.Text.Length)
                            {
                                dLog.AppendText(Environment.NewLine);
                            }
                            String motorString = ApplicationResourceManager.GetString("SS02000_007");
                            // Logs the motor change as before and after display texts, using an
                            // empty string when either motor is null.
                            String tmpValueString = (mParameterEditInfo.CurrentMotor != null) ? mParameterEditInfo.CurrentMotor.GetDisplayText() : String.Empty;
                            String newValueString = (mParameterEditInfo.ChangeMotor != null) ? mParameterEditInfo.ChangeMotor.GetDisplayText() : String.Empty;
                            dLog.AppendText(string.Format(FMT_PARAMETER_HISTORY, motorString, string.Empty, tmpValueString, newValueString));
                        }
                        #endregion // モータパラメータの書き込み

                        if (0 < ampInfoRows.Length)
                        {
                            // The -1 marker makes the first row start a write. Later rows at the
                            // same address are skipped, so only the first row's InputValue is sent
                            // for each address.
                            int old_index = -1, nowAdd;
                            foreach (TBL_ParameterInfoRow ampInfoRow in ampInfoRows)
                            {
                                nowAdd = ampInfoRow.Address;
                                if (old_index != nowAdd)
                                {
                                    old_index = nowAdd;
                                    RequestProcess request = new RequestProcess(byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
                                    // Writes one value of DataLen bytes at the row's address,
                                    // using the row's InputValue.
                                    request.SendService.Add(AddressParameterWriteService.CreateSendServiceString(nowAdd.ToString("X"), Convert.ToByte(ampInfoRow.DataLen), ampInfoRow.InputValue));

                                    Send(request);

                                    if (request.Result != CommunicationResult.Success)
                                    {
                                        return false;
                                    }

                                    // The sent string is parsed back to get the start address,
                                    // size and count that drive one log line per written item.
                                    String[] sendInfo = AddressParameterWriteService.ParseSendData(request.SendService[0]);

                                    int startAdd = Int32.Parse(sendInfo[1], System.Globalization.NumberStyles.HexNumber);
                                    int dataSize = Int32.Parse(sendInfo[2], System.Globalization.NumberStyles.HexNumber);
                                    int dataCount = Int32.Parse(sendInfo[3], System.Globalization.NumberStyles.HexNumber);

                                    for (int index = 0; index < dataCount; index++)
                                    {
                                        // Sorting by GroupID and then Address_ID keeps the order
                                        // of the ID list in the log line stable.
                                        DataRow[] changeParams = ampInfo.Select(ampInfo.AddressColumn.ColumnName + "=" + startAdd.ToString(), ampInfo.GroupIDColumn.ColumnName + "," + ampInfo.Address_IDColumn.ColumnName);

                                        if (0 < dLog.Text.Length)
                                        {
                                            dLog.AppendText(Environment.NewLine);
                                        }

                                        String strParamId = String.Empty;

                                        foreach (DataRow changeParam in changeParams)
                                        {
                                            // Grouped rows show Address_ID as 2 hex digits and
                                            // ungrouped rows as 6, so 26 becomes "1A" or "00001A".
                                            Int32 listtype = 2;
                                            if (changeParam[ampInfo.GroupIDColumn] == System.DBNull.Value)
                                            {
                                                listtype = 6;
                                            }
                                            if (strParamId.Length > 0)
                                            {
                                                strParamId += ",";
                                            }

                                            //  왜인지는 모르지만 아랫부분의 식을, 한줄로 하면 에러가 나므로, 이렇게 분할함
                                            string formatstr = string.Format(FMT_PARAM_EDITOR_CAPTION, (string)changeParam[ampInfo.GroupNameMaintenanceColumn], ((Int32)changeParam[ampInfo.Address_IDColumn]).ToString("X" + listtype.ToString()));
                                            strParamId = strParamId + formatstr;
                                        }

                                        String strDispFormatString = String.Empty;
                                        // The format suffix comes from the first row only. Codes
                                        // other than "16" and "10" add no suffix.
                                        if (changeParams[0][ampInfo.NowDataTypeColumn] != System.DBNull.Value)
                                        {
                                            switch ((String)changeParams[0][ampInfo.NowDataTypeColumn])
                                            {
                                                case "16":
                                                    strDispFormatString = " (HEX)";
                                                    break;
                                                case "10":
                                                    strDispFormatString = " (DEC)";
                                                    break;
                                            }
                                        }

                                        // Each log line holds the ID list, then the name, current
                                        // display value and new display value of the first row at
                                        // the address.
                                        dLog.AppendText(string.Format(FMT_PARAMETER_HISTORY,
                                            strParamId,
                                            CommonUtil.NullEmpty(changeParams[0][ampInfo.NameColumn]),
                                            CommonUtil.NullEmpty(changeParams[0][ampInfo.NowValueDisplayStringColumn]),
                                            CommonUtil.NullEmpty(changeParams[0][ampInfo.InputValueDisplayStringColumn]))
                                            + strDispFormatString);

                                        startAdd = startAdd + dataSize;
                                    }

                                    // Progress advances by the item count of the request.
                                    frmProgress.Value += dataCount;

                                    if (PARAMETER_HISTORY_MAX < dLog.Lines.Length)
                                    {
                                        dLog.SelectionStart = 0;
                                        dLog.SelectionLength = dLog.GetFirstCharIndexFromLine(
                                            dLog.Lines.Length - PARAMETER_HISTORY_MAX);
                                        try
                                        {
                                            // The box is made editable only long enough to replace
                                            // the selection. The finally block restores it to
                                            // read-only even if deletion throws.
                                            dLog.Enabled = false;
                                            dLog.ReadOnly = false;
                                            dLog.SelectedText = String.Empty;
                                        }
                                        finally
                                        {
                                            dLog.ReadOnly = true;
                                            dLog.Enabled = true;
                                        }
                                    }
                                }
                            }

                            // 情報描画ｺﾝﾄﾛｰﾙの最終行が見えるようにスクロール
                            dLog.SelectionStart = dLog.Text.Length;
                            dLog.ScrollToCaret();
                            // Reached only after every edited row was written.
                            isWrite = true;
                        }
                        dLog.Refresh();
                    }
                }
                finally
                {
                    if (isWrite)
                    {
                        if (Reload)
                        {
                            // The reload runs only when the caller asked for it, and only when
                            // something was written.
                            loadAmpParameterAndRefresh(true);
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Asks for confirmation, writes each distinct edited address through SafetyUtils, logs
        /// each change, then reloads and logs the values read back.
        /// </summary>
        private bool writeSafetyParameter()
        {
            bool isWrite = false;
            TBL_ParameterInfoDataTable ampInfo = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
            // A copy of the table taken before writing. Its rows are paired index by index with
            // the live rows in each write call.
            TBL_ParameterInfoDataTable tmpInfo = (TBL_ParameterInfoDataTable)ampInfo.Copy();

            string message = MessageManager.GetMessage(MsgID_ConfirmParameterUpdate);
            // Any answer other than Yes returns false and nothing is written.
            DialogResult result = MessageBox.Show(this, message, this.Text, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

            if (result != DialogResult.Yes)
            {
                return false;
            }
            string selExpr = "ISNULL(" + ampInfo.InputValueColumn + ",'') <> ''";
            string sortExpr = ampInfo.AddressColumn.ColumnName + " ASC";
            TBL_ParameterInfoRow[] ampInfoRows =
                ampInfo.Select(selExpr, sortExpr)
                as TBL_ParameterInfoRow[];

            TBL_ParameterInfoRow[] tmpInfoRows =
                tmpInfo.Select(selExpr, sortExpr)
                as TBL_ParameterInfoRow[];

            // The live and copied selections must both be typed arrays of equal length, because
            // rows are paired by index. This exception is thrown outside the try below, so it
            // reaches the caller.
            if (ampInfoRows == null || tmpInfoRows == null || ampInfoRows.Length != tmpInfoRows.Length)
            {
                throw new SafetyParameterWriteException("E8");
            }

            if (ampInfoRows.Length <= 0)
            {
                return true;
            }

            // 履歴タブを表示し、情報ペインを開く
            dAssistanceTabHost.SelectedTab = dLogTab;
            if (dParameterEditArea.Panel2Collapsed)
            {
                dToolbarItem_InfoPane.Checked = true;
            }

            try
            {
                using (FrmProcessBar frmProgress = new FrmProcessBar())
                using (var wSilenser = new MemoryWriteSilenser(this))
                {
                    frmProgress.Text = ApplicationResourceManager.GetString("SS02000_011");
                    frmProgress.MaxValue = ampInfoRows.Length;
                    frmProgress.Show(this);
                    frmProgress.Value = 0;
                    int old_index = -1;

                    for (int i = 0; i < ampInfoRows.Length; i++)
                    {
                        var amp = ampInfoRows[i];
                        var temp = tmpInfoRows[i];
                        int nowAdd = amp.Address;
                        // Rows are sorted by address, so only the first row of each address is
                        // written and logged.
                        if (old_index != nowAdd)
                        {
                            old_index = nowAdd;

                            // The selector picks InputValue as the value to write for the paired
                            // rows.
                            SafetyUtils.WriteParameterValueSafety(Axis.AxisNumber, amp, temp, paramRow => paramRow.InputValue);
                            setChangeLog(amp);
                            frmProgress.Value += 1;
                        }
                    }

                    isWrite = true;
                }
            }
            catch (SafetyParameterWriteException ex)
            {
                LogManager.WriteErrorLog(ex);
                var msg = MessageManager.GetMessage(MsgID_ErrorWriteParamSafety, ex.ThrowPoint);
                MessageManager.ShowAssertive(this, msg, this.Text, MessageManager.MessageType.Error);
                return false;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                var msg = MessageManager.GetMessage(MsgID_ErrorWriteParamSafety, "E0");
                MessageManager.ShowAssertive(this, msg, this.Text, MessageManager.MessageType.Error);
                return false;
            }
            finally
            {
                if (isWrite)
                {
                    // Runs only after a complete write. The table is reloaded first so that
                    // setReadLog shows the values now held in the AMP, and the completion message
                    // comes last.
                    loadAmpParameterAndRefresh(true);
                    setReadLog(ampInfoRows);
                    var msg = MessageManager.GetMessage(MsgID_InfoParameterUpdateFinish);
                    MessageBox.Show(this, msg, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return true;
        }

        /// <summary>
        /// Appends one history line for the address of the given row, listing all rows at that
        /// address, and trims the log to PARAMETER_HISTORY_MAX lines.
        /// </summary>
        private void setChangeLog(TBL_ParameterInfoRow sendParam)
        {
            TBL_ParameterInfoDataTable ampInfo = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
            // All rows sharing the address are listed, sorted by GroupID and then Address_ID.
            DataRow[] changeParams = ampInfo.Select(
                ampInfo.AddressColumn.ColumnName + " = " + sendParam.Address.ToString(),
                ampInfo.GroupIDColumn.ColumnName + "," + ampInfo.Address_IDColumn.ColumnName);

            if (0 < dLog.Text.Length)
            {
                dLog.AppendText(Environment.NewLine);
            }

            String strParamId = String.Empty;

            foreach (DataRow changeParam in changeParams)
            {
                Int32 listtype = 2;
                if (changeParam[ampInfo.GroupIDColumn] == System.DBNull.Value)
                {
                    // Ungrouped rows show Address_ID as 6 hex digits and grouped rows as 2.
                    listtype = 6;
                }
                if (strParamId.Length > 0)
                {
                    strParamId += ",";
                }

                //  왜인지는 모르지만 아랫부분의 식을, 한줄로 하면 에러가 나므로, 이렇게 분할함
                string formatstr = string.Format(FMT_PARAM_EDITOR_CAPTION, (string)changeParam[ampInfo.GroupNameMaintenanceColumn], ((Int32)changeParam[ampInfo.Address_IDColumn]).ToString("X" + listtype.ToString()));
                strParamId = strParamId + formatstr;
            }

            String strDispFormatString = String.Empty;
            // The first row at the address supplies the format suffix, the name and both display
            // values.
            if (changeParams[0][ampInfo.NowDataTypeColumn] != System.DBNull.Value)
            {
                switch ((String)changeParams[0][ampInfo.NowDataTypeColumn])
                {
                    case "16":
                        strDispFormatString = " (HEX)";
                        break;
                    case "10":
                        strDispFormatString = " (DEC)";
                        break;
                }
            }

            dLog.AppendText(string.Format(FMT_PARAMETER_HISTORY,
                strParamId,
                CommonUtil.NullEmpty(changeParams[0][ampInfo.NameColumn]),
                CommonUtil.NullEmpty(changeParams[0][ampInfo.NowValueDisplayStringColumn]),
                CommonUtil.NullEmpty(changeParams[0][ampInfo.InputValueDisplayStringColumn]))
                + strDispFormatString);

            // Keeps only the last PARAMETER_HISTORY_MAX lines by deleting the oldest ones while
            // the box is briefly writable.
            if (PARAMETER_HISTORY_MAX < dLog.Lines.Length)
            {
                dLog.SelectionStart = 0;
                dLog.SelectionLength = dLog.GetFirstCharIndexFromLine(
                    dLog.Lines.Length - PARAMETER_HISTORY_MAX);
                try
                {
                    dLog.Enabled = false;
                    dLog.ReadOnly = false;
                    dLog.SelectedText = String.Empty;
                }
                finally
                {
                    dLog.ReadOnly = true;
                    dLog.Enabled = true;
                }
            }

            // 情報描画ｺﾝﾄﾛｰﾙの最終行が見えるようにスクロール
            dLog.SelectionStart = dLog.Text.Length;
            dLog.ScrollToCaret();
            dLog.Refresh();
        }

        /// <summary>
        /// After a safety write, appends a line in blue per updated row showing the value read
        /// back, using ParameterReadHistory_Format.
        /// </summary>
        private void setReadLog(TBL_ParameterInfoRow[] updateParams)
        {
            TBL_ParameterInfoDataTable ampInfo = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
            // Rows are not de-duplicated here, so rows sharing an address each add their own line.
            foreach(var sendParam in updateParams)
            {
                // Unlike setChangeLog, a newline is always added first, since the change lines
                // precede these read lines.
                dLog.AppendText(Environment.NewLine);

                DataRow[] changeParams = ampInfo.Select(
                    ampInfo.AddressColumn.ColumnName + " = " + sendParam.Address.ToString(),
                    ampInfo.GroupIDColumn.ColumnName + "," + ampInfo.Address_IDColumn.ColumnName);

                String strParamId = String.Empty;

                foreach (DataRow changeParam in changeParams)
                {
                    Int32 listtype = 2;
                    if (changeParam[ampInfo.GroupIDColumn] == System.DBNull.Value)
                    {
                        listtype = 6;
                    }
                    if (strParamId.Length > 0)
                    {
                        strParamId += ",";
                    }
                    strParamId = strParamId + string.Format(FMT_PARAM_EDITOR_CAPTION, (string)changeParam[ampInfo.GroupNameMaintenanceColumn], ((Int32)changeParam[ampInfo.Address_IDColumn]).ToString("X" + listtype.ToString()));
                }

                String strDispFormatString = string.Empty;
                if (changeParams[0][ampInfo.NowDataTypeColumn] != System.DBNull.Value)
                {
                    switch ((String)changeParams[0][ampInfo.NowDataTypeColumn])
                    {
                        case "16":
                            strDispFormatString = " (HEX)";
                            break;
                        case "10":
                            strDispFormatString = " (DEC)";
                            break;
                    }
                }

                // Sets the colour used for the text appended next.
                dLog.SelectionColor = Color.Blue;
                dLog.AppendText(
                    string.Format(ParameterReadHistory_Format,
                    strParamId,
                    CommonUtil.NullEmpty(changeParams[0][ampInfo.NameColumn]),
                    CommonUtil.NullEmpty(changeParams[0][ampInfo.NowValueDisplayStringColumn]))
                    + strDispFormatString
                    );

                // Trimming runs after each row, so the log never holds more than
                // PARAMETER_HISTORY_MAX lines between rows.
                if (PARAMETER_HISTORY_MAX < dLog.Lines.Length)
                {
                    dLog.SelectionStart = 0;
                    dLog.SelectionLength = dLog.GetFirstCharIndexFromLine(
                        dLog.Lines.Length - PARAMETER_HISTORY_MAX);

                    try
                    {
                        dLog.Enabled = false;
                        dLog.ReadOnly = false;
                        dLog.SelectedText = String.Empty;
                    }
                    finally
                    {
                        dLog.ReadOnly = true;
                        dLog.Enabled = true;
                    }
                }

                // 情報描画ｺﾝﾄﾛｰﾙの最終行が見えるようにスクロール
                dLog.SelectionStart = dLog.Text.Length;
                dLog.ScrollToCaret();
                dLog.Refresh();
            }
        }

        /// <summary>
        /// モータパラメータの書き込み。
        /// SS02000_プログラム設計書.xlsx -> AMP接続から書込み.PAD -> モータパラメータ書き込み
        /// PAD_591_v100のデータは、一律2byte(16bit)として扱う。
        /// よって、モータファイルに保存されている値と、書込する先頭アドレスが分かれば、
        /// パラメータテーブル定義の010010EC~010010 + モータファイルに保存されている設定数 * 2
        /// のアドレスの間にデータを格納する様子が無いため、保存しているファイルのデータにより、
        /// AMPメモリを更新する。
        /// </summary>
        /// <param name="motorFile">モータファイルのデータが保存されているファイル管理クラス</param>
        /// <param name="isWrite">書き込みを行った場合に<c>true</c>がセットされる</param>
        /// <param name="frmProgress">進捗フォーム</param>
        private bool writeMotorParameter(MotorFileManager motorFile, ref bool isWrite, FrmProcessBar frmProgress)
        {
            // An empty filter returns all motor file rows. Sorting by ID ascending makes the ID
            // order set the address order.
            DataRow[] downloadMotorRows = motorFile.DSMotorFile.TBL_MotorFile.Select("", motorFile.DSMotorFile.TBL_MotorFile.IDColumn.ColumnName + " ASC");
            DSMotorFile.TBL_MotorFileRow[] downloadMotorParams =
                downloadMotorRows as DSMotorFile.TBL_MotorFileRow[];

            if (downloadMotorParams == null)
            {
                //selectの結果が、DB定義に沿っていない。論理的には起こりえない。
                return false;
            }

            if (frmProgress != null)
            {
                // Adds the motor entry count to whatever maximum the caller already set.
                frmProgress.MaxValue += downloadMotorParams.Length;
            }

            // Each entry is written as 2 bytes, and the address advances by 2. Starting at 4096,
            // the first three entries go to 4096, 4098 and 4100.
            int startAddress = mMotorParameterStartRecord.Address;
            foreach (var downloadMotorParam in downloadMotorParams)
            {
                RequestProcess writeAddressReq =
                    new RequestProcess(byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
                writeAddressReq.SendService.Add(
                    AddressParameterWriteService.CreateSendServiceString(
                        startAddress.ToString("X"),
                        (byte)2,
                        downloadMotorParam.Value));

                Send(writeAddressReq);
                if (writeAddressReq.Result != CommunicationResult.Success)
                {
                    // A failure stops at this entry. Entries already written stay written, and
                    // isWrite stays true if any succeeded.
                    return false;
                }
                // Set after each successful write so the caller reloads even if a later entry
                // fails.
                isWrite = true;
                startAddress += 2;
                if (frmProgress != null)
                {
                    frmProgress.Value += 1;
                }
            }
            return true;
        }
    }
}
