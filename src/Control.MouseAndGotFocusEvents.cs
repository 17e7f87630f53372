/*
 * Connects a view node's Eto control to three events (MouseDoubleClick, MouseWheel, GotFocus),
 * each through the same set of closures. An Update closure rebuilds an event object for the node's
 * target on every call, removes the handler that the node stored under the event's name, and then
 * either clears that slot or adds a new dispatching handler and stores it there. When the event
 * fires, the Dispatch object calls the program's function with the node's control and the event
 * args, and hands the resulting message to Dispatcher.dispatch for the same node. A Compare
 * closure reports every pair of functions as Different.
 */
namespace Fabulous.Eto;

using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;

public static partial class Control
{
    internal sealed partial class dvv
    {
        /// <summary>
        /// Calls the curried F# callback with sender and args in one InvokeFast step instead of
        /// applying them one at a time.
        /// </summary>
        internal void Invoke(object sender, global::Eto.Forms.MouseEventArgs args)
        {
            FSharpFunc<object, global::Eto.Forms.MouseEventArgs>.InvokeFast<Unit>(callback, sender, args);
        }
    }

    /// <summary>
    /// Turns a curried F# callback of sender and args into an EventHandler by wrapping it in a dvv
    /// and binding that object's Invoke. A single shared Instance is enough because the factory
    /// keeps no state.
    /// </summary>
    internal sealed class MouseDoubleClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.MouseEventArgs, Unit>>, EventHandler<global::Eto.Forms.MouseEventArgs>>
    {
        internal static readonly MouseDoubleClickHandlerFactory Instance = new MouseDoubleClickHandlerFactory();

        internal MouseDoubleClickHandlerFactory()
        {
        }

        public override EventHandler<global::Eto.Forms.MouseEventArgs> Invoke(FSharpFunc<object, FSharpFunc<global::Eto.Forms.MouseEventArgs, Unit>> callback)
        {
            // Each call allocates a new wrapper, so two handlers built from the same callback are
            // separate delegates.
            return new EventHandler<global::Eto.Forms.MouseEventArgs>(new dvv(callback).Invoke);
        }
    }

    /// <summary>
    /// Holds the node and the program's function for one subscription. The handler built on its
    /// Invoke is the delegate that gets stored on the node.
    /// </summary>
    internal sealed class MouseDoubleClickDispatch
    {
        public IViewNode node;
        public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>> fn;

        public MouseDoubleClickDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>> fn)
        {
            this.node = node;
            this.fn = fn;
        }

