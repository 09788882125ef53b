/*
 * Brackets bulk loading of a DataTable: BeginLoadData runs at construction and EndLoadData when
 * the object is disposed through DisposeProcessor.
 */
using System.Data;

namespace CalvaVik.SetupSystem.SS00001.Data
{
    public class DataTableLoadingSilencer : DisposeProcessor
    {
        public DataTableLoadingSilencer(DataTable dataTable)
            : base(() =>
            {
                dataTable.BeginLoadData();
            },
            () =>
            {
                dataTable.EndLoadData();
            })
        {
        }
    }
}
