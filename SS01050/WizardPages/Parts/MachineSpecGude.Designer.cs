using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using System;

using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS01050.WizardPages.Parts {

    /// <summary>機械・負荷特性設定の設定状態ガイドコントロール</summary>
    [Description("機械・負荷特性設定の設定状態ガイドコントロール")]
    [ToolboxItem(true)]
    public class MachineSpecGude : UserControl {
        #region 定数：パブリック
        /// <summary>機械・負荷特性のステップ</summary>
        public enum MachineSpec {
            /// <summary>負荷スペック設定</summary>
            LoadSpec = 0,
            /// <summary>共振スペック設定</summary>
            ResonanceSpec = 1,
            /// <summary>ベース振動特性設定</summary>
            BaseVibrateSpec = 2
        }
        /// <summary>デフォルトの、機械・負荷特性のステップ</summary>
        private const MachineSpec Default_ActiveStep = MachineSpec.LoadSpec;

        /// <summary>デフォルトの、アクティブなステップを表す前景色</summary>
        private readonly Color Default_ActiveStepForeColor;

        /// <summary>デフォルトの、アクティブなステップを表す背景色</summary>
        private readonly Color Default_ActiveStepBackColor;

        /// <summary>デフォルトの、非アクティブなステップを表す前景色</summary>
        private readonly Color Default_InactiveStepForeColor;

        /// <summary>デフォルトの、非アクティブなステップを表す背景色</summary>
        private readonly Color Default_InactiveStepBackColor;

        /// <summary>デフォルトの、フレーム色</summary>
        private readonly Color Default_StepFrameColor;
        #endregion

        #region プロパティフィールド
        /// <summary>機械・負荷特性のステップ</summary>
        private MachineSpec propActiveStep;

        /// <summary>アクティブなステップを示す前景色</summary>
        private Color propActiveStepForeColor;

        /// <summary>アクティブなステップを示す背景色</summary>
        private Color propActiveStepBackColor;

        /// <summary>非アクティブなステップを表す前景色</summary>
        private Color propInactiveStepForeColor;

        /// <summary>非アクティブなステップを表す背景色</summary>
        private Color propInactiveStepBackColor;

        /// <summary>フレーム色</summary>
        private Color propStepFrameColor;
        #endregion

        #region IComponent インターフェイス実装
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        public MachineSpecGude() {
            InitializeComponent();
            this.Default_ActiveStepForeColor = this.dLoadSpecFrame.ForeColor;
            this.Default_ActiveStepBackColor = this.dLoadSpecFrame.BackColor;
            this.Default_InactiveStepForeColor = this.dBaseVibrateSpecFrame.ForeColor;
            this.Default_InactiveStepBackColor = this.dBaseVibrateSpecFrame.BackColor;
            this.Default_StepFrameColor = this.dLoadSpecFrame.FrameColor;
            this.propActiveStep = MachineSpec.LoadSpec;
            this.propActiveStepForeColor = this.Default_ActiveStepForeColor;
            this.propActiveStepBackColor = this.Default_ActiveStepBackColor;
            this.propInactiveStepForeColor = this.Default_InactiveStepForeColor;
            this.propInactiveStepBackColor = this.Default_InactiveStepBackColor;
            this.propStepFrameColor = this.Default_StepFrameColor;
            this.stepGuides[MachineSpec.LoadSpec] = this.dLoadSpecFrame;
            this.stepGuides[MachineSpec.ResonanceSpec] = this.dResonanceSpecFrame;
            this.stepGuides[MachineSpec.BaseVibrateSpec] = this.dBaseVibrateSpecFrame;
        }
        #endregion

        #region 機械・負荷特性情報取得プロパティ
        /// <summary>アクティブな機械・負荷特性ステップを設定・取得する。</summary>
        [Category("MachineSpecGude")]
        [Description("アクティブな機械・負荷特性ステップを設定・取得する。")]
        [DefaultValue(MachineSpec.LoadSpec)]
        public MachineSpec ActiveStep {
            get {
                return this.propActiveStep;
            }
            set {
                this.propActiveStep = value;
                this.refreshGuideColor();
            }
        }
        #endregion

        #region ユーザーインターフェイス情報
        /// <summary>アクティブな機械・負荷特性ステップを表す前景色を設定・取得する。</summary>
        [Category("MachineSpecGude")]
        [Description("アクティブな機械・負荷特性ステップを表す前景色を設定・取得する。")]
        public Color ActiveStepForeColor {
            get {
                return this.propActiveStepForeColor;
            }
            set {
                this.propActiveStepForeColor = value;
                this.refreshGuideColor();
            }
        }

        /// <summary>アクティブな機械・負荷特性ステップを表す背景色を設定・取得する。</summary>
        [Category("MachineSpecGude")]
        [Description("アクティブな機械・負荷特性ステップを表す背景色を設定・取得する。")]
        public Color ActiveStepBackColor {
            get {
                return this.propActiveStepBackColor;
            }
            set {
                this.propActiveStepBackColor = value;
                this.refreshGuideColor();
            }
        }

        /// <summary>非アクティブな機械・負荷特性ステップを表す前景色を設定・取得する。</summary>
        [Category("MachineSpecGude")]
        [Description("非アクティブな機械・負荷特性ステップを表す前景色を設定・取得する。")]
        public Color InactiveStepForeColor {
            get {
                return this.propInactiveStepForeColor;
            }
            set {
                this.propInactiveStepForeColor = value;
                this.refreshGuideColor();
            }
        }

        /// <summary>非アクティブな機械・負荷特性ステップを表す背景色を設定・取得する。</summary>
        [Category("MachineSpecGude")]
        [Description("非アクティブな機械・負荷特性ステップを表す背景色を設定・取得する。")]
        public Color InactiveStepBackColor {
            get {
                return this.propInactiveStepBackColor;
            }
            set {
                this.propInactiveStepBackColor = value;
                this.refreshGuideColor();
            }
        }

        /// <summary>機械・負荷特性ステップコントロールのフレーム色を設定・取得する。</summary>
        [Category("MachineSpecGude")]
        [Description("機械・負荷特性ステップコントロールのフレーム色を設定・取得する。")]
        public Color StepFrameColor {
            get {
                return this.propStepFrameColor;
            }
            set {
                this.propStepFrameColor = value;
                this.refreshGuideColor();
            }
        }
        #endregion
        /// <summary>
        /// 機械・負荷特性ステップのディクショナリ
        /// </summary>
        private Dictionary<MachineSpec, FrameRegionPanel> stepGuides = new Dictionary<MachineSpec, FrameRegionPanel>();

        /// <summary>
        /// 表示状態を更新する。
        /// </summary>
        private void refreshGuideColor() {
            foreach (KeyValuePair<MachineSpec, FrameRegionPanel> stepItem in this.stepGuides) {
                MachineSpec step = stepItem.Key;
                FrameRegionPanel panel = stepItem.Value;
                panel.ForeColor = this.ActiveStep == step ? this.ActiveStepForeColor : this.InactiveStepForeColor;
                panel.BackColor = this.ActiveStep == step ? this.ActiveStepBackColor : this.InactiveStepBackColor;
                panel.FrameColor = this.StepFrameColor;
            }
        }

        #region アクティブな機械・負荷特性ステップを表す前景色プロパティのシリアライズ・プロパティリセットメソッド
        /// <summary>
        /// プロパティウィンドウにプロパティ値をコード表示するかどうかを決定する。
        /// </summary>
        /// <returns>標準値と異なっていたらtrue、同じならfalse</returns>
        private bool ShouldSerializeActiveStepForeColor() {
            return !object.Equals(this.ActiveStepForeColor, this.Default_ActiveStepForeColor);
        }

        /// <summary>
        /// アクティブな機械・負荷特性ステップを表す前景色プロパティを標準値に戻す。
        /// </summary>
        private void ResetActiveStepForeColor() {
            this.ActiveStepForeColor = this.Default_ActiveStepForeColor;
        }
        #endregion

        #region アクティブな機械・負荷特性ステップを表す背景色プロパティのシリアライズ・プロパティリセットメソッド
        /// <summary>
        /// プロパティウィンドウにプロパティ値をコード表示するかどうかを決定する。
        /// </summary>
        /// <returns>標準値と異なっていたらtrue、同じならfalse</returns>
        private bool ShouldSerializeActiveStepBackColor() {
            return !object.Equals(this.ActiveStepBackColor, this.Default_ActiveStepBackColor);
        }

        /// <summary>
        /// アクティブな機械・負荷特性ステップを表す背景色プロパティを標準値に戻す。
        /// </summary>
        private void ResetActiveStepBackColor()
        {
            this.ActiveStepBackColor = this.Default_ActiveStepBackColor;
        }
        #endregion

        #region 非アクティブな機械・負荷特性ステップを表す前景色プロパティのシリアライズ・プロパティリセットメソッド
        /// <summary>
        /// プロパティウィンドウにプロパティ値をコード表示するかどうかを決定する。
        /// </summary>
        /// <returns>標準値と異なっていたらtrue、同じならfalse</returns>
        private bool ShouldSerializeInactiveStepForeColor() {
            return !object.Equals(this.InactiveStepForeColor, this.Default_InactiveStepForeColor);
        }

        /// <summary>
        /// 非アクティブな機械・負荷特性ステップを表す前景色プロパティを標準値に戻す。
        /// </summary>
        private void ResetInactiveStepForeColor()
        {
            this.InactiveStepForeColor = this.Default_InactiveStepForeColor;
        }
        #endregion

        #region 非アクティブな機械・負荷特性ステップを表す背景色プロパティのシリアライズ・プロパティリセットメソッド
        /// <summary>
        /// プロパティウィンドウにプロパティ値をコード表示するかどうかを決定する。
        /// </summary>
        /// <returns>標準値と異なっていたらtrue、同じならfalse</returns>
        private bool ShouldSerializeInactiveStepBackColor() {
            return !object.Equals(this.InactiveStepBackColor, this.Default_InactiveStepBackColor);
        }

        /// <summary>
        /// 非アクティブな機械・負荷特性ステップを表す背景色プロパティを標準値に戻す。
        /// </summary>
        private void ResetInactiveStepBackColor()
        {
            this.InactiveStepBackColor = this.Default_InactiveStepBackColor;
        }
        #endregion

        #region 機械・負荷特性ステップコントロールのフレーム色プロパティのシリアライズ・プロパティリセットメソッド
        /// <summary>
        /// プロパティウィンドウにプロパティ値をコード表示するかどうかを決定する。
        /// </summary>
        /// <returns>標準値と異なっていたらtrue、同じならfalse</returns>
        private bool ShouldSerializeStepFrameColor() {
            return !object.Equals(this.StepFrameColor, this.Default_StepFrameColor);
        }

        /// <summary>
        /// 機械・負荷特性ステップコントロールのフレーム色プロパティを標準値に戻す。
        /// </summary>
        private void ResetStepFrameColor()
        {
            this.StepFrameColor = this.Default_StepFrameColor;
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        private FrameRegionPanel dBaseVibrateSpecFrame;
        private Label dBaseVibrateSpecLabel;
        private PictureBox dDesignNavi2;
        private FrameRegionPanel dResonanceSpecFrame;
        private Label dResonanceSpecLabel;
        private PictureBox dDesignNavi1;
        private FrameRegionPanel dLoadSpecFrame;
        private Label dLoadSpecLabel;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MachineSpecGude));
            this.dBaseVibrateSpecFrame = new FrameRegionPanel();
            this.dBaseVibrateSpecLabel = new Label();
            this.dDesignNavi2 = new PictureBox();
            this.dResonanceSpecFrame = new FrameRegionPanel();
            this.dResonanceSpecLabel = new Label();
            this.dDesignNavi1 = new PictureBox();
            this.dLoadSpecFrame = new FrameRegionPanel();
            this.dLoadSpecLabel = new Label();
            this.dBaseVibrateSpecFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignNavi2)).BeginInit();
            this.dResonanceSpecFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignNavi1)).BeginInit();
            this.dLoadSpecFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // dBaseVibrateSpecFrame
            // 
            this.dBaseVibrateSpecFrame.AccessibleDescription = null;
            this.dBaseVibrateSpecFrame.AccessibleName = null;
            resources.ApplyResources(this.dBaseVibrateSpecFrame, "dBaseVibrateSpecFrame");
            this.dBaseVibrateSpecFrame.BackColor = Color.AliceBlue;
            this.dBaseVibrateSpecFrame.BackgroundImage = null;
            this.dBaseVibrateSpecFrame.Controls.Add(this.dBaseVibrateSpecLabel);
            this.dBaseVibrateSpecFrame.Font = null;
            this.dBaseVibrateSpecFrame.FrameColor = Color.LightSteelBlue;
            this.dBaseVibrateSpecFrame.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dBaseVibrateSpecFrame.Name = "dBaseVibrateSpecFrame";
            this.dBaseVibrateSpecFrame.TitleText = null;
            // 
            // dBaseVibrateSpecLabel
            // 
            this.dBaseVibrateSpecLabel.AccessibleDescription = null;
            this.dBaseVibrateSpecLabel.AccessibleName = null;
            resources.ApplyResources(this.dBaseVibrateSpecLabel, "dBaseVibrateSpecLabel");
            this.dBaseVibrateSpecLabel.AutoEllipsis = true;
            this.dBaseVibrateSpecLabel.Font = null;
            this.dBaseVibrateSpecLabel.Name = "dBaseVibrateSpecLabel";
            // 
            // dDesignNavi2
            // 
            this.dDesignNavi2.AccessibleDescription = null;
            this.dDesignNavi2.AccessibleName = null;
            resources.ApplyResources(this.dDesignNavi2, "dDesignNavi2");
            this.dDesignNavi2.BackgroundImage = null;
            this.dDesignNavi2.Font = null;
            this.dDesignNavi2.Image = CalvaVik.SetupSystem.SS01050.Properties.Resources.Icon_Triangle;
            this.dDesignNavi2.ImageLocation = null;
            this.dDesignNavi2.Name = "dDesignNavi2";
            this.dDesignNavi2.TabStop = false;
            // 
            // dResonanceSpecFrame
            // 
            this.dResonanceSpecFrame.AccessibleDescription = null;
            this.dResonanceSpecFrame.AccessibleName = null;
            resources.ApplyResources(this.dResonanceSpecFrame, "dResonanceSpecFrame");
            this.dResonanceSpecFrame.BackColor = Color.AliceBlue;
            this.dResonanceSpecFrame.BackgroundImage = null;
            this.dResonanceSpecFrame.Controls.Add(this.dResonanceSpecLabel);
            this.dResonanceSpecFrame.Font = null;
            this.dResonanceSpecFrame.FrameColor = Color.LightSteelBlue;
            this.dResonanceSpecFrame.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dResonanceSpecFrame.Name = "dResonanceSpecFrame";
            this.dResonanceSpecFrame.TitleText = null;
            // 
            // dResonanceSpecLabel
            // 
            this.dResonanceSpecLabel.AccessibleDescription = null;
            this.dResonanceSpecLabel.AccessibleName = null;
            resources.ApplyResources(this.dResonanceSpecLabel, "dResonanceSpecLabel");
            this.dResonanceSpecLabel.AutoEllipsis = true;
            this.dResonanceSpecLabel.Font = null;
            this.dResonanceSpecLabel.Name = "dResonanceSpecLabel";
            // 
            // dDesignNavi1
            // 
            this.dDesignNavi1.AccessibleDescription = null;
            this.dDesignNavi1.AccessibleName = null;
            resources.ApplyResources(this.dDesignNavi1, "dDesignNavi1");
            this.dDesignNavi1.BackgroundImage = null;
            this.dDesignNavi1.Font = null;
            this.dDesignNavi1.Image = CalvaVik.SetupSystem.SS01050.Properties.Resources.Icon_Triangle;
            this.dDesignNavi1.ImageLocation = null;
            this.dDesignNavi1.Name = "dDesignNavi1";
            this.dDesignNavi1.TabStop = false;
            // 
            // dLoadSpecFrame
            // 
            this.dLoadSpecFrame.AccessibleDescription = null;
            this.dLoadSpecFrame.AccessibleName = null;
            resources.ApplyResources(this.dLoadSpecFrame, "dLoadSpecFrame");
            this.dLoadSpecFrame.BackColor = Color.DodgerBlue;
            this.dLoadSpecFrame.BackgroundImage = null;
            this.dLoadSpecFrame.Controls.Add(this.dLoadSpecLabel);
            this.dLoadSpecFrame.Font = null;
            this.dLoadSpecFrame.ForeColor = Color.White;
            this.dLoadSpecFrame.FrameColor = Color.LightSteelBlue;
            this.dLoadSpecFrame.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dLoadSpecFrame.Name = "dLoadSpecFrame";
            this.dLoadSpecFrame.TitleText = null;
            // 
            // dLoadSpecLabel
            // 
            this.dLoadSpecLabel.AccessibleDescription = null;
            this.dLoadSpecLabel.AccessibleName = null;
            resources.ApplyResources(this.dLoadSpecLabel, "dLoadSpecLabel");
            this.dLoadSpecLabel.AutoEllipsis = true;
            this.dLoadSpecLabel.Font = null;
            this.dLoadSpecLabel.Name = "dLoadSpecLabel";
            // 
            // MachineSpecGude
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dBaseVibrateSpecFrame);
            this.Controls.Add(this.dDesignNavi2);
            this.Controls.Add(this.dResonanceSpecFrame);
            this.Controls.Add(this.dDesignNavi1);
            this.Controls.Add(this.dLoadSpecFrame);
            this.Font = null;
            this.Name = "MachineSpecGude";
            this.dBaseVibrateSpecFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dDesignNavi2)).EndInit();
            this.dResonanceSpecFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dDesignNavi1)).EndInit();
            this.dLoadSpecFrame.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
   }
}
