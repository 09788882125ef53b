/*
 * Holds the display settings of one analog trace channel: visibility, color, parameter ID, name,
 * unit, sign flag, decimal places, range and offset. The constructor sets a hidden, gray default
 * state, and SetChData replaces all of it at once except Range and Offset. The ParamId and Unit
 * setters also refresh ParamIdHex and FormattedUnitString, so those text forms always match their
 * source values.
 */
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;


namespace CalvaVik.SetupSystem.SS01062.Data
{
    /// <summary>
    /// アナログトレースチャネルの表示情報。
    /// </summary>
    public class TraceAnalogChInfo
    {
        private byte parmId;
        private string unit;
        /// <summary>
        /// Convenience access to the channel set that callers enumerate to build one instance per
        /// analog channel.
        /// </summary>
        public static IEnumerable<Channel> AllAnalogChannels { get { return ChannelExtensions.TraceableAnalogChannels; } }

        public Channel Ch { get; private set; }
        public int ChNo { get; private set; }
        /// <summary>描画色を取得します。SetChData() で設定されるまではグレーです。</summary>
        public System.Drawing.Color DefaultColor { get; private set; }
        public bool Visible { get; private set; }
        public byte ParamId
        {
            get { return this.parmId; }
            private set
            {
                this.parmId = value;
                this.ParamIdHex = TraceAnalogChInfo.ToHexParamId(parmId);
            }
        }
        public string ParamIdHex { get; private set; }

        /// <summary>
        /// Two-digit hex, e.g. 10 gives "0A" and 255 gives "FF".
        /// </summary>
        public static string ToHexParamId(byte paramId) { return paramId.ToString("X2").ToUpper(); }
        public string DisplayNameString { get; private set; }
        public string Unit
        {
            get { return this.unit; }
            private set
            {
                this.unit = value;
                // Brackets are added here, e.g. "rpm" becomes "[rpm]" and an empty unit becomes
                // "[]".
                this.FormattedUnitString = string.Format("[{0}]", this.unit);
            }
        }
        public string FormattedUnitString { get; private set; }
        public bool bSign { get; private set; }
        public short PointUnderLen { get; private set; }
        /// <summary>
        /// Range and Offset have public setters and are untouched by SetChData; they start at 1 and
        /// 0.
        /// </summary>
        public decimal Range { get; set; }
        public decimal Offset { get; set; }

        public TraceAnalogChInfo(Channel ch)
        {
            this.Ch = ch;
            // The channel number is taken from the channel through its GetNo extension.
            this.ChNo = ch.GetNo();
            this.DefaultColor = System.Drawing.Color.Gray;
            this.Visible = false;
            this.Range = 1;
            this.Offset = 0;

            // These go through the property setters, so ParamIdHex starts as "00" and
            // FormattedUnitString as "[]".
            this.ParamId = 0;
            this.DisplayNameString = "";
            this.Unit = "";
            this.bSign = false;
            this.PointUnderLen = 0;
        }

        /// <summary>
        /// 色、見える化、パラメータIDを更新します。
        /// </summary>
        /// <param name="visible">アナログチャネルの表示の有無。</param>
        /// <param name="paramId">アナログチャネルに対応するパラメータID。</param>
        /// <param name="color">対応する波形の描画色。</param>
        /// <param name="dispName">対応する波形の表示名。</param>
        /// <param name="unit">单位。</param>
        /// <param name="bSign">符号标志。</param>
        /// <param name="pointUnderLen">小数以下桁数。</param>
        public void SetChData(bool visible, byte paramId, System.Drawing.Color color,string dispName, string unit, bool bSign, short pointUnderLen)
        {
            // Every display field is replaced together, so callers must pass all values even when
            // only one changes.
            this.Visible = visible;
            this.ParamId = paramId;
            this.DefaultColor = color;
            this.DisplayNameString = dispName;
            this.Unit = unit;
            this.bSign = bSign;
            this.PointUnderLen = pointUnderLen;
        }
    }
}
