/*
 * A provider hands out a holder reporting readiness, a value and refresh.
 */
using System.Linq.Expressions;

internal interface IStateHolder
{
    bool IsReady();
    object GetValue();
    void Refresh();
}

internal interface IStateProvider
{
    IStateHolder GetStateHolder();
}
