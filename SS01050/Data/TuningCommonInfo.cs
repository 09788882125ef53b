/*
 * Holds the tuning settings for one axis, both as raw byte codes and as typed mechanism, operation
 * and resonance values, and turns those codes into display text. Each name property calls a
 * matching static converter, which looks the code up in a fixed table of resource strings and
 * falls back to "(Unknown)" when nothing is found. The response code has no table and is shown as
 * its decimal number. A separate static check tells whether a code falls in the tracking set. The
 * only state is the instance properties and the read-only static tables, which are filled once
 * when the type is first used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS01050.Data
{
    /// <summary>
    ///  共通調整情報クラスです。
    /// </summary>
    public class TuningCommonInfo
    {
        //============================= 定数定義
        #region 定数定義
        /// <summary>
        ///  Tune ParamPosCtrl名称変換テーブルです。
        /// </summary>
        private static readonly Dictionary<byte, string> TuneParamPosCtrlNames = new Dictionary<byte, string>()
                                                                                        {
                                                                                            {
                                                                                                00,
                                                                                                Properties.Resources
                                                                                                    .TuningParam_PosCtrl00
                                                                                            },
                                                                                            {
                                                                                                01,
                                                                                                Properties.Resources
                                                                                                    .TuningParam_PosCtrl01
                                                                                            },
                                                                                            {
                                                                                                02,
                                                                                                Properties.Resources
                                                                                                    .TuningParam_PosCtrl02
                                                                                            },
                                                                                        };
        /// <summary>
        ///  Tune Param Mode名称変換テーブルです。
        /// </summary>
        private static readonly Dictionary<byte, string> TuneParamModeNamNames = new Dictionary<byte, string>()
                                                                                        {
                                                                                            {
                                                                                                01,
                                                                                                Properties.Resources
                                                                                                    .TuningParam_Mode01
                                                                                            },
                                                                                        };
        /// <summary>
        ///  Tune Param Feature名称変換テーブルです。
        /// </summary>
        private static readonly Dictionary<byte, string> TuneParamFeatureNames = new Dictionary<byte, string>()
                                                                                        {
                                                                                            {
                                                                                                02,
                                                                                                Properties.Resources
                                                                                                    .TuningParam_Feature02
                                                                                            },
                                                                                            {
                                                                                                04,
                                                                                                Properties.Resources
                                                                                                    .TuningParam_Feature04
                                                                                            },
                                                                                            {
                                                                                                06,
                                                                                                Properties.Resources
                                                                                                    .TuningParam_Feature06
                                                                                            },
                                                                                            {
                                                                                                08,
                                                                                                Properties.Resources
                                                                                                    .TuningParam_Feature08
                                                                                            },
                                                                                        };

        /// <summary>
        ///  制御方式を追従系と判定する値の一覧です。
        /// </summary>
        private static readonly byte[] ModeCtrlTrackingValues = { 05, 06, 07, 08 };
        #endregion 

        //============================= メソッド定義

        /// <summary>
        ///  コンストラクタです。
        /// </summary>
        public TuningCommonInfo()
        {
            // The resonance list has a private setter, so this is the only place it is assigned;
            // callers fill it through Add and cannot replace it, and it is never null on a new
            // instance. It starts empty, with no entry per filter until one is added.
            SpecMechResonance = new List<ResonanceParam>();
        }
        #region プロパティ定義
        /// <summary>
        ///  対象軸の位置制御方式の状態を表すプロパティです。
        /// </summary>
        public byte TuneParamPosCtrl { get; set; }
        /// <summary>
        ///  同調処理方式の判断のプロパティです。
        /// </summary>
        public byte TuneParamMode { get; set; }
        /// <summary>
        ///  同調処理方式の判断のプロパティです。
        /// </summary>
        public byte TuneParamFeature { get; set; }
        /// <summary>
        /// 同調応答値の判断のプロパティです。
        /// </summary>
        public byte TuneParamResp { get; set; }
        /// <summary>
        ///  速度-定数フィードフォワードゲインのプロパティです。
        /// </summary>
        public byte TuneParamFFGain { get; set; }

        /// <summary>
        ///  対象軸の位置制御方式の状態を表す文字列プロパティです。
        /// </summary>
        public string TuneParamPosCtrlName { get { return GetTuneParamPosCtrlName(TuneParamPosCtrl); } }
        /// <summary>
        ///  同調処理方式の判断のプロパティです。
        /// </summary>
        public string TuneParamModeName { get { return GetTuneParamModeName(TuneParamMode); } }
        /// <summary>
        ///  同調処理方式の判断のプロパティです。
        /// </summary>
        public string TuneParamFeatureName { get { return GetTuneParamFeatureName(TuneParamFeature); } }
        /// <summary>
        /// 同調応答値の判断のプロパティです。
        /// </summary>
        public string TuneParamRespName { get { return GetTuneParamRespName(TuneParamResp); } }
        /// <summary>
        /// 機構条件・制御方式
        /// </summary>
        public MechControlKind MechControl { get; set; }
        /// <summary>
        /// 機構条件・オフセット荷重
        /// </summary>
        public MechOffsetLoadKind MechOffsetLoad { get; set; }
        /// <summary>
        /// 機構条件・剛性
        /// </summary>
        public MechRigidityKind MechRigidity { get; set; }
        /// <summary>
        /// 動作条件・位置決め幅
        /// </summary>
        public decimal MechInPositionWidth { get; set; }
        /// <summary>
        /// 負荷イナーシャ
        /// </summary>
        public decimal SpecLoadInatia { get; set; }
        /// <summary>
        /// 共振情報
        /// </summary>
        public List<ResonanceParam> SpecMechResonance { get; private set; }
        /// <summary>
        /// アンチレゾナンス
        /// </summary>
        public decimal SpecModelAntiresonance { get; set; }
        /// <summary>
        /// レゾナンス
        /// </summary>
        public decimal SpecModelResonance { get; set; }
        #endregion プロパティ定義


        #region public メソッド定義

        /// <summary>
        ///  Tune ParamPosCtrl名称に変換します。
        /// </summary>
        /// <param name="posCtrl">Tune Param PosCtrlの定数</param>
        /// <returns>処理結果文字列</returns>
        public static string GetTuneParamPosCtrlName(byte posCtrl)
        {
            // The name is looked up again on every read of TuneParamPosCtrlName, so setting
            // TuneParamPosCtrl changes the text at once. Only codes 0, 1 and 2 have entries, and
            // the text comes from the resources, so it follows the UI culture. For example, 1
            // gives the TuningParam_PosCtrl01 text, while 3 has no entry, and if the lookup yields
            // null the result is "(Unknown)".
            return TuneParamPosCtrlNames.GetValue(posCtrl) ?? "(Unknown)";
        }

        /// <summary>
        ///  Tune Param Mode名称に変換します。
        /// </summary>
        /// <param name="tuneMode">Tune Param Modeの定数</param>
        /// <returns>処理結果文字列</returns>
        public static string GetTuneParamModeName(byte tuneMode)
        {
            // The mode table holds the single key 1, so any other TuneParamMode value, including
            // 0, ends in "(Unknown)" whenever the lookup yields null. To give a new mode code a
            // name, add it to TuneParamModeNamNames together with a matching resource entry.
            return TuneParamModeNamNames.GetValue(tuneMode) ?? "(Unknown)";
        }

        /// <summary>
        ///  Tune Param Feature名称に変換します。
        /// </summary>
        /// <param name="tuneFeature">Tune Param Featureの定数</param>
        /// <returns>処理結果文字列</returns>
        public static string GetTuneParamFeatureName(byte tuneFeature)
        {
            // The feature table holds only the even codes 2, 4, 6 and 8. For example, 4 returns
            // the TuningParam_Feature04 text, while 3 or 0 fall through to "(Unknown)" whenever
            // the lookup yields null.
            return TuneParamFeatureNames.GetValue(tuneFeature) ?? "(Unknown)";
        }

        /// <summary>
        ///  Tune Param Resp名称に変換します。
        /// </summary>
        /// <param name="tuneResp">Tune Param Respの定数</param>
        /// <returns>処理結果文字列</returns>
        public static string GetTuneParamRespName(byte tuneResp)
        {
            // Unlike the other converters, this one has no name table and no unknown case, so
            // every byte from 0 to 255 maps to its plain decimal text. For example, 35 becomes
            // "35", using byte.ToString with the current culture.
            return tuneResp.ToString();
        }

        /// <summary>
        ///  値から制御方式が追従系かどうかを判定します。
        /// </summary>
        /// <param name="tuneFeature">判定する値</param>
        public static bool IsMechControlTracking(byte tuneFeature)
        {
            // Returns true only for 5, 6, 7 and 8. Contains is LINQ's linear search over the small
            // static array, and the result does not read or set the MechControl property; setting
            // MechControl from this result is left to the caller. For example, 6 gives true and 4
            // gives false.
            return ModeCtrlTrackingValues.Contains(tuneFeature);
        }
        #endregion

        #region サブクラス定義
        /// <summary>
        /// 機構条件・共振情報
        /// </summary>
        public class ResonanceParam
        {
            /// <summary>
            /// フィルタ値
            /// </summary>
            public decimal FilterValue { get; set; }

            /// <summary>
            /// フィルタ調整値
            /// </summary>
            public decimal AdjustValue { get; set; }
        }

        /// <summary>
        /// 機構条件・制御方式
        /// </summary>
        public enum MechControlKind
        {
            /// <summary>
            /// With no explicit values, the members are numbered by declaration order, so
            /// PointToPoint is 0 and is also the default of MechControl on a new instance.
            /// </summary>
            PointToPoint,
            /// <summary>
            /// Tracking is 1. Inserting or reordering members would change the integer each name
            /// stands for, so any code that casts between this enum and a number would read a
            /// different kind.
            /// </summary>
            Tracking,
        }

        /// <summary>
        /// 機構条件・オフセット荷重
        /// </summary>
        public enum MechOffsetLoadKind
        {
            /// <summary>
            /// Nothing is 0, so a new TuningCommonInfo starts with MechOffsetLoad set to Nothing
            /// until it is assigned.
            /// </summary>
            Nothing,
            /// <summary>
            /// Exist is 1. The enum has only these two members, but a cast can still put any other
            /// integer into the property, since C# does not check enum ranges.
            /// </summary>
            Exist
        }

        /// <summary>
        /// 機構条件・剛性
        /// </summary>
        public enum MechRigidityKind
        {
            /// <summary>
            /// Low is 0 and is therefore the starting value of MechRigidity. The members are listed
            /// in rising order of rigidity, so comparing their integer values keeps that order.
            /// </summary>
            Low,
            /// <summary>
            /// Middle is 1. Because the values come from position, a new level placed between
            /// existing members would renumber the ones after it.
            /// </summary>
            Middle,
            /// <summary>
            /// High is 2 and is the last member, so a cast from any integer above 2 gives a value
            /// that matches no name here.
            /// </summary>
            High
        }
        #endregion サブクラス定義
    }
}
