/*
 * Shows a modal dialog for editing one parameter row, or a pair of rows that together hold one
 * value, plus help text and an optional help image. The caller sets the pattern and model IDs with
 * SetBaseInfo, assigns EditRow, then calls InitParameterEdit before showing the form, because
 * OnLoad reads mEditCtrls[0]. OnLoad loads help for the first edit row, resizes the form to fit
 * any help image within the screen's working area, and places it over the owner form. OK validates
 * every edit row before any row writes its value, then closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00100;


namespace CalvaVik.SetupSystem.SS02000
{
	public partial class FrmParameterModify : FrmSS00101
	{

		/// <summary>
		/// 選択パターンID
		/// </summary>
		private string mPtnCode;

		/// <summary>
		/// アンプ機種ID(メイン機種ID)
		/// </summary>
		private string mAmpMainID;

		/// <summary>
		/// アンプ機種ID(サブ機種ID)
		/// </summary>
		private string mAmpSubID;

		/// <summary>
		/// 編集文字列行コントロール
		/// </summary>
		private CtrlEditRowBase[] mEditCtrls;

		/// <summary>
		/// 編集文字列行情報
		/// </summary>
		private DSParameter.TBL_ParameterInfoRow mEditRow;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel dButtonPanel;
    private System.Windows.Forms.Button dOKButton;
    private System.Windows.Forms.Button dCancelButton;
    /// <summary>
    /// Holds the CtrlEditRowBase rows built by createEditControls; its height grows by their summed
    /// heights.
    /// </summary>
    private System.Windows.Forms.Panel dEditRowsPanel;
    private System.Windows.Forms.Label dHelpTitle;
    /// <summary>
    /// Read-only help text; it fills the remaining space when no help image is shown.
    /// </summary>
    private System.Windows.Forms.TextBox dHelpText;
    private System.Windows.Forms.Panel dHelpImagePanel;
    private System.Windows.Forms.PictureBox dHelpImage;

        #region "プロパティ"

        /// <summary>
        /// 編集文字列行情報
        /// </summary>
        public DSParameter.TBL_ParameterInfoRow EditRow
		{
			get
			{
				return mEditRow;
			}
			set
			{
				mEditRow = value;
			}
		}

        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// デフォルトコンストラクタ。
        /// </summary>
        public FrmParameterModify() : base()
        {
			InitializeComponent();
        }

        #endregion

        #region "メソッド"

        /// <summary>
        /// 選択パターンの基本情報の設定
        /// </summary>
        /// <param name="ptncode">ﾊﾟﾀｰﾝｺｰﾄﾞ</param>
        /// <param name="mainid">ｱﾝﾌﾟ機種ID(ﾒｲﾝ機種ID)</param>
        /// <param name="subid">ｱﾝﾌﾟ機種ID(ｻﾌﾞ機種ID)</param>
        public void SetBaseInfo(string ptncode, string mainid, string subid)
        {
            // These values are passed to each CtrlEditRowBase constructor and to the help lookups,
            // so they must be set before InitParameterEdit and before the form loads.
            mPtnCode = ptncode;
            mAmpMainID = mainid;
            mAmpSubID = subid;
        }

        /// <summary>
        /// アンプ・モータ形名を設定る
        /// </summary>
        /// <param name="ampModel">アンプ形名</param>
        /// <param name="motorModel">モータ形名</param>
        public void SetModelName(string ampModel, string motorModel)
        {
            // Only copies the names to ampMotorTypeFlame for display; nothing here checks them.
            this.ampMotorTypeFlame.AmpTypeName = ampModel;
            this.ampMotorTypeFlame.MotorTypeName = motorModel;
        }

        /// <summary>
        /// 軸情報の設定
        /// </summary>
        /// <param name="axisNo">軸番号</param>
        /// <param name="aixsName">軸名称</param>
        public void SetAxisInfo(string axisNo, string aixsName)
        {
            // Stored as given; no conversion of the axis number happens here.
            this.AxisNoHex = axisNo;
            this.AxisName = aixsName;
        }

        /// <summary>
        /// データ表示処理
        /// </summary>
        public void InitParameterEdit()
        {
            //編集コントロールの生成
            this.createEditControls();
        }

        /// <summary>
        /// フォームが読み込まれる、表示される前に発生する。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Runs the base load first; help loading and layout below then adjust the form it has
            // prepared.
            base.OnLoad(e);

            // Hidden by default; only a help image row found below makes it visible.
            dHelpImagePanel.Visible = false;
            try
            {
                // Help comes from the first edit row only; for a combined pair that is the row
                // with the lower address.
                if (!mEditCtrls[0].EditRow.IsHelpCodeNull())
                {
                    ///ヘルプ文字列を取得する
                    DS901DataName ds1 = new DS901DataName();
                    // Looks up name-master text by PRM type, pattern, main model ID, help code and
                    // language; only the first match is used, and with none the text box keeps its
                    // designed text.
                    ds1.LoadTBL_901_DataName(DB_NAMEMST_TYPE.PRM, mPtnCode, mAmpMainID, mEditCtrls[0].EditRow.HelpCode, ApplicationSettingsManager.Instance.DbLanguageCode);
                    if (0 < ds1.TBL_901_DataName.Count)
                    {
                        dHelpText.Text = ds1.TBL_901_DataName[0].NameString;
                    }

                    ///ヘルプイメージを取得する
                    DS902HelpImage ds2 = new DS902HelpImage();
                    // The help code is converted with Convert.ToInt16, which throws for
                    // non-numeric or out-of-range text; that exception lands in the catch below.
                    ds2.LoadTBL_902_HelpImage(mPtnCode, mAmpMainID, Convert.ToInt16(mEditCtrls[0].EditRow.HelpCode), (int)ApplicationSettingsManager.Instance.DbLanguageCode);
                    if (0 < ds2.TBL_902_HelpImage.Count)
                    {
                        byte[] imageData = ds2.TBL_902_HelpImage[0].HelpImage;
                        // ImageConverter turns the stored byte array into an Image.
                        System.Drawing.ImageConverter imageConv = new System.Drawing.ImageConverter();
                        this.dHelpImage.Image = imageConv.ConvertFrom(imageData) as System.Drawing.Image;

                        dHelpImagePanel.Visible = true;

                        // Width adds form and panel padding and margin to the image width, while
                        // height adds them to the current form height. Example: form padding 8 and
                        // panel padding plus margin 10 give width 418 for a 400 px image.
                        int width = this.Padding.Horizontal + dHelpImagePanel.Padding.Horizontal + dHelpImagePanel.Margin.Horizontal + dHelpImage.Image.Width;
                        int height = this.Size.Height + dHelpImagePanel.Padding.Vertical + dHelpImagePanel.Margin.Vertical + dHelpImage.Image.Height;
                        System.Drawing.Rectangle rectWorkingArea = System.Windows.Forms.Screen.GetWorkingArea(this);
                        // Width is kept no smaller than the current form and no larger than the
                        // working area; height is only capped. Example: 418 on a 500 px form
                        // becomes 500.
                        if (width < this.Width)
                        {
                            width = this.Width;
                        }
                        else if (width > rectWorkingArea.Width)
                        {
                            width = rectWorkingArea.Width;
                        }

                        if (height > rectWorkingArea.Height)
                        {
                            height = rectWorkingArea.Height;
                        }

                        this.Size = new System.Drawing.Size(width, height);

                        //表示サイズ以下である場合のスクロールさせない対策
                        if(width < rectWorkingArea.Width)
                        {
                            // Scrolling to the far right and reading AutoScrollPosition back gives
                            // a negative offset equal to the hidden image part, so subtracting it
                            // widens the form. Example: 30 px hidden gives X = -30, adding 30 px;
                            // no overflow gives 0 and no change.
                            dHelpImagePanel.AutoScrollPosition = new System.Drawing.Point(int.MaxValue, 0);
                            this.Size = new System.Drawing.Size(this.Size.Width - dHelpImagePanel.AutoScrollPosition.X, this.Size.Height);
                        }
                        if(height < rectWorkingArea.Height)
                        {
                            // Same step vertically: any remaining hidden image height is added to
                            // the form height.
                            dHelpImagePanel.AutoScrollPosition = new System.Drawing.Point(0, int.MaxValue);
                            this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - dHelpImagePanel.AutoScrollPosition.Y);
                        }
                    }
                    else
                    {
                        //パネルを非表示
                        dHelpText.Dock = System.Windows.Forms.DockStyle.Fill;
                    }
                }
                else
                {
                    //パネルを非表示
                    dHelpText.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading help is logged and shown, and OK is disabled so no
                // values can be committed; Cancel and the positioning below still run.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(ex, this.Text);
                dOKButton.Enabled = false;
            }

            //親画面表示位置の中央に表示する
            System.Drawing.Rectangle rectPos = ((System.Drawing.Rectangle)new System.Drawing.Rectangle(this.Owner.Location, this.Owner.Size)).GetOverlapCenter(this.Width, this.Height);
            // rectPos comes from GetOverlapCenter on the owner's bounds, so the form needs an
            // Owner; it is then shifted into the screen working area.
            System.Drawing.Rectangle rectScreenArea = System.Windows.Forms.Screen.GetWorkingArea(this);
            // Top is checked after bottom and right after left, so when the form exceeds the area
            // the top and right edges end up inside. Example: area bottom 1080, rect 900–1200
            // shifts by -120 to 780–1080.
            if (rectScreenArea.Bottom < rectPos.Bottom)
            {
                rectPos.Offset(0, rectScreenArea.Bottom - rectPos.Bottom);
            }
            if (rectPos.Left < rectScreenArea.Left)
            {
                rectPos.Offset(rectScreenArea.Left - rectPos.Left, 0);
            }
            if (rectPos.Top < rectScreenArea.Top)
            {
                rectPos.Offset(0, rectScreenArea.Top - rectPos.Top);
            }
            if (rectScreenArea.Right < rectPos.Right)
            {
                rectPos.Offset(rectScreenArea.Right - rectPos.Right, 0);
            }
            this.Location = rectPos.Location;

            //ヘルプ画像パネルにおけるマウスクリック時に親画面へフォーカスが当たってしまう現象を封じる。
            dHelpImage.Click += new EventHandler((EventHandler)(
                    delegate(Object sender, EventArgs arg)
                    {
                        // Clicks on the picture and on its panel both move focus to the panel,
                        // keeping focus inside this dialog.
                        dHelpImagePanel.Focus();
                    }
                )
             );
            dHelpImagePanel.Click += new EventHandler((EventHandler)(
                    delegate(Object sender, EventArgs arg)
                    {
                        dHelpImagePanel.Focus();
                    }
                )
             );

            // Initial focus goes to the first edit row, the lower address in a pair.
            mEditCtrls[0].Select();
        }

        /// <summary>
        /// OKボタンクリック イベントメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dOKButton_Click(object sender, EventArgs e)
        {
            //値の確認
            foreach (CtrlEditRowBase ctrl in mEditCtrls)
            {
                // Every row is checked before any SetValue, so a failed check leaves all rows
                // unchanged; the failing row gets focus and the dialog stays open.
                if (!ctrl.CheckEdit())
                {
                    ctrl.Select();
                    return;
                }
            }

            //値の設定
            foreach (CtrlEditRowBase ctrl in mEditCtrls)
            {
                // Runs only after every row has passed CheckEdit.
                ctrl.SetValue();
            }

            // Setting DialogResult closes the modal dialog; Cancel gets its result from the
            // designer setting on dCancelButton.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 編集コントロールの作成
        /// </summary>
        private void createEditControls()
        {
            // EditRow must be set before this; the partner row is searched in the same table as
            // the edited row.
            DSParameter.TBL_ParameterInfoDataTable dt = (DSParameter.TBL_ParameterInfoDataTable)mEditRow.Table;
            // A null CombinationAddress means one control; otherwise two rows share one value.
            if (mEditRow.IsCombinationAddressNull())
            {
                //単独アドレス
                mEditCtrls = new CtrlEditRowBase[1];
                mEditCtrls[0] = new CtrlEditRowBase(mPtnCode, mAmpMainID, mAmpSubID, mEditRow, CtrlEditRowBase.TableDataSelectModes.ComboBox);
            }
            else
            {
                //アドレス2個1指令値型
                mEditCtrls = new CtrlEditRowBase[2];
                // Filters the table for rows whose Address equals CombinationAddress; the first
                // match is the partner.
                DSParameter.TBL_ParameterInfoRow[] combinationAdressRows = (DSParameter.TBL_ParameterInfoRow[])dt.Select(dt.AddressColumn.ColumnName + "=" + mEditRow.CombinationAddress);
                // Rows are ordered by address, lower first. Example: Address 11 with
                // CombinationAddress 10 puts the partner row at index 0.
                if (mEditRow.CombinationAddress < mEditRow.Address)
                {
                    mEditCtrls[0] = new CtrlEditRowBase(mPtnCode, mAmpMainID, mAmpSubID, combinationAdressRows[0], CtrlEditRowBase.TableDataSelectModes.ComboBox);
                    mEditCtrls[1] = new CtrlEditRowBase(mPtnCode, mAmpMainID, mAmpSubID, mEditRow, CtrlEditRowBase.TableDataSelectModes.ComboBox);
                }
                else
                {
                    mEditCtrls[0] = new CtrlEditRowBase(mPtnCode, mAmpMainID, mAmpSubID, mEditRow, CtrlEditRowBase.TableDataSelectModes.ComboBox);
                    mEditCtrls[1] = new CtrlEditRowBase(mPtnCode, mAmpMainID, mAmpSubID, combinationAdressRows[0], CtrlEditRowBase.TableDataSelectModes.ComboBox);
                }
                // Tab order follows the same lower-then-higher address order.
                mEditCtrls[0].TabIndex = 0;
                mEditCtrls[1].TabIndex = 1;
            }
            // The panel grows by the row heights, then the form grows by the whole panel height.
            // Example: a 10 px panel with two 30 px rows becomes 70, and the form gains 70.
            dEditRowsPanel.Height += mEditCtrls.Sum(ctrl => ctrl.Height);
            this.Height += dEditRowsPanel.Height;

            dEditRowsPanel.Controls.Clear();
            // Docked controls added later take the top position, so adding in reverse places
            // mEditCtrls[0] at the top.
            for (int i = (mEditCtrls.Length - 1); 0 <= i; i--)
            {
                dEditRowsPanel.Controls.Add(mEditCtrls[i]);
                mEditCtrls[i].Dock = DockStyle.Top;
            }
        }

        #endregion

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when present; base.Dispose then releases
            // the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナーサポートに必要なメソッドです。コード エディターで変更しないでください。
        /// </summary>
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParameterModify));
            this.dButtonPanel = new System.Windows.Forms.Panel();
            this.dOKButton = new System.Windows.Forms.Button();
            this.dCancelButton = new System.Windows.Forms.Button();
            this.dEditRowsPanel = new System.Windows.Forms.Panel();
            this.dHelpTitle = new System.Windows.Forms.Label();
            this.dHelpText = new System.Windows.Forms.TextBox();
            this.dHelpImagePanel = new System.Windows.Forms.Panel();
            this.dHelpImage = new System.Windows.Forms.PictureBox();
            this.pnlBase.SuspendLayout();
            this.dButtonPanel.SuspendLayout();
            this.dHelpImagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dHelpImage)).BeginInit();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.dHelpImagePanel);
            this.pnlBase.Controls.Add(this.dButtonPanel);
            this.pnlBase.Controls.Add(this.dHelpText);
            this.pnlBase.Controls.Add(this.dHelpTitle);
            this.pnlBase.Controls.Add(this.dEditRowsPanel);
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.dEditRowsPanel, 0);
            this.pnlBase.Controls.SetChildIndex(this.dHelpTitle, 0);
            this.pnlBase.Controls.SetChildIndex(this.dHelpText, 0);
            this.pnlBase.Controls.SetChildIndex(this.dButtonPanel, 0);
            this.pnlBase.Controls.SetChildIndex(this.dHelpImagePanel, 0);
            // 
            // dButtonPanel
            // 
            this.dButtonPanel.Controls.Add(this.dOKButton);
            this.dButtonPanel.Controls.Add(this.dCancelButton);
            resources.ApplyResources(this.dButtonPanel, "dButtonPanel");
            this.dButtonPanel.Name = "dButtonPanel";
            this.dButtonPanel.TabStop = true;
            // 
            // dOKButton
            // 
            resources.ApplyResources(this.dOKButton, "dOKButton");
            this.dOKButton.Name = "dOKButton";
            this.dOKButton.UseVisualStyleBackColor = true;
            this.dOKButton.Click += new System.EventHandler(this.dOKButton_Click);
            // 
            // dCancelButton
            // 
            resources.ApplyResources(this.dCancelButton, "dCancelButton");
            this.dCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dCancelButton.Name = "dCancelButton";
            this.dCancelButton.UseVisualStyleBackColor = true;
            // 
            // dEditRowsPanel
            // 
            resources.ApplyResources(this.dEditRowsPanel, "dEditRowsPanel");
            this.dEditRowsPanel.Name = "dEditRowsPanel";
            // 
            // dHelpTitle
            // 
            resources.ApplyResources(this.dHelpTitle, "dHelpTitle");
            this.dHelpTitle.Name = "dHelpTitle";
            // 
            // dHelpText
            // 
            this.dHelpText.BackColor = System.Drawing.SystemColors.Window;
            this.dHelpText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.dHelpText, "dHelpText");
            this.dHelpText.Name = "dHelpText";
            this.dHelpText.ReadOnly = true;
            this.dHelpText.TabStop = false;
            // 
            // dHelpImagePanel
            // 
            resources.ApplyResources(this.dHelpImagePanel, "dHelpImagePanel");
            this.dHelpImagePanel.Controls.Add(this.dHelpImage);
            this.dHelpImagePanel.Name = "dHelpImagePanel";
            // 
            // dHelpImage
            // 
            resources.ApplyResources(this.dHelpImage, "dHelpImage");
            this.dHelpImage.Name = "dHelpImage";
            this.dHelpImage.TabStop = false;
            // 
            // FrmParameterModify
            // 
            this.AcceptButton = this.dOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.dCancelButton;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmParameterModify";
            this.ShowInTaskbar = false;
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.dButtonPanel.ResumeLayout(false);
            this.dHelpImagePanel.ResumeLayout(false);
            this.dHelpImagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dHelpImage)).EndInit();
            this.ResumeLayout(false);

    }
        #endregion

    }
}
