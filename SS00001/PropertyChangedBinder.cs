/*
 * Runs per-property callbacks for one INotifyPropertyChanged object. propHandlers maps a property
 * name taken from a lambda such as t => t.Data to its callbacks in registration order.
 * dataSource_PropertyChanged looks up the notified name and runs that list with the sender. The
 * binder is subscribed to PropertyChanged exactly when a source is set and handleChanged is true,
 * and the DataSource and HandleChanged setters keep that rule under syncObject. Callbacks run
 * outside the lock on copies of the lists. Every public member except Dispose throws
 * ObjectDisposedException after Dispose.
 */
namespace CalvaVik.SetupSystem.SS00001
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// INotifyPropertyChangedのバインドを補助するクラスです。
    /// </summary>
    /// <typeparam name="TSource">INotifyPropertyChangedの実装クラス。</typeparam>
    /// <remarks>
    /// <para>
    /// このクラスは、
    /// INotifyPropertyChangedを実装したクラスから特定のプロパティの変更を検知して処理をさせるのに使用します。
    /// </para>
    /// <para>
    /// クラスのプロパティ変更の検知を開始するには、<see cref="PropertyChangedBinder&lt;TSource&gt;.DataSource"/>
    /// プロパティにINotifyPropertyChangedを実装したクラスのインスタンスを設定してください。
    /// </para>
    /// <para>
    /// 特定のプロパティが変更されたときに動きを定義するには、<see cref="PropertyChangedBinder&lt;TSource&gt;.AddHandler&lt;TProperty&gt;"/>
    /// で、特定のプロパティが変更されたときに呼び出されるハンドラ(処理)を設定してください。
    /// </para>
    /// <para>
    /// このとき、変更を検知した回数分、ハンドラが呼び出されます。
    /// ハンドラを複数設定した場合、
    /// それらは登録された順番に呼び出されます。
    /// </para>
    /// <para>
    /// <see cref="PropertyChangedBinder&lt;TSource&gt;.DataSource"/>
    /// で設定したINotifyPropertyChangedの実装クラスで変更された通知がされると、このクラスでは、通知されたプロパティ名を確認し、
    /// その通知されたプロパティ名に該当するハンドラが存在しているかを確認し、該当するプロパティ名のハンドラがあれば、
    /// ハンドラを呼び出します。
    /// </para>
    /// <para>
    /// プロパティの変更の検知を一時的に中止させるには、<see cref="PropertyChangedBinder&lt;TSource&gt;.HandleChanged"/> プロパティを設定してください。
    /// 再開させるには、再び<see cref="PropertyChangedBinder&lt;TSource&gt;.HandleChanged"/> プロパティを再度、設定してください。
    /// ただし<see cref="PropertyChangedBinder&lt;TSource&gt;.DataSource"/>に何も設定されていない場合は、検知は再開しません。
    /// </para>
    /// </remarks>
    public class PropertyChangedBinder<TSource> : IDisposable where TSource : INotifyPropertyChanged
    {
        /// <summary>
        /// The observed object. While it is null, Call does nothing.
        /// </summary>
        private TSource dataSource;
        /// <summary>
        /// Kept apart from dataSource so the setting survives a source change and decides whether
        /// the next source is subscribed.
        /// </summary>
        private bool handleChanged;
        /// <summary>
        /// One list per property name. A name keeps its entry, possibly with an empty list, until
        /// RemoveHandler without a callback, Clear or Dispose removes it.
        /// </summary>
        private Dictionary<string, List<Action<TSource>>> propHandlers = new Dictionary<string, List<Action<TSource>>>();
        /// <summary>
        /// Taken around changes to dataSource, handleChanged and propHandlers, and around copying
        /// the handler lists.
        /// </summary>
        private object syncObject = new object();
        /// <summary>
        /// Set by Dispose and never cleared, so disposal is permanent.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// <see cref="PropertyChangedBinder&lt;TSource&gt;"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public PropertyChangedBinder()
        {
            // Defaults to true, so a source set later through DataSource is subscribed at once.
            this.handleChanged = true;
        }

        /// <summary>
        /// <see cref="PropertyChangedBinder&lt;TSource&gt;"/> クラスの新しいインスタンスを初期化します。
        /// 初期化時に、通知の対象となる INotifyPropertyChanged の実装クラスの <see cref="PropertyChangedBinder&lt;TSource&gt;.DataSource"/> プロパティを設定できます。
        /// <see cref="PropertyChangedBinder&lt;TSource&gt;.HandleChanged"/>プロパティには true が設定されます。
        /// その後、
        /// <see cref="PropertyChangedBinder&lt;TSource&gt;.HandleChanged"/> プロパティに true を設定しても影響はありません。
        /// </summary>
        /// <param name="dataSource">INotifyPropertyChanged の実装クラスのインスタンス。</param>
        public PropertyChangedBinder(TSource dataSource)
            : this()
        {
            this.dataSource = dataSource;
            // Subscribes immediately, so a null reference-type argument throws
            // NullReferenceException here.
            this.dataSource.PropertyChanged += this.dataSource_PropertyChanged;
        }

        /// <summary>
        /// <see cref="PropertyChangedBinder&lt;TSource&gt;.DataSource"/> プロパティの通知に基づいて、登録されたハンドラを実行させるかどうかを設定または取得します。
        /// </summary>
        /// <remarks>
        /// 実行させるときは true を設定してください。
        /// </remarks>
        public bool HandleChanged
        {
            get
            {
                if (this.disposed)
                {
                    throw new ObjectDisposedException(this.GetType().FullName);
                }

                return this.handleChanged;
            }

            set
            {
                if (this.disposed)
                {
                    throw new ObjectDisposedException(this.GetType().FullName);
                }

                lock (this.syncObject)
                {
                    if (this.dataSource != null)
                    {
                        if (value)
                        {
                            // Subscribes only when the flag changes from false to true. A second
                            // += would add the handler twice and run each callback twice per
                            // notification. Unsubscribing when not subscribed does nothing, as
                            // removing a delegate absent from an event is harmless.
                            if (!this.handleChanged)
                            {
                                this.dataSource.PropertyChanged += this.dataSource_PropertyChanged;
                            }
                        }
                        else
                        {
                            this.dataSource.PropertyChanged -= this.dataSource_PropertyChanged;
                        }
                    }

                    // The flag is stored even without a source, so DataSource uses it for the next
                    // source.
                    this.handleChanged = value;
                }
            }
        }

        /// <summary>
        /// プロパティ変更通知を行うクラスを取得・設定します。設定された場合は、以前行っていたプロパティ変更通知の対象から外れます（Dispose されません）。
        /// </summary>
        public TSource DataSource
        {
            get
            {
                if (this.disposed)
                {
                    throw new ObjectDisposedException(this.GetType().FullName);
                }

                return this.dataSource;
            }

            set
            {
                if (this.disposed)
                {
                    throw new ObjectDisposedException(this.GetType().FullName);
                }

                lock (this.syncObject)
                {
                    if (this.dataSource == null && value == null)
                    {
                        return;
                    }

                    // Setting null over null, or an object equal by Equals to the current one,
                    // returns early and leaves the subscription untouched. An equal but distinct
                    // object is therefore not switched to.
                    if (this.dataSource != null && this.dataSource.Equals(value))
                    {
                        return;
                    }

                    // 既存のプロパティ変更通知元との切り離し
                    if (this.dataSource != null)
                    {
                        // The old source is detached before the field is replaced, so it stops
                        // calling into this binder. The old object is not disposed.
                        this.dataSource.PropertyChanged -= this.dataSource_PropertyChanged;
                    }

                    // 新しいプロパティ変更通知
                    this.dataSource = value;
                    if (this.dataSource != null &&  this.handleChanged)
                    {
                        this.dataSource.PropertyChanged += this.dataSource_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// 登録されている INotifyPropertyChanged の実装クラスのプロパティ名を取得します。
        /// </summary>
        /// <remarks>
        /// プロパティは、複数回登録されていても、一意の名前として1つだけ取得できます。
        /// </remarks>
        public string[] PropertyNames
        {
            get
            {
                if (this.disposed)
                {
                    throw new ObjectDisposedException(this.GetType().FullName);
                }

                string[] names;
                lock (this.syncObject)
                {
                    // The array is a snapshot taken under the lock, unaffected by later AddHandler
                    // or RemoveHandler calls. Names whose lists became empty are still included.
                    names = this.propHandlers.Keys.ToArray();
                }

                return names;
            }
        }

        /// <summary>
        /// ハンドラを関連付けるプロパティを、ラムダ式で指定して登録します。
        /// </summary>
        /// <typeparam name="TProperty">プロパティの型。</typeparam>
        /// <param name="accessor">プロパティを示すラムダ式。</param>
        /// <param name="changedAction">INotifyPropertyChangedの実装クラスで前記プロパティが変更されたときに処理するメソッド。</param>
        /// <example>
        /// <code>
        /// var handler = new PropertyChangedBinder&lt;CustomObject&gt;();
        /// handler.AddHandler(t =&gt; t.Data, ChangedMethod);
        /// </code>
        /// </example>
        public void AddHandler<TProperty>(Expression<Func<TSource, TProperty>> accessor, Action<TSource> changedAction)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            // The body must be a plain member access; since TProperty is the property's own type,
            // no conversion node appears. Another shape throws InvalidCastException. Only the last
            // member name is kept, so t => t.Inner.Data registers under "Data" and runs for any
            // notification named "Data".
            MemberExpression memberExpression = (MemberExpression)(object)accessor.Body;
            string propName = memberExpression.Member.Name;
            lock (this.syncObject)
            {
                if (!this.propHandlers.ContainsKey(propName))
                {
                    this.propHandlers[propName] = new List<Action<TSource>>();
                }

                // Adding the same callback twice keeps both entries, so it runs twice per
                // notification.
                this.propHandlers[propName].Add(changedAction);
            }
        }

        /// <summary>
        /// ハンドラに関連付けるプロパティを、ラムダ式で指定して削除します。
        /// </summary>
        /// <typeparam name="TProperty">プロパティの型。</typeparam>
        /// <param name="accessor">プロパティを示すラムダ式。</param>
        /// <param name="removeAction">INotifyPropertyChangedの実装クラスで前記プロパティが変更されたときに処理するメソッド。</param>
        /// <remarks>
        /// 前記プロパティになじまないプロパティを指定して辞書から削除しようとしても、変更はありません。
        /// </remarks>
        public void RemoveHandler<TProperty>(Expression<Func<TSource, TProperty>> accessor, Action<TSource> removeAction)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            MemberExpression memberExpression = (MemberExpression)(object)accessor.Body;
            string propName = memberExpression.Member.Name;
            lock (this.syncObject)
            {
                List<Action<TSource>> handlers;
                if (this.propHandlers.TryGetValue(propName, out handlers))
                {
                    // List.Remove drops only the first equal delegate (same method and target).
                    // The emptied list stays in propHandlers, so Contains still returns true for
                    // that property.
                    handlers.Remove(removeAction);
                }
            }
        }

        /// <summary>
        /// ハンドラを関連付けるプロパティを、ラムダ式で指定して、登録したハンドラすべてを削除します。
        /// </summary>
        /// <typeparam name="TProperty">プロパティの型。</typeparam>
        /// <param name="accessor">プロパティを示すラムダ式。</param>
        /// <remarks>
        /// 前記プロパティになじまないプロパティを指定して辞書から削除しようとしても、変更はありません。
        /// </remarks>
        public void RemoveHandler<TProperty>(Expression<Func<TSource, TProperty>> accessor)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            MemberExpression memberExpression = (MemberExpression)(object)accessor.Body;
            lock (this.syncObject)
            {
                // Drops the whole list for the name; an unknown name changes nothing.
                this.propHandlers.Remove(memberExpression.Member.Name);
            }
        }

        /// <summary>
        /// 登録したすべてのハンドラを削除します。
        /// </summary>
        public void Clear()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            lock (this.syncObject)
            {
                // Only callbacks are removed; the subscription and HandleChanged stay as they are.
                this.propHandlers.Clear();
            }
        }

        /// <summary>
        /// ハンドラを関連付けるプロパティを、ラムダ式で指定し、ハンドラがあるかを取得します。
        /// </summary>
        /// <typeparam name="TProperty">プロパティの型。</typeparam>
        /// <param name="accessor">プロパティを示すラムダ式。</param>
        /// <returns>前記プロパティに関連付けたハンドラが存在する場合は true; それ以外の場合は false。</returns>
        public bool Contains<TProperty>(Expression<Func<TSource, TProperty>> accessor)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            MemberExpression memberExpression = (MemberExpression)(object)accessor.Body;
            bool contains;
            lock (this.syncObject)
            {
                // True whenever the name has an entry, even one whose list is empty.
                contains = this.propHandlers.ContainsKey(memberExpression.Member.Name);
            }

            return contains;
        }

        /// <summary>
        /// <see cref="PropertyChangedBinder&lt;TSource&gt;.DataSource"/> で関連付けたプロパティにあるすべてのハンドラを呼び出します。
        /// </summary>
        public void Call()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            TSource source;
            lock (this.syncObject)
            {
                // The source is read under the lock and callbacks run outside it. Callbacks run
                // even while HandleChanged is false, since that flag only controls the
                // subscription.
                source = this.dataSource;
            }

            this.callHandler(source);
        }

        /// <summary>
        /// <see cref="PropertyChangedBinder&lt;TSource&gt;.DataSource"/> で関連付けたプロパティで、ラムダ式に該当するハンドラを呼び出します。
        /// </summary>
        /// <typeparam name="TProperty">プロパティの型。</typeparam>
        /// <param name="accessor">呼び出したいプロパティを示すラムダ式。</param>
        public void Call<TProperty>(Expression<Func<TSource, TProperty>> accessor)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            TSource source;
            MemberExpression memberExpression;
            lock (this.syncObject)
            {
                source = this.dataSource;
            }

            memberExpression = (MemberExpression)(object)accessor.Body;
            // Runs only the callbacks for the property named in the lambda, with the current
            // source. The name is taken the same way as in AddHandler.
            this.callHandler(source, memberExpression.Member.Name);
        }

        /// <summary>
        /// 登録したすべてのハンドラを削除します。
        /// </summary>
        public void Dispose()
        {
            // Clears the callbacks and marks the binder disposed, but does not unsubscribe from
            // the source. Later notifications still reach dataSource_PropertyChanged and find no
            // callbacks. Calling Dispose again has no further effect.
            lock (this.syncObject)
            {
                this.propHandlers.Clear();
                this.disposed = true;
            }
        }

        private void dataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // sender is cast to TSource, so the source must raise the event with a TSource as
            // sender. A name with no registered list runs nothing.
            this.callHandler((TSource)sender, e.PropertyName);
        }

        private void callHandler(TSource eventSource, string propertyName)
        {
            if (eventSource == null)
            {
                return;
            }

            List<Action<TSource>> handlers;
            lock (this.syncObject)
            {
                // The list is copied under the lock, so a handler that adds or removes handlers
                // for the same property while it runs does not disturb the loop.
                if (this.propHandlers.TryGetValue(propertyName, out handlers))
                {
                    handlers = new List<Action<TSource>>(handlers);
                }
            }

            // handlers stays null when the name has no entry, because TryGetValue sets the out
            // value to null on failure.
            if (handlers != null)
            {
                foreach (Action<TSource> act in handlers)
                {
                    act(eventSource);
                }
            }
        }

        private void callHandler(TSource eventSource)
        {
            if (eventSource == null)
            {
                return;
            }

            // Each list is copied to an array under the lock so callbacks run on a snapshot.
            List<Action<TSource>[]> handlerArray = new List<Action<TSource>[]>();
            lock (this.syncObject)
            {
                foreach (List<Action<TSource>> handlers in this.propHandlers.Values)
                {
                    handlerArray.Add(handlers.ToArray());
                }
            }

            // Properties run in the dictionary's enumeration order, and callbacks for one property
            // in registration order.
            foreach (Action<TSource>[] handler in handlerArray)
            {
                foreach (Action<TSource> act in handler)
                {
                    act(this.dataSource);
                }
            }
        }
    }
}
