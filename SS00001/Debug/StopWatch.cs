/*
 * Provides one shared instance for debug timing: a stack of per-method stopwatches that
 * StartMethod pushes and FinishMethod pops, plus one lazily started global stopwatch. Each timing
 * and trace method carries Conditional("DEBUG"), so calls to it, arguments included, are left out
 * of builds that do not define DEBUG at the call site. Because the stack is shared through Inst,
 * nested StartMethod calls must be finished in reverse order, or elapsed times are read from the
 * wrong entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace CalvaVik.SetupSystem.SS00001.Debug
{
    /// <summary>
    /// 開始時点からの経過時間を知る
    /// </summary>
    [Conditional("DEBUG")]
    public class StopWatch : Attribute
    {
        /// <summary>
        /// Created at type initialisation; the constructor is private, so Inst is the only way to
        /// reach it.
        /// </summary>
        static StopWatch _instance = new StopWatch();
        Stack<MethodInfo> stackMethod = new Stack<MethodInfo>();

        /// <summary>
        /// Null until the first three-argument GlobalElapsed call starts it.
        /// </summary>
        Stopwatch globalStopSwatch;

        private StopWatch()
        {
        }

        public static StopWatch Inst
        {
            get { return StopWatch._instance; }
        }

        #region ローカルタイマー
        /// <summary> メソッドが開始したときを知る。 </summary>
        /// <param name="className">メソッドが属するクラスの名前</param>
        /// <param name="methodName">メソッドの名前</param>
        [Conditional("DEBUG")]
        public void StartMethod(string className, string methodName)
        {
            // The new entry starts its own Stopwatch, so its Elapsed counts from this call.
            MethodInfo stopWatch = new MethodInfo(className, methodName);
            stackMethod.Push(stopWatch);
        }

        /// <summary>直前に開始したメソッドの経過時間を知る</summary>
        /// <param name="str">つかわない</param>
        [Conditional("DEBUG")]
        public void ElapsedMethod(string str)
        {
            // Peek throws InvalidOperationException if no method has been started; unlike
            // FinishMethod it leaves the entry on the stack.
            MethodInfo stopWatch = this.stackMethod.Peek();
            string elapsed = stopWatch.Sw.Elapsed.ToString();
        }

        /// <summary>メソッドが終了した時間を知る</summary>
        /// <param name="str">つかわない</param>
        [Conditional("DEBUG")]
        public void FinishMethod(string str)
        {
            // An unmatched FinishMethod is ignored instead of letting Pop throw on an empty stack.
            if (this.stackMethod.Count == 0)
            {
                return;
            }
            MethodInfo stopWatch = this.stackMethod.Pop();
            string elapsed = stopWatch.Sw.Elapsed.ToString();
        }
        #endregion

        #region グローバルタイマー

        /// <summary>グローバルタイマーが動いている時間を知る。動いていない場合は起動する。</summary>
        /// <param name="className">メソッドが属するクラスの名前</param>
        /// <param name="methodName">メソッドの名前</param>
        /// <param name="otherStr">つかわない</param>
        [Conditional("DEBUG")]
        public void GlobalElapsed(string className, string methodName, string otherStr)
        {
            if (globalStopSwatch == null)
            {
                globalStopSwatch = Stopwatch.StartNew();
            }

            // The timer is paused while Elapsed is read and then resumed, so it keeps accumulating
            // from its first start; on the very first call the reading is close to zero.
            globalStopSwatch.Stop();
            TimeSpan elapsed = globalStopSwatch.Elapsed;
            globalStopSwatch.Start();
        }

        /// <summary>グローバルタイマーが動いている時間を知る。</summary>
        /// <param name="className">メソッドが属するクラスの名前</param>
        /// <param name="methodName">メソッドの名前</param>
        [Conditional("DEBUG")]
        public void GlobalElapsed(string className, string methodName)
        {
        }

        /// <summary>グローバルタイマーが動いている時間を知る。</summary>
        /// <param name="className">メソッドが属するクラスの名前</param>
        [Conditional("DEBUG")]
        public void GlobalElapsed(string className)
        {
        }
        #endregion

        #region ローカルトレース情報
        /// <summary>トレース情報を出力する</summary>
        /// <param name="className">メソッドが属するクラスの名前</param>
        /// <param name="methodName">メソッドの名前</param>
        /// <param name="otherStr">その他の情報</param>
        [Conditional("DEBUG")]
        public void Trace(string className, string methodName, string otherStr)
        {
            string now = DateTime.Now.ToString("HH:mm:ss.fff");
        }

        /// <summary>トレース情報を出力する</summary>
        /// <param name="className">メソッドが属するクラスの名前</param>
        /// <param name="methodName">メソッドの名前</param>
        [Conditional("DEBUG")]
        public void Trace(string className, string methodName)
        {
        }

        /// <summary>トレース情報を出力する</summary>
        /// <param name="className">メソッドが属するクラスの名前</param>
        [Conditional("DEBUG")]
        public void Trace(string className)
        {
        }
        #endregion

        #region private class MethodInfo
        /// <summary>
        /// Pairs a running Stopwatch with the names given to StartMethod.
        /// </summary>
        private class MethodInfo
        {
            public Stopwatch Sw;
            public string ClassName;
            public string MethodName;

            public MethodInfo(string className, string methodName)
            {
                Sw = Stopwatch.StartNew();
                ClassName = className;
                MethodName = methodName;
            }

            public override string ToString()
            {
                return string.Format(" 【{0}::{1}】", ClassName, MethodName);
            }
        }
        #endregion
    }
}
