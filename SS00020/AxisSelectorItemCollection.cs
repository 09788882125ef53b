/*
 * A Collection of AxisSelectorItem that reports changes through internal events. Add and Insert
 * both pass through InsertItem, which raises AddingValidation before storing the item and Added
 * after it. AddingValidation can veto the insert by setting Cancel. Removed and Cleared fire after
 * the base collection has changed. Replacing an item by index throws, so the indexer setter cannot
 * be used.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020 {
    /// <summary>
    ///  ステータスアイテムのコレクション。イベントハンドラが登録されています。
    /// </summary>
    public class AxisSelectorItemCollection : System.Collections.ObjectModel.Collection<AxisSelectorItem> {
      // イベントフィールド
      private EventHandler<AddingValidationEventArgs> AddingValidationEvent;
      private EventHandler<ItemEventArgs> AddedEvent;
      private EventHandler<ItemEventArgs> RemovedEvent;
      private EventHandler ClearedEvent;

      /// <summary>
      ///  アイテム追加の直前に発生する。
      /// </summary>
      internal event EventHandler<AddingValidationEventArgs> AddingValidation {
         add { AddingValidationEvent += value; }
         remove { AddingValidationEvent -= value; }
      }
      /// <summary>
      ///  アイテム追加時に発生する。
      /// </summary>
      internal event EventHandler<ItemEventArgs> Added {
         add { AddedEvent += value; }
         remove { AddedEvent -= value; }
      }
      /// <summary>
      ///  アイテム削除時に発生する。
      /// </summary>
      internal event EventHandler<ItemEventArgs> Removed {
         add { RemovedEvent += value; }
         remove { RemovedEvent -= value; }
      }
      /// <summary>
      ///  アイテム全消去時に発生する。
      /// </summary>
      internal event EventHandler Cleared {
         add { ClearedEvent += value; }
         remove { ClearedEvent -= value; }
      }

      #region Collectionの継承メソッド
      /// <summary>
      /// Validation runs first, so a vetoed item throws before it is stored, and Added is not
      /// raised for it.
      /// </summary>
      protected override void InsertItem(int index, AxisSelectorItem item) {
         raiseAddingValidationEvent(item, index);
         base.InsertItem(index, item);
         raiseItemEvent(AddedEvent, item, index);
      }

      protected override void SetItem(int index, AxisSelectorItem item) {
         // Any indexer assignment reaches here and throws NotSupportedException, so the list
         // changes only by insert, remove or clear.
         throw new NotSupportedException("Replace item not supported.");
      }

      protected override void RemoveItem(int index) {
         AxisSelectorItem item = null;
         // The item is captured before removal so that the Removed handler receives it. For an
         // out-of-range index the base call throws and Removed is not raised.
         if ((0 <= index) && (index < this.Count)) {
            item = this.Items[index];
         }
         base.RemoveItem(index);
         raiseItemEvent(RemovedEvent, item, index);
      }

      protected override void ClearItems() {
         // Cleared carries no items, and the collection is already empty when handlers run.
         base.ClearItems();
         raiseClearEvent();
      }
      #endregion

      private void raiseAddingValidationEvent(AxisSelectorItem item, int index) {
         // All subscribers share one args object, so only the value of Cancel after the last
         // handler decides the outcome.
         if (AddingValidationEvent != null) {
            var args = new AddingValidationEventArgs(item, index);
            AddingValidationEvent(this, args);
            if (args.Cancel) {
               if (args.CancelMessage == null) {
                  // Without a CancelMessage the exception gets the default message; otherwise the
                  // message is passed through.
                  throw new InvalidOperationException();
               } else {
                  throw new InvalidOperationException(args.CancelMessage);
               }
            }
         }
      }
      private void raiseItemEvent(EventHandler<ItemEventArgs> handler, AxisSelectorItem item, int index) {
         if (handler != null) {
            var args = new ItemEventArgs(item, index);
            handler(this, args);
         }
      }
      private void raiseClearEvent() {
         if (ClearedEvent != null) {
            ClearedEvent(this, new EventArgs());
         }
      }

      #region 内部イベント引数クラス
      /// <summary>
      ///  AxisSelectorItemCollectionのイベント引数。
      /// </summary>
      internal class ItemEventArgs : System.EventArgs {
         public ItemEventArgs(AxisSelectorItem item, int index) {
            this.Item = item;
            this.Index = index;
         }

         /// <summary>対象のAxisSelectorItem</summary>
         public AxisSelectorItem Item { get; private set; }
         /// <summary>Itemのインデックス番号。</summary>
         public int Index { get; private set; }
      }

      /// <summary>
      /// Adds the writable Cancel and CancelMessage to the read-only item and index that are passed
      /// to AddingValidation handlers.
      /// </summary>
      internal class AddingValidationEventArgs : ItemEventArgs {
         public AddingValidationEventArgs(AxisSelectorItem item, int index)
            : base(item, index) {
         }

         /// <summary>この追加処理を取りやめるかどうかを設定・取得する。</summary>
         public bool Cancel { get; set; }
         /// <summary>取りやめる際のメッセージを設定・取得する。</summary>
         public string CancelMessage { get; set; }
      }
      #endregion
    }
}
