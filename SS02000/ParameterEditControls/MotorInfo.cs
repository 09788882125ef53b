/*
 * Holds a motor's type, class code and code as strings and turns them into one display string. The
 * format string is loaded once from the application resources and shared by every instance, and an
 * all-empty motor yields an empty string instead of a formatted one.
 */
using System;
using System.Text;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    /// <summary>
    /// モータ情報の型を提供します。
    /// </summary>
    internal class MotorInfo
    {
        /// <summary>
        /// モータタイプを設定または取得します。
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// クラスコードを設定または取得します。
        /// </summary>
        public string ClassCode
        {
            get;
            set;
        }

        /// <summary>
        /// モータコードを設定または取得します。
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// 静的コンテクストを初期化します。
        /// </summary>
        static MotorInfo()
        {
            // Runs once before the class is first used, so every GetDisplayText call reads the
            // same resource format.
            MOTOR_SETTING_FORMAT = ApplicationResourceManager.GetString("SS02000_006");
        }

        /// <summary>
        /// 表示用テキストを取得します。
        /// </summary>
        /// <returns>表示用テキスト</returns>
        public string GetDisplayText()
        {
            // Type must be non-null because its Length is always read; ClassCode and Code are only
            // read while the fields before them are empty, because && stops at the first non-empty
            // one.
            if (this.Type.Length <= 0
             && this.ClassCode.Length <= 0
             && this.Code.Length <= 0)
            {
                return string.Empty;
            }
            // Type, ClassCode and Code fill placeholders 0, 1 and 2 of the resource format in that
            // order.
            return string.Format(MOTOR_SETTING_FORMAT,
                this.Type, this.ClassCode, this.Code);
        }
        /// <summary>
        /// モータ組合せのフォーマットを表します。
        /// </summary>
        private static readonly string MOTOR_SETTING_FORMAT;
    }
}
