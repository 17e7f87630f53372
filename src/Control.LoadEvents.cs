/*
 * Connects F# callbacks to an Eto control's Load, LoadComplete and UnLoad events through three
 * scalar attribute definitions that follow one pattern. When an attribute is updated, its lambda
 * detaches the delegate it stored earlier on the view node under the event name. It then either
 * clears that slot or builds, stores and subscribes a new delegate. That delegate calls the F#
 * function with the node's control and the event args, and hands the result to Dispatcher.dispatch
 * for the node. The stored delegate is the only way back to the subscription, so the
 * detach-then-store order must be kept.
 */
using Microsoft.FSharp.Core;
using System;
using static Fabulous.ScalarAttributeDefinitions;
using EtoControl = Eto.Forms.Control;
using ControlEventFn = Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Control, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>;

namespace Fabulous.Eto
{
    public static partial class Control
    {
        /// <summary>
        /// The comparer reports every old/new pair as Different, so the update lambda re-wires the
        /// subscription even when the same function value is supplied again.
        /// </summary>
        public static readonly SimpleScalarAttributeDefinition<ControlEventFn> OnLoadAttribKey =
            Attributes.defineSimpleScalar<ControlEventFn>(
                "Control_OnLoad",
                FuncConvert.FromFunc<ControlEventFn, ControlEventFn, ScalarAttributeComparison>((_, __) => ScalarAttributeComparison.Different),
                FuncConvert.FromAction<FSharpValueOption<ControlEventFn>, FSharpValueOption<ControlEventFn>, IViewNode>((_, newValueOpt, node) =>
                {
                    var eventTarget = (EtoControl)node.Target;

                    // Without detaching the saved delegate first, a new function would leave the
                    // old delegate subscribed and both would fire on Load.
                    var oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("Load");
                    if (oldHandler.IsSome)
                        eventTarget.Load -= oldHandler.Item;

                    if (newValueOpt.IsNone)
                    {
                        // Clearing the slot means a later update finds nothing to detach and will
                        // not remove a delegate that is no longer subscribed.
                        node.SetHandler<object>("Load", FSharpValueOption<object>.ValueNone);
                        return;
                    }

                    // The delegate reads node.Target each time the event fires rather than reusing
                    // eventTarget, and the F# function is curried, taking the control first and
                    // then the args.
                    var fn = newValueOpt.Item;

                    // keep the handler in the mutable attribs so we can unsubscribe later
                    EventHandler<EventArgs> handler = (sender, args) =>
                        Dispatcher.dispatch<object>(node, fn.Invoke((EtoControl)node.Target).Invoke(args));

                    // The delegate is saved on the node before it is subscribed so the next update
                    // can pass this exact instance to -=.
                    node.SetHandler<EventHandler<EventArgs>>("Load", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    eventTarget.Load += handler;
                }));

        /// <summary>
        /// Same wiring as OnLoadAttribKey, but under its own "LoadComplete" slot, so it never
        /// detaches the Load delegate.
        /// </summary>
        public static readonly SimpleScalarAttributeDefinition<ControlEventFn> OnLoadCompleteAttribKey =
            Attributes.defineSimpleScalar<ControlEventFn>(
                "Control_OnLoadComplete",
                FuncConvert.FromFunc<ControlEventFn, ControlEventFn, ScalarAttributeComparison>((_, __) => ScalarAttributeComparison.Different),
                FuncConvert.FromAction<FSharpValueOption<ControlEventFn>, FSharpValueOption<ControlEventFn>, IViewNode>((_, newValueOpt, node) =>
                {
                    var eventTarget = (EtoControl)node.Target;

                    // Detaches only the delegate this attribute stored, leaving any other
                    // LoadComplete subscribers attached.
                    var oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("LoadComplete");
                    if (oldHandler.IsSome)
                        eventTarget.LoadComplete -= oldHandler.Item;

                    if (newValueOpt.IsNone)
                    {
                        // An absent value leaves the event with no delegate from this node.
                        node.SetHandler<object>("LoadComplete", FSharpValueOption<object>.ValueNone);
                        return;
                    }

                    var fn = newValueOpt.Item;

                    // keep the handler in the mutable attribs so we can unsubscribe later
                    EventHandler<EventArgs> handler = (sender, args) =>
                        Dispatcher.dispatch<object>(node, fn.Invoke((EtoControl)node.Target).Invoke(args));

                    node.SetHandler<EventHandler<EventArgs>>("LoadComplete", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    eventTarget.LoadComplete += handler;
                }));

        /// <summary>
        /// Same wiring for UnLoad, kept in the separate "UnLoad" slot.
        /// </summary>
        public static readonly SimpleScalarAttributeDefinition<ControlEventFn> OnUnLoadAttribKey =
            Attributes.defineSimpleScalar<ControlEventFn>(
                "Control_OnUnLoad",
                FuncConvert.FromFunc<ControlEventFn, ControlEventFn, ScalarAttributeComparison>((_, __) => ScalarAttributeComparison.Different),
                FuncConvert.FromAction<FSharpValueOption<ControlEventFn>, FSharpValueOption<ControlEventFn>, IViewNode>((_, newValueOpt, node) =>
                {
                    var eventTarget = (EtoControl)node.Target;

                    // Removing the earlier delegate first prevents duplicate dispatches when the
                    // function is replaced.
                    var oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("UnLoad");
                    if (oldHandler.IsSome)
                        eventTarget.UnLoad -= oldHandler.Item;

                    if (newValueOpt.IsNone)
                    {
                        node.SetHandler<object>("UnLoad", FSharpValueOption<object>.ValueNone);
                        return;
                    }

                    var fn = newValueOpt.Item;

                    // keep the handler in the mutable attribs so we can unsubscribe later
                    EventHandler<EventArgs> handler = (sender, args) =>
                        Dispatcher.dispatch<object>(node, fn.Invoke((EtoControl)node.Target).Invoke(args));

                    // Saved before subscribing so a later update or removal can detach it.
                    node.SetHandler<EventHandler<EventArgs>>("UnLoad", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    eventTarget.UnLoad += handler;
                }));
    }
}
