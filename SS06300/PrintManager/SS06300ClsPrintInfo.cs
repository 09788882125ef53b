/*
 * Holds the values gathered for printing a system analysis measurement and passes them to whatever
 * code reads them. These values cover the measurement type and time, two titles, amplifier and
 * motor IDs, arrays of form controls, a loop parameter list, T1/T2 cursor readings as text, the
 * sampling cycle, a graph object, a comment, a control number and a checkbox state. Every property
 * either reads and writes one private backing field or is an auto-property, with no validation and
 * no side effects. Callers can fill properties in any order, and any property never set keeps its
 * type's default value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06300.Graph;
using CalvaVik.SetupSystem.SS06300.LoopMonitor;

namespace CalvaVik.SetupSystem.SS06300.PrintManager {
    /// <summary>
    /// 印刷情報を格納する
    /// </summary>
    public class SS06300ClsPrintInfo {
        /// <summary>
        /// 測定種類
        /// </summary>
        private SysAna.MeasType measType;
        /// <summary>
        /// 測定日時
        /// </summary>
        private DateTime dtMeasureDate;
        /// <summary>
        /// グラフタイトル
        /// </summary>
        private string strTitle;
        /// <summary>
        /// マイコンインデックス
        /// </summary>
        private string strAmpID;
        /// <summary>
        /// モータ不揮発性ID
        /// </summary>
        private string strMotorID;
        /// <summary>
        /// システムアナライザ設定
        /// </summary>
        private Control[] ctlSysAnSettings;
        /// <summary>
        /// 開ループ周辺機構監視
        /// </summary>
        private Control[] ctlOpeLoopPrmMonitor;
        /// <summary>
        /// ループ周辺パラメータ
        /// </summary>
        private List<ExtLoopParamInfo> infoLoopParams;
        /// <summary>
        /// 軸間Tカーソル
        /// </summary>
        private bool isAxisTCursor;
        /// <summary>
        /// T1Hz
        /// </summary>
        private string strT1Hz;
        /// <summary>
        /// T1Gain
        /// </summary>
        private string strT1Gain;
        /// <summary>
        /// T1位相遅れ
        /// </summary>
        private string strT1Phase;
        /// <summary>
        /// T1トルク制限値
        /// </summary>
        private string strT1TrqLimit;
        /// <summary>
        /// T2Hz
        /// </summary>
        private string strT2Hz;
        /// <summary>
        /// T2Gain
        /// </summary>
        private string strT2Gain;
        /// <summary>
        /// T2位相遅れ
        /// </summary>
        private string strT2Phase;
        /// <summary>
        /// T2トルク制限値
        /// </summary>
        private string strT2TrqLimit;
        /// <summary>
        /// サンプリング周期
        /// </summary>
        private double dSamplingCycle;
        /// <summary>
        /// グラフ操作メニュー
        /// </summary>
        private GraphSystemAnalysis graph;
        /// <summary>
        /// コメント
        /// </summary>
        private string comment;
        /// <summary>
        /// 管理番号格納
        /// </summary>
        private string ctrlNumber;
        /// <summary>
        /// 測定マージン格納
        /// </summary>
        private Control[] ctlMeasureMargin;
        /// <summary>
        /// グラフ画面を閉じるチェックボックスの状態を格納
        /// </summary>
        private bool isChkCloseGraph;
        /// <summary>
        /// 測定タイプを取得・設定する
        /// </summary>
        public SysAna.MeasType MeasType {
            // Until a value is assigned, this returns the zero-valued member of SysAna.MeasType.
            get {
                return measType;
            }
            set {
                // Any value of the enum type is accepted as is; nothing here checks it against the
                // measurement settings.
                measType = value;
            }
        }
        /// <summary>
        /// 測定日時を取得・設定する
        /// </summary>
        public DateTime MeasureDate {
            get {
                // If never set, this returns DateTime.MinValue, and the Kind of an assigned value
                // is kept without conversion.
                return dtMeasureDate;
            }
            set {
                dtMeasureDate = value;
            }
        }
        /// <summary>
        /// 印刷時文書のグラフタイトルを取得・設定する
        /// </summary>
        public string DocumentTitle { get; set; }
        /// <summary>
        /// サンプリング周期(ms)を取得・設定する
        /// </summary>
        public double SamplingCycle {
            // The value is in milliseconds, as the summary says, and is returned exactly as
            // stored.
            get {
                return dSamplingCycle;
            }
            set {
                // There is no range check, so zero or a negative cycle is kept and handed to the
                // reader unchanged.
                dSamplingCycle = value;
            }
        }
        /// <summary>
        /// グラフタイトルを取得・設定する
        /// </summary>
        public string Title {
            get {
                // This backing field is separate from the DocumentTitle auto-property, so setting
                // one title never changes the other.
                return strTitle;
            }
            set {
                strTitle = value;
            }
        }
        /// <summary>
        /// シリアル番号を取得・設定する
        /// </summary>
        public string AmpID {
            get {
                return strAmpID;
            }
            // The string is stored as given, including null or empty.
            set {
                strAmpID = value;
            }
        }
        /// <summary>
        /// モータ不揮発性IDを取得・設定する
        /// </summary>
        public string MotorID {
            get {
                return strMotorID;
            }
            set {
                strMotorID = value;
            }
        }
        /// <summary>
        /// システムアナライザの設定を取得・設定する
        /// </summary>
        public Control[] SysAnSettings {
            get {
                // The array reference itself is returned, so a reader sees the controls' current
                // state when it reads them, not a snapshot from when the array was set.
                return ctlSysAnSettings;
            }
            set {
                // Only the reference is stored, so the caller and this object share one array, and
                // replacing an element later is visible here.
                ctlSysAnSettings = value;
            }
        }
        /// <summary>
        /// 開ループ周辺機構監視状態を取得・設定する
        /// </summary>
        public Control[] OpeLoopPrmMonitor {
            get {
                return ctlOpeLoopPrmMonitor;
            }
            set {
                ctlOpeLoopPrmMonitor = value;
            }
        }
        /// <summary>
        /// ループパラメータ情報を取得・設定する
        /// </summary>
        public List<ExtLoopParamInfo> InfoLoopParams {
            get {
                // The same list instance that was set is returned, so adding or removing entries
                // through either reference affects both.
                return infoLoopParams;
            }
            set {
                infoLoopParams = value;
            }
        }
        /// <summary>
        /// 軸間Tカーソルの有無を取得・設定する
        /// </summary>
        public bool AxisTCursor {
            // This is false until assigned.
            get {
                return isAxisTCursor;
            }
            set {
                isAxisTCursor = value;
            }
        }
        /// <summary>
        /// T1Hzを取得・取得する
        /// </summary>
        public string T1Hz {
            get {
                // The T1 readings are kept as text, so their number format and units are whatever
                // the caller wrote. For example, "12.5" stays the string "12.5" and is not parsed.
                return strT1Hz;
            }
            set {
                strT1Hz = value;
            }
        }
        /// <summary>
        /// T1Gaiを取得・取得する
        /// </summary>
        public string T1Gain {
            get {
                return strT1Gain;
            }
            set {
                strT1Gain = value;
            }
        }
        /// <summary>
        /// T1位相遅れを取得・取得する
        /// </summary>
        public string T1Phase {
            get {
                return strT1Phase;
            }
            set {
                strT1Phase = value;
            }
        }
        /// <summary>
        /// T1トルク制限値を取得・取得する
        /// </summary>
        public string T1TorqueLimit {
            get {
                return strT1TrqLimit;
            }
            set {
                // Like the other T1 values, the torque limit is a plain string that is not checked
                // here.
                strT1TrqLimit = value;
            }
        }
        /// <summary>
        /// T2Hzを取得・取得する
        /// </summary>
        public string T2Hz {
            // The T2 fields parallel the T1 fields but are independent, so setting a T1 value
            // never touches its T2 counterpart.
            get {
                return strT2Hz;
            }
            set {
                strT2Hz = value;
            }
        }
        /// <summary>
        /// T2Gaiを取得・取得する
        /// </summary>
        public string T2Gain {
            get {
                return strT2Gain;
            }
            set {
                strT2Gain = value;
            }
        }
        /// <summary>
        /// T2位相遅れを取得・取得する
        /// </summary>
        public string T2Phase {
            get {
                return strT2Phase;
            }
            set {
                strT2Phase = value;
            }
        }
        /// <summary>
        /// T2トルク制限値を取得・取得する
        /// </summary>
        public string T2TorqueLimit {
            get {
                return strT2TrqLimit;
            }
            set {
                strT2TrqLimit = value;
            }
        }
        /// <summary>
        /// グラフ動作メニューを取得・設定する
        /// </summary>
        public GraphSystemAnalysis Graph {
            // This returns the stored graph object itself, not a copy.
            get {
                return graph;
            }
            set {
                // Only the reference is held, so the graph's later state is what a reader will
                // see.
                graph = value;
            }
        }
        /// <summary>
        /// コメントを取得・設定する
        /// </summary>
        public string Comment {
            get {
                return comment;
            }
            set {
                // Null and empty strings are stored without substitution.
                comment = value;
            }
        }
        /// <summary>
        /// 管理番号を取得・設定する
        /// </summary>
        public string CtrlNo {
            get {
                return ctrlNumber;
            }
            set {
                // The control number is free text with no format check.
                ctrlNumber = value;
            }
        }
        /// <summary>
        /// 測定マージンを取得・設定する
        /// </summary>
        public Control[] CtrlMeasureMargin {
            get {
                // As with the other Control arrays, this shares the caller's array rather than
                // copying it.
                return ctlMeasureMargin;
            }
            set {
                // Null is accepted, so a reader that indexes this array must handle the unset
                // case.
                ctlMeasureMargin = value;
            }
        }
        /// <summary>
        /// グラフ画面を閉じるチェックボックスの状態を取得・設定する
        /// </summary>
        public bool ChkCloseGraph {
            // This is false until assigned, and it only records the checkbox state without acting
            // on it.
            get {
                return isChkCloseGraph;
            }
            set {
                isChkCloseGraph = value;
            }
        }
    }
}
