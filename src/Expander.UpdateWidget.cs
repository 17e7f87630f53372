/*
 * Connects the ExpandedChanged event of an Eto Expander to message dispatch. On each call,
 * ExpandedChangedUpdater wraps the control's event in an adder and remover pair bound to that
 * control. It then unsubscribes any handler stored on the node under "ExpandedChanged", and either
 * clears the stored entry or builds a dispatcher delegate, stores it and subscribes it. Keeping
 * the delegate on the node lets the next call unsubscribe that exact instance. The comparer
 * reports any pair of functions as Different, and ExpandedChangedEventGetter builds the same kind
 * of event wrapper for a bare target.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Control;

namespace Fabulous.Eto
{
    public static partial class Expander
    {
        [Serializable]
        internal sealed class ExpandedChangedComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            /// <summary>
            /// Shared singleton; the class holds no state.
            /// </summary>
            internal static readonly ExpandedChangedComparer Instance = new ExpandedChangedComparer();

            public override ScalarAttributeComparison Invoke(
                FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>> oldValue,
                FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>> newValue)
            {
                // Neither argument is inspected, so two functions are never reported as equal.
                return ScalarAttributeComparison.Different;
            }
        }

        [Serializable]
        internal sealed class ExpandedChangedAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            /// <summary>
            /// The control whose event is subscribed, fixed at construction so each adder targets a
            /// single Expander.
            /// </summary>
            public global::Eto.Forms.Expander eventTarget;

            internal ExpandedChangedAdder(global::Eto.Forms.Expander eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.ExpandedChanged += eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal sealed class ExpandedChangedRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            public global::Eto.Forms.Expander eventTarget;

            internal ExpandedChangedRemover(global::Eto.Forms.Expander eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                // Removal succeeds only for a delegate equal to one that was added, which is why
                // the updater passes the exact delegate it stored earlier.
                eventTarget.ExpandedChanged -= eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal sealed class EventCallbackHandler
        {
            /// <summary>
            /// Curried callback that takes the sender first and the event args second.
            /// </summary>
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

            public EventCallbackHandler(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, EventArgs args)
            {
                // InvokeFast applies both curried arguments in one call instead of building an
                // intermediate closure.
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args);
            }
        }

        [Serializable]
        internal sealed class EventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            internal static readonly EventHandlerFactory Instance = new EventHandlerFactory();

            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                // Every call creates a new delegate, so two calls with the same callback give
                // delegates that cannot remove each other.
                return new EventHandler<EventArgs>(new EventCallbackHandler(callback).Invoke);
            }
        }

        [Serializable]
        internal sealed class ExpandedChangedDispatcher
        {
            /// <summary>
            /// The node supplies both the control passed to fn and the context the message is
            /// dispatched through.
            /// </summary>
            public IViewNode node;

            public FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>> fn;

            public ExpandedChangedDispatcher(IViewNode node, FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }

            internal void Invoke(object sender, EventArgs args)
            {
                // Passes the node's current Target, cast to Expander, rather than the event
                // sender, then dispatches whatever message fn returns through the node.
                Dispatcher.dispatch<object>(node,
                    FSharpFunc<global::Eto.Forms.Expander, EventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.Expander)node.Target, args));
            }
        }

        [Serializable]
        internal sealed class ExpandedChangedUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            internal static readonly ExpandedChangedUpdater Instance = new ExpandedChangedUpdater();

            public override Unit Invoke(
                FSharpValueOption<FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>>> oldValueOpt,
                FSharpValueOption<FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>>> newValueOpt,
                IViewNode node)
            {
                // The cast throws InvalidCastException if the node's target is not an Eto
                // Expander.
                var control = (global::Eto.Forms.Expander)node.Target;
                IEvent<EventHandler<EventArgs>, EventArgs> expandedChanged = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(
                    new ExpandedChangedAdder(control),
                    new ExpandedChangedRemover(control),
                    EventHandlerFactory.Instance);

                // The handler saved by the previous call, if any.
                FSharpValueOption<EventHandler<EventArgs>> handlerOpt = node.TryGetHandler<EventHandler<EventArgs>>("ExpandedChanged");
                if (handlerOpt.IsValueSome)
                {
                    // The old subscription is dropped before the new value is checked, so it goes
                    // away both when the attribute is removed and when it is replaced; otherwise
                    // every update would add another handler and one event would dispatch several
                    // messages.
                    expandedChanged.RemoveHandler(handlerOpt.Item);
                }

                if (newValueOpt.IsValueNone)
                {
                    // Clears the stored entry so a later call finds nothing to remove.
                    node.SetHandler<object>("ExpandedChanged", FSharpValueOption<object>.ValueNone);
                    return null;
                }

                var fn = newValueOpt.Item;
                // A new dispatcher is built on every call and captures the new fn, even if fn is
                // the same as before.
                EventHandler<EventArgs> handler = new EventHandler<EventArgs>(new ExpandedChangedDispatcher(node, fn).Invoke);
                // The delegate is stored before it is subscribed, which is what makes it removable
                // on the next call.
                node.SetHandler<EventHandler<EventArgs>>("ExpandedChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                expandedChanged.AddHandler(handler);
                return null;
            }
        }

        [Serializable]
        internal sealed class ExpandedChangedEventGetter : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
        {
            internal static readonly ExpandedChangedEventGetter Instance = new ExpandedChangedEventGetter();

            public override IEvent<EventHandler<EventArgs>, EventArgs> Invoke(object target)
            {
                // Any target that is not an Eto Expander throws InvalidCastException; the wrapper
                // built here is not stored anywhere.
                var control = (global::Eto.Forms.Expander)target;
                return RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(
                    new ExpandedChangedAdder(control),
                    new ExpandedChangedRemover(control),
                    EventHandlerFactory.Instance);
            }
        }
    }
}
