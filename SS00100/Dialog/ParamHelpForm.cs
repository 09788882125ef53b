/*
 * Shows the help for one parameter: a title, a block of info lines and an explanation panel. The
 * panel holds a help text from DS901DataName and an image from DS902HelpImage. OnLoad passes
 * ParameterHelpInfo to UpdataHelpForm, so the properties must be set before the form is shown.
 * UpdataHelpForm can be called again later to switch to another parameter. The database lookups
 * are keyed by PatternCode, the first four characters of AmpID, the item's help code and the
 * database language from ApplicationSettingsManager.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS00100.Dialog
{
    /// <summary>
    /// パラメータ詳細ヘルプ：名称・アドレス・設定範囲・標準値・単位と、DB のヘルプ文（TBL_901 区分 2）とヘルプ画像（TBL_902）を表示する。
    /// </summary>
    public class ParamHelpForm : Form
    {
        private readonly Label dTitle = new Label();
        private readonly Label dInfo = new Label();
        private readonly ParameterExplain dExplain = new ParameterExplain();

        public ParamHelpForm()
        {
            // The standard value and the range are shown by default. The address stays hidden
            // unless ShowAddress is set.
            ShowStandardValue = true;
            ShowRange = true;
            Text = "Parameter help";
            ClientSize = new Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
            dTitle.Dock = DockStyle.Top;
            dTitle.Height = 24;
            dTitle.Font = new Font(Font, FontStyle.Bold);
            dInfo.Dock = DockStyle.Top;
            dInfo.Height = 64;
            dExplain.Dock = DockStyle.Fill;
            // The three controls are added in reverse of their on-screen order. The last one added
            // is docked first, so the title ends up on top, the info sits below it, and the
            // explanation fills the rest.
            Controls.Add(dExplain);
            Controls.Add(dInfo);
            Controls.Add(dTitle);
            // After the user finishes resizing, the form forwards ResizeEnd to the explanation
            // panel's own handler.
            ResizeEnd += dExplain.dExplainPnl_ResizeEnd;
        }

        public string PatternCode { get; set; }
        public string AmpID { get; set; }
        public string AmpModel { get; set; }
        public string MotorModel { get; set; }
        public bool ShowStandardValue { get; set; }
        public bool ShowRange { get; set; }
        public bool ShowAddress { get; set; }
        public ApplicationAddressInfoManager.AppAddrHelpItem ParameterHelpInfo { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // If ParameterHelpInfo was never set, UpdataHelpForm returns at once and the labels
            // stay empty.
            UpdataHelpForm(ParameterHelpInfo);
        }

        /// <summary>表示するパラメータを差し替える</summary>
        public void UpdataHelpForm(ApplicationAddressInfoManager.AppAddrHelpItem item)
        {
            ParameterHelpInfo = item;
            if (item == null)
            {
                return;
            }
            // With a symbol, the title joins it to the name with two spaces: symbol "P1" and name
            // "Gain" give "P1  Gain". Without a symbol, the title is the name alone.
            dTitle.Text = string.IsNullOrEmpty(item.Symbol) ? item.ParameterName : item.Symbol + "  " + item.ParameterName;
            string info = AmpModel + " / " + MotorModel;
            if (ShowAddress)
            {
                // Six-digit uppercase hex, padded with zeros: 0x1A2 shows as "0001A2".
                info += Environment.NewLine + "Address: " + item.Address.ToString("X6");
            }
            if (ShowRange)
            {
                info += Environment.NewLine + "Range: " + item.LimitLower + " - " + item.LimitUpper + " " + item.Unit;
            }
            if (ShowStandardValue)
            {
                info += Environment.NewLine + "Standard value: " + item.StandardValue + " " + item.Unit;
            }
            dInfo.Text = info;

            // The old text and image are cleared before the early return below. This keeps a
            // previous parameter's help from staying on screen when the new one has none.
            dExplain.HelpText = string.Empty;
            dExplain.HelpImage = null;
            if (!item.hasHelpCode() || string.IsNullOrEmpty(AmpID))
            {
                return;
            }
            // Pads AmpID to at least 8 characters with '0', then keeps the first 4. "00960001"
            // gives "0096", and "12" becomes "12000000", which gives "1200".
            string ampMainId = AmpID.PadRight(8, '0').Substring(0, 4);
            byte language = ApplicationSettingsManager.Instance.DbLanguageCode;
            var names = new DS901DataName();
            // Category 2 of the name table is read with the help code as a string. Only the first
            // matching row is used.
            names.LoadTBL_901_DataName(2, PatternCode, ampMainId, item.HelpCode.ToString(), language);
            if (names.TBL_901_DataName.Count > 0)
            {
                dExplain.HelpText = names.TBL_901_DataName[0].NameString;
            }
            var images = new DS902HelpImage();
            images.LoadTBL_902_HelpImage(PatternCode, ampMainId, item.HelpCode, language);
            // The byte column is read only when a row exists and its HelpImage field is not
            // DBNull.
            if (images.TBL_902_HelpImage.Count > 0 && !images.TBL_902_HelpImage[0].IsNull("HelpImage"))
            {
                // The stream is not closed here, because Image.FromStream needs it to stay open
                // for as long as the image is used.
                dExplain.HelpImage = Image.FromStream(new MemoryStream(images.TBL_902_HelpImage[0].HelpImage));
            }
        }
    }
}
