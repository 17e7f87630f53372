/*
 * Connects an Eto WebView control to Fabulous attribute handling for two scalar values, Url and
 * BrowserContextMenuEnabled, and five events. The public static properties forward every read to
 * WebViewStartup, and the nested classes are F# function objects: comparers return Identical or
 * Different for a pair of values, and updaters receive the old and new value options plus the
 * IViewNode whose Target is the control. Scalar updaters write a present value through a
 * PropertyBinding, or reset the property by reflection when the value is absent. Each event has a
 * chain of classes. Its updater detaches the delegate stored on the node under the event's name,
 * then stores and attaches a new one. That delegate points at a dispatcher, which calls the user's
 * function with the control and the event args and passes the result to Dispatcher.dispatch.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using Eto.Forms;
using Eto.Drawing;
using static Fabulous.ScalarAttributeDefinitions;

namespace Fabulous.Eto
{
    /// <summary>
    /// Holds no state of its own. Every member either forwards to WebViewStartup or is a nested
    /// function class, and the nested classes reach the bindings only through the forwarding
    /// properties below.
    /// </summary>
    public static class WebView
    {
        /// <summary>
        /// Each getter reads the WebViewStartup member on every access, so callers see whatever
        /// that member holds at that moment; nothing is cached in this class.
        /// </summary>
        public static int WidgetKey { get => global::Fabulous.Eto.WebViewStartup.WidgetKey; }
        /// <summary>
        /// Public definition for the Url value, typed as Uri. Because Uri is a reference type, a
        /// reset in UrlUpdater falls back to a DefaultValueAttribute if the property has one, and
        /// to null otherwise.
        /// </summary>
        public static SimpleScalarAttributeDefinition<global::System.Uri> Url { get => global::Fabulous.Eto.WebViewStartup.Url; }
        /// <summary>
        /// UrlUpdater writes through this binding's SetValue for a present value and uses its
        /// Property name for the reflective reset, so both paths are meant to reach the same
        /// control property.
        /// </summary>
        internal static PropertyBinding<global::System.Uri> UrlBinding { get => global::Fabulous.Eto.WebViewStartup.UrlBinding; }
        internal static string UrlPropertyName { get => global::Fabulous.Eto.WebViewStartup.UrlPropertyName; }
        /// <summary>
        /// Declared as a small scalar over bool, but BrowserContextMenuEnabledUpdater receives the
        /// stored value as a ulong and treats only 1 as true.
        /// </summary>
        public static SmallScalarAttributeDefinition<bool> BrowserContextMenuEnabled { get => global::Fabulous.Eto.WebViewStartup.BrowserContextMenuEnabled; }
        /// <summary>
        /// Plays the same role as UrlBinding for the context-menu flag: SetValue for a present
        /// value, and Property as the name used for the reflective reset.
        /// </summary>
        internal static PropertyBinding<bool> BrowserContextMenuEnabledBinding { get => global::Fabulous.Eto.WebViewStartup.BrowserContextMenuEnabledBinding; }
        internal static string BrowserContextMenuEnabledPropertyName { get => global::Fabulous.Eto.WebViewStartup.BrowserContextMenuEnabledPropertyName; }
        /// <summary>
        /// Each event attribute holds a curried F# function that takes the WebView and then the
        /// event args, and returns the object that the matching dispatcher hands to
        /// Dispatcher.dispatch. The next four definitions have the same shape with their own args
        /// types.
        /// </summary>
        public static SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>> Navigated { get => global::Fabulous.Eto.WebViewStartup.Navigated; }
        public static SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>> DocumentLoaded { get => global::Fabulous.Eto.WebViewStartup.DocumentLoaded; }
        /// <summary>
        /// Uses WebViewLoadingEventArgs, unlike Navigated and DocumentLoaded, which share
        /// WebViewLoadedEventArgs.
        /// </summary>
        public static SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>>> DocumentLoading { get => global::Fabulous.Eto.WebViewStartup.DocumentLoading; }
        public static SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>>> OpenNewWindow { get => global::Fabulous.Eto.WebViewStartup.OpenNewWindow; }
        /// <summary>
        /// Uses WebViewTitleEventArgs. As with the others, the function's result is dispatched as a
        /// message by DocumentTitleChangedDispatcher.
        /// </summary>
        public static SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>>> DocumentTitleChanged { get => global::Fabulous.Eto.WebViewStartup.DocumentTitleChanged; }
        /// <summary>
        /// Compares two Uri attribute values with F# generic equality rather than reference
        /// equality. Example: two Uri objects created separately from the same string are different
        /// references, yet they compare equal, so the result is Identical.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class UrlComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::System.Uri,global::System.Uri,global::Fabulous.ScalarAttributeComparison>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal UrlComparer() { }
            /// <summary>
            /// Derives from the two-argument OptimizedClosures form of FSharpFunc, so the comparer
            /// can be called with both values at once instead of one at a time.
            /// </summary>
            public override global::Fabulous.ScalarAttributeComparison Invoke(global::System.Uri a, global::System.Uri b)
            {
                // This is structural equality, so the Uri's own equality decides the result. Only
                // a true result gives Identical; every other outcome is reported as Different.
                if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Uri>(a, b))
                    return global::Fabulous.ScalarAttributeComparison.Identical;
                else
                    return global::Fabulous.ScalarAttributeComparison.Different;
            }
            /// <summary>
            /// The comparer has no fields, so one shared instance serves every comparison.
            /// </summary>
            internal static readonly UrlComparer Instance = new UrlComparer();
        }
        /// <summary>
        /// Applies a change to the Url attribute to the control held by the view node. It is a
        /// three-argument closure taking the old value option, the new value option and the node.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class UrlUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Uri>,global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Uri>,global::Fabulous.IViewNode,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal UrlUpdater() { }
            /// <summary>
            /// Writes the new Url to the control when one is present, and resets the property
            /// otherwise. The previous value in oldValueOpt is never read.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Uri> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Uri> newValueOpt, global::Fabulous.IViewNode node)
            {
                // The target is used as an untyped object here. Both UrlBinding.SetValue and the
                // reflection path work on it that way, so this method never casts it to WebView.
                object target = node.Target;
                // ValueSome carries the new Uri. ValueNone means the attribute is gone from the
                // view, and the property must be put back to a default.
                if (!newValueOpt.IsNone)
                {
                    UrlBinding.SetValue(target, newValueOpt.Value);
                    // A null return is how an F# unit result appears from C#. Every updater in
                    // this file ends this way.
                    return null;
                }
                // The property is looked up by name on the target's runtime type, so it is also
                // found on a subclass of WebView. The target must expose a public property with
                // the name in UrlBinding.Property, because GetProperty returns null when none
                // matches.
                PropertyInfo prop = target.GetType().GetProperty(UrlBinding.Property);
                // The inherit flag also collects a DefaultValueAttribute declared on a base
                // definition that this property overrides.
                object[] attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
                // When one or more attributes are found, only the first one is used.
                if (attrs.Length > 0)
                {
                    // The attribute's Value is written as it is. If its type does not fit the
                    // property type, PropertyInfo.SetValue throws ArgumentException.
                    prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    return null;
                }
                else
                {
                    object defaultValue;
                    // A value type gets its zero value from Activator, such as false for bool or 0
                    // for int, while a reference type gets null. So when Url is removed and the
                    // property has no attribute, the property is set to null.
                    if (prop.PropertyType.IsValueType)
                        defaultValue = global::System.Activator.CreateInstance(prop.PropertyType);
                    else
                        defaultValue = null;
                    prop.SetValue(target, defaultValue);
                    return null;
                }
            }
            /// <summary>
            /// Stateless, so this single instance is reused for every update.
            /// </summary>
            internal static readonly UrlUpdater Instance = new UrlUpdater();
        }
        /// <summary>
        /// Follows the same set-or-reset logic as UrlUpdater, but the value arrives as a ulong and
        /// is turned into a bool before anything is written.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class BrowserContextMenuEnabledUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<ulong>,global::Microsoft.FSharp.Core.FSharpValueOption<ulong>,global::Fabulous.IViewNode,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal BrowserContextMenuEnabledUpdater() { }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, global::Fabulous.IViewNode node)
            {
                // valOpt mirrors newValueOpt: an absent value stays ValueNone, and a present ulong
                // becomes a present bool.
                global::Microsoft.FSharp.Core.FSharpValueOption<bool> valOpt;
                if (newValueOpt.IsNone)
                    valOpt = global::Microsoft.FSharp.Core.FSharpValueOption<bool>.ValueNone;
                else
                {
                    ulong value = newValueOpt.Value;
                    // Only exactly 1 maps to true. For example, 1 gives true, 0 gives false, and
                    // any other number such as 2 also gives false.
                    valOpt = global::Microsoft.FSharp.Core.FSharpValueOption<bool>.NewValueSome(value == 1UL);
                }
                object target = node.Target;
                // From here on the method matches UrlUpdater, with
                // BrowserContextMenuEnabledBinding in place of UrlBinding.
                if (!valOpt.IsNone)
                {
                    BrowserContextMenuEnabledBinding.SetValue(target, valOpt.Value);
                    return null;
                }
                // BrowserContextMenuEnabledBinding.Property must name a public property on the
                // target's runtime type, or GetProperty returns null.
                PropertyInfo prop = target.GetType().GetProperty(BrowserContextMenuEnabledBinding.Property);
                object[] attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
                // A DefaultValueAttribute on the property takes priority over the zero value of
                // the property's type.
                if (attrs.Length > 0)
                {
                    prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    return null;
                }
                else
                {
                    object defaultValue;
                    // For a bool property with no attribute, Activator gives false. Removing the
                    // attribute therefore writes false, whatever the control held before.
                    if (prop.PropertyType.IsValueType)
                        defaultValue = global::System.Activator.CreateInstance(prop.PropertyType);
                    else
                        defaultValue = null;
                    prop.SetValue(target, defaultValue);
                    return null;
                }
            }
            /// <summary>
            /// One shared instance, because the updater keeps no state.
            /// </summary>
            internal static readonly BrowserContextMenuEnabledUpdater Instance = new BrowserContextMenuEnabledUpdater();
        }
        /// <summary>
        /// Comparer for the Navigated attribute, whose values are F# functions. It never looks at
        /// either function.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class NavigatedComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>,FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>,global::Fabulous.ScalarAttributeComparison>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal NavigatedComparer() { }
            public override global::Fabulous.ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> a, FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> b)
            {
                // Returns Different unconditionally, so a pair of Navigated values is never
                // reported Identical and NavigatedUpdater is left to rewire the delegate.
                return global::Fabulous.ScalarAttributeComparison.Different;
            }
            /// <summary>
            /// Stateless, so one shared instance is used.
            /// </summary>
            internal static readonly NavigatedComparer Instance = new NavigatedComparer();
        }
        /// <summary>
        /// Closure over one WebView that subscribes a delegate to its Navigated event.
        /// NavigatedUpdater builds a new one around the current target on each call and passes it
        /// to CreateEvent as the add function.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class NavigatedAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal NavigatedAddHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs> eventDelegate)
            {
                // This is a plain += on the Eto event. Adding the same delegate twice would make
                // it fire twice, which is why NavigatedUpdater detaches the stored delegate before
                // attaching a new one.
                eventTarget.Navigated += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Counterpart of NavigatedAddHandler; CreateEvent uses it as the remove function for the
        /// same captured control.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class NavigatedRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal NavigatedRemoveHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs> eventDelegate)
            {
                // The -= matches delegates by target and method. A delegate bound to a different
                // NavigatedDispatcher instance does not match, so the caller must pass the exact
                // delegate stored on the node.
                eventTarget.Navigated -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried F# callback, taking the sender and then the args, into a two-argument
        /// Invoke method that an EventHandler delegate can point at.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class NavigatedDelegateInvoker
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,global::Microsoft.FSharp.Core.Unit>> callback;
            public NavigatedDelegateInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            /// <summary>
            /// InvokeFast applies both arguments in one call when the callback supports that.
            /// Otherwise it calls the callback with the sender and then calls the returned function
            /// with the args.
            /// </summary>
            internal void Invoke(object delegateArg0, global::Eto.Forms.WebViewLoadedEventArgs delegateArg1) => FSharpFunc<object,global::Eto.Forms.WebViewLoadedEventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(callback, delegateArg0, delegateArg1);
        }
        /// <summary>
        /// The converter CreateEvent receives for turning an F# callback into an EventHandler of
        /// WebViewLoadedEventArgs. The conversion goes through NavigatedDelegateInvoker.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class NavigatedCreateHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,global::Microsoft.FSharp.Core.Unit>>,global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal NavigatedCreateHandler() { }
            public override global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                // Each call creates a new invoker. Two conversions of the same callback therefore
                // give delegates that are not equal, and one cannot be used to remove the other.
                return new global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>(new global::Fabulous.Eto.WebView.NavigatedDelegateInvoker(callback).Invoke);
            }
            /// <summary>
            /// Stateless, so one shared instance is passed to every CreateEvent call for Navigated.
            /// </summary>
            internal static readonly NavigatedCreateHandler Instance = new NavigatedCreateHandler();
        }
        /// <summary>
        /// Holds the node and the user's function for one attached Navigated delegate. Its Invoke
        /// is the method that delegate is bound to.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class NavigatedDispatcher
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Fabulous.IViewNode node;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> fn;
            public NavigatedDispatcher(global::Fabulous.IViewNode node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            /// <summary>
            /// The sender argument is ignored. The control passed on comes from the node, not from
            /// the event source.
            /// </summary>
            internal void Invoke(object sender, global::Eto.Forms.WebViewLoadedEventArgs args)
            {
                // Casting node.Target throws InvalidCastException if it is not an Eto WebView. The
                // value fn returns for the control and args is dispatched for this node.
                global::Fabulous.Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.WebView,global::Eto.Forms.WebViewLoadedEventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.WebView)(node.Target), args));
            }
        }
        /// <summary>
        /// Keeps at most one delegate of its own attached to the control's Navigated event, and
        /// tracks it on the node under the key "Navigated".
        /// </summary>
        [global::System.Serializable()]
        internal sealed class NavigatedUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>>,global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>>,global::Fabulous.IViewNode,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal NavigatedUpdater() { }
            /// <summary>
            /// Builds an event wrapper over the current target, detaches the previously stored
            /// delegate, then either stores and attaches a new one or clears the stored entry.
            /// oldValueOpt is never read: the stored delegate, not the old function, decides what
            /// gets detached.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>> newValueOpt, global::Fabulous.IViewNode node)
            {
                object target = node.Target;
                // Every later step assumes the target is an Eto WebView; this cast throws
                // InvalidCastException otherwise.
                global::Eto.Forms.WebView _target = ((global::Eto.Forms.WebView) (target));
                // CreateEvent bundles the add, remove and converter functions into an F# IEvent.
                // AddHandler and RemoveHandler below therefore become += and -= on this target's
                // Navigated event.
                global::Microsoft.FSharp.Control.IEvent<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>,global::Eto.Forms.WebViewLoadedEventArgs> eventControl = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>,global::Eto.Forms.WebViewLoadedEventArgs>(new global::Fabulous.Eto.WebView.NavigatedAddHandler(_target), new global::Fabulous.Eto.WebView.NavigatedRemoveHandler(_target), global::Fabulous.Eto.WebView.NavigatedCreateHandler.Instance);
                // This lookup key must equal the key passed to SetHandler below. If the two
                // differed, earlier delegates would stay attached and each firing would dispatch
                // more than once.
                global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>> prevEventHandlerOpt = node.TryGetHandler<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>>("Navigated");
                // Detaching comes before anything new is attached, so replacing one function with
                // another leaves one subscription, not two. Example: after three updates that each
                // carry a function, only the delegate from the third is attached.
                if (!prevEventHandlerOpt.IsNone)
                    eventControl.RemoveHandler(prevEventHandlerOpt.Value);
                // With no new function, nothing is attached and the stored entry is cleared. The
                // event then stays unhandled by this updater until a later update supplies a
                // function.
                if (!newValueOpt.IsNone)
                {
                    FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> fn = newValueOpt.Value;
                    // A new dispatcher captures this node and the new fn, and the delegate is
                    // bound to that dispatcher's Invoke.
                    global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs> eventHandler = new global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>(new global::Fabulous.Eto.WebView.NavigatedDispatcher(node, fn).Invoke);
                    // The delegate is stored before it is attached, so the next call can find this
                    // exact instance and detach it.
                    node.SetHandler<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>>("Navigated", global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>>.NewValueSome(eventHandler));
                    eventControl.AddHandler(eventHandler);
                }
                else
                    node.SetHandler<object>("Navigated", global::Microsoft.FSharp.Core.FSharpValueOption<object>.ValueNone);
                // Returns unit as null, like every updater in this file.
                return null;
            }
            /// <summary>
            /// Stateless, so one shared instance serves every node.
            /// </summary>
            internal static readonly NavigatedUpdater Instance = new NavigatedUpdater();
        }
        /// <summary>
        /// Works like NavigatedComparer: it returns Different for any pair, so two DocumentLoaded
        /// functions are never reported Identical.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadedComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>,FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>,global::Fabulous.ScalarAttributeComparison>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadedComparer() { }
            public override global::Fabulous.ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> a, FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> b)
            {
                return global::Fabulous.ScalarAttributeComparison.Different;
            }
            /// <summary>
            /// One shared instance, because the comparer has no fields.
            /// </summary>
            internal static readonly DocumentLoadedComparer Instance = new DocumentLoadedComparer();
        }
        /// <summary>
        /// Closure that subscribes a delegate to DocumentLoaded on the WebView captured at
        /// construction. DocumentLoadedUpdater builds one per call.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadedAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadedAddHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs> eventDelegate)
            {
                // A delegate added twice would fire twice, so DocumentLoadedUpdater detaches the
                // stored one first.
                eventTarget.DocumentLoaded += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Unsubscribes from DocumentLoaded on the captured control. Only the exact delegate
        /// instance that was added matches.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadedRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadedRemoveHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs> eventDelegate)
            {
                eventTarget.DocumentLoaded -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// The same adapter as NavigatedDelegateInvoker, for DocumentLoaded, whose args type is
        /// also WebViewLoadedEventArgs.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class DocumentLoadedDelegateInvoker
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,global::Microsoft.FSharp.Core.Unit>> callback;
            public DocumentLoadedDelegateInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            /// <summary>
            /// Passes the sender and args to the curried callback, in one call where the callback
            /// supports it.
            /// </summary>
            internal void Invoke(object delegateArg0, global::Eto.Forms.WebViewLoadedEventArgs delegateArg1) => FSharpFunc<object,global::Eto.Forms.WebViewLoadedEventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(callback, delegateArg0, delegateArg1);
        }
        /// <summary>
        /// CreateEvent's converter for DocumentLoaded. It creates a new invoker on every call, so
        /// the resulting delegates never equal each other.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadedCreateHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,global::Microsoft.FSharp.Core.Unit>>,global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadedCreateHandler() { }
            public override global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                return new global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>(new global::Fabulous.Eto.WebView.DocumentLoadedDelegateInvoker(callback).Invoke);
            }
            /// <summary>
            /// Stateless, so one shared instance is used.
            /// </summary>
            internal static readonly DocumentLoadedCreateHandler Instance = new DocumentLoadedCreateHandler();
        }
        /// <summary>
        /// Holds the node and function for one attached DocumentLoaded delegate, whose target is
        /// this object's Invoke.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class DocumentLoadedDispatcher
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Fabulous.IViewNode node;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> fn;
            public DocumentLoadedDispatcher(global::Fabulous.IViewNode node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            internal void Invoke(object sender, global::Eto.Forms.WebViewLoadedEventArgs args)
            {
                // Ignores the sender, reads node.Target when the event fires and casts it to
                // WebView (throwing if it is anything else), then dispatches fn's result for the
                // node.
                global::Fabulous.Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.WebView,global::Eto.Forms.WebViewLoadedEventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.WebView)(node.Target), args));
            }
        }
        /// <summary>
        /// Wires the DocumentLoaded attribute to the control's DocumentLoaded event through the
        /// node-stored delegate.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadedUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>>,global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>>,global::Fabulous.IViewNode,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadedUpdater() { }
            /// <summary>
            /// Same swap sequence as NavigatedUpdater, keyed by "DocumentLoaded". The order is
            /// remove the previous handler, record the new one, then attach it. The old value in
            /// oldValueOpt is not read.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>>> newValueOpt, global::Fabulous.IViewNode node)
            {
                object target = node.Target;
                global::Eto.Forms.WebView _target = ((global::Eto.Forms.WebView) (target));
                // The wrapper is rebuilt on every call around the current target; no wrapper is
                // kept between updates.
                global::Microsoft.FSharp.Control.IEvent<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>,global::Eto.Forms.WebViewLoadedEventArgs> eventControl = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>,global::Eto.Forms.WebViewLoadedEventArgs>(new global::Fabulous.Eto.WebView.DocumentLoadedAddHandler(_target), new global::Fabulous.Eto.WebView.DocumentLoadedRemoveHandler(_target), global::Fabulous.Eto.WebView.DocumentLoadedCreateHandler.Instance);
                // "DocumentLoaded" is the key shared by this lookup and by both SetHandler calls
                // below. Changing one without the others would leave old delegates attached.
                global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>> prevEventHandlerOpt = node.TryGetHandler<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>>("DocumentLoaded");
                if (!prevEventHandlerOpt.IsNone)
                    eventControl.RemoveHandler(prevEventHandlerOpt.Value);
                // On ValueNone the stored entry is cleared instead, and no DocumentLoaded delegate
                // from this updater stays attached.
                if (!newValueOpt.IsNone)
                {
                    FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadedEventArgs,object>> fn = newValueOpt.Value;
                    // The delegate points at a new DocumentLoadedDispatcher, so it never equals a
                    // delegate from an earlier call; only the stored instance can detach it.
                    global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs> eventHandler = new global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>(new global::Fabulous.Eto.WebView.DocumentLoadedDispatcher(node, fn).Invoke);
                    node.SetHandler<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>>("DocumentLoaded", global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewLoadedEventArgs>>.NewValueSome(eventHandler));
                    eventControl.AddHandler(eventHandler);
                }
                else
                    node.SetHandler<object>("DocumentLoaded", global::Microsoft.FSharp.Core.FSharpValueOption<object>.ValueNone);
                return null;
            }
            /// <summary>
            /// One shared instance; the updater keeps no state.
            /// </summary>
            internal static readonly DocumentLoadedUpdater Instance = new DocumentLoadedUpdater();
        }
        /// <summary>
        /// Comparer for DocumentLoading. It returns Different for any pair of functions.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadingComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>>,FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>>,global::Fabulous.ScalarAttributeComparison>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadingComparer() { }
            public override global::Fabulous.ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>> a, FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>> b)
            {
                return global::Fabulous.ScalarAttributeComparison.Different;
            }
            /// <summary>
            /// Stateless, so one shared instance is used.
            /// </summary>
            internal static readonly DocumentLoadingComparer Instance = new DocumentLoadingComparer();
        }
        /// <summary>
        /// Subscribes a delegate to DocumentLoading on the captured WebView. The delegate type uses
        /// WebViewLoadingEventArgs.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadingAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadingAddHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs> eventDelegate)
            {
                eventTarget.DocumentLoading += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Unsubscribes from DocumentLoading on the captured control, matching the delegate by
        /// target and method.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadingRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadingRemoveHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs> eventDelegate)
            {
                eventTarget.DocumentLoading -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried F# callback over WebViewLoadingEventArgs into an Invoke that an
        /// EventHandler of that args type can point at.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class DocumentLoadingDelegateInvoker
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,global::Microsoft.FSharp.Core.Unit>> callback;
            public DocumentLoadingDelegateInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            /// <summary>
            /// InvokeFast passes both arguments at once where it can, otherwise one at a time.
            /// </summary>
            internal void Invoke(object delegateArg0, global::Eto.Forms.WebViewLoadingEventArgs delegateArg1) => FSharpFunc<object,global::Eto.Forms.WebViewLoadingEventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(callback, delegateArg0, delegateArg1);
        }
        /// <summary>
        /// Converter used by CreateEvent for DocumentLoading. It creates a new invoker for each
        /// callback it converts.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadingCreateHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,global::Microsoft.FSharp.Core.Unit>>,global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadingCreateHandler() { }
            public override global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                return new global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>(new global::Fabulous.Eto.WebView.DocumentLoadingDelegateInvoker(callback).Invoke);
            }
            internal static readonly DocumentLoadingCreateHandler Instance = new DocumentLoadingCreateHandler();
        }
        /// <summary>
        /// Holds the node and function for one attached DocumentLoading delegate.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class DocumentLoadingDispatcher
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Fabulous.IViewNode node;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>> fn;
            public DocumentLoadingDispatcher(global::Fabulous.IViewNode node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            internal void Invoke(object sender, global::Eto.Forms.WebViewLoadingEventArgs args)
            {
                // The sender is ignored, node.Target is cast to WebView when the event fires, and
                // the value fn returns for the control and args is dispatched for the node.
                global::Fabulous.Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.WebView,global::Eto.Forms.WebViewLoadingEventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.WebView)(node.Target), args));
            }
        }
        /// <summary>
        /// Wires the DocumentLoading attribute to the control's event. It follows the same detach,
        /// store, attach order as NavigatedUpdater under the key "DocumentLoading".
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentLoadingUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>>>,global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>>>,global::Fabulous.IViewNode,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentLoadingUpdater() { }
            /// <summary>
            /// oldValueOpt is not read; detaching relies on the delegate stored on the node.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>>> newValueOpt, global::Fabulous.IViewNode node)
            {
                object target = node.Target;
                global::Eto.Forms.WebView _target = ((global::Eto.Forms.WebView) (target));
                // Event wrapper over the current target, bundling the DocumentLoading add, remove
                // and converter functions.
                global::Microsoft.FSharp.Control.IEvent<global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>,global::Eto.Forms.WebViewLoadingEventArgs> eventControl = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>,global::Eto.Forms.WebViewLoadingEventArgs>(new global::Fabulous.Eto.WebView.DocumentLoadingAddHandler(_target), new global::Fabulous.Eto.WebView.DocumentLoadingRemoveHandler(_target), global::Fabulous.Eto.WebView.DocumentLoadingCreateHandler.Instance);
                // Same key as the SetHandler calls below; a mismatch would make each firing
                // dispatch once per leftover delegate.
                global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>> prevEventHandlerOpt = node.TryGetHandler<global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>>("DocumentLoading");
                // Detaching first keeps a single subscription when one function replaces another.
                if (!prevEventHandlerOpt.IsNone)
                    eventControl.RemoveHandler(prevEventHandlerOpt.Value);
                // ValueNone clears the stored entry and attaches nothing, so a later call finds
                // nothing to detach.
                if (!newValueOpt.IsNone)
                {
                    FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewLoadingEventArgs,object>> fn = newValueOpt.Value;
                    // A new dispatcher per call, capturing this node and the new fn.
                    global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs> eventHandler = new global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>(new global::Fabulous.Eto.WebView.DocumentLoadingDispatcher(node, fn).Invoke);
                    // Stored before attaching, so the next update can find and detach this exact
                    // instance.
                    node.SetHandler<global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>>("DocumentLoading", global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewLoadingEventArgs>>.NewValueSome(eventHandler));
                    eventControl.AddHandler(eventHandler);
                }
                else
                    node.SetHandler<object>("DocumentLoading", global::Microsoft.FSharp.Core.FSharpValueOption<object>.ValueNone);
                return null;
            }
            /// <summary>
            /// Stateless, so one shared instance is used.
            /// </summary>
            internal static readonly DocumentLoadingUpdater Instance = new DocumentLoadingUpdater();
        }
        /// <summary>
        /// Comparer for OpenNewWindow. It returns Different for any pair, never Identical.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class OpenNewWindowComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>>,FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>>,global::Fabulous.ScalarAttributeComparison>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal OpenNewWindowComparer() { }
            public override global::Fabulous.ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>> a, FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>> b)
            {
                return global::Fabulous.ScalarAttributeComparison.Different;
            }
            /// <summary>
            /// One shared instance, because the comparer has no fields.
            /// </summary>
            internal static readonly OpenNewWindowComparer Instance = new OpenNewWindowComparer();
        }
        /// <summary>
        /// Subscribes a delegate to OpenNewWindow on the WebView captured at construction. A new
        /// one is built around the current target on each OpenNewWindowUpdater call.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class OpenNewWindowAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal OpenNewWindowAddHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs> eventDelegate)
            {
                eventTarget.OpenNewWindow += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Unsubscribes from OpenNewWindow. Only the exact delegate instance that was added
        /// matches.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class OpenNewWindowRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal OpenNewWindowRemoveHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs> eventDelegate)
            {
                eventTarget.OpenNewWindow -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried F# callback over WebViewNewWindowEventArgs into the two-argument form
        /// an EventHandler needs.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class OpenNewWindowDelegateInvoker
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,global::Microsoft.FSharp.Core.Unit>> callback;
            public OpenNewWindowDelegateInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            /// <summary>
            /// Both arguments go to the callback in one call where the callback supports that.
            /// </summary>
            internal void Invoke(object delegateArg0, global::Eto.Forms.WebViewNewWindowEventArgs delegateArg1) => FSharpFunc<object,global::Eto.Forms.WebViewNewWindowEventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(callback, delegateArg0, delegateArg1);
        }
        /// <summary>
        /// CreateEvent's converter for OpenNewWindow, creating a new invoker on each call.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class OpenNewWindowCreateHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,global::Microsoft.FSharp.Core.Unit>>,global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal OpenNewWindowCreateHandler() { }
            public override global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                return new global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>(new global::Fabulous.Eto.WebView.OpenNewWindowDelegateInvoker(callback).Invoke);
            }
            internal static readonly OpenNewWindowCreateHandler Instance = new OpenNewWindowCreateHandler();
        }
        /// <summary>
        /// Holds the node and function for one attached OpenNewWindow delegate.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class OpenNewWindowDispatcher
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Fabulous.IViewNode node;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>> fn;
            public OpenNewWindowDispatcher(global::Fabulous.IViewNode node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            internal void Invoke(object sender, global::Eto.Forms.WebViewNewWindowEventArgs args)
            {
                // Ignores the sender, casts node.Target to WebView when the event fires (throwing
                // if it is anything else), and dispatches fn's result for the node.
                global::Fabulous.Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.WebView,global::Eto.Forms.WebViewNewWindowEventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.WebView)(node.Target), args));
            }
        }
        /// <summary>
        /// Wires the OpenNewWindow attribute to the control's event, keyed on the node as
        /// "OpenNewWindow". It uses the same detach, store, attach sequence as the other event
        /// updaters.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class OpenNewWindowUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>>>,global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>>>,global::Fabulous.IViewNode,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal OpenNewWindowUpdater() { }
            /// <summary>
            /// The old function option is ignored. The delegate stored on the node identifies what
            /// to detach.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>>> newValueOpt, global::Fabulous.IViewNode node)
            {
                object target = node.Target;
                global::Eto.Forms.WebView _target = ((global::Eto.Forms.WebView) (target));
                // Event wrapper over the current target, so AddHandler and RemoveHandler become +=
                // and -= on its OpenNewWindow event.
                global::Microsoft.FSharp.Control.IEvent<global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>,global::Eto.Forms.WebViewNewWindowEventArgs> eventControl = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>,global::Eto.Forms.WebViewNewWindowEventArgs>(new global::Fabulous.Eto.WebView.OpenNewWindowAddHandler(_target), new global::Fabulous.Eto.WebView.OpenNewWindowRemoveHandler(_target), global::Fabulous.Eto.WebView.OpenNewWindowCreateHandler.Instance);
                // Must use the same key as both SetHandler calls below, or stale delegates would
                // stay attached.
                global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>> prevEventHandlerOpt = node.TryGetHandler<global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>>("OpenNewWindow");
                // Detaching first means a replaced function leaves one subscription, not two.
                if (!prevEventHandlerOpt.IsNone)
                    eventControl.RemoveHandler(prevEventHandlerOpt.Value);
                // ValueNone leaves nothing attached and clears the stored entry.
                if (!newValueOpt.IsNone)
                {
                    FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewNewWindowEventArgs,object>> fn = newValueOpt.Value;
                    // The new delegate is bound to a new dispatcher, so it can never equal one
                    // attached by an earlier update.
                    global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs> eventHandler = new global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>(new global::Fabulous.Eto.WebView.OpenNewWindowDispatcher(node, fn).Invoke);
                    // Stored before attaching, so the next call can detach this exact instance.
                    node.SetHandler<global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>>("OpenNewWindow", global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewNewWindowEventArgs>>.NewValueSome(eventHandler));
                    eventControl.AddHandler(eventHandler);
                }
                else
                    node.SetHandler<object>("OpenNewWindow", global::Microsoft.FSharp.Core.FSharpValueOption<object>.ValueNone);
                return null;
            }
            /// <summary>
            /// Stateless, so one shared instance is used.
            /// </summary>
            internal static readonly OpenNewWindowUpdater Instance = new OpenNewWindowUpdater();
        }
        /// <summary>
        /// Comparer for DocumentTitleChanged. It returns Different for any pair of functions.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentTitleChangedComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>>,FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>>,global::Fabulous.ScalarAttributeComparison>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentTitleChangedComparer() { }
            public override global::Fabulous.ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>> a, FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>> b)
            {
                return global::Fabulous.ScalarAttributeComparison.Different;
            }
            /// <summary>
            /// One shared instance, because the comparer has no fields.
            /// </summary>
            internal static readonly DocumentTitleChangedComparer Instance = new DocumentTitleChangedComparer();
        }
        /// <summary>
        /// Subscribes a delegate to DocumentTitleChanged on the WebView captured at construction.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentTitleChangedAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentTitleChangedAddHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs> eventDelegate)
            {
                eventTarget.DocumentTitleChanged += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Unsubscribes from DocumentTitleChanged, matching the delegate by target and method.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentTitleChangedRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.WebView eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentTitleChangedRemoveHandler(global::Eto.Forms.WebView eventTarget) { this.eventTarget = eventTarget; }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs> eventDelegate)
            {
                eventTarget.DocumentTitleChanged -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried F# callback over WebViewTitleEventArgs into the two-argument form an
        /// EventHandler needs.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class DocumentTitleChangedDelegateInvoker
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,global::Microsoft.FSharp.Core.Unit>> callback;
            public DocumentTitleChangedDelegateInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            /// <summary>
            /// InvokeFast passes both arguments at once where it can, otherwise one at a time.
            /// </summary>
            internal void Invoke(object delegateArg0, global::Eto.Forms.WebViewTitleEventArgs delegateArg1) => FSharpFunc<object,global::Eto.Forms.WebViewTitleEventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(callback, delegateArg0, delegateArg1);
        }
        /// <summary>
        /// CreateEvent's converter for DocumentTitleChanged, creating a new invoker for each
        /// callback it converts.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentTitleChangedCreateHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,global::Microsoft.FSharp.Core.Unit>>,global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentTitleChangedCreateHandler() { }
            public override global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,global::Microsoft.FSharp.Core.Unit>> callback)
            {
                return new global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>(new global::Fabulous.Eto.WebView.DocumentTitleChangedDelegateInvoker(callback).Invoke);
            }
            internal static readonly DocumentTitleChangedCreateHandler Instance = new DocumentTitleChangedCreateHandler();
        }
        /// <summary>
        /// Holds the node and function for one attached DocumentTitleChanged delegate.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Serializable()]
        internal sealed class DocumentTitleChangedDispatcher
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Fabulous.IViewNode node;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>> fn;
            public DocumentTitleChangedDispatcher(global::Fabulous.IViewNode node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            internal void Invoke(object sender, global::Eto.Forms.WebViewTitleEventArgs args)
            {
                // Ignores the sender, reads and casts node.Target when the event fires (throwing
                // if it is not a WebView), and dispatches the value fn returns for the node.
                global::Fabulous.Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.WebView,global::Eto.Forms.WebViewTitleEventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.WebView)(node.Target), args));
            }
        }
        /// <summary>
        /// Wires the DocumentTitleChanged attribute to the control's event, keyed on the node as
        /// "DocumentTitleChanged".
        /// </summary>
        [global::System.Serializable()]
        internal sealed class DocumentTitleChangedUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>>>,global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>>>,global::Fabulous.IViewNode,global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DocumentTitleChangedUpdater() { }
            /// <summary>
            /// oldValueOpt is not read. The delegate stored on the node is what gets detached, and
            /// the new value decides whether a new delegate is attached.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>>> newValueOpt, global::Fabulous.IViewNode node)
            {
                object target = node.Target;
                global::Eto.Forms.WebView _target = ((global::Eto.Forms.WebView) (target));
                // Event wrapper over the current target; it is rebuilt on every call and not kept
                // afterwards.
                global::Microsoft.FSharp.Control.IEvent<global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>,global::Eto.Forms.WebViewTitleEventArgs> eventControl = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>,global::Eto.Forms.WebViewTitleEventArgs>(new global::Fabulous.Eto.WebView.DocumentTitleChangedAddHandler(_target), new global::Fabulous.Eto.WebView.DocumentTitleChangedRemoveHandler(_target), global::Fabulous.Eto.WebView.DocumentTitleChangedCreateHandler.Instance);
                // Uses the same key as both SetHandler calls below, so the stored delegate is the
                // one found here on the next update.
                global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>> prevEventHandlerOpt = node.TryGetHandler<global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>>("DocumentTitleChanged");
                // Detaching before attaching keeps at most one delegate from this updater on the
                // event. Example: after two updates with functions, only the second delegate
                // fires.
                if (!prevEventHandlerOpt.IsNone)
                    eventControl.RemoveHandler(prevEventHandlerOpt.Value);
                // With ValueNone the stored entry is cleared, and the event has no delegate from
                // this updater until a later update supplies a function.
                if (!newValueOpt.IsNone)
                {
                    FSharpFunc<global::Eto.Forms.WebView,FSharpFunc<global::Eto.Forms.WebViewTitleEventArgs,object>> fn = newValueOpt.Value;
                    // A new dispatcher is created per call, capturing this node and the new fn.
                    global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs> eventHandler = new global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>(new global::Fabulous.Eto.WebView.DocumentTitleChangedDispatcher(node, fn).Invoke);
                    // Stored before it is attached, so the next update can find this exact
                    // instance and detach it.
                    node.SetHandler<global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>>("DocumentTitleChanged", global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.WebViewTitleEventArgs>>.NewValueSome(eventHandler));
                    eventControl.AddHandler(eventHandler);
                }
                else
                    node.SetHandler<object>("DocumentTitleChanged", global::Microsoft.FSharp.Core.FSharpValueOption<object>.ValueNone);
                return null;
            }
            /// <summary>
            /// Stateless, so one shared instance serves every node.
            /// </summary>
            internal static readonly DocumentTitleChangedUpdater Instance = new DocumentTitleChangedUpdater();
        }
    }
}
