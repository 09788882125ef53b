/*
 * Keeps one PropertyChangedBinder per observed object, keyed in manageObjects by the object's
 * Equals and GetHashCode. AddObject creates a subscribed binder on first sight and returns that
 * same binder afterwards; callers register handlers on it. HandleChanged is pushed to every
 * current binder and copied into new ones. Call runs the handlers of one binder or all of them.
 * RemoveObject, Clear and Dispose dispose the affected binders and forget them.
 */
namespace CalvaVik.SetupSystem.SS00001
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// <see cref="PropertyChangedBinder&lt;TSource&gt;"/>を管理するクラスです。
    /// </summary>
    /// <typeparam name="TSource">INotifyPropertyChangedの実装クラス。</typeparam>
    public class PropertyChangedManager<TSource> : IDisposable where TSource : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as true. New binders take this value; setting it also pushes it to every current
        /// binder.
        /// </summary>
        private bool handleChanged;
        private Dictionary<TSource, PropertyChangedBinder<TSource>> manageObjects = new Dictionary<TSource, PropertyChangedBinder<TSource>>();
        private object syncObject = new object();

        /// <summary>
        /// <see cref="PropertyChangedManager&lt;TSource&gt;"/> クラスの新しいインスタンスを初期化します。
        /// そして、<see cref="PropertyChangedManager&lt;TSource&gt;.HandleChanged"/>に true を設定します。
        /// </summary>
        public PropertyChangedManager()
        {
            this.handleChanged = true;
        }

        /// <summary>
        /// オブジェクトから<see cref="PropertyChangedBinder&lt;TSource&gt;"/>を検索し、取得します。
        /// </summary>
        /// <param name="dataSource">割り当てたオブジェクト。</param>
        /// <returns>オブジェクトを基にした<see cref="PropertyChangedBinder&lt;TSource&gt;"/>。</returns>
        public PropertyChangedBinder<TSource> this[TSource dataSource]
        {
            get
            {
                PropertyChangedBinder<TSource> ret;
                lock (this.syncObject)
                {
                    // An unmanaged object returns null rather than throwing. A null key makes the
                    // dictionary throw ArgumentNullException.
                    if (this.manageObjects.ContainsKey(dataSource))
                    {
                        ret = this.manageObjects[dataSource];
                    }
                    else
                    {
                        ret = null;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// 管理している<see cref="PropertyChangedBinder&lt;TSource&gt;"/>クラスの処理を行うかどうかの設定または取得を行います。
        /// </summary>
        public bool HandleChanged
        {
            get
            {
                return this.handleChanged;
            }

            set
            {
                lock (this.syncObject)
                {
                    foreach (PropertyChangedBinder<TSource> binder in this.manageObjects.Values)
                    {
                        // The flag is pushed to every existing binder. Binders created later by
                        // AddObject take this value when they are added.
                        binder.HandleChanged = value;
                    }

                    this.handleChanged = value;
                }
            }
        }

        /// <summary>
        /// 管理するオブジェクトを取得します。
        /// </summary>
        public TSource[] ManageObjects
        {
            get
            {
                TSource[] sources;
                lock (this.syncObject)
                {
                    // A snapshot taken under the lock, so later AddObject or RemoveObject calls do
                    // not change it.
                    sources = this.manageObjects.Keys.ToArray();
                }

                return sources;
            }
        }

        /// <summary>
        /// オブジェクトをセットとして、<see cref="PropertyChangedBinder&lt;TSource&gt;"/>を自動で紐づけて、管理します。
        /// </summary>
        /// <param name="dataSource">INotifyPropertyChanged を実装した管理したいオブジェクト。</param>
        /// <returns>この操作によって追加になった、または既に管理していた <see cref="PropertyChangedBinder&lt;TSource&gt;"/> のインスタンス。</returns>
        public PropertyChangedBinder<TSource> AddObject(TSource dataSource)
        {
            if (dataSource == null)
            {
                throw new ArgumentNullException();
            }

            PropertyChangedBinder<TSource> binder;
            lock (this.syncObject)
            {
                // An object already managed keeps its binder and handlers, and HandleChanged is
                // not applied to it again here.
                if (!this.manageObjects.TryGetValue(dataSource, out binder))
                {
                    // The new binder subscribes to the object immediately, and takes the
                    // manager's HandleChanged value.
                    binder = new PropertyChangedBinder<TSource>(dataSource);
                    // A false value unsubscribes the binder that its constructor just subscribed;
                    // true leaves it subscribed.
                    binder.HandleChanged = this.handleChanged;
                    this.manageObjects[dataSource] = binder;
                }
            }

            return binder;
        }

        /// <summary>
        /// 管理オブジェクトを管理から取り除きます。
        /// </summary>
        /// <param name="dataSource">管理したいオブジェクト。</param>
        public void RemoveObject(TSource dataSource)
        {
            PropertyChangedBinder<TSource> binder;
            lock (this.syncObject)
            {
                if (this.manageObjects.TryGetValue(dataSource, out binder))
                {
                    // The binder is disposed, so its handlers are dropped and further use of it
                    // throws ObjectDisposedException. An unmanaged object is ignored, and a null
                    // one makes TryGetValue throw ArgumentNullException.
                    binder.Dispose();
                    this.manageObjects.Remove(dataSource);
                }
            }
        }

        /// <summary>
        /// 登録したオブジェクトと、ハンドラを一気に削除します。
        /// </summary>
        public void Clear()
        {
            lock (this.syncObject)
            {
                foreach (PropertyChangedBinder<TSource> binder in this.manageObjects.Values)
                {
                    // Every binder is disposed before the map is emptied, so binders handed out
                    // earlier can no longer be used.
                    binder.Dispose();
                }

                this.manageObjects.Clear();
            }
        }

        /// <summary>
        /// 管理しているオブジェクトのすべての項目を更新します。
        /// </summary>
        public void Call()
        {
            this.callHandler();
        }

        /// <summary>
        /// 管理しているオブジェクトの指定したオブジェクトをを更新します。
        /// </summary>
        /// <param name="dataSource">更新したいオブジェクト。</param>
        public void Call(TSource dataSource)
        {
            this.callHandler(dataSource);
        }

        /// <summary>
        /// 管理しているオブジェクトの親情報を削除します。
        /// </summary>
        public void Dispose()
        {
            // No disposed state is kept, so the manager accepts new objects again after Dispose.
            this.Clear();
        }

        private void callHandler(TSource dataSource)
        {
            PropertyChangedBinder<TSource> binder;
            lock (this.syncObject)
            {
                // An unmanaged object leaves binder null, and nothing runs. The binder's Call runs
                // outside this lock.
                this.manageObjects.TryGetValue(dataSource, out binder);
            }

            if (binder != null)
            {
                binder.Call();
            }
        }

        private void callHandler()
        {
            PropertyChangedBinder<TSource>[] binders;
            lock (this.syncObject)
            {
                // Binders are copied under the lock and called outside it, so handlers may add or
                // remove objects without disturbing this loop. Each binder runs all its handlers,
                // whatever HandleChanged is set to.
                binders = this.manageObjects.Values.ToArray();
            }

            foreach (PropertyChangedBinder<TSource> binder in binders)
            {
                binder.Call();
            }
        }
    }
}
