/*
 * Connects three Eto control events (LostFocus, Shown and PreLoad) to messages for a Fabulous view
 * node. Each event gets a set of helpers: add and remove functions bound to one control, a
 * converter from an F# curried callback to an EventHandler, a handler object, an updater and a
 * comparer. The handler object builds a message from the node's control and the event arguments
 * and passes it to Dispatcher.dispatch. On each update, the updater looks up the handler stored on
 * the node under the event's name. It detaches that handler through an IEvent built from the add
 * and remove pair, then either attaches and stores a fresh handler or clears the stored one. The
 * shared state is that per-node handler slot, which must always hold exactly the delegate attached
 * to the control.
 */
namespace Fabulous.Eto
{
    using System;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Core.CompilerServices;
    
    public static partial class Control
    {
        internal sealed partial class dwo : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            /// <summary>
            /// Binds to one control when built, so Invoke always acts on that control even if
            /// node.Target is later replaced.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dwo(global::Eto.Forms.Control eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            /// <summary>
            /// Used as the add function for RuntimeHelpers.CreateEvent in the LostFocus updater;
            /// returning null is how F# Unit is represented.
            /// </summary>
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.LostFocus += eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Remove function for LostFocus. It takes the delegate instance that the updater reads
        /// from the node's stored handler, which is the same instance that was added.
        /// </summary>
        [Serializable()]
        internal sealed class dwp : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Control eventTarget;
            
            /// <summary>
            /// Binds to one control; the updater builds it and its add counterpart from the same
            /// cast of node.Target, so both act on the same event source.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dwp(global::Eto.Forms.Control eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.LostFocus -= eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Adapts a curried F# callback (sender, then event args) to a method with the EventHandler
        /// signature.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable()]
        internal sealed class dwq
        {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            public dwq(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            /// <summary>
            /// InvokeFast applies sender and args in one call when the callback is a two-argument
            /// closure; otherwise it applies them one after the other.
            /// </summary>
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Converter given to CreateEvent as its third argument; the IEvent uses it to turn a plain
        /// F# callback into an EventHandler. The updater's AddHandler and RemoveHandler pass ready
        /// delegates, which go straight to the add and remove functions.
        /// </summary>
        [Serializable()]
        internal sealed class dwr : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dwr()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new dwq(callback).Invoke);
            }
            
            /// <summary>
            /// Holds no state, so one shared instance serves every LostFocus updater call.
            /// </summary>
            internal static readonly dwr joq = new dwr();
        }
        
        /// <summary>
        /// Target of the LostFocus delegate: it pairs the view node with the message function taken
        /// from the attribute's new value.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable()]
        internal sealed class dws
        {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IViewNode node;
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn;
            
            public dws(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            
            /// <summary>
            /// Ignores sender and reads node.Target when the event fires, not when the handler was
            /// built. The function gets the node's current control and the args and returns a
            /// message, which goes with the node to Dispatcher.dispatch. If Target is not an Eto
            /// Control, the cast throws inside the event.
            /// </summary>
            internal void Invoke(object sender, EventArgs args)
            {
                Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Control, EventArgs>.InvokeFast<object>(this.fn, ((global::Eto.Forms.Control)(this.node.Target)), args));
            }
        }
        
        /// <summary>
        /// LostFocus updater, called as one three-argument function (old value, new value, node)
        /// through the OptimizedClosures base.
        /// </summary>
        [Serializable()]
        internal sealed class dwt : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dwt()
            {
            }
            
            /// <summary>
            /// Runs on each view update for the LostFocus attribute. The previous value in oldValueOpt is
            /// never read; removal relies only on the handler stored on the node, so the node's
            /// stored handler must always match what is actually attached to the control.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
            {
                IEvent<System.EventHandler<EventArgs>, EventArgs> evt;
                global::Eto.Forms.Control lostFocus_eventTarget;
                // Throws InvalidCastException if the node's target is not an Eto Control; at that
                // point the node's stored handler has not been touched.
                lostFocus_eventTarget = ((global::Eto.Forms.Control)(node.Target));
                // Builds a fresh IEvent on every call, bound only to this control through the add
                // and remove functions. It keeps no list of handlers, so the node's slot is the
                // only record of what is attached.
                evt = RuntimeHelpers.CreateEvent<System.EventHandler<EventArgs>, EventArgs>(new dwo(lostFocus_eventTarget), new dwp(lostFocus_eventTarget), dwr.joq);
                FSharpValueOption<EventHandler<EventArgs>> storedHandlerOpt;
                // The key must match the string used in both SetHandler calls below; the result is
                // ValueNone when nothing has been stored yet, as on a first update.
                storedHandlerOpt = node.TryGetHandler<EventHandler<EventArgs>>("LostFocus");
                // Detaching the stored handler first keeps the
                // control at no more than one LostFocus handler from this attribute; without it,
                // each update would add another handler and one focus loss would dispatch several
                // messages.
                if (storedHandlerOpt.IsSome) {
                    evt.RemoveHandler(storedHandlerOpt.Item);
                }
                if (newValueOpt.IsSome) {
                    FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn;
                    fn = newValueOpt.Item;
                    EventHandler<EventArgs> handler;
                    // Builds a new delegate with a new target on every update, even when fn is the
                    // same instance as before. It captures the node rather than the control, which
                    // lets it read node.Target later.
                    handler = new EventHandler<EventArgs>(new dws(node, fn).Invoke);
                    // Overwrites the slot with the new delegate; the delegate it replaces was
                    // detached above, so no attached handler is left unrecorded.
                    node.SetHandler<EventHandler<EventArgs>>("LostFocus", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    evt.AddHandler(handler);
                }
                else {
                    // Clearing the slot makes the next update skip removal. Example: with Some f,
                    // then ValueNone, then Some g, the second call detaches f's handler and clears
                    // the slot, and the third finds ValueNone and only attaches g's handler.
                    node.SetHandler<object>("LostFocus", FSharpValueOption<object>.ValueNone);
                }
                return null;
            }
            
            /// <summary>
            /// Stateless updater shared by every node that carries the LostFocus attribute.
            /// </summary>
            internal static readonly dwt jor = new dwt();
        }
        
