/*
 * Holds the outcome of converting one parameter and turns its codes into display text. The
 * constructor sets empty defaults and builds two per-instance lookup tables from message IDs
 * through MessageManager. strConversionType, strDefaultConversion and strFailedCause look codes up
 * in those tables and return an empty string when a code is not registered. The nested Supplement
 * class carries the failure cause and the default-setting code, and flags itself as initialized
 * once either is assigned.
 */
using System;
using System.Collections.Generic;

using LanguageMessage = CalvaVik.SetupSystem.SS00002.MessageManager;

namespace CalvaVik.SetupSystem.SS00200
{
    /// <summary>
    /// 変換結果をまとめるクラス
    /// </summary>
    public class ConversionResultItem
    {
        #region 発生したイベント種類記載用ディクショナリ

        /// <summary>
        /// 変換状態ディクショナリ
        /// </summary>
        private Dictionary<byte?, string> conversionContents;
        /// <summary>
        /// Both lookup tables are filled once per instance in the constructor and are not changed
        /// afterwards in this class.
        /// </summary>
        private Dictionary<ConversionFailedCause, string> FailedCauseContents;

        #endregion
        
        /// <summary>
        /// コンバート対象パラメータアドレス.
        /// </summary>
        public int? SourceAddress { get; set; }

        /// <summary>
        /// コンバート先現行コンテンツ.
        /// </summary>
        public string SourceNowValue { get; set; }

        /// <summary>
        /// 変換状態.
        /// </summary>
        public byte? ConversionType { get; set; }

        /// <summary>
        /// コンバート対象パラメータビットポジション.
        /// </summary>
        public byte? BitPosition { get; set; }

        /// <summary>
        /// コンバート結果を追加する情報.
        /// </summary>
        public Supplement FailedCause { get; set; }

        /// <summary>
        /// モータパラメータ変換詳細原因.
        /// </summary>
        public MotorParameterConversionFailedCause motorParameterConversionFailedCause{ get; set; }
        

        #region output用プロパティ.

        /// <summary>
        /// 現在の変換状態.
        /// </summary>
        public string strConversionType
        {
            get
            {
                // A null type, or an unregistered code such as 5, yields an empty string.
                if(this.ConversionType==null || !conversionContents.ContainsKey(this.ConversionType)) return String.Empty;
                return conversionContents[this.ConversionType];
            }
        }

        /// <summary>
        /// デフォルトの変換がどう行われたか.
        /// </summary>
        public string strDefaultConversion
        {
            get
            {
                // The default-setting code is looked up in the same table as the conversion type,
                // so it shares those codes. Its initial value 0 is not a key and shows as empty.
                if (!conversionContents.ContainsKey(FailedCause.DefaultSettingCondition)) return String.Empty;
                return conversionContents[FailedCause.DefaultSettingCondition];
            }
        }

        /// <summary>
        /// 変換内容結果.
        /// </summary>
        public string strFailedCause
        {
            get
            {
                // Reads through FailedCause, which the constructor always sets to a new
                // Supplement.
                if (!FailedCauseContents.ContainsKey(FailedCause.ConversionFailedCause)) return String.Empty;
                return FailedCauseContents[FailedCause.ConversionFailedCause];
            }
        }

        #endregion

        public ConversionResultItem()
        {
            // The nullable fields start as null, meaning no conversion has been recorded yet.
            SourceAddress = null;
            SourceNowValue = String.Empty;
            this.ConversionType = null;
            BitPosition = null;
            FailedCause = new Supplement();
            motorParameterConversionFailedCause = MotorParameterConversionFailedCause.None;

            #region コンテンツ登録処理

            conversionContents = new Dictionary<byte?, string>();
            conversionContents.Add(1 , LanguageMessage.GetMessage("MSG_02100_I001"));
            conversionContents.Add(2 , LanguageMessage.GetMessage("MSG_02100_I002"));
            conversionContents.Add(3 , LanguageMessage.GetMessage("MSG_02100_I003"));
            conversionContents.Add(4 , LanguageMessage.GetMessage("MSG_02100_I004"));
            conversionContents.Add(10, LanguageMessage.GetMessage("MSG_02100_I005"));
            conversionContents.Add(9 , LanguageMessage.GetMessage("MSG_02100_I006"));
            // Codes 6 and 7 share one message, so both show the same text.
            conversionContents.Add(6 , LanguageMessage.GetMessage("MSG_02100_I007"));
            conversionContents.Add(7 , LanguageMessage.GetMessage("MSG_02100_I007"));
            conversionContents.Add(11, LanguageMessage.GetMessage("MSG_02100_I014"));
            conversionContents.Add(8 , LanguageMessage.GetMessage("MSG_02100_I016"));

            #endregion
            #region 結果理由

            FailedCauseContents = new Dictionary<ConversionFailedCause, string>();
            // Only these five causes have text; any other cause shows as empty.
            FailedCauseContents.Add(ConversionFailedCause.OutOfRange               , LanguageMessage.GetMessage("MSG_02100_I010"));
            FailedCauseContents.Add(ConversionFailedCause.CannotTransfer            , LanguageMessage.GetMessage("MSG_02100_I008"));
            FailedCauseContents.Add(ConversionFailedCause.OutOfConditions           , LanguageMessage.GetMessage("MSG_02100_I009"));
            FailedCauseContents.Add(ConversionFailedCause.ConversionConditionError  , LanguageMessage.GetMessage("MSG_02100_I013"));
            FailedCauseContents.Add(ConversionFailedCause.AddressNotFound           , LanguageMessage.GetMessage("MSG_02100_I012"));
            #endregion
        }

        /// <summary>
        /// 変換状態の補足情報.
        /// </summary>
        public class Supplement
        {
            /// <summary>
            /// 初期化されているかのフラグ.
            /// </summary>
            public bool Initialized { get; private set; }

            /// <summary>
            /// 補足情報用を格納する値。
            /// </summary>
            private ConversionFailedCause cause;
            
            /// <summary>
            /// 変換状態の補足情報プロパティ。
            /// </summary>
            public ConversionFailedCause ConversionFailedCause
            { 
                get { return cause; }
                set
                {
                    cause = value;
                    // Setting either value marks the supplement as initialized; nothing in this
                    // class clears the flag.
                    Initialized = true;
                }
            }

            /// <summary>
            /// デフォルト値を利用した場合、どういう設定でデフォルトを利用したか。
            /// </summary>
            private byte content;

            /// <summary>
            /// Default-setting code, looked up by strDefaultConversion in the conversion-type
            /// table.
            /// </summary>
            public byte DefaultSettingCondition
            {
                get { return content; }
                set
                {
                    content = value;
                    Initialized = true;
                }
            }

            public Supplement()
            {
                Initialized = false;
            }
        }
    }


    
}
