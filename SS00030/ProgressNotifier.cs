/*
 * Defines a progress sink, and an implementation that calls the given delegate at once on the
 * reporting thread, with no switch to the UI thread.
 */
using System;

namespace CalvaVik.SetupSystem.SS00030
{
    /// <summary>
    /// 処理の経過を通知するインターフェース
    /// </summary>
    public interface IProgressNotifier<T>
    {
        /// <summary>経過を通知する</summary>
        void Report(T value);
    }

    /// <summary>
    /// 通知を受けたスレッドのまま、指定の処理を直接呼び出す通知先
    /// </summary>
    public class DirectProgressNotifier<T> : IProgressNotifier<T>
    {
        private readonly Action<T> handler;

        public DirectProgressNotifier(Action<T> handler)
        {
            this.handler = handler;
        }

        public void Report(T value)
        {
            this.handler(value);
        }
    }
}
