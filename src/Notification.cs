/*
 * Exposes Eto's notification to Fabulous as a widget key, five value attributes and one event
 * attribute, Activated. Each value attribute has a definition, an Eto property binding and a
 * property name, all read from values held elsewhere. It also has a comparer that judges the old
 * value against the new one, and an updater that writes the new value to the node's target or
 * resets the property when the attribute is gone. Activated instead subscribes a handler that
 * turns each activation into a message dispatched for the node. The node stores that handler so
 * the next update can unsubscribe it first. Comparers, updaters and the delegate factory are
 * stateless and used through one static Instance each.
 */
namespace Fabulous.Eto
{
    using Fabulous;
    using global::Eto.Forms;
    using System;
    using Microsoft.FSharp.Core;
    public static class Notification {
        /// <summary>
        /// Key for the notification widget type, read from a value held elsewhere like every
        /// definition getter in this class.
        /// </summary>
        public static int WidgetKey {
            get {            
                return e.edz.lzr;
            }
        }

        /// <summary>
        /// The icon attribute starts the pattern the other value attributes repeat: definition, Eto
        /// property binding, property name, then a comparer and an updater class.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Icon> Icon {
            get {            
                return e.edz.lzs;
            }
        }
        /// <summary>
        /// The updater uses this binding in two ways: to set a new icon, and, through its Property
        /// name, to find the property it resets by reflection.
        /// </summary>
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Icon> IconBinding {
            get {            
                return e.edz.lzt;
            }
        }
        internal static string IconPropertyName {
            get {            
                return e.edz.lzu;
            }
        }

