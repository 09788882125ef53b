/*
 * Holds one line of a parameter comparison log: a parameter class code and name, plus a flag for
 * whether that class takes part in the comparison. The values are fixed in the constructor because
 * the setters are private.
 */
namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// パラメータ比較ログファイルの [パラメータ情報] の 1 行（パラメータクラスと比較対象かどうか）
    /// </summary>
    public class ParameterCompareLogFileClassInfo
    {
        /// <param name="parameterClassCode">パラメータクラスコード</param>
        /// <param name="parameterClassName">パラメータクラス名</param>
        /// <param name="paramCompare">比較対象なら true</param>
        public ParameterCompareLogFileClassInfo(string parameterClassCode, string parameterClassName, bool paramCompare)
        {
            // No argument is checked, so a null code or name is stored as given.
            this.ParameterClassCode = parameterClassCode;
            this.ParameterClassName = parameterClassName;
            this.ParamCompare = paramCompare;
        }

        /// <summary>パラメータクラスコード</summary>
        public string ParameterClassCode { get; private set; }

        /// <summary>パラメータクラス名</summary>
        public string ParameterClassName { get; private set; }

        /// <summary>比較対象なら true</summary>
        public bool ParamCompare { get; private set; }
    }
}
