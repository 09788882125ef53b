/*
 * Carries the axis and the new edit-permission state for an EditPermissionChanged notification.
 * The kind is fixed by the base constructor call.
 */
using System;

namespace CalvaVik.SetupSystem.SS00100.Interfaces
{
    /// <summary>
    /// 編集許可の変更（FunctionSituationKind.EditPermissionChanged）を知らせるイベントの引数
    /// </summary>
    public class EditPermissionChangedEventArgs : FunctionSituationEventArgs
    {
        /// <param name="axisNumber">対象の軸番号</param>
        /// <param name="editPermission">変更後の編集許可（true:編集許可）</param>
        public EditPermissionChangedEventArgs(byte axisNumber, bool editPermission)
            : base(FunctionSituationKind.EditPermissionChanged, axisNumber)
        {
            // The value is set only here, because the setter is private.
            this.EditPermission = editPermission;
        }

        /// <summary>変更後の編集許可</summary>
        public bool EditPermission { get; private set; }
    }
}
