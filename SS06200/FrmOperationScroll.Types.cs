/*
 * Keeps the combo-box item types and display-status values for the operation scroll form, and
 * tracks which axes can take part in operation scroll. ScrollableAxisManager listens to the axis
 * list for added, removed and cleared axes, and to each known axis for connect-state changes. An
 * axis joins the scrollable set only while it is connected, is not a special amp and supports
 * drive scroll. Every join, leave or clear is reported through ScrollableAxisChanged. After
 * Dispose, the handlers and the manage methods throw ObjectDisposedException.
 */
using System;
using System.Collections.Generic;

using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;



namespace CalvaVik.SetupSystem.SS06200
{
    /// <summary>
    ///     オペレーションスクロール画面
    /// </summary>
    public partial class FrmOperationScroll : FrmSS00101
    {
        #region struct
        /// <summary>
        ///     表示データ保持用コンボアイテム
        /// </summary>
        private struct TimeRangeItem
        {
            /// <summary>
            ///     表示文字列取得
            /// </summary>
            public string Display { get; set; }

            /// <summary>
            ///     表示範囲(ms)取得
            /// </summary>
            public uint Time { get; set; }
        }

        /// <summary>
        ///     表示データ保持用コンボアイテム
        /// </summary>
        private struct ScaleChItem
        {
            /// <summary>
            ///     表示文字列取得
            /// </summary>
            public string Display { get; set; }

            /// <summary>
            ///     チャネル取得
            /// </summary>
            public Channel Channel { get; set; }
        }

        /// <summary>
        ///     表示状態
        /// </summary>
        private enum DisplayStatus
        {
            /// <summary>
            ///     なし
            /// </summary>
            None,
            /// <summary>
            ///     使用不可
            /// </summary>
            Invalid,
            /// <summary>
            ///     軸
            /// </summary>
            Axis,
            /// <summary>
            ///     データファイル
            /// </summary>
            DataFile
        }
        #endregion
    }

    /// <summary>
    ///     オペレーションスクロール対象のAxis保持クラス
    /// </summary>
    internal class ScrollableAxisManager : IDisposable
    {
        #region event
        /// <summary>
        /// Raised with Entry or Leave and the affected axis, or with Clear and a null Axis. It is
        /// never raised from the constructor, because no listener can be attached yet.
        /// </summary>
        public event EventHandler<ScrollableAxisChangedEventArgs> ScrollableAxisChanged;
        #endregion

        #region public
        //-------------------------------//
        //  コンストラクタ
        //-------------------------------//
        /// <summary>
        ///     オペレーションスクロール対象のAxis保持クラス
        /// </summary>
        public ScrollableAxisManager(AxisList axisList)
        {
            //
            this.axisList = axisList;
            // Dispose detaches this subscription again, so the list does not keep calling a dead
            // manager.
            this.axisList.ProjectDataChanged += axisList_ProjectDataChanged;
            //
            foreach (var axis in axisList.Values)
            {
                // Every existing axis is subscribed to connect changes, even when it is not yet
                // eligible, so a later connect can still add it to the scrollable set.
                addManage(axis);
            }
        }
        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {
            // A second Dispose call does nothing, so disposing twice is harmless.
            if (disposed)
            {
                return;
            }
            //
            foreach (var axisMngr in subscribedAxis)
            {
                // Handlers are detached from every axis that is still subscribed.
                axisMngr.ConnectStateChanged -= axisMngr_ConnectStateChanged;
            }
            subscribedAxis.Clear();
            // The set is emptied after detaching, so no axis keeps a handler pointing at this
            // manager.
            axisList.ProjectDataChanged -= axisList_ProjectDataChanged;
            //
            scrollableAxis.Clear();
            // The scrollable set is dropped without raising Clear, so listeners get no final
            // notification on Dispose.
            scrollableAxis = null;
            axisList = null;
            // The flag is set last. From here on, addManage, removeManage, clearManage and both
            // handlers throw.
            disposed = true;
        }
        #endregion

        #region private

