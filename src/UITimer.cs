/*
 * Applies the scalar attributes of a Fabulous Eto UITimer widget to the live Eto timer.
 * UpdateInterval decodes an interval stored as raw double bits and writes it through the interval
 * binding, or resets the property when the attribute is absent. UpdateElapsed swaps the timer's
 * Elapsed handler, keeping the current one on the view node so the next update can detach it.
 */
using System;
using System.Reflection;
using Fabulous;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto;

using _Eto = global::Eto;

public static partial class UITimer
{
    public static int WidgetKey => widgetKey;

    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<double> Interval => interval;

    internal static _Eto.Forms.PropertyBinding<double> IntervalBinding => intervalBinding;

    internal static string ElapsedEventName => elapsedEventName;

    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>>> Elapsed =>
        elapsed;

    internal static void UpdateInterval(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
    {
        // The interval arrives as a ulong holding the bit pattern of a double, written by the
        // builder with DoubleToInt64Bits, so reinterpreting the same 64 bits restores the value
        // exactly: 1.5 in gives 1.5 out.
        var newValueOptAsValueOpt = newValueOpt.IsSome
            ? FSharpValueOption<double>.NewValueSome(BitConverter.Int64BitsToDouble((long)newValueOpt.Item))
            : FSharpValueOption<double>.ValueNone;
        var target = node.Target;
        if (newValueOptAsValueOpt.IsSome)
        {
            IntervalBinding.SetValue(target, newValueOptAsValueOpt.Item);
            return;
        }

        // With no new value the property is reset: reflection finds it by the binding's property
        // name, and a declared DefaultValueAttribute value is used first.
        var prop = target.GetType().GetProperty(IntervalBinding.Property);
        var attribs = Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if (attribs.Length > 0)
        {
            prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attribs[0]).Value);
        }
        else
        {
            // Otherwise value types get their zero value, such as 0.0 for a double, and reference
            // types get null.
            prop.SetValue(target, prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : null);
        }
    }

    internal static ScalarAttributeComparison CompareElapsed(
        FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>> a,
        FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>> b)
    {
        // Always reports the two functions as different, so no pair of them is treated as equal.
        return ScalarAttributeComparison.Different;
    }

    internal static void UpdateElapsed(
        FSharpValueOption<FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>>> oldValOpt,
        FSharpValueOption<FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>>> newValOpt,
        IViewNode node)
    {
        var target = (_Eto.Forms.UITimer)node.Target;
        // Wraps the timer's Elapsed add and remove operations as an F# event, so handlers can be
        // attached and detached through one object.
        var eventDef = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(
            FuncConvert.FromAction<EventHandler<EventArgs>>(eventDelegate => target.Elapsed += eventDelegate),
            FuncConvert.FromAction<EventHandler<EventArgs>>(eventDelegate => target.Elapsed -= eventDelegate),
            FuncConvert.FromFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>(callback =>
                new EventHandler<EventArgs>((sender, args) =>
                    FSharpFunc<object, EventArgs>.InvokeFast(callback, sender, args))));

        // Previous event listener
        var oldFn = node.TryGetHandler<EventHandler<EventArgs>>("Elapsed");
        // The handler stored under "Elapsed" on the node is detached first, so repeated updates
        // don't stack handlers on the timer.
        if (oldFn.IsSome)
            eventDef.RemoveHandler(oldFn.Item);

        // New event listener
        if (newValOpt.IsSome)
        {
            var fn = newValOpt.Item;
            // Calls the user function with the node's current target and the event args, then
            // dispatches the resulting message through the node.
            EventHandler<EventArgs> newFn = (_, args) =>
                Dispatcher.dispatch<object>(node,
                    FSharpFunc<_Eto.Forms.UITimer, EventArgs>.InvokeFast(fn, (_Eto.Forms.UITimer)node.Target, args));
            // Stored before attaching, so the next update can find and remove this exact delegate.
            node.SetHandler<EventHandler<EventArgs>>("Elapsed", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(newFn));
            eventDef.AddHandler(newFn);
        }
        else
        {
            // Clears the stored handler when the attribute is gone; the old delegate was already
            // detached above.
            node.SetHandler<object>("Elapsed", FSharpValueOption<object>.ValueNone);
        }
    }
}
