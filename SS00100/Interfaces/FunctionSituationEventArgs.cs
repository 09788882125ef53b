using System;

namespace CalvaVik.SetupSystem.SS00100.Interfaces
{
    /// <summary>
    /// 機能の状態変化（編集許可の変更、パラメータ初期化の完了など）を軸ごとに知らせるイベントの引数
    /// </summary>
    public class FunctionSituationEventArgs : EventArgs
    {
        /// <param name="kind">状態変化の種類</param>
        /// <param name="axisNumber">対象の軸番号（軸に依らない通知は null）</param>
        public FunctionSituationEventArgs(FunctionSituationKind kind, byte? axisNumber)
        {
            this.Kind = kind;
            this.AxisNumber = axisNumber;
        }

        /// <summary>状態変化の種類</summary>
        public FunctionSituationKind Kind { get; private set; }

        /// <summary>対象の軸番号</summary>
        public byte? AxisNumber { get; private set; }

        /// <summary>
        /// true なら受け手全員への配信が終わるまで送り手を待たせる（FunctionManager が Invoke で配信する）
        /// </summary>
        public bool Synchronously { get; set; }
    }
}
