/*
 * Declares two situation kinds and a listener and notifier pair through which
 * FunctionSituationEventArgs are delivered, by direct call or by event.
 */
using System;

namespace CalvaVik.SetupSystem.SS00100.Interfaces
{
    public enum FunctionSituationKind
    {
        EditPermissionChanged,
        ParamInitCompleted,
    }

    public interface IFunctionSituationListener
    {
        void OnFunctionSituation(FunctionSituationEventArgs e);
    }

    public interface IFunctionSituationNotifier
    {
        event EventHandler<FunctionSituationEventArgs> FunctionSituation;
    }
}