        /// <summary>
        /// Ignores sender and reads the control from node.Target at the moment the event fires. The
        /// function's result, the message, goes to Dispatcher.dispatch along with the node.
        /// </summary>
        internal void Invoke(object sender, global::Eto.Forms.MouseEventArgs args)
        {
            Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.Control, global::Eto.Forms.MouseEventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.Control)node.Target, args));
        }
    }

    internal sealed class MouseDoubleClickUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>>, IViewNode, Unit>
    {
        internal static readonly MouseDoubleClickUpdate Instance = new MouseDoubleClickUpdate();

        internal MouseDoubleClickUpdate()
        {
        }

        /// <summary>
        /// Only the node's stored handler decides what is removed; oldValueOpt is not read. For
        /// example, a first call with f1 adds and stores h1. A later call with f2 removes h1, then
        /// adds and stores h2, so the control holds one handler at a time. A final call with
        /// ValueNone removes h2 and empties the slot.
        /// </summary>
        public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>> newValueOpt, IViewNode node)
        {
            var target = (global::Eto.Forms.Control)node.Target;
            // The event object is rebuilt on every call from the current target, dvt and dvu, and
            // the shared factory, so it keeps nothing between updates.
            var evt = RuntimeHelpers.CreateEvent<EventHandler<global::Eto.Forms.MouseEventArgs>, global::Eto.Forms.MouseEventArgs>(new dvt(target), new dvu(target), MouseDoubleClickHandlerFactory.Instance);

            // Removal needs the exact delegate that was added. A freshly built one wraps a new
            // dispatch object, would not compare equal, and would leave the old subscription
            // attached.
            var oldHandler = node.TryGetHandler<EventHandler<global::Eto.Forms.MouseEventArgs>>("MouseDoubleClick");
            if (oldHandler.IsSome)
            {
                evt.RemoveHandler(oldHandler.Item);
            }

            if (!newValueOpt.IsSome)
            {
                // Clearing the slot means a later update finds nothing to remove, so it does not
                // try to remove a handler that is already gone.
                node.SetHandler<object>("MouseDoubleClick", FSharpValueOption<object>.ValueNone);
                return null;
            }

            var fn = newValueOpt.Item;
            var handler = new EventHandler<global::Eto.Forms.MouseEventArgs>(new MouseDoubleClickDispatch(node, fn).Invoke);
            // The stored delegate is the same instance that is added on the next line. That
            // identity is what lets the following update detach it.
            node.SetHandler<EventHandler<global::Eto.Forms.MouseEventArgs>>("MouseDoubleClick", FSharpValueOption<EventHandler<global::Eto.Forms.MouseEventArgs>>.NewValueSome(handler));
            evt.AddHandler(handler);
            return null;
        }
    }

    /// <summary>
    /// Function values have no useful equality, so any diff that consults this comparer treats the
    /// handler as changed. The update then rebinds to the newest function.
    /// </summary>
    internal sealed class MouseDoubleClickCompare : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>, ScalarAttributeComparison>
    {
        internal static readonly MouseDoubleClickCompare Instance = new MouseDoubleClickCompare();

        internal MouseDoubleClickCompare()
        {
        }

        public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>> oldValue, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>> newValue)
        {
            return ScalarAttributeComparison.Different;
        }
    }

    /// <summary>
    /// Subscribes a delegate to the target's MouseWheel event. MouseWheelUpdate uses it as the add
    /// half of the event it builds.
    /// </summary>
    internal sealed class MouseWheelAdd : FSharpFunc<EventHandler<global::Eto.Forms.MouseEventArgs>, Unit>
    {
        public global::Eto.Forms.Control eventTarget;

        internal MouseWheelAdd(global::Eto.Forms.Control eventTarget)
        {
            this.eventTarget = eventTarget;
        }

        /// <summary>
        /// Returns null because F# Unit is represented as null in .NET.
        /// </summary>
        public override Unit Invoke(EventHandler<global::Eto.Forms.MouseEventArgs> eventDelegate)
        {
            eventTarget.MouseWheel += eventDelegate;
            return null;
        }
    }

    /// <summary>
    /// The remove half: unsubscribes the delegate from the same target's MouseWheel event.
    /// </summary>
    internal sealed class MouseWheelRemove : FSharpFunc<EventHandler<global::Eto.Forms.MouseEventArgs>, Unit>
    {
        public global::Eto.Forms.Control eventTarget;

        internal MouseWheelRemove(global::Eto.Forms.Control eventTarget)
        {
            this.eventTarget = eventTarget;
        }

        public override Unit Invoke(EventHandler<global::Eto.Forms.MouseEventArgs> eventDelegate)
        {
            eventTarget.MouseWheel -= eventDelegate;
            return null;
        }
    }

    /// <summary>
    /// Bound to an F# sender-and-args callback by MouseWheelHandlerFactory, and calls it with both
    /// arguments at once.
    /// </summary>
    internal sealed class MouseWheelCallback
    {
        public FSharpFunc<object, FSharpFunc<global::Eto.Forms.MouseEventArgs, Unit>> callback;

        public MouseWheelCallback(FSharpFunc<object, FSharpFunc<global::Eto.Forms.MouseEventArgs, Unit>> callback)
        {
            this.callback = callback;
        }

        internal void Invoke(object sender, global::Eto.Forms.MouseEventArgs args)
        {
            FSharpFunc<object, global::Eto.Forms.MouseEventArgs>.InvokeFast<Unit>(callback, sender, args);
        }
    }

    internal sealed class MouseWheelHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.MouseEventArgs, Unit>>, EventHandler<global::Eto.Forms.MouseEventArgs>>
    {
        internal static readonly MouseWheelHandlerFactory Instance = new MouseWheelHandlerFactory();

        internal MouseWheelHandlerFactory()
        {
        }

        public override EventHandler<global::Eto.Forms.MouseEventArgs> Invoke(FSharpFunc<object, FSharpFunc<global::Eto.Forms.MouseEventArgs, Unit>> callback)
        {
            return new EventHandler<global::Eto.Forms.MouseEventArgs>(new MouseWheelCallback(callback).Invoke);
        }
    }

    /// <summary>
    /// The MouseWheel counterpart of MouseDoubleClickDispatch. The message comes from the program's
    /// function applied to the node's current control and the args.
    /// </summary>
    internal sealed class MouseWheelDispatch
    {
        public IViewNode node;
        public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>> fn;

        public MouseWheelDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>> fn)
        {
            this.node = node;
            this.fn = fn;
        }

        internal void Invoke(object sender, global::Eto.Forms.MouseEventArgs args)
        {
            Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.Control, global::Eto.Forms.MouseEventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.Control)node.Target, args));
        }
    }

    internal sealed class MouseWheelUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>>, IViewNode, Unit>
    {
        internal static readonly MouseWheelUpdate Instance = new MouseWheelUpdate();

        internal MouseWheelUpdate()
        {
        }

        /// <summary>
        /// Follows the same remove-then-add sequence as MouseDoubleClickUpdate, using the handler
        /// slot named "MouseWheel". That slot name must match in TryGetHandler and in both
        /// SetHandler calls, or the old handler is never found and stays attached.
        /// </summary>
        public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>> newValueOpt, IViewNode node)
        {
            var target = (global::Eto.Forms.Control)node.Target;
            // Unlike the double-click case, the add and remove halves here are the MouseWheel
            // closures shown above, both bound to this call's target.
            var evt = RuntimeHelpers.CreateEvent<EventHandler<global::Eto.Forms.MouseEventArgs>, global::Eto.Forms.MouseEventArgs>(new MouseWheelAdd(target), new MouseWheelRemove(target), MouseWheelHandlerFactory.Instance);

            var oldHandler = node.TryGetHandler<EventHandler<global::Eto.Forms.MouseEventArgs>>("MouseWheel");
            if (oldHandler.IsSome)
            {
                evt.RemoveHandler(oldHandler.Item);
            }

            // On ValueNone the old handler has already been detached above, so only the stored
            // slot is left to clear.
            if (!newValueOpt.IsSome)
            {
                node.SetHandler<object>("MouseWheel", FSharpValueOption<object>.ValueNone);
                return null;
            }

            var fn = newValueOpt.Item;
            var handler = new EventHandler<global::Eto.Forms.MouseEventArgs>(new MouseWheelDispatch(node, fn).Invoke);
            node.SetHandler<EventHandler<global::Eto.Forms.MouseEventArgs>>("MouseWheel", FSharpValueOption<EventHandler<global::Eto.Forms.MouseEventArgs>>.NewValueSome(handler));
            evt.AddHandler(handler);
            return null;
        }
    }

    /// <summary>
    /// Always returns Different, so no two MouseWheel functions are ever treated as equal.
    /// </summary>
    internal sealed class MouseWheelCompare : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>>, ScalarAttributeComparison>
    {
        internal static readonly MouseWheelCompare Instance = new MouseWheelCompare();

        internal MouseWheelCompare()
        {
        }

        public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>> oldValue, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.MouseEventArgs, object>> newValue)
        {
            return ScalarAttributeComparison.Different;
        }
    }

    /// <summary>
    /// Subscribes to the target's GotFocus event, which carries plain EventArgs rather than
    /// MouseEventArgs, so all GotFocus closures use EventHandler&lt;EventArgs&gt;.
    /// </summary>
    internal sealed class GotFocusAdd : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
        public global::Eto.Forms.Control eventTarget;

        internal GotFocusAdd(global::Eto.Forms.Control eventTarget)
        {
            this.eventTarget = eventTarget;
        }

        public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
        {
            eventTarget.GotFocus += eventDelegate;
            return null;
        }
    }

    /// <summary>
    /// The remove half for GotFocus, bound to the same target that GotFocusUpdate passes in.
    /// </summary>
    internal sealed class GotFocusRemove : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
        public global::Eto.Forms.Control eventTarget;

        internal GotFocusRemove(global::Eto.Forms.Control eventTarget)
        {
            this.eventTarget = eventTarget;
        }

        public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
        {
            eventTarget.GotFocus -= eventDelegate;
            return null;
        }
    }

    internal sealed class GotFocusCallback
    {
        public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

        public GotFocusCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
        {
            this.callback = callback;
        }

        /// <summary>
        /// Calls the curried callback with sender and plain EventArgs in a single InvokeFast call.
        /// </summary>
        internal void Invoke(object sender, EventArgs args)
        {
            FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args);
        }
    }

    /// <summary>
    /// A stateless factory for GotFocus, shared through Instance, that wraps each callback in a new
    /// GotFocusCallback.
    /// </summary>
    internal sealed class GotFocusHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
    {
        internal static readonly GotFocusHandlerFactory Instance = new GotFocusHandlerFactory();

        internal GotFocusHandlerFactory()
        {
        }

        public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
        {
            return new EventHandler<EventArgs>(new GotFocusCallback(callback).Invoke);
        }
    }

    internal sealed class GotFocusDispatch
    {
        public IViewNode node;
        public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn;

        public GotFocusDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn)
        {
            this.node = node;
            this.fn = fn;
        }

        /// <summary>
        /// Casts node.Target to an Eto Control when the event fires; the program's function
        /// receives that control and the EventArgs.
        /// </summary>
        internal void Invoke(object sender, EventArgs args)
        {
            Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.Control, EventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.Control)node.Target, args));
        }
    }

    internal sealed class GotFocusUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
    {
        internal static readonly GotFocusUpdate Instance = new GotFocusUpdate();

        internal GotFocusUpdate()
        {
        }

        /// <summary>
        /// Keeps the same order as the other updates: detach the stored handler, then either clear
        /// the "GotFocus" slot or store and attach a new one, so at most one handler stays
        /// subscribed.
        /// </summary>
        public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
        {
            var target = (global::Eto.Forms.Control)node.Target;
            var evt = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new GotFocusAdd(target), new GotFocusRemove(target), GotFocusHandlerFactory.Instance);

            var oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("GotFocus");
            if (oldHandler.IsSome)
            {
                evt.RemoveHandler(oldHandler.Item);
            }

            if (!newValueOpt.IsSome)
            {
                node.SetHandler<object>("GotFocus", FSharpValueOption<object>.ValueNone);
                return null;
            }

            var fn = newValueOpt.Item;
            // A new GotFocusDispatch captures this node and the new function, and its Invoke
            // becomes the delegate that is stored and attached.
            var handler = new EventHandler<EventArgs>(new GotFocusDispatch(node, fn).Invoke);
            node.SetHandler<EventHandler<EventArgs>>("GotFocus", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
            evt.AddHandler(handler);
            return null;
        }
    }

    internal sealed class GotFocusCompare : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
    {
        internal static readonly GotFocusCompare Instance = new GotFocusCompare();

        internal GotFocusCompare()
        {
        }

        public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> oldValue, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> newValue)
        {
            // Reports Different for every pair, including two references to the same function.
            return ScalarAttributeComparison.Different;
        }
    }

    internal sealed partial class dwo : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
        /// <summary>
        /// The control whose event the handler is attached to; it is kept as a public field in the
        /// same way as in the Add and Remove closures above.
        /// </summary>
        public global::Eto.Forms.Control eventTarget;
    }
}
