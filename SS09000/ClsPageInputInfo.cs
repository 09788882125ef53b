/*
 * Holds the settings needed to initialise one page: whether its input is read-write or
 * monitor-only, the start address and length of an input cell and of a grid, and the DataTable
 * that supplies the grid's data. There is no logic here; each property simply reads or writes its
 * own field, with no checks.
 */
using System.Data;

namespace CalvaVik.SetupSystem.SS09000
{
    /// <summary>
    /// 頁面需初始化的相關資訊
    /// </summary>
    class ClsPageInputInfo
    {

        #region 類別定義
        /// <summary>
        /// 輸入格的類型
        /// </summary>
        public enum PageInputType
        {
            /// <summary>
            /// The values are set explicitly, so code that stores the mode as a number gets 0 for
            /// ReadWrite and 1 for Monitor.
            /// </summary>
            ReadWrite = 0x00,//可讀可寫
            Monitor = 0x01//僅供監控
        }
        #endregion

        #region 成員屬性
        
        //記錄包含有輸入格位置的type
        private PageInputType type;
        //記錄輸入格位置的地址
        private string strInputAddress = "";
        //記錄輸入格位置的長度
        private byte bInputLen;
        //記錄能包含網格位置的地址
        private string strGridAddress = "";
        //記錄表格位置的長度
        private byte bGridLen;
        //數據表格位置
        private DataTable tblData;

        #endregion

        #region 屬性訪問器
        /// <summary>
        /// An unset mode reads as ReadWrite, because a new enum field holds 0.
        /// </summary>
        public PageInputType InputMode
        {
            set { type = value; }
            get { return type; }
        }

        /// <summary>
        /// 輸入格位置的地址 用String記錄，值為所在位置的起始地址
        /// </summary>
        public string InputAddress
        {
            // Any string is accepted, including null; until one is set, the address reads back as
            // an empty string rather than null.
            set { strInputAddress = value; }
            get { return strInputAddress; }
        }


        /// <summary>
        /// 輸入格所在的長度 用byte記錄
        /// </summary>
        public byte InputLen
        {
            // A byte caps the length at 0 to 255, and an unset length reads as 0.
            set { bInputLen = value; }
            get { return bInputLen; }
        }


        /// <summary>
        /// 表格位置的地址 用String記錄，值為表格所在位置的起始地址
        /// </summary>
        public string GridAddress
        {
            // As with InputAddress, the value is unchecked and empty until assigned.
            set { strGridAddress = value; }
            get { return strGridAddress; }
        }

        /// <summary>
        /// 表格位置的長度 用byte記錄
        /// </summary>
        public byte GridLen
        {
            set { bGridLen = value; }
            get { return bGridLen; }
        }

        /// <summary>
        /// 表格數據來源 用DataTable記錄數據
        /// </summary>
        public DataTable GridTable
        {
            // The same DataTable reference is stored and returned, so changes made through it are
            // shared with the caller; it is null until assigned.
            set { tblData = value; }
            get { return tblData; }
        }
        #endregion
    }


}
