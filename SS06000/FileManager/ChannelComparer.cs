/*
 * Orders DictionaryEntry items by their int keys, ascending, so that channel entries taken from a
 * keyed collection are visited in a fixed key order.
 */
using System;
using System.Collections;

namespace CalvaVik.SetupSystem.SS06000.FileManager
{
    /// <summary>
    /// 系統搜尋趨勢圖所有通道資料時, 將使用鍵值進行排序, 避免某些Dictionary結構會發生亂序的狀況
    /// </summary>
    public class ChannelComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            int keyX, keyY;
            DictionaryEntry xEntry, yEntry;

            // Each item must be a DictionaryEntry with a boxed int key, or these casts throw.
            xEntry = (DictionaryEntry)x;
            keyX = (int)xEntry.Key;

            yEntry = (DictionaryEntry)y;
            keyY = (int)yEntry.Key;

            return keyX.CompareTo(keyY);
        }
    }
}
