/*
 * Loads the settings held by the ApplicationSettingsManager singleton into the dialog's controls,
 * lets the user edit them, and writes them back only when OK passes the address and port range
 * checks. On first load, initForm builds the data-bound lists (languages, maintenance authorities,
 * operation levels, local IP addresses) and binds them. It then applies the saved values and only
 * after that attaches the event handlers, so the handlers it adds do not react to that setup. The
 * authority combo works with lastSelectedAuthority: choosing an unauthenticated authority asks for
 * a password, a failed check reverts the choice, and a passed check rebuilds the operation-level
 * list. NeedsRestart becomes true when the language or the database path changes, and the network
 * fields are hidden and reset to defaults when the manager reports no network support.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00031;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS01040
{
    /// <summary>
    /// 環境設定ダイアログ
    /// </summary>
    public partial class FrmOptionSettings : Form
    {
        /// <summary>
        /// [定数]メンテナンス操作権限一覧のうち「メーカ」のインデックス値
        /// </summary>
        private const byte AuthorityA = 0;
        /// <summary>
        /// [定数]メンテナンス操作権限一覧のうち「サービス」のインデックス値
        /// </summary>
        private const byte AuthorityB = 1;
        /// <summary>
        /// [定数]メンテナンス操作権限一覧のうち「サービススペシャル」のインデックス値
        /// </summary>
        private const byte AuthorityC = 2;

        /// <summary>
        /// 操作レベル名称／操作レベル値一覧
        /// </summary>
        private OperationLevelInfo[] opLevelItems;

        /// <summary>
        /// 操作レベル設定用データベースファイル拡張子
        /// </summary>
        private string DatabaseDefaultExt = "mdb";

        /// <summary>
        /// 言語一覧
        /// </summary>
        private List<CultureInfo> uiLangItems = new List<CultureInfo>();

        /// <summary>
        /// メンテナンス操作権限一覧
        /// </summary>
        private List<OperationLevelAuthorityItem> opLevelAuthorityItems = new List<OperationLevelAuthorityItem>();

        /// <summary>
        /// 自動検索に使用するIPアドレス一覧
        /// </summary>
        private List<UsedIPAddressItem> useIpAddresItems = new List<UsedIPAddressItem>();

        /// <summary>
        /// メンテナンス操作権限選択コンボボックスの直前までの選択状態
        /// </summary>
        private byte lastSelectedAuthority;

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        public FrmOptionSettings()
        {
            // NeedsRestart is changed only in the OK handler, after validation has passed, so a
            // caller reading it after Cancel or a rejected OK sees false.
            InitializeComponent();

            NeedsRestart = false;
        }

        /// <summary>
        /// 再起動が必要かどうかを取得する
        /// </summary>
        public bool NeedsRestart { get; private set; }

        /// <summary>
        /// Loadイベントの実処理
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnLoad(EventArgs e)
        {
            // initForm runs after base.OnLoad has raised Load. It appends to the item lists and
            // subscribes handlers, so running it a second time on the same instance would
            // duplicate both.
            base.OnLoad(e);

            initForm();
        }

        /// <summary>
        /// ダイアログを初期化する
        /// </summary>
        private void initForm()
        {
            // The same singleton is read here for the initial control state and written in
            // dOkButton_Click, so edits reach it only on a successful OK.
            ApplicationSettingsManager asMgr = ApplicationSettingsManager.Instance;

            // コントロールを初期化
            if (!DesignMode)
            {
                Icon = CalvaVik.SetupSystem.SS00000.CommonImages.ApplicationIcon;
            }

            // 言語一覧を初期化
            foreach (var id in ApplicationSettingsManager.SupportedLanguages)
            {
                // An id that the CultureInfo constructor rejects is silently dropped, so the combo
                // can list fewer languages than SupportedLanguages, and a saved
                // LanguageCodeSetting may then match no item.
                try
                {
                    CultureInfo culture = new CultureInfo(id);
                    uiLangItems.Add(culture);
                }
                catch
                {
                }
            }

            // メンテナンス操作権限一覧を初期化
            opLevelAuthorityItems.Add(new OperationLevelAuthorityItem()
            {
                DisplayName = Properties.Resources.OperationLevelAuthorityA,
                Authority = AuthorityA,
                Authenticated = true,
                Password = string.Empty
            });
            // The first authority is always authenticated and has an empty password. The other two
            // count as authenticated only when they equal the saved Authority, so choosing either
            // of them later prompts for a password. List positions 0, 1 and 2 match the values
            // AuthorityA, AuthorityB and AuthorityC.
            opLevelAuthorityItems.Add(new OperationLevelAuthorityItem()
            {
                DisplayName = Properties.Resources.OperationLevelAuthorityB,
                Authority = AuthorityB,
                Authenticated = asMgr.Authority == AuthorityB,
                // パスワードは権限ごとに App.config の設定から読む（設定が無ければどの入力も通らない）
                Password = ConfigurationManager.AppSettings["MaintenancePasswordB"]
            });
            opLevelAuthorityItems.Add(new OperationLevelAuthorityItem()
            {
                DisplayName = Properties.Resources.OperationLevelAuthorityC,
                Authority = AuthorityC,
                Authenticated = asMgr.Authority == AuthorityC,
                Password = ConfigurationManager.AppSettings["MaintenancePasswordC"]
            });

            // 操作レベル名称／操作レベル値一覧を作成（初期化）
            opLevelItems = asMgr.OperationLevelList.GetDisplayOperationLevel(asMgr.Authority);

            // 自動検索に使用するIPアドレス範囲を作成（初期化）
            if (asMgr.NetworkSupport)
            {
                // すべてのNetwork情報を取得
                List<IPAddress> ipAddressList = NetworkUtil.getLocalIpAddressList();

                // そのうち、LOOPBACKを除くものをリストに追加
                foreach (IPAddress ipAddr in ipAddressList)
                {
                    if (IPAddress.IsLoopback(ipAddr))
                    {
                        continue;
                    }

                    IPAddress maskAddr = NetworkUtil.getIpv4Mask(ipAddr.ToString());
                    useIpAddresItems.Add(new UsedIPAddressItem()
                    {
                        DisplayName = ipAddr.ToString() + " / " + maskAddr.ToString(),
                        Address = ipAddr
                    });
                }

            }

            // コンボボックスの候補を初期化
            dDisplayUiLangSelect.DisplayMember = CommonUtil.GetPropertyName<CultureInfo>(o => o.NativeName);
            // The member names come from lambdas, so a property rename stays in step with the
            // binding. SelectedValue is the int LCID, which the OK handler casts to int and
            // compares with LanguageCodeSetting.
            dDisplayUiLangSelect.ValueMember = CommonUtil.GetPropertyName<CultureInfo>(o => o.LCID);
            // Binding a DataSource selects its first item, so the saved values are applied further
            // down, once every list is bound.
            dDisplayUiLangSelect.DataSource = uiLangItems;
            dDisplayUiLangSelect.AdjustDropDownWidth();

            dOpLevelAuthoritySelect.DisplayMember = CommonUtil.GetPropertyName<OperationLevelAuthorityItem>(o => o.DisplayName);
            // SelectedValue here is the byte Authority. Both the OK handler and the authority
            // handler cast it back to byte, and a rejected password restores it from
            // lastSelectedAuthority.
            dOpLevelAuthoritySelect.ValueMember = CommonUtil.GetPropertyName<OperationLevelAuthorityItem>(o => o.Authority);
            dOpLevelAuthoritySelect.DataSource = opLevelAuthorityItems;

            dOpLevelValueSelect.DisplayMember = CommonUtil.GetPropertyName<OperationLevelInfo>(o => o.OperationName);
            // OperationCode is the value member; the authority handler compares the previous
            // SelectedValue against it to decide whether that selection survives a rebuild of the
            // list.
            dOpLevelValueSelect.ValueMember = CommonUtil.GetPropertyName<OperationLevelInfo>(o => o.OperationCode);
            dOpLevelValueSelect.DataSource = opLevelItems;

            dAutoSearchNetworkUseIPAddressSelect.DisplayMember = CommonUtil.GetPropertyName<UsedIPAddressItem>(o => o.DisplayName);
            // The value member is the IPAddress object itself, so the saved address is later
            // selected as a parsed IPAddress, not as a string.
            dAutoSearchNetworkUseIPAddressSelect.ValueMember = CommonUtil.GetPropertyName<UsedIPAddressItem>(o => o.Address);
            dAutoSearchNetworkUseIPAddressSelect.DataSource = useIpAddresItems;

            // 入力可能なポート番号の範囲を初期化
            dAutoSerchStartPort.Minimum = 0;
            // A NumericUpDown clamps Value to Minimum..Maximum. Keeping the range at 0 to 65535 is
            // what lets decimal.ToUInt16 in the OK handler succeed for any value the control can
            // hold.
            dAutoSerchStartPort.Maximum = 65535;

            dAutoSerchEndPort.Minimum = 0;
            dAutoSerchEndPort.Maximum = 65535;

            // ネットワーク自動検索が使えない環境の場合は、当該項目を非表示に
            if (asMgr.NetworkSupport == false)
            {
                // Without network support the network group is hidden, the dialog is resized, and
                // the auto-connection group is moved; nothing from the hidden group is saved,
                // because OK writes fixed defaults in that case.
                dAutoSearchNetworkGroup.Visible = false;
                Size = new System.Drawing.Size(613, 480);

                dAutoConnectionGroup.Location = new System.Drawing.Point(358, 216);
            }

            // 環境設定値をコントロールに反映
            dDisplayUiLangSelect.SelectedValue = asMgr.LanguageCodeSetting;
            dOpLevelAuthoritySelect.SelectedValue = asMgr.Authority;
            dOpLevelValueSelect.SelectedValue = asMgr.OperationLevel.OperationCode;

            dBehaviorToolbarClickDirect.Checked = asMgr.ToolbarClickDirect;

            dStartupOptPrevProject.Checked = asMgr.StartupOpenPrevProject;
            dStartupOptUsbAutoAssign.Checked = asMgr.StartupAutoAssignUsbAmp;
            dStartupOptCommSetting.Checked = asMgr.StartupOpenCommSetting;

            dAutoConnectStartupOption.Checked = asMgr.AutoConnectOnStartup;
            dAutoConnectProjectOpenOption.Checked = asMgr.AutoConnectOnOpenProject;

            // refreshDatabasePathStyle computes the label's color from its current text, so it
            // must run after Text is assigned.
            dUserDatabaseFilePath.Text = asMgr.UserDatabasePath;
            refreshDatabasePathStyle();

            string[] baudAvailable = asMgr.BaudrateList;
            string[] baudSelected = asMgr.AutoSearchBaudrates.ToArray();

            // The list is rebuilt in place of the designer's items. Saved rates that are also in
            // BaudrateList come first, checked and in saved order; the remaining available rates
            // follow, unchecked and in BaudrateList order; saved rates missing from BaudrateList
            // are dropped. For example, available {9600, 19200, 38400} and saved {38400, 9600,
            // 115200} give 38400 checked, 9600 checked, 19200 unchecked.
            dAutoSearchBaudrates.Items.Clear();

            foreach (string rate in baudSelected)
            {
                if (baudAvailable.Contains(rate))
                {
                    dAutoSearchBaudrates.Items.Add(new COMBaudrateItem(rate), true);
                }
            }
            foreach (string rate in baudAvailable)
            {
                if (!baudSelected.Contains(rate))
                {
                    dAutoSearchBaudrates.Items.Add(new COMBaudrateItem(rate), false);
                }
            }
            // Nothing is selected in the list yet (SelectedIndex is -1), so both move buttons
            // start disabled.
            setEnableBaurateItemControl();


            if (asMgr.NetworkSupport)
            {
                // The saved address must be valid IPv4 or IPv6 text; otherwise IPAddress.Parse
                // throws a FormatException out of OnLoad.
                IPAddress ipAddr = IPAddress.Parse(asMgr.AutoSearchUsedIPAddress);
                // The SelectedIndexChanged handler is not attached yet, so
                // updateNetworkTargetSegment is called directly. The saved start and end addresses
                // below then replace the text it sets.
                dAutoSearchNetworkUseIPAddressSelect.SelectedValue = ipAddr;
                updateNetworkTargetSegment();

                dAutoSerchStartIPAddress.Text = asMgr.AutoSearchStartAddress;
                dAutoSerchEndIPAddress.Text = asMgr.AutoSearchEndAddress;

                // The NumericUpDown.Value setter throws ArgumentOutOfRangeException outside
                // Minimum..Maximum, so the saved ports must lie between 0 and 65535.
                dAutoSerchStartPort.Value = asMgr.AutoSearchStartPort;
                dAutoSerchEndPort.Value = asMgr.AutoSearchEndPort;

                // If the saved address matched no local address, or the list is empty because
                // every address was loopback, nothing is selected and the four range controls are
                // disabled.
                setEnableNetworkControl();
            }


            // 最後に選択されていた操作レベル権限を記憶
            lastSelectedAuthority = asMgr.Authority;



            // Handlers are attached only after the initial values are set, so the programmatic
            // selections above do not run them.
            dUserDatabaseFileRefer.Click += new EventHandler(dUserDatabaseFileRefer_Click);
            dUserDatabaseFileClear.Click += new EventHandler((s, a) =>
            {
                // The clear button only empties the label. The OK handler then stores the label's
                // Text as the path and sets NeedsRestart if it differs from the saved path.
                dUserDatabaseFilePath.Text = null;
            });
            dOkButton.Click += new EventHandler(dOkButton_Click);

            // SelectionChangeCommitted is raised only by user interaction, not by setting
            // SelectedValue in code, so the revert inside the handler does not call the handler
            // again.
            dOpLevelAuthoritySelect.SelectionChangeCommitted += new EventHandler(opLevelAuthoritySelect_SelectionChangeCommitted);

            // This event also fires when the move handlers set SelectedIndex, so the Up/Down
            // states follow the item after each move.
            dAutoSearchBaudrates.SelectedIndexChanged += new EventHandler((s, a) =>
            {
                setEnableBaurateItemControl();
            });
            dAutoSearchItemUp.Click += new EventHandler(dAutoSearchItemUp_Click);
            dAutoSearchItemDown.Click += new EventHandler(dAutoSearchItemDown_Click);

            dAutoSearchNetworkUseIPAddressSelect.SelectedIndexChanged += new EventHandler(dAutoSearchNetworkUseIPAddressSelect_SelectedIndexChanged);
            dAutoSerchStartIPAddress.Leave += new EventHandler(dAutoSerchStartIPAddress_Leave);
            dAutoSerchEndIPAddress.Leave += new EventHandler(dAutoSerchEndIPAddress_Leave);
            dAutoSerchStartPort.Leave += new EventHandler(dAutoSerchStartPort_Leave);
            dAutoSerchEndPort.Leave += new EventHandler(dAutoSerchEndPort_Leave);
        }

        /// <summary>
        /// Both buttons stay disabled when the list has fewer than two items or nothing is
        /// selected. Otherwise Up is disabled only at the first index and Down only at the last;
        /// with 3 items, index 0 enables only Down, index 1 enables both, and index 2 enables only
        /// Up.
        /// </summary>
        private void setEnableBaurateItemControl()
        {
            bool upEnable = false, downEnable = false;

            if (2 <= dAutoSearchBaudrates.Items.Count)
            {
                int selectedIndex = dAutoSearchBaudrates.SelectedIndex;
                int minIndex = 0;
                int maxIndex = dAutoSearchBaudrates.Items.Count - 1;

                if (minIndex <= selectedIndex && selectedIndex <= maxIndex)
                {
                    upEnable = (selectedIndex != minIndex);
                    downEnable = (selectedIndex != maxIndex);
                }
            }

            dAutoSearchItemUp.Enabled = upEnable;
            dAutoSearchItemDown.Enabled = downEnable;
        }

        /// <summary>
        /// ファイルパスの表示スタイルを更新する
        /// </summary>
        private void refreshDatabasePathStyle()
        {
            // The comparison ignores case, so a path that differs from DataManager.DatabasePath
            // only in letter case still counts as the default and is drawn black. Any other path,
            // including an empty one, is drawn blue.
            bool isDefaultPath = string.Equals(dUserDatabaseFilePath.Text, DataManager.DatabasePath, StringComparison.OrdinalIgnoreCase);

            if (isDefaultPath)
            {
                dUserDatabaseFilePath.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                dUserDatabaseFilePath.ForeColor = System.Drawing.Color.Blue;
            }
        }

        /// <summary>
        /// ユーザデータベースファイル参照ボタンをクリックしたときの処理を実行する
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void dUserDatabaseFileRefer_Click(object sender, EventArgs e)
        {

            // The using block disposes the dialog. The dialog starts from the current path and
            // accepts only an existing file; the label changes only when the user presses OK in
            // it.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // 設定を変更
                dlg.AddExtension = true;
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.DefaultExt = DatabaseDefaultExt;
                dlg.DereferenceLinks = true;
                dlg.FileName = dUserDatabaseFilePath.Text;
                dlg.Filter = Properties.Resources.DatabaseSelectFilter;
                dlg.FilterIndex = 0;
                dlg.Multiselect = false;
                dlg.ShowReadOnly = false;

                DialogResult ds = dlg.ShowDialog(this);
                if (ds == DialogResult.OK)
                {
                    // The color is refreshed because the new path may or may not be the default
                    // database path.
                    dUserDatabaseFilePath.Text = dlg.FileName;
                    refreshDatabasePathStyle();
                }
            }
        }

        /// <summary>
        /// OKボタンをクリックしたときの処理を実行する
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void dOkButton_Click(object sender, EventArgs e)
        {
            // ネットワーク自動検索開始アドレス、終了アドレス
            uint start = NetworkUtil.cnvIPv4AddressToUInt32(dAutoSerchStartIPAddress.Text);
            // Both checks run before anything is written, so a rejected OK leaves the settings
            // untouched. Because DialogResult is not set, the dialog also stays open for
            // correction. Equal start and end values are accepted.
            uint end = NetworkUtil.cnvIPv4AddressToUInt32(dAutoSerchEndIPAddress.Text);

            // 開始アドレスの方が終了アドレスの値より大きい場合は
            // OKボタン押下を禁止します
            if (start > end)
            {
                MessageManager.Show("MSG_01040_W001", Text);
                
                return;
            }

            // 開始ポート、終了ポート
            if (dAutoSerchStartPort.Value > dAutoSerchEndPort.Value)
            {
                // Equal ports pass, giving a range of one port; only a start port above the end
                // port is refused.
                MessageManager.Show("MSG_01040_W002", Text);

                return;
            }

            ApplicationSettingsManager asMgr = ApplicationSettingsManager.Instance;

            if (dDisplayUiLangSelect.SelectedValue != null)
            {
                // SelectedValue is the LCID bound at setup. Because of |=, NeedsRestart stays true
                // once either the language or the database path has changed.
                int val = (int)dDisplayUiLangSelect.SelectedValue;

                NeedsRestart |= asMgr.LanguageCodeSetting != val;
                asMgr.LanguageCodeSetting = val;
            }
            if (dOpLevelAuthoritySelect.SelectedValue != null)
            {
                // An authority that required a password can only be selected here after the check
                // in opLevelAuthoritySelect_SelectionChangeCommitted has passed, since a failed
                // check restores the previous value.
                asMgr.Authority = (byte)dOpLevelAuthoritySelect.SelectedValue;
            }
            if (dOpLevelValueSelect.SelectedItem != null)
            {
                // The whole OperationLevelInfo item is stored, taken from the list built for the
                // currently selected authority.
                asMgr.OperationLevel = (OperationLevelInfo)dOpLevelValueSelect.SelectedItem;
            }

            asMgr.ToolbarClickDirect = dBehaviorToolbarClickDirect.Checked;

            asMgr.StartupOpenPrevProject = dStartupOptPrevProject.Checked;
            asMgr.StartupAutoAssignUsbAmp = dStartupOptUsbAutoAssign.Checked;
            asMgr.StartupOpenCommSetting = dStartupOptCommSetting.Checked;

            asMgr.AutoConnectOnStartup = dAutoConnectStartupOption.Checked;
            asMgr.AutoConnectOnOpenProject = dAutoConnectProjectOpenOption.Checked;

            // The != operator compares strings ordinally and with case, unlike
            // refreshDatabasePathStyle. Changing only the letter case of the path therefore still
            // sets NeedsRestart.
            NeedsRestart |= asMgr.UserDatabasePath != dUserDatabaseFilePath.Text;
            asMgr.UserDatabasePath = dUserDatabaseFilePath.Text;

            // The saved list is replaced by the checked items in their displayed order, so the
            // Up/Down ordering becomes the saved order and unchecked rates are not stored.
            asMgr.AutoSearchBaudrates.Clear();
            foreach (var item in dAutoSearchBaudrates.CheckedItems)
            {
                asMgr.AutoSearchBaudrates.Add(((COMBaudrateItem)item).Value);
            }

            if (asMgr.NetworkSupport)
            {
                if (dAutoSearchNetworkUseIPAddressSelect.SelectedItem != null)
                {
                    // The stored text is the selected local address; with nothing selected, the
                    // loopback address is stored in its place.
                    asMgr.AutoSearchUsedIPAddress =  ((UsedIPAddressItem)dAutoSearchNetworkUseIPAddressSelect.SelectedItem).Address.ToString();
                }
                else
                {
                    asMgr.AutoSearchUsedIPAddress = IPAddress.Loopback.ToString();
                }

                asMgr.AutoSearchStartAddress = dAutoSerchStartIPAddress.Text;
                asMgr.AutoSearchEndAddress = dAutoSerchEndIPAddress.Text;
                try
                {
                    // decimal.ToUInt16 throws OverflowException outside 0 to 65535; the fallbacks
                    // 60000 and 60015 are the same values the designer gives the two port
                    // controls.
                    asMgr.AutoSearchStartPort = (int)(decimal.ToUInt16(dAutoSerchStartPort.Value));
                }
                catch
                {
                    asMgr.AutoSearchStartPort = 60000;
                }

                try
                {
                    asMgr.AutoSearchEndPort = (int)(decimal.ToUInt16(dAutoSerchEndPort.Value));
                }
                catch
                {
                    asMgr.AutoSearchEndPort = 60015;
                }


            }
            else
            {
                // Without network support, the same defaults used as fallbacks above are written,
                // and both addresses are cleared.
                asMgr.AutoSearchUsedIPAddress = IPAddress.Loopback.ToString();
                asMgr.AutoSearchStartAddress = string.Empty;
                asMgr.AutoSearchEndAddress = string.Empty;
                asMgr.AutoSearchStartPort = 60000;
                asMgr.AutoSearchEndPort = 60015;
            }



            // The OK button has no DialogResult in the designer, so the dialog closes only here,
            // after validation has passed and every setting has been written.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 操作レベル権限コンボボックスが選択されたときの処理を実行する
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void opLevelAuthoritySelect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedItem is already the newly chosen authority when this event fires.
            OperationLevelAuthorityItem selectedItem = dOpLevelAuthoritySelect.SelectedItem as OperationLevelAuthorityItem;

            if (selectedItem == null)
            {
                return;
            }

            // 権限保持者かどうかを確認
            if (!selectedItem.Authenticated)
            {
                // The entered password is checked against the item's Password. On failure the
                // combo is set back to lastSelectedAuthority; on success the item stays
                // authenticated for the rest of this dialog, so choosing it again does not prompt.
                bool result = FrmPasswordInput.ShowVerifyPassword(selectedItem.Password, this);

                if (result == false)
                {
                    dOpLevelAuthoritySelect.SelectedValue = lastSelectedAuthority;
                    return;
                }

                selectedItem.Authenticated = true;
            }

            // 次回起動から有効な設定が切り替えられるよう、直接はいじらない
            // （そのままとすることで、設定保存直後にメンテナンス操作権限を元に
            //  グラフ編集などを行うことができなくなるため）

            // 選択されているレベル値が存在しなくなるなら捨てる
            ApplicationSettingsManager asMgr = ApplicationSettingsManager.Instance;
            // The current level code is captured before the rebind, because binding a new
            // DataSource resets the selection to the first item.
            object prevLevelValue = dOpLevelValueSelect.SelectedValue;

            // 操作レベル名称／操作レベル値一覧を作成
            byte authority = (byte)dOpLevelAuthoritySelect.SelectedValue;
            // lastSelectedAuthority is updated only after any password check has passed, so a
            // later failed check falls back to the last accepted authority.
            lastSelectedAuthority = authority;
            opLevelItems = asMgr.OperationLevelList.GetDisplayOperationLevel(authority);

            // 操作レベル名称／操作レベル値コンボボックスを更新
            dOpLevelValueSelect.DataSource = opLevelItems;

            // The previous selection is restored only if the new list still holds an item whose
            // OperationCode equals it; otherwise the first item of the new list stays selected.
            if (opLevelItems.Any(item => item.OperationCode.Equals(prevLevelValue)))
            {
                // 以前の選択状態も維持されるのであれば設定
                dOpLevelValueSelect.SelectedValue = prevLevelValue;
            }
        }

        /// <summary>
        /// ボーレート自動検索用のボーレート選択リストでの表示優先度を1つ上げる
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void dAutoSearchItemUp_Click(object sender, EventArgs e)
        {
            // Items.Insert adds an unchecked entry, so the check state is read before RemoveAt and
            // reapplied after the insert. For example, moving the checked item at index 2 puts it
            // at index 1, still checked and selected. Setting SelectedIndex raises
            // SelectedIndexChanged, which updates the move buttons.
            int opIndex = dAutoSearchBaudrates.SelectedIndex;
            int minOpIndex = 0;
            if (minOpIndex <= opIndex)
            {
                object item = dAutoSearchBaudrates.Items[opIndex];
                bool check = dAutoSearchBaudrates.GetItemChecked(opIndex);

                dAutoSearchBaudrates.Items.RemoveAt(opIndex);

                int newIndex = opIndex - 1;
                dAutoSearchBaudrates.Items.Insert(newIndex, item);
                dAutoSearchBaudrates.SetItemChecked(newIndex, check);

                dAutoSearchBaudrates.SelectedIndex = newIndex;
            }
        }

        /// <summary>
        /// ボーレート自動検索用のボーレート選択リストでの表示優先度を1つ下げる
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void dAutoSearchItemDown_Click(object sender, EventArgs e)
        {
            // This mirrors the Up move: with 4 items and index 1 selected, the item is removed and
            // reinserted at index 2 with its check state kept, and it stays selected.
            int opIndex = dAutoSearchBaudrates.SelectedIndex;
            int maxOpIndex = dAutoSearchBaudrates.Items.Count - 1;
            if (opIndex < maxOpIndex)
            {
                object item = dAutoSearchBaudrates.Items[opIndex];
                bool check = dAutoSearchBaudrates.GetItemChecked(opIndex);

                dAutoSearchBaudrates.Items.RemoveAt(opIndex);

                int newIndex = opIndex + 1;
                dAutoSearchBaudrates.Items.Insert(newIndex, item);
                dAutoSearchBaudrates.SetItemChecked(newIndex, check);

                dAutoSearchBaudrates.SelectedIndex = newIndex;
            }
        }

        /// <summary>
        /// ネットワーク自動検索用のネットワークアドレス（IPアドレス）選択リストの
        /// 値が変更されたときの処理を実行する
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void dAutoSearchNetworkUseIPAddressSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing another local address resets the start and end fields to that address's
            // minimum and maximum host addresses. It also enables or disables the range controls
            // depending on whether an item is selected.
            updateNetworkTargetSegment();

            setEnableNetworkControl();
        }

        /// <summary>
        /// ネットワーク自動検索用の開始アドレス欄にフォーカスが外れたときの処理を実行する
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void dAutoSerchStartIPAddress_Leave(object sender, EventArgs e)
        {
            // ネットワーク自動検索に使用するネットワークアドレスを取得
            UsedIPAddressItem item = dAutoSearchNetworkUseIPAddressSelect.SelectedItem as UsedIPAddressItem;

            // 指定のネットワークにおいて許容できるアドレスの最小値を取得
            String minSegment = CalvaVik.SetupSystem.SS00001.NetworkUtil.getMinHostAddr(item.Address.ToString());

            // 指定された開始アドレスが読み取れなければ初期値に
            try
            {
                // 開始アドレスはIPv4アドレス表記であり、かつネットワークアドレス
                // として有効な値であるかチェック
                IPAddress segment = IPAddress.Parse(dAutoSerchStartIPAddress.Text);

                uint s = NetworkUtil.cnvIPv4AddressToUInt32(segment);
                uint m = NetworkUtil.cnvIPv4AddressToUInt32(minSegment);

                // 入力された値が最小値より小さい場合は最小値に
                if (s < m)
                {
                    dAutoSerchStartIPAddress.Text = minSegment;
                }
                else
                {
                    // The text is rewritten from the converted number, so the field shows the same
                    // form that the OK handler converts.
                    dAutoSerchStartIPAddress.Text = CalvaVik.SetupSystem.SS00001.NetworkUtil.cnvUInt32ToIPv4Address(s);
                }
            }
            catch
            {
                dAutoSerchStartIPAddress.Text = minSegment;
            }
        }

        /// <summary>
        /// ネットワーク自動検索用の終了アドレス欄にフォーカスが外れたときの処理を実行する
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void dAutoSerchEndIPAddress_Leave(object sender, EventArgs e)
        {
            // ネットワーク自動検索に使用するネットワークアドレスを取得
            UsedIPAddressItem item = dAutoSearchNetworkUseIPAddressSelect.SelectedItem as UsedIPAddressItem;

            // 指定のネットワークにおいて許容できるアドレスの最大値を取得
            String maxSegment = CalvaVik.SetupSystem.SS00001.NetworkUtil.getMaxHostAddr(item.Address.ToString());

            // 指定された終了アドレスが読み取れなければ初期値に
            try
            {
                // 終了アドレスはIPv4アドレス表記であり、かつネットワークアドレス
                // として有効な値であるかチェック
                IPAddress segment = IPAddress.Parse(dAutoSerchEndIPAddress.Text);

                // This mirrors the start field, clamping only from above: an entry above
                // getMaxHostAddr's result, or one that is unreadable, becomes that maximum.
                uint s = NetworkUtil.cnvIPv4AddressToUInt32(segment);
                uint m = NetworkUtil.cnvIPv4AddressToUInt32(maxSegment);

                // 入力された値が最大値より大きい場合は最大値に
                if (s > m)
                {
                    dAutoSerchEndIPAddress.Text = maxSegment;
                }
                else
                {
                    dAutoSerchEndIPAddress.Text = CalvaVik.SetupSystem.SS00001.NetworkUtil.cnvUInt32ToIPv4Address(s);
                }
            }
            catch
            {
                dAutoSerchEndIPAddress.Text = maxSegment;
            }
        }

        /// <summary>
        /// ネットワーク自動検索用の開始ポート欄にフォーカスが外れたときの処理を実行する
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void dAutoSerchStartPort_Leave(object sender, EventArgs e)
        {
            // 表示文字列を現在の値に合わせる
            dAutoSerchStartPort.Text = dAutoSerchStartPort.Value.ToString();
        }

        /// <summary>
        /// ネットワーク自動検索用の終了ポート欄にフォーカスが外れたときの処理を実行する
        /// </summary>
        /// <param name="sender">フォームのインスタンス</param>
        /// <param name="e">イベントパラメータ</param>
        private void dAutoSerchEndPort_Leave(object sender, EventArgs e)
        {
            // 表示文字列を現在の値に合わせる
            dAutoSerchEndPort.Text = dAutoSerchEndPort.Value.ToString();
        }

        /// <summary>
        /// ネットワーク自動検索用のコントロールの活性／非活性設定を
        /// 更新する
        /// </summary>
        private void setEnableNetworkControl()
        {
            // The start and end address fields and both port fields are enabled only while a local
            // address is selected.
            bool enabled = true;

            // ネットワーク自動検索に使用するネットワークアドレスが選択されていない
            // 場合は配下のコントロールをすべて非活性にする
            UsedIPAddressItem item = dAutoSearchNetworkUseIPAddressSelect.SelectedItem as UsedIPAddressItem;
            if (item == null)
            {
                enabled = false;
            }

            dAutoSerchStartIPAddress.Enabled = enabled;
            dAutoSerchEndIPAddress.Enabled = enabled;
            dAutoSerchStartPort.Enabled = enabled;
            dAutoSerchEndPort.Enabled = enabled;
        }

        /// <summary>
        /// ネットワーク自動検索用のネットワークアドレスに適用する値を更新する
        /// </summary>
        private void updateNetworkTargetSegment()
        {
            // With no local address selected, both address fields are emptied instead of being
            // derived from the selection.
            UsedIPAddressItem item = dAutoSearchNetworkUseIPAddressSelect.SelectedItem as UsedIPAddressItem;
            if (item == null)
            {
                dAutoSerchStartIPAddress.Text = string.Empty;
                dAutoSerchEndIPAddress.Text = string.Empty;
                return;
            }

            dAutoSerchStartIPAddress.Text = NetworkUtil.getMinHostAddr(item.Address.ToString());
            dAutoSerchEndIPAddress.Text = NetworkUtil.getMaxHostAddr(item.Address.ToString());
        }

        /// <summary>
        /// メンテナンス操作権限項目
        /// </summary>
        private class OperationLevelAuthorityItem
        {
            /// <summary>
            /// 表示名
            /// </summary>
            public string DisplayName { get; set; }

            /// <summary>
            /// 権限値
            /// </summary>
            public byte Authority { get; set; }

            /// <summary>
            /// 権限の有無
            /// </summary>
            public bool Authenticated { get; set; }

            /// <summary>
            /// パスワード
            /// </summary>
            public string Password { get; set; }
        }

        /// <summary>
        /// 通信自動検索用のボーレート項目
        /// </summary>
        private class COMBaudrateItem
        {
            /// <summary>
            /// 表示用文字列書式
            /// </summary>
            private const string BaudrateFormat = "{0} bps";

            /// <summary>
            /// インスタンスを初期化する
            /// </summary>
            /// <param name="rate">ボーレート [bps]</param>
            public COMBaudrateItem(string rate)
            {
                // Value keeps the plain rate string. The OK handler saves this string, and
                // initForm matches it against BaudrateList and AutoSearchBaudrates.
                Value = rate;
            }

            /// <summary>
            /// 値を取得する
            /// </summary>
            public string Value { get; private set; }

            /// <summary>
            /// オブジェクトの文字列表現を取得する
            /// </summary>
            /// <returns>オブジェクトの文字列表現</returns>
            public override string ToString()
            {
                // The list shows each item through ToString, so a Value of "9600" is displayed as
                // "9600 bps", while only the plain Value is saved.
                return string.Format(BaudrateFormat, Value);
            }
        }

        /// <summary>
        /// ネットワーク自動検索用のIPアドレス項目
        /// </summary>
        private class UsedIPAddressItem
        {
            /// <summary>
            /// 表示名
            /// </summary>
            public string DisplayName { get; set; }

            /// <summary>
            /// IPアドレス
            /// </summary>
            public IPAddress Address { get; set; }
        }
    }
}
