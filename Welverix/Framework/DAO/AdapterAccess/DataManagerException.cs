/*
 * Exception that carries an integer error code and, optionally, a table name and item text, along
 * with the message and inner exception given to the base Exception.
 */
using System;

namespace Welverix.Framework.DAO.AdapterAccess
{
    public class DataManagerException : Exception
    {
        private int iErrorCode = 0;
        private string strTableName = null;
        private string strSaveItem = null;
        /// <summary>
        /// Leaves TableName and SaveItemString null, so callers reading them must allow for null.
        /// </summary>
        public DataManagerException(int errcd, string errorMsg, Exception ex)
            : base(errorMsg, ex)
        {
            iErrorCode = errcd;
        }

        public DataManagerException(int errcd, string errorMsg, Exception ex, string tblname,string itemstring)
            : base(errorMsg, ex)
        {
            iErrorCode = errcd;
            strTableName = tblname;
            strSaveItem = itemstring;
        }

        /// <summary>
        /// Set only by a constructor, since no property has a setter.
        /// </summary>
        public int ErrorCode
        {
            get { return iErrorCode; }
        }
        public string TableName
        {
            get { return strTableName; }
        }

        public string SaveItemString
        {
            get { return strSaveItem; }
        }
    }
}
