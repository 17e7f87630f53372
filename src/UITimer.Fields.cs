/*
 * Holds the UITimer widget key and the Interval and Elapsed attributes, wrapping the static
 * methods UpdateInterval, CompareElapsed and UpdateElapsed as F# functions.
 */
using System;
using Fabulous;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto;

using _Eto = global::Eto;

public static partial class UITimer
{
    // A timer runs from the moment its view creates it: nothing else starts it, and a stopped
    // timer never raises Elapsed.
    private static readonly int widgetKey = Widgets.register(FuncConvert.FromFunc<Unit, _Eto.Forms.UITimer>(_ =>
    {
        // The create-function overload of register is used so that the timer can be started here.
        // The timer is registered under the name UITimer.
        var timer = new _Eto.Forms.UITimer();
        timer.Start();
        return timer;
    }));

    private static readonly _Eto.Forms.PropertyBinding<double> intervalBinding = new _Eto.Forms.PropertyBinding<double>("Interval");

    /// <summary>
    /// A small scalar: UpdateInterval receives the old and new value as optional encoded ulong
    /// numbers, then the node, rather than as doubles.
    /// </summary>
    private static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<double> interval =
        Attributes.defineSmallScalar<double>("UITimer_Interval", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>(UpdateInterval));

    private static readonly string elapsedEventName = "UITimer_Elapsed";

    /// <summary>
    /// Must stay after elapsedEventName, which it reads. Static initializers run in order, so
    /// moving this field above it would pass a null name.
    /// </summary>
    private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>>> elapsed =
        Attributes.defineSimpleScalar(
            elapsedEventName,
            FuncConvert.FromFunc<FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>>, FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>(CompareElapsed),
            FuncConvert.FromAction<FSharpValueOption<FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>>>, IViewNode>(UpdateElapsed));
}
