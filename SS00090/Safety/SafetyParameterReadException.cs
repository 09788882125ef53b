/*
 * Raised for a rejected safety parameter read; throwPoint goes both into the message after
 * "ErrorPoint:" and into ThrowPoint for callers.
 */
using System;

namespace CalvaVik.SetupSystem.SS00090.Safety
{
    /// <summary>
    /// セイフティ機能のパラメータ読込みで応答が拒否された時に発生する。
    /// </summary>
    public class SafetyParameterReadException : Exception
    {
        public SafetyParameterReadException(string throwPoint)
            : base("SafetyModule parameter read error. ErrorPoint:" + throwPoint)
        {
            ThrowPoint = throwPoint;
        }

        /// <summary>
        /// エラー発生場所
        /// </summary>
        public string ThrowPoint { get; private set; }
    }
}