        /// <summary>
        /// Returns Identical only when F# generic equality holds. For two distinct icon objects
        /// that depends on the icon type's own Equals, while two nulls are equal.
        /// </summary>
        internal sealed class IconComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Drawing.Icon, global::Eto.Drawing.Icon, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal IconComparer() {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Drawing.Icon a, global::Eto.Drawing.Icon b) {
                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)) {
                    return ScalarAttributeComparison.Identical;
                }
                else {
                    return ScalarAttributeComparison.Different;
                }
            }

            internal static readonly global::Fabulous.Eto.Notification.IconComparer Instance = new global::Fabulous.Eto.Notification.IconComparer();
        }

        /// <summary>
        /// On ValueSome the new icon is written through the binding; on ValueNone the icon property
        /// is reset to its declared default or to its type's default.
        /// </summary>
        internal sealed class IconUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.Icon>, FSharpValueOption<global::Eto.Drawing.Icon>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal IconUpdater() {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<global::Eto.Drawing.Icon> oldValueOpt, FSharpValueOption<global::Eto.Drawing.Icon> newValueOpt, IViewNode node) {
                var target = node.Target;
                if (newValueOpt.IsNone) {
                    // Looking the name up on the runtime type also covers targets of a subclass;
                    // the binding's Property must name a public property of that type.
                    var prop = target.GetType().GetProperty(global::Fabulous.Eto.Notification.IconBinding.Property);
                    // Passing true makes DefaultValueAttribute instances declared on inherited
                    // members count too, and only the first one returned is applied.
                    var attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if ((attrs.Length > 0)) {
                        prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else {
                        // Activator.CreateInstance gives a value-type property its zero value, for
                        // example false for a bool, while any reference-type property is set to
                        // null.
                        prop.SetValue(target, (prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : null));
                    }
                }
                else {
                    // Unlike the reset path, setting a value goes through the typed binding rather
                    // than reflection.
                    global::Fabulous.Eto.Notification.IconBinding.SetValue(target, newValueOpt.Value);
                }
                return null;
            }

            internal static readonly global::Fabulous.Eto.Notification.IconUpdater Instance = new global::Fabulous.Eto.Notification.IconUpdater();
        }

        /// <summary>
        /// The content image attribute follows the same definition, binding, name, comparer and
        /// updater pattern as the icon, with an image-typed value.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Image> ContentImage {
            get {            
                return e.edz.lzv;
            }
        }
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Image> ContentImageBinding {
            get {            
                return e.edz.lzw;
            }
        }
        internal static string ContentImagePropertyName {
            get {            
                return e.edz.lzx;
            }
        }

        internal sealed class ContentImageComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Drawing.Image, global::Eto.Drawing.Image, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ContentImageComparer() {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Drawing.Image a, global::Eto.Drawing.Image b) {
                // Same F# generic equality rule as the icon comparer: distinct image objects are
                // Identical only if their Equals says so.
                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)) {
                    return ScalarAttributeComparison.Identical;
                }
                else {
                    return ScalarAttributeComparison.Different;
                }
            }

            internal static readonly global::Fabulous.Eto.Notification.ContentImageComparer Instance = new global::Fabulous.Eto.Notification.ContentImageComparer();
        }

        internal sealed class ContentImageUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.Image>, FSharpValueOption<global::Eto.Drawing.Image>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ContentImageUpdater() {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<global::Eto.Drawing.Image> oldValueOpt, FSharpValueOption<global::Eto.Drawing.Image> newValueOpt, IViewNode node) {
                var target = node.Target;
                // Removing the content image from the view resets the property through reflection
                // in the same way as the icon updater.
                if (newValueOpt.IsNone) {
                    var prop = target.GetType().GetProperty(global::Fabulous.Eto.Notification.ContentImageBinding.Property);
                    var attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if ((attrs.Length > 0)) {
                        prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else {
                        prop.SetValue(target, (prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : null));
                    }
                }
                else {
                    // A value present in the new view is pushed to the notification through the
                    // content image binding.
                    global::Fabulous.Eto.Notification.ContentImageBinding.SetValue(target, newValueOpt.Value);
                }
                return null;
            }

            internal static readonly global::Fabulous.Eto.Notification.ContentImageUpdater Instance = new global::Fabulous.Eto.Notification.ContentImageUpdater();
        }

        /// <summary>
        /// Message, Title and UserData are string attributes that share the same pattern but
        /// compare with string equality.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Message {
            get {            
                return e.edz.lzy;
            }
        }
        internal static global::Eto.Forms.PropertyBinding<string> MessageBinding {
            get {            
                return e.edz.lzz;
            }
        }
        internal static string MessagePropertyName {
            get {            
                return e.edz.maa;
            }
        }

        internal sealed class MessageComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal MessageComparer() {
            }
            public override ScalarAttributeComparison Invoke(string a, string b) {
                // string.Equals compares ordinally and case-sensitively, and two nulls are equal.
                // So "Hi" against "hi" is Different, while null against null is Identical.
                if (string.Equals(a, b)) {
                    return ScalarAttributeComparison.Identical;
                }
                else {
                    return ScalarAttributeComparison.Different;
                }
            }

            internal static readonly global::Fabulous.Eto.Notification.MessageComparer Instance = new global::Fabulous.Eto.Notification.MessageComparer();
        }

        internal sealed class MessageUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal MessageUpdater() {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
                var target = node.Target;
                // When the message attribute is removed, a string property with no
                // DefaultValueAttribute falls to the null branch below.
                if (newValueOpt.IsNone) {
                    var prop = target.GetType().GetProperty(global::Fabulous.Eto.Notification.MessageBinding.Property);
                    var attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if ((attrs.Length > 0)) {
                        prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else {
                        prop.SetValue(target, (prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : null));
                    }
                }
                else {
                    // A present message is written through its binding; the old value plays no
                    // part in what is set.
                    global::Fabulous.Eto.Notification.MessageBinding.SetValue(target, newValueOpt.Value);
                }
                return null;
            }

            internal static readonly global::Fabulous.Eto.Notification.MessageUpdater Instance = new global::Fabulous.Eto.Notification.MessageUpdater();
        }

        /// <summary>
        /// Title uses the same string attribute pattern as Message.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Title {
            get {            
                return e.edz.mab;
            }
        }
        internal static global::Eto.Forms.PropertyBinding<string> TitleBinding {
            get {            
                return e.edz.mac;
            }
        }
        internal static string TitlePropertyName {
            get {            
                return e.edz.mad;
            }
        }

        internal sealed class TitleComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal TitleComparer() {
            }
            public override ScalarAttributeComparison Invoke(string a, string b) {
                // Ordinal, case-sensitive comparison: a title that changes only in letter case
                // still counts as Different and is rewritten.
                if (string.Equals(a, b)) {
                    return ScalarAttributeComparison.Identical;
                }
                else {
                    return ScalarAttributeComparison.Different;
                }
            }

            internal static readonly global::Fabulous.Eto.Notification.TitleComparer Instance = new global::Fabulous.Eto.Notification.TitleComparer();
        }

        internal sealed class TitleUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal TitleUpdater() {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
                var target = node.Target;
                // Removing the title resets it by reflection, preferring any DefaultValueAttribute
                // on the property.
                if (newValueOpt.IsNone) {
                    var prop = target.GetType().GetProperty(global::Fabulous.Eto.Notification.TitleBinding.Property);
                    var attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if ((attrs.Length > 0)) {
                        prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else {
                        prop.SetValue(target, (prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : null));
                    }
                }
                else {
                    global::Fabulous.Eto.Notification.TitleBinding.SetValue(target, newValueOpt.Value);
                }
                return null;
            }

            internal static readonly global::Fabulous.Eto.Notification.TitleUpdater Instance = new global::Fabulous.Eto.Notification.TitleUpdater();
        }

        /// <summary>
        /// UserData is typed as a string here and is handled exactly like Message and Title.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> UserData {
            get {            
                return e.edz.mae;
            }
        }
        internal static global::Eto.Forms.PropertyBinding<string> UserDataBinding {
            get {            
                return e.edz.maf;
            }
        }
        internal static string UserDataPropertyName {
            get {            
                return e.edz.mag;
            }
        }

        internal sealed class UserDataComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal UserDataComparer() {
            }
            public override ScalarAttributeComparison Invoke(string a, string b) {
                // Two null user data values compare Identical; null against any string is
                // Different.
                if (string.Equals(a, b)) {
                    return ScalarAttributeComparison.Identical;
                }
                else {
                    return ScalarAttributeComparison.Different;
                }
            }

            internal static readonly global::Fabulous.Eto.Notification.UserDataComparer Instance = new global::Fabulous.Eto.Notification.UserDataComparer();
        }

        internal sealed class UserDataUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal UserDataUpdater() {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
                var target = node.Target;
                // A removed user data attribute resets the property rather than leaving the last
                // string on the notification.
                if (newValueOpt.IsNone) {
                    var prop = target.GetType().GetProperty(global::Fabulous.Eto.Notification.UserDataBinding.Property);
                    var attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if ((attrs.Length > 0)) {
                        prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else {
                        prop.SetValue(target, (prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : null));
                    }
                }
                else {
                    global::Fabulous.Eto.Notification.UserDataBinding.SetValue(target, newValueOpt.Value);
                }
                return null;
            }

            internal static readonly global::Fabulous.Eto.Notification.UserDataUpdater Instance = new global::Fabulous.Eto.Notification.UserDataUpdater();
        }

        /// <summary>
        /// Event attribute whose value is a curried F# function of the notification and the event
        /// args that returns a message object; the handler closure below calls it and dispatches
        /// the result.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Notification, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> Activated {
            get {            
                return e.edz.mah;
            }
        }

        internal sealed class ActivatedComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Notification, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>, Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Notification, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ActivatedComparer() {
            }
            /// <summary>
            /// Every pair is reported Different, even the same function instance, so this comparer
            /// never lets the Activated attribute count as unchanged.
            /// </summary>
            public override ScalarAttributeComparison Invoke(Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Notification, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> a, Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Notification, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> b) {
                return ScalarAttributeComparison.Different;
            }

            internal static readonly global::Fabulous.Eto.Notification.ActivatedComparer Instance = new global::Fabulous.Eto.Notification.ActivatedComparer();
        }

        /// <summary>
        /// Subscribes a delegate to the captured notification's Activated event; ActivatedUpdater
        /// pairs it with ActivatedRemoveHandler to build an F# event object.
        /// </summary>
        internal sealed class ActivatedAddHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<System.EventArgs>, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Notification eventTarget;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ActivatedAddHandler(global::Eto.Forms.Notification eventTarget) {
                this.eventTarget = eventTarget;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(System.EventHandler<System.EventArgs> eventDelegate) {
                this.eventTarget.Activated += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Counterpart that unsubscribes. Removal only detaches a delegate equal to one added
        /// before, which is why the updater keeps the exact handler it subscribed.
        /// </summary>
        internal sealed class ActivatedRemoveHandler : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<System.EventArgs>, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Notification eventTarget;
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ActivatedRemoveHandler(global::Eto.Forms.Notification eventTarget) {
                this.eventTarget = eventTarget;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(System.EventHandler<System.EventArgs> eventDelegate) {
                this.eventTarget.Activated -= eventDelegate;
                return null;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [System.Serializable()]
        [System.Runtime.CompilerServices.CompilerGenerated()]
        internal sealed class ActivatedCallback {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<System.EventArgs, Unit>> callback;
            public ActivatedCallback(FSharpFunc<object, FSharpFunc<System.EventArgs, Unit>> callback) {
                this.callback = callback;
            }
            internal void Invoke(object delegateArg0, System.EventArgs delegateArg1) {
                // InvokeFast applies both arguments in one call instead of applying the curried
                // function twice.
                FSharpFunc<object, System.EventArgs>.InvokeFast(this.callback, delegateArg0, delegateArg1);
            }
        }

        internal sealed class ActivatedDelegateFactory : Microsoft.FSharp.Core.FSharpFunc<FSharpFunc<object, FSharpFunc<System.EventArgs, Unit>>, System.EventHandler<System.EventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ActivatedDelegateFactory() {
            }
            /// <summary>
            /// Delegate factory handed to CreateEvent: each call wraps the given callback in a new
            /// adapter and a new EventHandler.
            /// </summary>
            public override System.EventHandler<System.EventArgs> Invoke(FSharpFunc<object, FSharpFunc<System.EventArgs, Unit>> callback) {
                var adapter = new global::Fabulous.Eto.Notification.ActivatedCallback(callback);
                var eventDelegate = new System.EventHandler<System.EventArgs>(adapter.Invoke);
                return eventDelegate;
            }

            internal static readonly global::Fabulous.Eto.Notification.ActivatedDelegateFactory Instance = new global::Fabulous.Eto.Notification.ActivatedDelegateFactory();
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [System.Serializable()]
        [System.Runtime.CompilerServices.CompilerGenerated()]
        internal sealed class ActivatedHandlerClosure {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public IViewNode node;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Notification, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> fn;
            public ActivatedHandlerClosure(IViewNode node, Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Notification, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> fn) {
                this.node = node;
                this.fn = fn;
            }
            internal void Invoke(object sender, System.EventArgs args) {
                // The sender argument is ignored. The function receives the node's current target
                // cast to a notification, plus the event args, and Dispatcher.dispatch sends its
                // result for this node.
                Dispatcher.dispatch<object>(node, Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Notification, System.EventArgs>.InvokeFast(this.fn, (global::Eto.Forms.Notification)(this.node.Target), args));
            }
        }

        internal sealed class ActivatedUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Notification, FSharpFunc<System.EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Notification, FSharpFunc<System.EventArgs, object>>>, IViewNode, Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal ActivatedUpdater() {
            }
            /// <summary>
            /// Keeps at most one handler of this node attached to Activated: it removes the stored
            /// previous handler before storing and subscribing a new one.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Notification, FSharpFunc<System.EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Notification, FSharpFunc<System.EventArgs, object>>> newValueOpt, IViewNode node) {
                var eventTarget = node.Target;
                // The cast requires the node's target to be an Eto notification; any other type
                // throws InvalidCastException here, before anything changes.
                var notification = (global::Eto.Forms.Notification)eventTarget;
                // Builds an F# event view over this notification's Activated event from the add,
                // remove and factory pieces; a new view is made on each update, but all of them
                // act on the same Eto event.
                var eventObj = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<System.EventHandler<System.EventArgs>, System.EventArgs>(new global::Fabulous.Eto.Notification.ActivatedAddHandler(notification), new global::Fabulous.Eto.Notification.ActivatedRemoveHandler(notification), global::Fabulous.Eto.Notification.ActivatedDelegateFactory.Instance);
                // The handler subscribed by the previous update is stored on the node under the
                // key "Activated", the same key the SetHandler calls below use.
                var prevHandlerValueOption = node.TryGetHandler<System.EventHandler<System.EventArgs>>("Activated");
                // Unsubscribing first matters because the comparer always reports a change:
                // without it each update would add one more handler, and one activation would
                // dispatch several messages.
                if (prevHandlerValueOption.IsSome) {
                   var prevHandler = prevHandlerValueOption.Value;
                   ((Microsoft.FSharp.Control.IDelegateEvent<System.EventHandler<System.EventArgs>>) eventObj).RemoveHandler(prevHandler);
                }
                if (newValueOpt.IsNone) {
                    // With the attribute gone, the stored handler is cleared so the next update
                    // finds nothing to remove.
                    node.SetHandler<object>("Activated", FSharpValueOption<object>.ValueNone);
                }
                else {
                   // Example: the first update with f1 stores and subscribes h1. An update with f2
                   // removes h1, then stores and subscribes h2, so an activation dispatches only
                   // f2's message. A later update without the attribute removes h2 and clears the
                   // slot.
                   var fn = newValueOpt.Value;
                   var handlerClosure = new global::Fabulous.Eto.Notification.ActivatedHandlerClosure(node, fn);
                   var newHandler = new System.EventHandler<System.EventArgs>(handlerClosure.Invoke);
                   // The handler is stored before it is subscribed. It must be this same delegate
                   // instance, because RemoveHandler on the next update only detaches an equal
                   // delegate.
                   node.SetHandler("Activated", FSharpValueOption<System.EventHandler<System.EventArgs>>.NewValueSome(newHandler));
                   ((Microsoft.FSharp.Control.IDelegateEvent<System.EventHandler<System.EventArgs>>) eventObj).AddHandler(newHandler);
                }
                return null;
            }

            internal static readonly global::Fabulous.Eto.Notification.ActivatedUpdater Instance = new global::Fabulous.Eto.Notification.ActivatedUpdater();
        }
    }
}
