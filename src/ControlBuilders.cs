/*
 * Connects Eto key and text-input events on a view node's control to F# callbacks that return a
 * message, for three events: KeyDown, KeyUp and TextInput. Each event has the same set of
 * closures: a comparer that reports every pair of values as different; an adder and remover that
 * subscribe or unsubscribe a delegate on the target control; a delegate adapter and factory that
 * turn a curried F# callback into an EventHandler; a dispatcher that runs the user function and
 * hands its result to Dispatcher.dispatch; and an updater that swaps the attached handler. The
 * updaters share state with later updates only through the handler stored on the node under the
 * event's name. They always detach the stored handler before attaching a new one.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
namespace Fabulous.Eto;
public static partial class Control
{
    /// <summary>
    /// Wraps a curried F# function of sender and key arguments so that its Invoke method matches
    /// the EventHandler&lt;KeyEventArgs&gt; signature and can be bound as a delegate target.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Closure)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    internal sealed class KeyDownDelegateAdapter
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>> callback;
        public KeyDownDelegateAdapter(FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>> callback)
        {
            this.callback = callback;
        }
        /// <summary>
        /// Calls the curried callback with both arguments in one step through InvokeFast rather
        /// than applying them one at a time; the Unit result is discarded.
        /// </summary>
        internal void Invoke(object delegateArg0, global::Eto.Forms.KeyEventArgs delegateArg1)
        {
            FSharpFunc<object, global::Eto.Forms.KeyEventArgs>.InvokeFast<Unit>(this.callback, delegateArg0, delegateArg1);
        }
    }
    /// <summary>
    /// Single-instance F# function that RuntimeHelpers.CreateEvent uses to build an EventHandler
    /// from an F# callback. The updater passes ready-made EventHandler delegates to the event, so
    /// this factory is only the conversion rule the event object carries.
    /// </summary>
    [Serializable]
    internal sealed class KeyDownDelegateFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>>, System.EventHandler<global::Eto.Forms.KeyEventArgs>>
    {
        [DebuggerNonUserCode]
        internal KeyDownDelegateFactory()
        {
        }
        /// <summary>
        /// Every call allocates a new adapter, so two calls with the same callback give delegates
        /// with different targets.
        /// </summary>
        public override System.EventHandler<global::Eto.Forms.KeyEventArgs> Invoke(FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>> callback)
        {
            return new System.EventHandler<global::Eto.Forms.KeyEventArgs>(new Control.KeyDownDelegateAdapter(callback).Invoke);
        }
        internal static readonly Control.KeyDownDelegateFactory Instance = new Control.KeyDownDelegateFactory();
    }
    /// <summary>
    /// Per-attribute-value closure for KeyDown. It binds one view node to one user function, so a
    /// new dispatcher is created each time the updater receives a new value.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Closure)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    internal sealed class KeyDownDispatcher
    {
        /// <summary>
        /// Node whose Target is cast to an Eto Control on each key press; the node's current Target
        /// is read at event time, not when the dispatcher is built.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IViewNode node;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>> fn;
        public KeyDownDispatcher(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>> fn)
        {
            this.node = node;
            this.fn = fn;
        }
        /// <summary>
        /// The sender argument is ignored. The user function gets the node's target instead, and
        /// the object it returns is passed with the node to Dispatcher.dispatch. If Target is not
        /// an Eto Control, the cast throws InvalidCastException inside the event handler.
        /// </summary>
        internal void Invoke(object sender, global::Eto.Forms.KeyEventArgs args)
        {
            Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Control, global::Eto.Forms.KeyEventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Control)this.node.Target, args));
        }
    }
    /// <summary>
    /// Applies a change of the KeyDown attribute to a node, taking the old value, the new value and
    /// the node. It returns null, which is how F# represents Unit.
    /// </summary>
    [Serializable]
    internal sealed class KeyDownUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>>, IViewNode, Unit>
    {
        [DebuggerNonUserCode]
        internal KeyDownUpdater()
        {
        }
        public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>> newValueOpt, IViewNode node)
        {
            // Cast throws if the node's target is not an Eto Control; nothing has been detached or
            // stored yet at that point.
            global::Eto.Forms.Control target = (global::Eto.Forms.Control)node.Target;
            // Builds an F# event object over the target from an add closure, a remove closure and
            // the delegate factory. It is rebuilt on every update and holds no state of its own;
            // subscriptions live on the control.
            IEvent<System.EventHandler<global::Eto.Forms.KeyEventArgs>, global::Eto.Forms.KeyEventArgs> @event = RuntimeHelpers.CreateEvent<System.EventHandler<global::Eto.Forms.KeyEventArgs>, global::Eto.Forms.KeyEventArgs>((FSharpFunc<System.EventHandler<global::Eto.Forms.KeyEventArgs>, Unit>)new Control.dtp(target), (FSharpFunc<System.EventHandler<global::Eto.Forms.KeyEventArgs>, Unit>)new Control.dtq(target), (FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>>, System.EventHandler<global::Eto.Forms.KeyEventArgs>>)Control.KeyDownDelegateFactory.Instance);
            // The handler stored under the key "KeyDown" is the exact delegate instance attached
            // earlier. Removing that same instance is what makes the unsubscribe on the control
            // match.
            FSharpValueOption<System.EventHandler<global::Eto.Forms.KeyEventArgs>> prevHandler = node.TryGetHandler<System.EventHandler<global::Eto.Forms.KeyEventArgs>>("KeyDown");
            if (prevHandler.IsSome)
            {
                @event.RemoveHandler(prevHandler.Value);
            }
            // The previous attribute value (oldValueOpt) is ignored. The stored handler is the only
            // record of what is attached, so a removal or a replacement always starts from it.
            if (newValueOpt.IsNone)
            {
                // Clearing stores ValueNone under the key, so on the next update TryGetHandler
                // finds nothing to remove. Worked example: f is set, then g, then nothing. First
                // f's handler is attached. Next f's handler is removed and g's is stored and
                // attached. Last g's handler is removed and ValueNone is stored.
                node.SetHandler<object>("KeyDown", FSharpValueOption<object>.ValueNone);
            }
            else
            {
                FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>> fn = newValueOpt.Value;
                // A new dispatcher and delegate are made even when the function is unchanged,
                // because the comparer never reports equality.
                System.EventHandler<global::Eto.Forms.KeyEventArgs> handler = new System.EventHandler<global::Eto.Forms.KeyEventArgs>(new Control.KeyDownDispatcher(node, fn).Invoke);
                // The handler is stored before it is attached. The next update must find this
                // exact delegate to detach it, or the control would keep a second subscription and
                // fire twice.
                node.SetHandler<System.EventHandler<global::Eto.Forms.KeyEventArgs>>("KeyDown", FSharpValueOption<System.EventHandler<global::Eto.Forms.KeyEventArgs>>.NewValueSome(handler));
                @event.AddHandler(handler);
            }
            return null;
        }
        /// <summary>
        /// Shared instance; the class holds no fields, so one object serves every node.
        /// </summary>
        internal static readonly Control.KeyDownUpdater Instance = new Control.KeyDownUpdater();
    }
    /// <summary>
    /// Function values cannot be compared meaningfully here, so the comparer ignores both
    /// arguments. It reports Different even when a and b are the same instance.
    /// </summary>
    [Serializable]
    internal sealed class KeyEventComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>, ScalarAttributeComparison>
    {
        [DebuggerNonUserCode]
        internal KeyEventComparer()
        {
        }
        public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>> a, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>> b)
        {
            return ScalarAttributeComparison.Different;
        }
        internal static readonly Control.KeyEventComparer Instance = new Control.KeyEventComparer();
    }
    /// <summary>
    /// Holds the target control and subscribes a delegate to its KeyUp event when invoked;
    /// CreateEvent uses it as the add function.
    /// </summary>
    [Serializable]
    internal sealed class KeyUpAdder : FSharpFunc<System.EventHandler<global::Eto.Forms.KeyEventArgs>, Unit>
    {
        [DebuggerNonUserCode]
        internal KeyUpAdder(global::Eto.Forms.Control eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(System.EventHandler<global::Eto.Forms.KeyEventArgs> eventDelegate)
        {
            this.eventTarget.KeyUp += eventDelegate;
            return null;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public global::Eto.Forms.Control eventTarget;
    }
    /// <summary>
    /// Counterpart of KeyUpAdder: unsubscribes a delegate from KeyUp. Eto only removes a delegate
    /// equal to one added earlier, which is why the updater passes the stored instance.
    /// </summary>
    [Serializable]
    internal sealed class KeyUpRemover : FSharpFunc<System.EventHandler<global::Eto.Forms.KeyEventArgs>, Unit>
    {
        [DebuggerNonUserCode]
        internal KeyUpRemover(global::Eto.Forms.Control eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(System.EventHandler<global::Eto.Forms.KeyEventArgs> eventDelegate)
        {
            this.eventTarget.KeyUp -= eventDelegate;
            return null;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public global::Eto.Forms.Control eventTarget;
    }
    /// <summary>
    /// Same role as KeyDownDelegateAdapter, but for KeyUp: it gives a curried F# callback the
    /// EventHandler&lt;KeyEventArgs&gt; shape.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Closure)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    internal sealed class KeyUpDelegateAdapter
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>> callback;
        public KeyUpDelegateAdapter(FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>> callback)
        {
            this.callback = callback;
        }
        internal void Invoke(object delegateArg0, global::Eto.Forms.KeyEventArgs delegateArg1)
        {
            FSharpFunc<object, global::Eto.Forms.KeyEventArgs>.InvokeFast<Unit>(this.callback, delegateArg0, delegateArg1);
        }
    }
    /// <summary>
    /// Factory handed to CreateEvent for KeyUp; each call wraps the callback in a fresh adapter.
    /// </summary>
    [Serializable]
    internal sealed class KeyUpDelegateFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>>, System.EventHandler<global::Eto.Forms.KeyEventArgs>>
    {
        [DebuggerNonUserCode]
        internal KeyUpDelegateFactory()
        {
        }
        public override System.EventHandler<global::Eto.Forms.KeyEventArgs> Invoke(FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>> callback)
        {
            return new System.EventHandler<global::Eto.Forms.KeyEventArgs>(new Control.KeyUpDelegateAdapter(callback).Invoke);
        }
        internal static readonly Control.KeyUpDelegateFactory Instance = new Control.KeyUpDelegateFactory();
    }
    /// <summary>
    /// Binds a node to the KeyUp user function; a new instance is created for each new attribute
    /// value.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Closure)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    internal sealed class KeyUpDispatcher
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IViewNode node;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>> fn;
        public KeyUpDispatcher(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>> fn)
        {
            this.node = node;
            this.fn = fn;
        }
        /// <summary>
        /// Ignores the sender, calls the function with the node's target cast to an Eto Control,
        /// and dispatches the returned message for that node.
        /// </summary>
        internal void Invoke(object sender, global::Eto.Forms.KeyEventArgs args)
        {
            Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Control, global::Eto.Forms.KeyEventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Control)this.node.Target, args));
        }
    }
    /// <summary>
    /// KeyUp counterpart of KeyDownUpdater. Here the add and remove closures are KeyUpAdder and
    /// KeyUpRemover, and the handler is stored under the key "KeyUp".
    /// </summary>
    [Serializable]
    internal sealed class KeyUpUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>>, IViewNode, Unit>
    {
        [DebuggerNonUserCode]
        internal KeyUpUpdater()
        {
        }
        public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>>> newValueOpt, IViewNode node)
        {
            global::Eto.Forms.Control target = (global::Eto.Forms.Control)node.Target;
            IEvent<System.EventHandler<global::Eto.Forms.KeyEventArgs>, global::Eto.Forms.KeyEventArgs> @event = RuntimeHelpers.CreateEvent<System.EventHandler<global::Eto.Forms.KeyEventArgs>, global::Eto.Forms.KeyEventArgs>((FSharpFunc<System.EventHandler<global::Eto.Forms.KeyEventArgs>, Unit>)new Control.KeyUpAdder(target), (FSharpFunc<System.EventHandler<global::Eto.Forms.KeyEventArgs>, Unit>)new Control.KeyUpRemover(target), (FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.KeyEventArgs, Unit>>, System.EventHandler<global::Eto.Forms.KeyEventArgs>>)Control.KeyUpDelegateFactory.Instance);
            // The stored handler under "KeyUp" is the only record of what is subscribed; the old
            // attribute value is not consulted.
            FSharpValueOption<System.EventHandler<global::Eto.Forms.KeyEventArgs>> prevHandler = node.TryGetHandler<System.EventHandler<global::Eto.Forms.KeyEventArgs>>("KeyUp");
            if (prevHandler.IsSome)
            {
                @event.RemoveHandler(prevHandler.Value);
            }
            // A ValueNone new value means the attribute was removed. The handler has already been
            // detached above, so only the stored entry is cleared.
            if (newValueOpt.IsNone)
            {
                node.SetHandler<object>("KeyUp", FSharpValueOption<object>.ValueNone);
            }
            else
            {
                FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.KeyEventArgs, object>> fn = newValueOpt.Value;
                // The delegate is bound to a new dispatcher so that later key events call the new
                // function fn, not any earlier one.
                System.EventHandler<global::Eto.Forms.KeyEventArgs> handler = new System.EventHandler<global::Eto.Forms.KeyEventArgs>(new Control.KeyUpDispatcher(node, fn).Invoke);
                node.SetHandler<System.EventHandler<global::Eto.Forms.KeyEventArgs>>("KeyUp", FSharpValueOption<System.EventHandler<global::Eto.Forms.KeyEventArgs>>.NewValueSome(handler));
                // Attached last, after it is stored on the node, so that the stored entry and the
                // control's subscription stay paired.
                @event.AddHandler(handler);
            }
            return null;
        }
        internal static readonly Control.KeyUpUpdater Instance = new Control.KeyUpUpdater();
    }
    /// <summary>
    /// Reports Different for any two TextInput functions, including the same instance, because the
    /// arguments are never inspected.
    /// </summary>
    [Serializable]
    internal sealed class TextInputComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>>, ScalarAttributeComparison>
    {
        [DebuggerNonUserCode]
        internal TextInputComparer()
        {
        }
        public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>> a, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>> b)
        {
            return ScalarAttributeComparison.Different;
        }
        internal static readonly Control.TextInputComparer Instance = new Control.TextInputComparer();
    }
    /// <summary>
    /// Add function for the TextInput event object: subscribes the given delegate on the held
    /// control.
    /// </summary>
    [Serializable]
    internal sealed class TextInputAdder : FSharpFunc<System.EventHandler<global::Eto.Forms.TextInputEventArgs>, Unit>
    {
        [DebuggerNonUserCode]
        internal TextInputAdder(global::Eto.Forms.Control eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(System.EventHandler<global::Eto.Forms.TextInputEventArgs> eventDelegate)
        {
            this.eventTarget.TextInput += eventDelegate;
            return null;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public global::Eto.Forms.Control eventTarget;
    }
    /// <summary>
    /// Remove function for the TextInput event object: unsubscribes the given delegate, which must
    /// be the instance added earlier to have any effect.
    /// </summary>
    [Serializable]
    internal sealed class TextInputRemover : FSharpFunc<System.EventHandler<global::Eto.Forms.TextInputEventArgs>, Unit>
    {
        [DebuggerNonUserCode]
        internal TextInputRemover(global::Eto.Forms.Control eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(System.EventHandler<global::Eto.Forms.TextInputEventArgs> eventDelegate)
        {
            this.eventTarget.TextInput -= eventDelegate;
            return null;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public global::Eto.Forms.Control eventTarget;
    }
    /// <summary>
    /// Adapts a curried F# callback of sender and TextInputEventArgs to the
    /// EventHandler&lt;TextInputEventArgs&gt; signature.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Closure)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    internal sealed class TextInputDelegateAdapter
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, FSharpFunc<global::Eto.Forms.TextInputEventArgs, Unit>> callback;
        public TextInputDelegateAdapter(FSharpFunc<object, FSharpFunc<global::Eto.Forms.TextInputEventArgs, Unit>> callback)
        {
            this.callback = callback;
        }
        internal void Invoke(object delegateArg0, global::Eto.Forms.TextInputEventArgs delegateArg1)
        {
            FSharpFunc<object, global::Eto.Forms.TextInputEventArgs>.InvokeFast<Unit>(this.callback, delegateArg0, delegateArg1);
        }
    }
    /// <summary>
    /// Factory given to CreateEvent for TextInput; each call allocates a new adapter around the
    /// callback.
    /// </summary>
    [Serializable]
    internal sealed class TextInputDelegateFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.TextInputEventArgs, Unit>>, System.EventHandler<global::Eto.Forms.TextInputEventArgs>>
    {
        [DebuggerNonUserCode]
        internal TextInputDelegateFactory()
        {
        }
        public override System.EventHandler<global::Eto.Forms.TextInputEventArgs> Invoke(FSharpFunc<object, FSharpFunc<global::Eto.Forms.TextInputEventArgs, Unit>> callback)
        {
            return new System.EventHandler<global::Eto.Forms.TextInputEventArgs>(new Control.TextInputDelegateAdapter(callback).Invoke);
        }
        internal static readonly Control.TextInputDelegateFactory Instance = new Control.TextInputDelegateFactory();
    }
    /// <summary>
    /// Pairs a node with the TextInput user function so that each text-input event produces one
    /// dispatched message.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Closure)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    internal sealed class TextInputDispatcher
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IViewNode node;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>> fn;
        public TextInputDispatcher(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>> fn)
        {
            this.node = node;
            this.fn = fn;
        }
        /// <summary>
        /// Ignores the sender, calls fn with the node's target cast to an Eto Control and the event
        /// arguments, and passes the result to Dispatcher.dispatch with the node. The cast throws
        /// if the target is not a Control.
        /// </summary>
        internal void Invoke(object sender, global::Eto.Forms.TextInputEventArgs args)
        {
            Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Control, global::Eto.Forms.TextInputEventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Control)this.node.Target, args));
        }
    }
    /// <summary>
    /// TextInput counterpart of the key-event updaters: it detaches the stored handler, then either
    /// clears the entry or stores and attaches a new one.
    /// </summary>
    [Serializable]
    internal sealed class TextInputUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>>>, IViewNode, Unit>
    {
        [DebuggerNonUserCode]
        internal TextInputUpdater()
        {
        }
        public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>>> newValueOpt, IViewNode node)
        {
            global::Eto.Forms.Control target = (global::Eto.Forms.Control)node.Target;
            // The event object is built over TextInputAdder, TextInputRemover and the TextInput
            // factory. It is rebuilt on each update, so it keeps nothing between calls.
            IEvent<System.EventHandler<global::Eto.Forms.TextInputEventArgs>, global::Eto.Forms.TextInputEventArgs> @event = RuntimeHelpers.CreateEvent<System.EventHandler<global::Eto.Forms.TextInputEventArgs>, global::Eto.Forms.TextInputEventArgs>((FSharpFunc<System.EventHandler<global::Eto.Forms.TextInputEventArgs>, Unit>)new Control.TextInputAdder(target), (FSharpFunc<System.EventHandler<global::Eto.Forms.TextInputEventArgs>, Unit>)new Control.TextInputRemover(target), (FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.TextInputEventArgs, Unit>>, System.EventHandler<global::Eto.Forms.TextInputEventArgs>>)Control.TextInputDelegateFactory.Instance);
            // Looks up the delegate stored under the key "TextInput". ValueNone on the first
            // update means there is nothing to detach.
            FSharpValueOption<System.EventHandler<global::Eto.Forms.TextInputEventArgs>> prevHandler = node.TryGetHandler<System.EventHandler<global::Eto.Forms.TextInputEventArgs>>("TextInput");
            if (prevHandler.IsSome)
            {
                @event.RemoveHandler(prevHandler.Value);
            }
            if (newValueOpt.IsNone)
            {
                node.SetHandler<object>("TextInput", FSharpValueOption<object>.ValueNone);
            }
            else
            {
                FSharpFunc<global::Eto.Forms.Control, FSharpFunc<global::Eto.Forms.TextInputEventArgs, object>> fn = newValueOpt.Value;
                // The new delegate captures both the node and fn; old dispatchers stay unreachable
                // from the control once their delegate has been removed.
                System.EventHandler<global::Eto.Forms.TextInputEventArgs> handler = new System.EventHandler<global::Eto.Forms.TextInputEventArgs>(new Control.TextInputDispatcher(node, fn).Invoke);
                node.SetHandler<System.EventHandler<global::Eto.Forms.TextInputEventArgs>>("TextInput", FSharpValueOption<System.EventHandler<global::Eto.Forms.TextInputEventArgs>>.NewValueSome(handler));
                // Subscribed after being stored, so that the next update can detach exactly this
                // delegate and leave at most one TextInput subscription from this node.
                @event.AddHandler(handler);
            }
            return null;
        }
        internal static readonly Control.TextInputUpdater Instance = new Control.TextInputUpdater();
    }
}
