/*
 * Keeps a DataRow in edit mode for the life of the object: BeginEdit runs at construction and
 * EndEdit on Dispose, through DisposeProcessor.
 */
using System.Data;

namespace CalvaVik.SetupSystem.SS00001.Data
{
    public class DataRowEditSilencer : DisposeProcessor
    {
        public DataRowEditSilencer(DataRow dataRow)
            : base(() =>
            {
                dataRow.BeginEdit();
            },
            () =>
            {
                dataRow.EndEdit();
            })
        {
        }
    }
}