        /// <summary>
        /// Comparer for two LostFocus message functions.
        /// </summary>
        [Serializable()]
        internal sealed class dwu : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dwu()
            {
            }
            
            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> a, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> b)
            {
                // Returns Different for any pair, even the same instance, so two function values
                // are never judged unchanged. As a result, a re-render with the same function
                // still replaces the attached handler.
                return ScalarAttributeComparison.Different;
            }
            
            /// <summary>
            /// One shared comparer instance, since it holds no state.
            /// </summary>
            internal static readonly dwu jos = new dwu();
        }
        
        /// <summary>
        /// Add function for the Shown event, bound to the control captured at construction.
        /// </summary>
        [Serializable()]
        internal sealed class dwv : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Control eventTarget;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dwv(global::Eto.Forms.Control eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.Shown += eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Remove function for Shown; it only removes the delegate instance that the updater reads
        /// back from the node's "Shown" slot.
        /// </summary>
        [Serializable()]
        internal sealed class dww : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Control eventTarget;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dww(global::Eto.Forms.Control eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.Shown -= eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Adapts a curried F# callback to the EventHandler shape for the Shown IEvent.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable()]
        internal sealed class dwx
        {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            public dwx(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            /// <summary>
            /// Applies sender and args together where the callback allows, otherwise one after the
            /// other.
            /// </summary>
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Converter for the Shown IEvent, used only when a plain F# callback is subscribed rather
        /// than a delegate.
        /// </summary>
        [Serializable()]
        internal sealed class dwy : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dwy()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new dwx(callback).Invoke);
            }
            
            internal static readonly dwy jot = new dwy();
        }
        
        /// <summary>
        /// Shown handler target, holding the node and the message function from the new attribute
        /// value.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable()]
        internal sealed class dwz
        {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IViewNode node;
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn;
            
            public dwz(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            
            /// <summary>
            /// Reads node.Target when Shown fires and passes it with the args to fn; the resulting
            /// message is dispatched for the node, and sender is ignored.
            /// </summary>
            internal void Invoke(object sender, EventArgs args)
            {
                Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Control, EventArgs>.InvokeFast<object>(this.fn, ((global::Eto.Forms.Control)(this.node.Target)), args));
            }
        }
        
        [Serializable()]
        internal sealed class dxa : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dxa()
            {
            }
            
            /// <summary>
            /// Same steps as the LostFocus updater, applied to Shown under the key "Shown". The old
            /// value oldValueOpt is never read here either.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
            {
                IEvent<System.EventHandler<EventArgs>, EventArgs> evt;
                global::Eto.Forms.Control shown_eventTarget;
                // Cast fails with InvalidCastException for a non-Control target, before any
                // handler state changes.
                shown_eventTarget = ((global::Eto.Forms.Control)(node.Target));
                // Builds a new IEvent over this control's Shown event from the add and remove pair
                // and the shared converter.
                evt = RuntimeHelpers.CreateEvent<System.EventHandler<EventArgs>, EventArgs>(new dwv(shown_eventTarget), new dww(shown_eventTarget), dwy.jot);
                FSharpValueOption<EventHandler<EventArgs>> storedHandlerOpt;
                // The lookup key must equal the "Shown" string in both SetHandler calls of this
                // method.
                storedHandlerOpt = node.TryGetHandler<EventHandler<EventArgs>>("Shown");
                if (storedHandlerOpt.IsSome) {
                    evt.RemoveHandler(storedHandlerOpt.Item);
                }
                if (newValueOpt.IsSome) {
                    FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn;
                    fn = newValueOpt.Item;
                    EventHandler<EventArgs> handler;
                    // A fresh delegate per update, wrapping the node so the control is read at
                    // event time.
                    handler = new EventHandler<EventArgs>(new dwz(node, fn).Invoke);
                    node.SetHandler<EventHandler<EventArgs>>("Shown", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    evt.AddHandler(handler);
                }
                else {
                    // Leaves the slot empty, so the next Shown update finds nothing to detach.
                    node.SetHandler<object>("Shown", FSharpValueOption<object>.ValueNone);
                }
                return null;
            }
            
            internal static readonly dxa jou = new dxa();
        }
        
        /// <summary>
        /// Comparer for Shown message functions: it reports Different for every pair, so an
        /// unchanged function is still treated as new.
        /// </summary>
        [Serializable()]
        internal sealed class dxb : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dxb()
            {
            }
            
            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> a, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> b)
            {
                return ScalarAttributeComparison.Different;
            }
            
            internal static readonly dxb jov = new dxb();
        }
        
        /// <summary>
        /// Add function for PreLoad on the control bound at construction.
        /// </summary>
        [Serializable()]
        internal sealed class dxc : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Control eventTarget;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dxc(global::Eto.Forms.Control eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.PreLoad += eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Remove function for PreLoad, given the exact delegate stored under the node's "PreLoad"
        /// key.
        /// </summary>
        [Serializable()]
        internal sealed class dxd : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Control eventTarget;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dxd(global::Eto.Forms.Control eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.PreLoad -= eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Wraps a curried F# callback as an EventHandler-shaped method for the PreLoad IEvent.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable()]
        internal sealed class dxe
        {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            public dxe(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Converter for the PreLoad IEvent; the updater's own AddHandler and RemoveHandler calls
        /// don't use it.
        /// </summary>
        [Serializable()]
        internal sealed class dxf : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dxf()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new dxe(callback).Invoke);
            }
            
            internal static readonly dxf jow = new dxf();
        }
        
        /// <summary>
        /// PreLoad handler target pairing the node with its message function.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable()]
        internal sealed class dxg
        {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IViewNode node;
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn;
            
            public dxg(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            
            /// <summary>
            /// Casts node.Target when PreLoad fires, applies fn to that control and the args, and
            /// dispatches the resulting message for the node.
            /// </summary>
            internal void Invoke(object sender, EventArgs args)
            {
                Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Control, EventArgs>.InvokeFast<object>(this.fn, ((global::Eto.Forms.Control)(this.node.Target)), args));
            }
        }
        
        [Serializable()]
        internal sealed class dxh : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dxh()
            {
            }
            
            /// <summary>
            /// Same steps again for PreLoad under the key "PreLoad". Removal depends on the stored
            /// handler, not on oldValueOpt.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
            {
                IEvent<System.EventHandler<EventArgs>, EventArgs> evt;
                global::Eto.Forms.Control preLoad_eventTarget;
                // Throws InvalidCastException if the target is not an Eto Control, leaving the
                // "PreLoad" slot unchanged.
                preLoad_eventTarget = ((global::Eto.Forms.Control)(node.Target));
                // Wraps this control's PreLoad event in a new IEvent; it keeps no record of its
                // own, so the node's slot decides what gets removed.
                evt = RuntimeHelpers.CreateEvent<System.EventHandler<EventArgs>, EventArgs>(new dxc(preLoad_eventTarget), new dxd(preLoad_eventTarget), dxf.jow);
                FSharpValueOption<EventHandler<EventArgs>> storedHandlerOpt;
                // Uses the same "PreLoad" key as both SetHandler calls below; a mismatch would
                // leave old handlers attached.
                storedHandlerOpt = node.TryGetHandler<EventHandler<EventArgs>>("PreLoad");
                if (storedHandlerOpt.IsSome) {
                    evt.RemoveHandler(storedHandlerOpt.Item);
                }
                if (newValueOpt.IsSome) {
                    FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn;
                    fn = newValueOpt.Item;
                    EventHandler<EventArgs> handler;
                    // Creates a new delegate each call, so the removal above is needed to keep a
                    // single PreLoad handler from this attribute.
                    handler = new EventHandler<EventArgs>(new dxg(node, fn).Invoke);
                    node.SetHandler<EventHandler<EventArgs>>("PreLoad", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    evt.AddHandler(handler);
                }
                else {
                    // Empties the slot after the detach above, so a later update does not try to
                    // remove it again.
                    node.SetHandler<object>("PreLoad", FSharpValueOption<object>.ValueNone);
                }
                return null;
            }
            
            internal static readonly dxh jox = new dxh();
        }
        
        /// <summary>
        /// Comparer for PreLoad message functions.
        /// </summary>
        [Serializable()]
        internal sealed class dxi : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dxi()
            {
            }
            
            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> a, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> b)
            {
                // Reports Different for any two functions, including identical ones, so every
                // PreLoad update re-attaches the handler.
                return ScalarAttributeComparison.Different;
            }
            
            internal static readonly dxi joy = new dxi();
        }
        
        [Serializable()]
        internal sealed partial class dxj : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            /// <summary>
            /// Holds one Eto control, like the eventTarget fields of the add and remove functions
            /// above.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Control eventTarget;
        }
    }
}