        /// <summary>
        ///     Axisプロジェクト変更時
        /// </summary>
        private void axisList_ProjectDataChanged(object sender, ProjectDataChangedEventArgs e)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ScrollableAxisManager");
            }
            // 変更区分に応じて管理対象を更新
            switch (e.Action)
            {
                case ProjectDataChangedEventArgs.DataChangedAction.Add:
                    // A newly added axis is subscribed and enters the scrollable set only if it
                    // already qualifies.
                    addManage(e.Axis);
                    break;
                case ProjectDataChangedEventArgs.DataChangedAction.Remove:
                    // A removed axis loses its ConnectStateChanged subscription here, so a later
                    // connect on it does not put it back in the set.
                    removeManage(e.Axis);
                    // removeManage already ignores null, but the unsubscribe below would
                    // dereference it, so it needs its own check.
                    if (e.Axis != null)
                    {
                        e.Axis.ConnectStateChanged -= axisMngr_ConnectStateChanged;
                        subscribedAxis.Remove(e.Axis);
                    }
                    break;
                case ProjectDataChangedEventArgs.DataChangedAction.Clear:
                    // Clear empties the scroll set and unsubscribes every axis from
                    // ConnectStateChanged.
                    clearManage();
                    // clearManage raised a single Clear event rather than one Leave per axis.
                    // Listeners must reset their whole view on Clear.
                    foreach (var axisMngr in subscribedAxis)
                    {
                        axisMngr.ConnectStateChanged -= axisMngr_ConnectStateChanged;
                    }
                    subscribedAxis.Clear();
                    break;
                // Other actions change neither the scrollable set nor the subscriptions.
                default:
                    break;
            }
        }

        /// <summary>
        ///     対象Axisの接続状態変更
        /// </summary>
        private void axisMngr_ConnectStateChanged(object sender, EventArgs e)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ScrollableAxisManager");
            }

            // The cast assumes the sender is an AxisManager. The handler is only attached to
            // AxisManager instances in addManage.
            AxisManager axisMngr = (AxisManager)sender;
            if (axisMngr.IsConnected)
            {
                // addManage checks eligibility again. A connected special-amp axis therefore stays
                // out of the set.
                addManage(axisMngr);
            }
            else
            {
                // A Leave is raised only if the axis was in the set. Disconnecting an axis that
                // never qualified raises nothing.
                removeManage(axisMngr);
            }
        }

        #region Axis管理
        /// <summary>
        ///     Axisを管理対象に追加
        /// </summary>
        public void addManage(AxisManager axisMngr)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ScrollableAxisManager");
            }
            //
            if (axisMngr == null)
            {
                return;
            }
            //
            axisMngr.ConnectStateChanged -= axisMngr_ConnectStateChanged;
            // Detaching before attaching keeps exactly one handler per axis, even though addManage
            // runs again for the same axis on every reconnect.
            axisMngr.ConnectStateChanged += axisMngr_ConnectStateChanged;
            // The HashSet ignores repeats, so an axis is listed once however often it is added.
            subscribedAxis.Add(axisMngr);
            //
            if (axisMngr.IsConnected && !axisMngr.IsSpecialAmp && axisMngr.SupportFunctionStatus.DriveScroll)
            {
                // Example: an axis that is connected, is not a special amp and has DriveScroll
                // true enters the set here. If IsSpecialAmp is true, it stays subscribed but is
                // never scrollable.
                scrollableAxis.Add(axisMngr);
                raiseScrollableAxisChanged(EventType.Entry, axisMngr);
            }
        }
        /// <summary>
        ///     Axisを管理対象から削除
        /// </summary>
        public void removeManage(AxisManager axisMngr)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ScrollableAxisManager");
            }
            //
            if (axisMngr == null)
            {
                return;
            }
            // HashSet.Remove returns false for an absent axis. That keeps removal from raising a
            // Leave for an axis that was never announced.
            if (scrollableAxis.Remove(axisMngr))
            {
                raiseScrollableAxisChanged(EventType.Leave, axisMngr);
            }
        }
        /// <summary>
        ///     管理対象を全解除
        /// </summary>
        public void clearManage()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ScrollableAxisManager");
            }
            //
            var raiseEvent = scrollableAxis.Count != 0;
            // The count is read before clearing, so clearing an already empty set raises no Clear
            // event.
            scrollableAxis.Clear();
            //
            if (raiseEvent)
            {
                raiseScrollableAxisChanged(EventType.Clear, null);
            }
        }

        /// <summary>
        ///     オペレーションスクロール対象のAxis変更通知
        /// </summary>
        private void raiseScrollableAxisChanged(EventType type, AxisManager axisMngr)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ScrollableAxisManager");
            }
            //
            if (ScrollableAxisChanged != null)
            {
                // The arguments are built only when at least one listener is attached.
                var e = new ScrollableAxisChangedEventArgs()
                {
                    Type = type,
                    Axis = axisMngr
                };
                // Listeners run synchronously on the thread that caused the change, before
                // addManage, removeManage or clearManage returns.
                ScrollableAxisChanged(this, e);
            }
        }
        #endregion
        #endregion

        #region enum & class
        /// <summary>
        ///     変更区分
        /// </summary>
        public enum EventType
        {
            /// <summary>
            ///     登録
            /// </summary>
            Entry,
            /// <summary>
            ///     登録解除
            /// </summary>
            Leave,
            /// <summary>
            ///     全解除
            /// </summary>
            Clear
        }

        /// <summary>
        ///     オペレーションスクロール対象Axis変更通知パラメータ
        /// </summary>
        public class ScrollableAxisChangedEventArgs : EventArgs
        {
            /// <summary>
            ///     登録区分
            /// </summary>
            public EventType Type { get; set; }
            /// <summary>
            ///     Axis
            /// </summary>
            public AxisManager Axis { get; set; }
        }
        #endregion

        /// <summary>
        ///     破棄済みフラグ
        /// </summary>
        private bool disposed;
        /// <summary>
        ///     Axis一覧
        /// </summary>
        private AxisList axisList;
        /// <summary>
        ///     オペレーションスクロール対象のAxis
        /// </summary>
        private HashSet<AxisManager> scrollableAxis
            = new HashSet<AxisManager>();
        /// <summary>
        ///     接続状態変更を購読中のAxis
        /// </summary>
        private HashSet<AxisManager> subscribedAxis
            = new HashSet<AxisManager>();
    }
}
