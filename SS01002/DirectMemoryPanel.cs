/*
 * Shows three launch buttons for the selected axis: direct memory access, and file transfer from a
 * file to the amp and from the amp to a file. RefreshItems sets each button's Enabled state from
 * the project, the operator level and the selected axis's connection and support flags, and
 * returns whether any button ended up enabled. Every click handler reads
 * FunctionManager.CurrentAxis again when it runs. The direct memory handler repeats the enable
 * checks before calling FunctionManager.Exec_DirectMemory. The two transfer handlers open an
 * FrmSS09010 dialog modally, configured with the axis, a temporary flash file path and a transfer
 * direction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00140;
using CalvaVik.SetupSystem.SS01002.Properties;
using CalvaVik.SetupSystem.SS09000;

namespace CalvaVik.SetupSystem.SS01002 {
    /// <summary>統合ナビ画面ユーザーパネル(ダイレクトメモリ)を表します。</summary>
    [ToolboxItem(false)]
    public partial class DirectMemoryPanel : AxisPanelBase {
        /// <summary><see cref="DirectMemoryPanel"/> クラスのインスタンスを初期化します。</summary>
        public DirectMemoryPanel() {
            // デザイナ サポートに必要です。
            InitializeComponent();

            // イベントハンドラ登録
            this.dLbMemoryRW.ButtonClick += new EventHandler(this.dLbMemoryRW_Click);
            // Handlers attach to the LabelButton ButtonClick event, and this has to happen after
            // InitializeComponent has created the buttons.
            this.dLbFileTransferToAmp.ButtonClick += new EventHandler(this.dLbFileTransferToAmp_Click);
            this.dLbFileTransferToFile.ButtonClick += new EventHandler(this.dLbFileTransferToFile_Click);
        }

        /// <summary>パネルの表示内容を更新します。</summary>
        /// <returns>表示が更新された場合は <c>true</c>。このパネル固有の表示がない場合は <c>false</c>。</returns>
        public override bool RefreshItems() {
            // プロジェクトが無効なら何もしない(保険処理)
            if (FunctionManager.ProjectManager == null) {
                // Returning early leaves all three buttons with whatever Enabled values the last
                // refresh gave them.
                return false;
            }

            // 選択軸を取得
            var _CurrentAxis = FunctionManager.CurrentAxis;

            // エンジニア権限?
            // (このパネルはエンジニア権限でないと表示できません)
            if (!ApplicationSettingsManager.Instance.OperationLevel.Engineer) {
                // Below engineer level the method returns false before any button is touched,
                // whatever the state of the axis.
                return false;
            }

            // 通信状態?
            if ((_CurrentAxis != null) && _CurrentAxis.IsConnected) {
                // 表示設定のみ更新する
                this.dLbMemoryRW.Enabled = _CurrentAxis.NeedAddress_DirectMemory; //通信状態ならボタン有効
                // The file-to-amp button mirrors the direct memory button, so both depend only on
                // NeedAddress_DirectMemory of a connected axis.
                this.dLbFileTransferToAmp.Enabled = this.dLbMemoryRW.Enabled; //通信状態ならボタン有効
                // The non-short-circuit & gives the same result as && here; for example,
                // NeedAddress_DirectMemory true and IsSpecialAmp true enables the first two
                // buttons but leaves this one disabled.
                this.dLbFileTransferToFile.Enabled = this.dLbMemoryRW.Enabled & !_CurrentAxis.IsSpecialAmp; //通信状態ならボタン有効
            } else {
                // 表示項目全て無効状態で更新する
                this.dLbMemoryRW.Enabled = false;
                // This branch covers both the case with no selected axis and the case of a
                // selected axis that is not connected.
                this.dLbFileTransferToAmp.Enabled = false;
                this.dLbFileTransferToFile.Enabled = false;
            }

            // どこか一つでも有効であればtrueを返す。これが無いとFunctionPanelCollectionのSelectPanel()でPanel.Visbilityがtrueにされない。
            return this.dLbMemoryRW.Enabled || this.dLbFileTransferToAmp.Enabled || this.dLbFileTransferToFile.Enabled;
        }

        /// <summary>ダイレクトメモリ 起動ボタンクリック時にに呼ばれます。</summary>
        private void dLbMemoryRW_Click(object sender, EventArgs e) {
            // 選択軸を取得
            var _CurrentAxis = FunctionManager.CurrentAxis;

            // The three guards repeat the conditions RefreshItems used for this button, using
            // CurrentAxis as it is at click time; if any of them fails, the handler ends without
            // doing anything.
            if (_CurrentAxis == null) {
                return;
            }

            // アドレス取得し未サポート？
            if (!_CurrentAxis.NeedAddress_DirectMemory) {
                return;
            }

            // 通信状態?
            if (!_CurrentAxis.IsConnected) {
                return;
            }
            //　ダイレクトメモリ 起動
            FunctionManager.Exec_DirectMemory(_CurrentAxis.AxisNo);
        }

        /// <summary>ファイル転送 ファイル⇒アンプの起動ボタンクリック時にに呼ばれます。</summary>
        private void dLbFileTransferToAmp_Click(object sender, EventArgs e) {
            // The using block disposes the dialog whether it was shown or the handler returned
            // early.
            using (var frm = new FrmSS09010()) {
                frm.Axis = FunctionManager.CurrentAxis;
                // Both transfer directions build the same temporary path from the FLASH file kind
                // and the selected axis number.
                frm.FilePath = FunctionManager.ProjectManager.GetTempFilePath(SystemConstant.FILE_KBN.FLASH, FunctionManager.CurrentAxis.AxisNo);
                frm.TransferMode = FrmSS00140.TypeTransferMode.ToAmp;
                // Only the file-to-amp direction calls PrepareLoad; a false result ends the
                // handler before Init runs and before the dialog is shown.
                if (!frm.PrepareLoad()) {
                    return;
                }
                // Init is called only after Axis, FilePath and TransferMode have been assigned;
                // the dialog then opens modally, centered on its parent.
                frm.Init();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
        }

        /// <summary>ファイル転送 アンプ⇒ファイルの起動ボタンクリック時にに呼ばれます。</summary>
        private void dLbFileTransferToFile_Click(object sender, EventArgs e) {
            using (var frm = new FrmSS09010()) {
                frm.Axis = FunctionManager.CurrentAxis;
                frm.FilePath = FunctionManager.ProjectManager.GetTempFilePath(SystemConstant.FILE_KBN.FLASH, FunctionManager.CurrentAxis.AxisNo);
                // Unlike the file-to-amp handler, no PrepareLoad step runs before Init here.
                frm.TransferMode = FrmSS00140.TypeTransferMode.ToFile;
                frm.Init();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
        }
    }
}
