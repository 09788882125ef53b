/*
 * Wizard page where the user picks which data files to write to the amplifier, and where the
 * device is then prepared for the write. On entry it builds the item list from the amplifier's
 * master table, restores file paths and check marks from the shared CommonInfo.UploadDataInfos,
 * and gives the list control a file-content check. Leaving with Next checks the selection,
 * replaces CommonInfo.UploadDataInfos with the checked items, and then talks to the device. It
 * first sends a Ready request, then one batch that asks for the management-area address and for
 * each item's write address, and stores these back into CommonInfo. Any failure returns false from
 * OnPageLeaving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS07000.Data;
using CalvaVik.SetupSystem.SS07000.Properties;
using System.IO;

namespace CalvaVik.SetupSystem.SS07000.WizardPages
{
    /// <summary>
    /// 設定ファイル書込み画面
    /// </summary>
    public partial class PageSettings : PageBase
    {
        public PageSettings()
        {
            InitializeComponent();
        }

        public override bool AllowNavigateBack { get { return false; } }

        protected override bool OnPageEntering(PageBase prevPage, FrmUploadWizard.Navigate reason)
        {
            // The list is rebuilt on every entry, so it reflects the current operation level and
            // the choices last stored in CommonInfo.UploadDataInfos; exceptions thrown while
            // building it propagate out of this method.
            createDataUploadItems();
            return true;
        }

        protected override void OnPageEntered(PageBase prevPage, FrmUploadWizard.Navigate reason)
        {
            base.OnPageEntered(prevPage, reason);
        }

        protected override bool OnPageLeaving(PageBase prevPage, FrmUploadWizard.Navigate reason)
        {
            // Only Next triggers validation and device communication; leaving for any other reason
            // is always allowed.
            if (reason != FrmUploadWizard.Navigate.Next)
            {
                return true;
            }

            //選択データ存在確認
            var execute = validateUploadSetting();
            if (!execute)
            {
                MessageBox.Show(this, Resources.Msg_ErrSetting, WizardHost.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            //入力チェック結果をローカルパラメータで保持する
            CommonInfo.UploadDataInfos = new List<UploadDataInfo>();
            // The previous list is replaced before any device communication, so it holds only the
            // checked items even if readyAmpUploadMode fails below. Address starts at 0 and is
            // filled in from the device reply.
            foreach (var item in dataUploadItems.Items)
            {
                if (item.Checked)
                {
                    var dataInfo = new UploadDataInfo();
                    dataInfo.ID = item.ID;
                    dataInfo.Address = 0;
                    dataInfo.DataName = item.DataName;
                    dataInfo.FilePath = item.FilePath;
                    dataInfo.IsSelected = item.Checked;
                    CommonInfo.UploadDataInfos.Add(dataInfo);
                }
            }

            // This must follow the loop above, because readyAmpUploadMode sends one write-address
            // request per entry of CommonInfo.UploadDataInfos.
            execute = readyAmpUploadMode();
            if (!execute)
            {
                return false;
            }

            return true;
        }

        protected override void OnPageLeaved(PageBase prevPage, FrmUploadWizard.Navigate reason)
        {
            base.OnPageLeaved(prevPage, reason);
        }

        /// <summary>
        /// データ書き込みのリストを作成
        /// </summary>
        private void createDataUploadItems()
        {
            //管理者用のどうかを判定
            var settings = ApplicationSettingsManager.Instance;
            // Maintenance level also lists the hidden items that are filtered out in the loop
            // below.
            bool isMentenanceMode = settings.OperationLevel.Maintenance;
            //5-5サンプリング時間設定の取得
            DSAmpInfo.TBL_500_SetupApplicationAddressRow dataType = Axis.TBL500SetupApplicationAddress.SelectRow("105", "000");
            // The setup row ("105","000") must exist and have data type code "10", otherwise
            // MSG_E020 is thrown as a SetupApplicationException. Its MasterCode, parsed as a
            // short, is passed with the first amplifier row's main and sub IDs to load the master
            // rows.
            if (dataType == null || dataType.DataTypeCode != "10")
            {
                var msg = MessageManager.GetMessage("MSG_E020");
                throw new SetupApplicationException(msg);
            }
            var sampleTimeMasterCode = short.Parse(dataType.MasterCode);
            //マスタの取得
            DSAmpInfo amp = new DSAmpInfo();
            amp.LoadTBL_121_AmpTableItemValue(Axis.TBL010Amp[0].AmpMainID, Axis.TBL010Amp[0].AmpSubID, sampleTimeMasterCode);
            var masters = amp.EXT_TBL_121_AmpTableItemValue;
            //リストに書く変数に格納
            var dataList = new List<UploadDataInfo>();
            foreach (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow masterRow in masters.Rows)
            {
                var item = new UploadDataInfo();
                // TableValue is hex text. "12" gives 0x12 = 18, and 0x12 & 0x00F0 = 0x10, so that
                // item is listed only in maintenance mode. "05" gives 5, which masks to 0, so that
                // item is always listed.
                item.ID = Convert.ToInt32(masterRow.TableValue, 16);

                //上位桁が0でない項目は隠し項目なので、管理者権限がないならスキップする
                if (isMentenanceMode || (item.ID & 0x00F0) == 0)
                {
                    item.DataName = masterRow.TableValueNameString;
                    // The path and check mark come from the earlier list, matched by ID; an item
                    // with no match gets an empty path and is unchecked.
                    item.FilePath = getInputFilePath(item.ID);
                    item.IsSelected = getInputSelectStatus(item.ID);
                    item.Address = 0; //EEPROMAddress
                    dataList.Add(item);
                }
            }

            // checkFileContents is handed to the list control, which calls it with an item ID and
            // a file path.
            dataUploadItems.InitControl(dataList);
            dataUploadItems.CheckFileContents = checkFileContents;
        }

        /// <summary>
        /// 選択データが1つ以上選択されているかを確認
        /// </summary>
        /// <returns></returns>
        private bool validateUploadSetting()
        {
            // Passes the list control's own check through unchanged; true lets leaving continue.
            var noinput = dataUploadItems.ValidateDataUploadItems();
            if (!noinput)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力リストからファイルパスの情報を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string getInputFilePath(int id)
        {
            // Returns string.Empty when no earlier list exists or the ID is absent; with duplicate
            // IDs the first match wins.
            var path = string.Empty;

            if (CommonInfo.UploadDataInfos != null)
            {
                var item = CommonInfo.UploadDataInfos.Where(
                    item2 => item2.ID == id).FirstOrDefault();

                if (item != null)
                {
                    path = item.FilePath;
                }
            }

            return path;
        }

        /// <summary>
        /// Same lookup as getInputFilePath, returning false when there is no earlier list or no
        /// matching ID.
        /// </summary>
        private bool getInputSelectStatus(int id)
        {
            var select = false;

            if (CommonInfo.UploadDataInfos != null)
            {
                var item = CommonInfo.UploadDataInfos.Where(
                    item2 => item2.ID == id).FirstOrDefault();

                if (item != null)
                {
                    select = item.IsSelected;
                }
            }

            return select;
        }

        /// <summary>
        /// Checks a chosen file against expected bytes from the application settings. The expected
        /// bytes are the address/byte-list pairs of every condition whose MainID equals the first
        /// four characters of Axis.AmpId and whose file ID equals fileId. The result is true when
        /// every pair matches, or when no pair is configured and the file opens.
        /// </summary>
        private bool checkFileContents(int fileId, string path)
        {
            var chkInfo = ApplicationSettingsManager.Instance.UploaderDataCheckInfo;
            var ampMainID = Axis.AmpId.Substring(0, 4);

            var mainCheck = (from grp in chkInfo.Condisions
                             where grp.MainID.Equals(ampMainID)
                             from files in grp.Files
                             where files.FlieId == fileId
                             from values in files.Values
                             select new KeyValuePair<int, List<byte>>(values.Address, values.Value)).ToList();

            try
            {
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    foreach (var pair in mainCheck)
                    {
                        var address = pair.Key;
                        var value = pair.Value;
                        // Each check reads up to 4 bytes at its absolute offset, and only the
                        // bytes actually read are compared. Example: address 16 with expected
                        // {1,2,3,4} compares file bytes 16..19 with those four values.
                        var buf = new byte[4];
                        fs.Seek(address, SeekOrigin.Begin);
                        var readsize = fs.Read(buf, 0, 4);
                        for (var i = 0; i < readsize; i++)
                        {
                            if (buf[i] != value[i])
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, such as a missing or unreadable file or an expected list shorter
                // than the bytes read, counts as a mismatch.
                return false;
            }


            return true;
        }

        /// <summary>
        /// Makes two round trips to the axis: a Ready request that must succeed, then one batched
        /// request whose replies are read back in send order. A failed status shows MSG_W063 with
        /// the status text in parentheses; a failed transport returns false without a message from
        /// this method.
        /// </summary>
        private bool readyAmpUploadMode()
        {
            var proc = new RequestProcess(Axis.AxisNumber);
            
            var data = DataUploadService.CreateReadyServiceData();
            proc.SendService.Add(data);
            Send(proc);
            if (proc.Result != CommunicationResult.Success)
            {
                return false;
            }
            //受信処理
            var rData = DataUploadService.ParseRecieveData(proc.RecvService[0]
                , DataUploadService.Operation.Ready);
            if (rData.Status != DataUploadService.StatusCode.Success)
            {
                string msgStatus = GetMessageErrStatus(rData.Status);
                MessageManager.Show("MSG_W063", WizardHost.InitialTitle,
                    WizardHost.InitialTitle,
                    string.Format("({0})", msgStatus));
                return false;
            }

            // A fresh RequestProcess is used for the second batch.
            proc = new RequestProcess(Axis.AxisNumber);
            string cmd = string.Empty;

            //管理領域アドレス取得
            cmd = DataUploadService.CreateGetManageAddressServiceData();
            // The management-area request goes first, so reply 0 answers it and replies 1..n match
            // CommonInfo.UploadDataInfos in order. With three items, four requests are sent and
            // RecvService[3] holds the third item's address.
            proc.SendService.Add(cmd);

            //書き込みデータのアドレス取得
            foreach (UploadDataInfo info in CommonInfo.UploadDataInfos)
            {
                int code = info.ID;
                cmd = DataUploadService.CreateGetWriteAddressServiceData(code);
                proc.SendService.Add(cmd);
            }
            Send(proc);

            int count = 0;
            if (proc.Result != CommunicationResult.Success)
            {
                return false;
            }

            DataUploadService.ReadData readData = DataUploadService.ParseRecieveData(
                proc.RecvService[count++],
                DataUploadService.Operation.GetAddrMng);
            if (readData.Status != DataUploadService.StatusCode.Success)
            {
                string msgStatus = GetMessageErrStatus(readData.Status);
                MessageManager.Show("MSG_W063", WizardHost.InitialTitle,
                    WizardHost.InitialTitle,
                    string.Format("({0})", msgStatus));
                return false;
            }
            // Only the first option value of the reply is taken as the address.
            CommonInfo.ManagementAddress = readData.Option[0];

            foreach (UploadDataInfo info in CommonInfo.UploadDataInfos)
            {
                readData = DataUploadService.ParseRecieveData(
                proc.RecvService[count++],
                DataUploadService.Operation.GetAddrTgt);
                if (readData.Status != DataUploadService.StatusCode.Success)
                {
                    string msgStatus = GetMessageErrStatus(readData.Status);
                    MessageManager.Show("MSG_W063", WizardHost.InitialTitle,
                        WizardHost.InitialTitle,
                        string.Format("({0})", msgStatus));
                    return false;
                }
                // This writes into the entries of CommonInfo.UploadDataInfos, replacing the 0 set
                // while leaving the page.
                info.Address = readData.Option[0];
            }


            return true;
        }
    }
}
