/*
 * Builds the UITimer widget description from optional arguments, turning each supplied argument
 * into a scalar attribute and leaving absent ones out.
 */
namespace Fabulous.Eto;

using System;
using Fabulous;
using Microsoft.FSharp.Core;
using _Eto = global::Eto;

[AutoOpen]
public static class UITimerBuilders
{
    public static WidgetBuilder<msg, IUITimer> UITimer<msg>(
        [OptionalArgument] FSharpOption<double> interval,
        [OptionalArgument] FSharpOption<FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, msg>>> onElapsed)
    {
        var attribs = StackAllocatedCollections.StackList.StackList<ScalarAttribute>.empty();

        if (interval != null)
        {
            // The double goes into the attribute's numeric slot as its raw bit pattern, with no
            // boxed value; UpdateInterval reverses this conversion.
            attribs = StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs,
                new ScalarAttribute(Fabulous.Eto.UITimer.Interval.Key, null,
                    (ulong)BitConverter.DoubleToInt64Bits(interval.Value)));
        }

        if (onElapsed != null)
        {
            var onElapsedFn = onElapsed.Value;
            // Wraps the message-returning callback so its result is typed as object, matching the
            // function type of the Elapsed attribute.
            FSharpFunc<_Eto.Forms.UITimer, FSharpFunc<EventArgs, object>> boxedFn =
                FuncConvert.FromFunc<_Eto.Forms.UITimer, EventArgs, object>((timer, args) =>
                    FSharpFunc<_Eto.Forms.UITimer, EventArgs>.InvokeFast(onElapsedFn, timer, args));
            attribs = StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs,
                new ScalarAttribute(Fabulous.Eto.UITimer.Elapsed.Key, boxedFn, 0ul));
        }

        // Only scalar attributes are supplied; the widget and collection attribute slots are
        // ValueNone.
        return new WidgetBuilder<msg, IUITimer>(
            Fabulous.Eto.UITimer.WidgetKey,
            (attribs,
                FSharpValueOption<WidgetAttribute[]>.ValueNone,
                FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
    }
}
