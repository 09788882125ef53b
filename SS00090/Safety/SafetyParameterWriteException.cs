/*
 * Raised for a rejected safety parameter write; throwPoint is appended to the message after
 * "ErrorPoint:" and kept in ThrowPoint for callers.
 */
using System;

namespace CalvaVik.SetupSystem.SS00090.Safety
{
    /// <summary>
    /// セイフティ機能のパラメータ書込みで応答が拒否された時に発生する例外クラスです。
    /// テーブルの要求される値と書込み値の範囲が不一致
    /// 秘匿などの理由で書込みができなかった等
    /// </summary>
    public class SafetyParameterWriteException : Exception
    {
        public SafetyParameterWriteException(string throwPoint)
            : base("SafetyModule parameter update error. ErrorPoint:" + throwPoint)
        {
            ThrowPoint = throwPoint;
        }

        /// <summary>
        /// エラー発生場所
        /// </summary>
        public string ThrowPoint { get; private set; }
    }
}
