/*
 * Keeps DataFileInfo entries in a CollectionBase list and republishes changes through one
 * AnyDataFileChanged event. Add subscribes to each item's own DataFileChanged and Remove
 * unsubscribes, so per-item changes are relayed by datafileChanged; both also raise their own Add
 * or Delete event carrying the file path. Lookups match on file kind, exact file name and axis,
 * with a null axis treated as empty, and two comparers return sorted copies, by name or by kind
 * then name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS00090
{
    /// <summary>
    /// このファイルが変更された場合に発生するイベントの型。
    /// </summary>
    /// <param name="sender">このイベントの発生元。</param>
    /// <param name="e">操作の詳細を含むイベント データ。</param>
    public delegate void DataFileChangedEventHandler(object sender, DataFileChangedEventArgs e);


    /// <summary>
    /// ファイルコレクションクラスです。
    /// </summary>
    public class DataFileCollection : CollectionBase
    {
        /// <summary>
        /// 1つ以上のファイルが変更ときに発生するイベントです。
        /// </summary>
        public event DataFileChangedEventHandler AnyDataFileChanged;

        /// <summary>
        /// 各ファイルに変更がありました。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ。</param>
        private void datafileChanged(Object sender, DataFileChangedEventArgs e)
        {
            // 自身の変更イベントを発生させる
            this.OnDataFileChanged(e);
        }

        /// <summary>
        /// ファイルを追加します。
        /// </summary>
        public void Add(DataFileInfo datafile)
        {
            // 追加
            this.List.Add(datafile);

            // イベント発生先
            datafile.DataFileChanged += this.datafileChanged;

            // 自身の変更イベントを発生させる
            DataFileChangedEventArgs eventArgs = new DataFileChangedEventArgs(
                DataFileChangedEventArgs.ChangedTypes.Add, null, datafile.FilePath);
            // Raised after the item is in the list and subscribed, with no old path and the new
            // path set; duplicates are not checked, so adding the same object twice subscribes it
            // twice and relays each of its changes twice.
            this.OnDataFileChanged(eventArgs);
        }

        /// <summary>
        /// ファイルを削除します。
        /// </summary>
        public void Remove(DataFileInfo datafile)
        {
            // 削除
            this.List.Remove(datafile);

            // イベント発生先
            datafile.DataFileChanged -= this.datafileChanged;

            // 自身の変更イベントを発生させる
            DataFileChangedEventArgs eventArgs = new DataFileChangedEventArgs(
                DataFileChangedEventArgs.ChangedTypes.Delete, datafile.FilePath, null);
            // Delete events carry the old path and no new path, and the item is unsubscribed
            // before the event is raised.
            this.OnDataFileChanged(eventArgs);
        }

        /// <summary>
        /// 指定されたファイルを削除します。
        /// </summary>
        /// <param name="filekbn">ファイル区分。</param>
        /// <param name="filename">ファイル名。</param>
        /// <param name="axis">軸番号。</param>
        public void Remove(SystemConstant.FILE_KBN filekbn, string filename, string axis)
        {
            // A null axis is treated as empty so it matches entries whose Axis is an empty string;
            // FILE_NAME and Axis are compared with String.Equals, which is ordinal and
            // case-sensitive.
            if (axis == null)
            {
                axis = string.Empty;
            }
            foreach (DataFileInfo d in this.List)
            {
                if (d.FILE_KBN == filekbn && d.FILE_NAME.Equals(filename) && d.Axis.Equals(axis))
                {
                    this.Remove(d);
                    // Stops after the first match, so only one entry is removed, and enumeration
                    // of List does not continue after Remove has changed it, which would throw.
                    break;
                }
            }
        }

        /// <summary>
        /// 全ファイルのリストを返します。
        /// </summary>
        /// <returns>ファイルリスト</returns>
        /// <remarks>ファイル区分とファイル名で並び変えられた状態で返却されます。</remarks>
        public DataFileInfo[] GetAllFiles()
        {
            ArrayList aryRtn = new ArrayList();

            foreach (DataFileInfo d in this.List)
            {
                aryRtn.Add(d);
            }

            // Sorts a copy by file kind and then by name, leaving the collection's own order
            // unchanged.
            aryRtn.Sort(new ComparerDataFileInfo());

            return (DataFileInfo[])aryRtn.ToArray(typeof(DataFileInfo));
        }

        /// <summary>
        /// 指定されたファイル区分のファイルのリストを返します。
        /// </summary>
        /// <param name="filekbn">ファイル区分。</param>
        /// <returns>ファイルリスト</returns>
        /// <remarks>ファイル名順で並び変えられた状態で返却されます。</remarks>
        public DataFileInfo[] GetFiles(SystemConstant.FILE_KBN filekbn)
        {
            ArrayList aryRtn = new ArrayList();

            foreach (DataFileInfo d in this.List)
            {
                if (d.FILE_KBN == filekbn)
                {
                    aryRtn.Add(d);
                }
            }

            // Only the name is compared, using culture-sensitive String.Compare.
            aryRtn.Sort(new ComparerFILE_NAME());

            return (DataFileInfo[])aryRtn.ToArray(typeof(DataFileInfo));
        }

        /// <summary>
        /// 指定されたファイルを返します。
        /// </summary>
        /// <param name="filekbn">ファイル区分。</param>
        /// <param name="filename">ファイル名</param>
        /// <param name="axis">軸番号。</param>
        /// <returns>ファイル情報</returns>
        public DataFileInfo GetFile(SystemConstant.FILE_KBN filekbn, string filename, string axis)
        {
            if (axis == null)
            {
                axis = string.Empty;
            }
            foreach (DataFileInfo d in this.List)
            {
                if (d.FILE_KBN == filekbn && d.FILE_NAME.Equals(filename) && d.Axis.Equals(axis))
                {
                    return d;
                }
            }

            return null;
        }

        /// <summary>
        /// 指定されたファイルが存在するか調べます。
        /// </summary>
        /// <param name="datafile">ファイル。</param>
        /// <returns>true:存在する。　false:存在しない。</returns>
        public bool ContainsFile(DataFileInfo datafile)
        {
            return ContainsFile(datafile.FILE_KBN, datafile.FILE_NAME, datafile.Axis);
        }

        /// <summary>
        /// 指定されたファイルが存在するか調べます。
        /// </summary>
        /// <param name="filekbn">ファイル区分。</param>
        /// <param name="filename">ファイル名</param>
        /// <param name="axis">軸番号。</param>
        /// <returns>true:存在する。　false:存在しない。</returns>
        public bool ContainsFile(SystemConstant.FILE_KBN filekbn, string filename, string axis)
        {
            if (axis == null)
            {
                axis = string.Empty;
            }

            foreach (DataFileInfo d in this.List)
            {
                if (d.FILE_KBN == filekbn && d.FILE_NAME.Equals(filename) && d.Axis.Equals(axis))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// このファイルが変更された場合に発生するイベントです。
        /// </summary>
        /// <param name="e">操作の詳細が含まれます。</param>
        public void OnDataFileChanged(DataFileChangedEventArgs e)
        {
            // Skipped when nobody has subscribed.
            if (this.AnyDataFileChanged != null)
            {
                // 発生したイベントを伝達
                this.AnyDataFileChanged(this, e);
            }
        }

    }

    /// <summary>
    /// ファイル名称の比較を行うクラスです。
    /// </summary>
    internal class ComparerFILE_NAME : IComparer
    {
        public int Compare(Object x, Object y)
        {
            DataFileInfo d1 = (DataFileInfo)x;
            DataFileInfo d2 = (DataFileInfo)y;

            // Culture-sensitive comparison of FILE_NAME in which a null name sorts before any
            // other.
            return String.Compare(d1.FILE_NAME, d2.FILE_NAME);
        }
    }

    /// <summary>
    /// ファイル情報を比較クラスです。
    /// </summary>
    internal class ComparerDataFileInfo : IComparer
    {
        public int Compare(Object x, Object y)
        {
            DataFileInfo d1 = (DataFileInfo)x;
            DataFileInfo d2 = (DataFileInfo)y;

            // Kinds compare by their underlying integer values, e.g. kinds with values 1 and 3
            // give -2 so the first sorts earlier; equal kinds fall back to the name.
            int ret = (int)d1.FILE_KBN - (int)d2.FILE_KBN;
            if (ret == 0)
            {
                return String.Compare(d1.FILE_NAME, d2.FILE_NAME);
            }
            else
            {
                return ret;
            }
        }
    }
}
