/*
 * Defines the Fabulous attribute definitions for an Eto `Application` and the functions that
 * compare and apply them to the live object behind a view node. Three scalar attributes (Name,
 * UIThreadCheckMode, BadgeLabel) each pair a comparer with an updater. The updater writes a new
 * value through a `PropertyBinding`, or resets the property by reflection when the value goes
 * away. MainForm holds a child widget: its updater builds the child view through
 * `WidgetDefinitionStore` and assigns it, and its diff applier forwards later diffs to the child's
 * own view node. Each of the six event attributes combines a comparer, an adder and remover, a
 * callback adapter, a handler factory, a dispatch closure and an updater. The only state these
 * share is the delegate kept on the `IViewNode` under the event's name string, which each event
 * updater reads, replaces and clears.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Reflection;
using Eto.Forms;
using Fabulous;

namespace Fabulous.Eto
{
    /// <summary>
    /// A static module whose value properties each return a stored object and compute nothing on
    /// read. The nested types are function objects; those with no captured state are reached
    /// through a static `Instance` singleton, while the adders, removers, callbacks and dispatch
    /// closures are created per use and hold the target, callback or node they were built with.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Application
    {
        /// <summary>
        /// The integer key for this widget kind, the same kind of key `MainFormUpdater` reads from
        /// a child `Widget` to look up its definition in `WidgetDefinitionStore`.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static int WidgetKey
        {
            // A plain read of a stored value, so every read returns the same integer.
            get { return e.edz.jtn; }
        }

        /// <summary>Main form</summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition MainForm
        {
            // A plain read; the returned definition is the same object on every access.
            get { return e.edz.jto; }
        }
        /// <summary>
        /// The binding's `Property` string names the property that the MainForm updater looks up by
        /// reflection when it resets the form. Its `GetValue` and `SetValue` are what the diff
        /// applier and updater use to read and assign the child form.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<object> MainFormBinding
        {
            // A plain read of the stored binding; both MainForm nested types go through this
            // getter each time rather than caching the binding.
            get { return e.edz.jtp; }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string MainFormKey
        {
            get { return e.edz.jtq; }
        }
        /// <summary>
        /// A curried function of a `WidgetDiff` and an `IViewNode` returning unit, the same shape
        /// `MainFormDiffApplier` implements.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> MainFormApplyDiff
        {
            get { return e.edz.jtr; }
        }
        /// <summary>
        /// Returns the singleton held in the static field of the closed generic
        /// `MainFormUpdater&lt;T&gt;`, so each distinct `T` gets one shared instance and a call
        /// allocates nothing.
        /// </summary>
        [DebuggerNonUserCode]
        internal static FSharpFunc<T, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> CreateMainFormUpdate<T>()
        {
            // The static `Instance` is initialised once per closed type `MainFormUpdater<T>`, so
            // repeated calls with the same `T` return the same object.
            return MainFormUpdater<T>.Instance;
        }
        /// <summary>
        /// A curried function taking the old widget option, then the new widget option, then the
        /// node; `MainFormUpdater&lt;FSharpValueOption&lt;Widget&gt;&gt;` has exactly this shape.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> MainFormUpdate
        {
            get { return e.edz.jts; }
        }
        /// <summary>
        /// A string attribute; `NameComparer` and `NameUpdater` below have the matching string
        /// shapes for comparing and applying it.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Name
        {
            get { return e.edz.jtt; }
        }
        /// <summary>
        /// `NameUpdater` writes through this binding when a value is present and uses its
        /// `Property` name for the reflective reset when it is absent.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<string> NameBinding
        {
            get { return e.edz.jtu; }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string NameKey
        {
            get { return e.edz.jtv; }
        }
        /// <summary>
        /// An attribute over Eto's `UIThreadCheckMode` enum; `UIThreadCheckModeComparer` compares
        /// two such values with `==`.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.UIThreadCheckMode> UIThreadCheckMode
        {
            get { return e.edz.jtw; }
        }
        /// <summary>
        /// Used by `UIThreadCheckModeUpdater` both for assignment and, through its `Property`
        /// string, for the reflective reset.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Forms.UIThreadCheckMode> UIThreadCheckModeBinding
        {
            get { return e.edz.jtx; }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string UIThreadCheckModeKey
        {
            get { return e.edz.jty; }
        }
        /// <summary>
        /// A second string attribute, with its own comparer and updater built the same way as those
        /// for Name.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> BadgeLabel
        {
            get { return e.edz.jtz; }
        }
        /// <summary>
        /// `BadgeLabelUpdater` reads only this binding, so the property it names must exist on the
        /// target's runtime type for the reset path to work.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<string> BadgeLabelBinding
        {
            get { return e.edz.jua; }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string BadgeLabelKey
        {
            get { return e.edz.jub; }
        }
        /// <summary>
        /// The attribute value is a curried function from the `Application` and the event arguments
        /// to a message object; `LocalizeStringDispatch` calls it each time the event fires and
        /// dispatches the result.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>>> LocalizeString
        {
            get { return e.edz.juc; }
        }
        /// <summary>
        /// Same pattern as LocalizeString, over plain `EventArgs`; the function's result becomes
        /// the message passed to `Dispatcher.dispatch`.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>> Initialized
        {
            get { return e.edz.jud; }
        }
        /// <summary>
        /// The function receives `CancelEventArgs`. It runs synchronously inside the handler, so
        /// any change it makes to those arguments is made before the handler returns to the event's
        /// raiser.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>>> Terminating
        {
            get { return e.edz.jue; }
        }
        /// <summary>
        /// The function receives Eto's own `UnhandledExceptionEventArgs`, not the `System` type of
        /// the same name.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>>> UnhandledException
        {
            get { return e.edz.juf; }
        }
        /// <summary>
        /// Carries a function over `NotificationEventArgs`, hooked to the Application's
        /// `NotificationActivated` event by `NotificationActivatedUpdater`.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>>> NotificationActivated
        {
            get { return e.edz.jug; }
        }
        /// <summary>
        /// Same shape as Initialized, both using `EventArgs`, but wired to the `IsActiveChanged`
        /// event under its own handler key.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>> IsActiveChanged
        {
            get { return e.edz.juh; }
        }
        /// <summary>
        /// Forwards a diff meant for the main form to the view node of the form object currently
        /// assigned on the Application. It does not create or replace the form; that is
        /// `MainFormUpdater`'s job.
        /// </summary>
        [Serializable]
        internal sealed class MainFormDiffApplier : OptimizedClosures.FSharpFunc<WidgetDiff, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal MainFormDiffApplier()
            {
            }
            /// <summary>
            /// The child is found from the live property value rather than from the diff, so the
            /// form must already have been assigned, for example by `MainFormUpdater`, before a
            /// diff for it arrives.
            /// </summary>
            public override Unit Invoke(WidgetDiff diff, IViewNode node)
            {
                // Reads the current MainForm value from the Application behind this node through
                // the binding.
                var convertedValue = Application.MainFormBinding.GetValue(node.Target);
                var context = node.TreeContext;
                // The tree context maps a live object back to the view node that owns it, letting
                // the diff reach the child's own attributes.
                FSharpFunc<object, IViewNode> getViewNode = context.GetViewNode;
                var viewNode = getViewNode.Invoke(convertedValue);
                // `ApplyDiff` takes its argument by reference, so the method's own parameter copy
                // is what gets passed.
                viewNode.ApplyDiff(ref diff);
                // Returning null stands for F# unit; the caller expects no value.
                return null;
            }
            /// <summary>
            /// Holds no state, so one shared instance serves every node.
            /// </summary>
            internal static readonly Application.MainFormDiffApplier Instance = new Application.MainFormDiffApplier();
        }

        /// <summary>
        /// Assigns, replaces or clears the Application's main form when the MainForm widget
        /// changes. The outcome depends only on the new widget option and the node. Absent or null
        /// means a reset of the property; present means build a view and assign it.
        /// </summary>
        [Serializable]
        internal sealed class MainFormUpdater<T> : OptimizedClosures.FSharpFunc<T, FSharpValueOption<global::Fabulous.Widget>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal MainFormUpdater()
            {
            }
            /// <summary>
            /// Two paths: ValueNone resets the property; ValueSome creates the child view and
            /// assigns it unless creation yields null, which also resets.
            /// </summary>
            public override Unit Invoke(T oldValue, FSharpValueOption<global::Fabulous.Widget> newValueOpt, IViewNode node)
            {
                // The widget was removed, so the form property goes back to a default rather than
                // keeping a stale form.
                if (newValueOpt.IsNone)
                {
                    var target = node.Target;
                    // Looks the property up by the binding's name on the target's runtime type.
                    // That property must exist there, or the attribute lookup on the next line
                    // gets a null member.
                    var setPropertyValue = target.GetType().GetProperty(Application.MainFormBinding.Property);
                    // Passing `true` also searches inherited declarations of the property for
                    // `DefaultValueAttribute`.
                    var attrs = Attribute.GetCustomAttributes(setPropertyValue, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    // A declared `DefaultValueAttribute` wins; only the first match found is used.
                    if (attrs.Length > 0)
                    {
                        setPropertyValue.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else
                    {
                        // Without an attribute the fallback follows the property type: a value
                        // type gets a fresh zeroed instance, for example 0 for an int or false for
                        // a bool, and a reference type such as a form gets null.
                        setPropertyValue.SetValue(target, setPropertyValue.PropertyType.IsValueType ? Activator.CreateInstance(setPropertyValue.PropertyType) : null);
                    }
                    return null;
                }
                else
                {
                    // The widget passed in; its `Key` selects the definition that knows how to
                    // create it.
                    var newValue = newValueOpt.Item;
                    // `WidgetDefinitionStore.get` resolves the key to the registered definition
                    // for that widget kind.
                    var def = WidgetDefinitionStore.@get(newValue.Key);
                    // `CreateView` receives the widget, the current tree context and this node as
                    // the parent, so the new child view is created under the Application's node.
                    var tuple = def.CreateView.Invoke(new Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(newValue, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
                    // `Item2` of the returned tuple is taken as the object to assign to the
                    // property.
                    var convertedValue = tuple.Item2;
                    var target = node.Target;
                    // F# generic equality against null; a null view falls back to the same default
                    // reset used on removal.
                    if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(convertedValue, null))
                    {
                        var setPropertyValue = target.GetType().GetProperty(Application.MainFormBinding.Property);
                        var attrs = Attribute.GetCustomAttributes(setPropertyValue, typeof(System.ComponentModel.DefaultValueAttribute), true);
                        if (attrs.Length > 0)
                        {
                            setPropertyValue.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                        }
                        else
                        {
                            setPropertyValue.SetValue(target, setPropertyValue.PropertyType.IsValueType ? Activator.CreateInstance(setPropertyValue.PropertyType) : null);
                        }
                    }
                    else
                    {
                        // A non-null view is assigned through the binding, replacing whatever form
                        // was there.
                        Application.MainFormBinding.SetValue(target, convertedValue);
                    }
                    return null;
                }
            }
            /// <summary>
            /// One shared instance per closed generic type, returned by
            /// `CreateMainFormUpdate&lt;T&gt;`.
            /// </summary>
            internal static readonly Application.MainFormUpdater<T> Instance = new Application.MainFormUpdater<T>();
        }

        /// <summary>
        /// Compares two Name values for the diff. The result only reports Identical or Different;
        /// no other outcome is produced.
        /// </summary>
        [Serializable]
        internal sealed class NameComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal NameComparer()
            {
            }
            /// <summary>
            /// Uses static `string.Equals`, which is ordinal and case-sensitive: "Main" vs "main"
            /// gives Different, two nulls give Identical, and null vs "" gives Different.
            /// </summary>
            public override ScalarAttributeComparison Invoke(string left, string right)
            {
                var equals = string.Equals(left, right);
                if (equals)
                {
                    return ScalarAttributeComparison.Identical;
                }
                else
                {
                    return ScalarAttributeComparison.Different;
                }
            }
            /// <summary>
            /// Stateless, so a single instance is shared.
            /// </summary>
            internal static readonly Application.NameComparer Instance = new Application.NameComparer();
        }

        /// <summary>
        /// Applies a Name change to the Application. A present value is written through the
        /// binding; an absent one resets the property by reflection.
        /// </summary>
        [Serializable]
        internal sealed class NameUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal NameUpdater()
            {
            }
            /// <summary>
            /// Only the new option and the node decide the write.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node)
            {
                // No new value: the property is reset rather than left holding the previous name.
                if (newValueOpt.IsNone)
                {
                    var target = node.Target;
                    var setPropertyValue = target.GetType().GetProperty(Application.NameBinding.Property);
                    // Inherited declarations are searched too, since `true` is passed.
                    var attrs = Attribute.GetCustomAttributes(setPropertyValue, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (attrs.Length > 0)
                    {
                        setPropertyValue.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else
                    {
                        // The property named by the binding holds a string, a reference type, so
                        // when no `DefaultValueAttribute` exists this branch writes null.
                        setPropertyValue.SetValue(target, setPropertyValue.PropertyType.IsValueType ? Activator.CreateInstance(setPropertyValue.PropertyType) : null);
                    }
                    return null;
                }
                else
                {
                    var newValue = newValueOpt.Item;
                    // An empty string is written as-is; only ValueNone triggers the reset.
                    Application.NameBinding.SetValue(node.Target, newValue);
                    return null;
                }
            }
            /// <summary>
            /// One shared, stateless instance.
            /// </summary>
            internal static readonly Application.NameUpdater Instance = new Application.NameUpdater();
        }

        /// <summary>
        /// Compares two thread-check modes; enum `==` compares their underlying numeric values.
        /// </summary>
        [Serializable]
        internal sealed class UIThreadCheckModeComparer : OptimizedClosures.FSharpFunc<global::Eto.Forms.UIThreadCheckMode, global::Eto.Forms.UIThreadCheckMode, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal UIThreadCheckModeComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Forms.UIThreadCheckMode left, global::Eto.Forms.UIThreadCheckMode right)
            {
                // Equal underlying values give Identical; any other pair gives Different.
                if (left == right)
                {
                    return ScalarAttributeComparison.Identical;
                }
                else
                {
                    return ScalarAttributeComparison.Different;
                }
            }
            /// <summary>
            /// Stateless, so a single instance suffices.
            /// </summary>
            internal static readonly Application.UIThreadCheckModeComparer Instance = new Application.UIThreadCheckModeComparer();
        }

        /// <summary>
        /// Applies a UIThreadCheckMode change to the Application, in the same two-way pattern as
        /// the Name updater.
        /// </summary>
        [Serializable]
        internal sealed class UIThreadCheckModeUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Forms.UIThreadCheckMode>, FSharpValueOption<global::Eto.Forms.UIThreadCheckMode>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal UIThreadCheckModeUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<global::Eto.Forms.UIThreadCheckMode> oldValueOpt, FSharpValueOption<global::Eto.Forms.UIThreadCheckMode> newValueOpt, IViewNode node)
            {
                // Without a value the mode property is reset instead of keeping the last mode set.
                if (newValueOpt.IsNone)
                {
                    var target = node.Target;
                    // The binding's `Property` string must name a property on the target's runtime
                    // type for this lookup to succeed.
                    var setPropertyValue = target.GetType().GetProperty(Application.UIThreadCheckModeBinding.Property);
                    var attrs = Attribute.GetCustomAttributes(setPropertyValue, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (attrs.Length > 0)
                    {
                        setPropertyValue.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else
                    {
                        // The property type is an enum, a value type, so the fallback is that
                        // enum's zero value rather than null.
                        setPropertyValue.SetValue(target, setPropertyValue.PropertyType.IsValueType ? Activator.CreateInstance(setPropertyValue.PropertyType) : null);
                    }
                    return null;
                }
                else
                {
                    var newValue = newValueOpt.Item;
                    // A present mode is written straight through the binding.
                    Application.UIThreadCheckModeBinding.SetValue(node.Target, newValue);
                    return null;
                }
            }
            internal static readonly Application.UIThreadCheckModeUpdater Instance = new Application.UIThreadCheckModeUpdater();
        }

        /// <summary>
        /// Same ordinal, case-sensitive comparison as the Name comparer, for BadgeLabel.
        /// </summary>
        [Serializable]
        internal sealed class BadgeLabelComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal BadgeLabelComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(string left, string right)
            {
                // Two nulls compare as Identical; null vs "" compares as Different.
                var equals = string.Equals(left, right);
                if (equals)
                {
                    return ScalarAttributeComparison.Identical;
                }
                else
                {
                    return ScalarAttributeComparison.Different;
                }
            }
            internal static readonly Application.BadgeLabelComparer Instance = new Application.BadgeLabelComparer();
        }

        /// <summary>
        /// Writes or resets BadgeLabel on the Application the same way the Name updater handles
        /// Name.
        /// </summary>
        [Serializable]
        internal sealed class BadgeLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal BadgeLabelUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node)
            {
                // ValueNone clears the label by resetting the property.
                if (newValueOpt.IsNone)
                {
                    var target = node.Target;
                    var setPropertyValue = target.GetType().GetProperty(Application.BadgeLabelBinding.Property);
                    var attrs = Attribute.GetCustomAttributes(setPropertyValue, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (attrs.Length > 0)
                    {
                        setPropertyValue.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else
                    {
                        // A string property, so without a `DefaultValueAttribute` the label
                        // becomes null.
                        setPropertyValue.SetValue(target, setPropertyValue.PropertyType.IsValueType ? Activator.CreateInstance(setPropertyValue.PropertyType) : null);
                    }
                    return null;
                }
                else
                {
                    var newValue = newValueOpt.Item;
                    // Any present string, empty included, is written through the binding.
                    Application.BadgeLabelBinding.SetValue(node.Target, newValue);
                    return null;
                }
            }
            internal static readonly Application.BadgeLabelUpdater Instance = new Application.BadgeLabelUpdater();
        }

        /// <summary>
        /// Treats any two LocalizeString functions as different, so no pair of handler functions is
        /// ever reported Identical.
        /// </summary>
        [Serializable]
        internal sealed class LocalizeStringComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>>, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal LocalizeStringComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>> left, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>> right)
            {
                // Returned even when both arguments are the same function reference.
                return ScalarAttributeComparison.Different;
            }
            internal static readonly Application.LocalizeStringComparer Instance = new Application.LocalizeStringComparer();
        }

        /// <summary>
        /// Captures one Application and subscribes given delegates to its `LocalizeString` event;
        /// the event wrapper built in `LocalizeStringUpdater` calls it for `AddHandler`.
        /// </summary>
        [Serializable]
        internal sealed class LocalizeStringAdder : FSharpFunc<EventHandler<global::Eto.Forms.LocalizeEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal LocalizeStringAdder(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<global::Eto.Forms.LocalizeEventArgs> eventDelegate)
            {
                // Adds the exact delegate instance, which `LocalizeStringRemover` must later
                // receive for `-=` to detach it.
                eventTarget.LocalizeString += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// The counterpart of the adder: unsubscribes a delegate from the captured Application's
        /// `LocalizeString` event.
        /// </summary>
        [Serializable]
        internal sealed class LocalizeStringRemover : FSharpFunc<EventHandler<global::Eto.Forms.LocalizeEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal LocalizeStringRemover(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<global::Eto.Forms.LocalizeEventArgs> eventDelegate)
            {
                // Detaching matches the delegate passed in, so this works only when given the
                // instance that was added.
                eventTarget.LocalizeString -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried F# callback over sender and arguments to a method with the
        /// `EventHandler` signature.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class LocalizeStringCallback
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, Unit>> callback;
            public LocalizeStringCallback(FSharpFunc<object, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object delegateArg0, global::Eto.Forms.LocalizeEventArgs delegateArg1)
            {
                // `InvokeFast` applies both arguments in one call instead of first applying the
                // sender and then the arguments.
                FSharpFunc<object, global::Eto.Forms.LocalizeEventArgs>.InvokeFast(callback, delegateArg0, delegateArg1);
            }
        }

        /// <summary>
        /// Builds an `EventHandler` from a curried callback; it is the third function handed to
        /// `RuntimeHelpers.CreateEvent`.
        /// </summary>
        [Serializable]
        internal sealed class LocalizeStringHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, Unit>>, EventHandler<global::Eto.Forms.LocalizeEventArgs>>
        {
            [DebuggerNonUserCode]
            internal LocalizeStringHandlerFactory()
            {
            }
            public override EventHandler<global::Eto.Forms.LocalizeEventArgs> Invoke(FSharpFunc<object, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, Unit>> callback)
            {
                // Each call wraps the callback in a new `LocalizeStringCallback`, so two calls
                // with the same callback yield delegates that are not equal.
                return new EventHandler<global::Eto.Forms.LocalizeEventArgs>(new Application.LocalizeStringCallback(callback).Invoke);
            }
            /// <summary>
            /// Stateless, so one instance serves every event wrapper.
            /// </summary>
            internal static readonly Application.LocalizeStringHandlerFactory Instance = new Application.LocalizeStringHandlerFactory();
        }

        /// <summary>
        /// Holds the view node and the user's function for one subscription; its `Invoke` is the
        /// method behind the delegate that gets attached.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class LocalizeStringDispatch
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>> fn;
            public LocalizeStringDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            /// <summary>
            /// The `sender` argument is not used; the Application passed to the function is
            /// `node.Target` read at firing time, cast to `Application`, which fails with an
            /// invalid cast if the target is some other type.
            /// </summary>
            internal void Invoke(object sender, global::Eto.Forms.LocalizeEventArgs args)
            {
                // The function runs first and its result is the message handed to
                // `Dispatcher.dispatch` for this node.
                Dispatcher.dispatch(node, FSharpFunc<global::Eto.Forms.Application, global::Eto.Forms.LocalizeEventArgs>.InvokeFast(fn, (global::Eto.Forms.Application)node.Target, args));
            }
        }

        /// <summary>
        /// Keeps at most one LocalizeString handler from this node attached to the Application,
        /// replacing or removing it on each update.
        /// </summary>
        [Serializable]
        internal sealed class LocalizeStringUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal LocalizeStringUpdater()
            {
            }
            /// <summary>
            /// The previous handler comes from the node's stored delegate rather than from the old
            /// attribute value.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.LocalizeEventArgs, object>>> newValueOpt, IViewNode node)
            {
                var target = node.Target;
                // Casts the node's target; a target that is not an Eto `Application` fails here
                // before any handler work.
                var sender = (global::Eto.Forms.Application)target;
                // A fresh event wrapper is built on each call around an adder and remover bound to
                // this Application; its `AddHandler` and `RemoveHandler` hand the delegate
                // straight to them.
                var transformed = RuntimeHelpers.CreateEvent<EventHandler<global::Eto.Forms.LocalizeEventArgs>, global::Eto.Forms.LocalizeEventArgs>(new Application.LocalizeStringAdder(sender), new Application.LocalizeStringRemover(sender), Application.LocalizeStringHandlerFactory.Instance);
                // The key string must match the one used by both `SetHandler` calls below, or the
                // stored delegate would never be found again.
                var prevHandler = node.TryGetHandler<EventHandler<global::Eto.Forms.LocalizeEventArgs>>("LocalizeString");
                // The old delegate is detached before anything else
                // happens, so the event never carries two handlers from this node, even when the
                // same function is set again.
                if (prevHandler.IsSome)
                {
                    // Only the stored delegate can detach: a new one built from the same function
                    // wraps a different `LocalizeStringDispatch` instance and so is not equal to
                    // the delegate that was added.
                    transformed.RemoveHandler(prevHandler.Item);
                }
                // No function now: the old handler is already detached, so only the stored entry
                // remains to clear.
                if (newValueOpt.IsNone)
                {
                    // ValueNone clears the entry under this key, leaving nothing for the next
                    // update to remove.
                    node.SetHandler<object>("LocalizeString", FSharpValueOption<object>.ValueNone);
                    return null;
                }
                else
                {
                    var fn = newValueOpt.Item;
                    // A new dispatch closure captures this node and the new function for the new
                    // subscription.
                    var handler = new EventHandler<global::Eto.Forms.LocalizeEventArgs>(new Application.LocalizeStringDispatch(node, fn).Invoke);
                    // The delegate is stored before it is attached, keeping the stored entry the
                    // same instance the event holds.
                    node.SetHandler<EventHandler<global::Eto.Forms.LocalizeEventArgs>>("LocalizeString", FSharpValueOption<EventHandler<global::Eto.Forms.LocalizeEventArgs>>.NewValueSome(handler));
                    // Attaches through the wrapper, which passes the delegate to
                    // `LocalizeStringAdder`.
                    transformed.AddHandler(handler);
                    return null;
                }
            }
            /// <summary>
            /// Stateless; all per-call state lives in the objects built inside `Invoke`.
            /// </summary>
            internal static readonly Application.LocalizeStringUpdater Instance = new Application.LocalizeStringUpdater();
        }

        /// <summary>
        /// Every pair of Initialized functions compares as Different, regardless of the arguments.
        /// </summary>
        [Serializable]
        internal sealed class InitializedComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal InitializedComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>> left, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>> right)
            {
                return ScalarAttributeComparison.Different;
            }
            internal static readonly Application.InitializedComparer Instance = new Application.InitializedComparer();
        }

        /// <summary>
        /// Binds one Application and subscribes delegates to its `Initialized` event for the
        /// wrapper built in `InitializedUpdater`.
        /// </summary>
        [Serializable]
        internal sealed class InitializedAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal InitializedAdder(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                // Adds this exact instance; the remover needs the same instance to detach it.
                eventTarget.Initialized += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribes a given delegate from the captured Application's `Initialized` event.
        /// </summary>
        [Serializable]
        internal sealed class InitializedRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal InitializedRemover(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                // Removal matches on the delegate passed in, which is why the updater supplies the
                // delegate stored on the node.
                eventTarget.Initialized -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Exposes a curried sender and `EventArgs` callback as an `EventHandler`-shaped method.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class InitializedCallback
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            public InitializedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object delegateArg0, EventArgs delegateArg1)
            {
                // Both arguments are applied in one step through `InvokeFast`.
                FSharpFunc<object, EventArgs>.InvokeFast(callback, delegateArg0, delegateArg1);
            }
        }

        /// <summary>
        /// Turns a curried callback into an `EventHandler&lt;EventArgs&gt;` for
        /// `RuntimeHelpers.CreateEvent`.
        /// </summary>
        [Serializable]
        internal sealed class InitializedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal InitializedHandlerFactory()
            {
            }
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                // A new callback wrapper is created on each call, so delegates from separate calls
                // are not equal.
                return new EventHandler<EventArgs>(new Application.InitializedCallback(callback).Invoke);
            }
            internal static readonly Application.InitializedHandlerFactory Instance = new Application.InitializedHandlerFactory();
        }

        /// <summary>
        /// Captures the node and the function for one Initialized subscription.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class InitializedDispatch
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>> fn;
            public InitializedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            /// <summary>
            /// Ignores `sender`; the Application comes from the node's target at the moment the
            /// event fires.
            /// </summary>
            internal void Invoke(object sender, EventArgs args)
            {
                // The function's result is dispatched as a message for this node once the function
                // returns.
                Dispatcher.dispatch(node, FSharpFunc<global::Eto.Forms.Application, EventArgs>.InvokeFast(fn, (global::Eto.Forms.Application)node.Target, args));
            }
        }

        /// <summary>
        /// Replaces or clears the Initialized handler from this node on the Application, in the
        /// same detach, store, attach order as the LocalizeString updater.
        /// </summary>
        [Serializable]
        internal sealed class InitializedUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal InitializedUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
            {
                // Reads the node's target once for this update; the cast on the next line requires
                // an Eto `Application`.
                var target = node.Target;
                var sender = (global::Eto.Forms.Application)target;
                // A new wrapper is built per call around adders and removers bound to this
                // Application.
                var transformed = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Application.InitializedAdder(sender), new Application.InitializedRemover(sender), Application.InitializedHandlerFactory.Instance);
                // Looks up the delegate stored under "Initialized"; the same key is used by both
                // `SetHandler` calls below.
                var prevHandler = node.TryGetHandler<EventHandler<EventArgs>>("Initialized");
                if (prevHandler.IsSome)
                {
                    // Detaching first ensures this node never leaves two Initialized handlers on
                    // the Application.
                    transformed.RemoveHandler(prevHandler.Item);
                }
                if (newValueOpt.IsNone)
                {
                    // Clearing the entry means a later update finds no previous handler to remove.
                    node.SetHandler<object>("Initialized", FSharpValueOption<object>.ValueNone);
                    return null;
                }
                else
                {
                    var fn = newValueOpt.Item;
                    // The handler wraps a new dispatch closure over this node and the new
                    // function.
                    var handler = new EventHandler<EventArgs>(new Application.InitializedDispatch(node, fn).Invoke);
                    // The delegate is stored before it is attached, so the entry always names the
                    // attached instance.
                    node.SetHandler<EventHandler<EventArgs>>("Initialized", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    // The wrapper passes the delegate to `InitializedAdder`, which subscribes it.
                    transformed.AddHandler(handler);
                    return null;
                }
            }
            /// <summary>
            /// Stateless; every update creates its own wrapper and closures.
            /// </summary>
            internal static readonly Application.InitializedUpdater Instance = new Application.InitializedUpdater();
        }

        /// <summary>
        /// Reports Different for any pair of Terminating functions.
        /// </summary>
        [Serializable]
        internal sealed class TerminatingComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>>, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal TerminatingComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>> left, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>> right)
            {
                return ScalarAttributeComparison.Different;
            }
            internal static readonly Application.TerminatingComparer Instance = new Application.TerminatingComparer();
        }

        /// <summary>
        /// Captures an Application and subscribes delegates to its `Terminating` event.
        /// </summary>
        [Serializable]
        internal sealed class TerminatingAdder : FSharpFunc<EventHandler<CancelEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal TerminatingAdder(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<CancelEventArgs> eventDelegate)
            {
                // The added instance must later be passed unchanged to `TerminatingRemover` to
                // detach it.
                eventTarget.Terminating += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribes a delegate from the captured Application's `Terminating` event.
        /// </summary>
        [Serializable]
        internal sealed class TerminatingRemover : FSharpFunc<EventHandler<CancelEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal TerminatingRemover(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<CancelEventArgs> eventDelegate)
            {
                // Detaches the delegate given, which in practice is the one stored on the node.
                eventTarget.Terminating -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried callback over sender and `CancelEventArgs` to an `EventHandler` method.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class TerminatingCallback
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<CancelEventArgs, Unit>> callback;
            public TerminatingCallback(FSharpFunc<object, FSharpFunc<CancelEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object delegateArg0, CancelEventArgs delegateArg1)
            {
                // `InvokeFast` applies sender and arguments together.
                FSharpFunc<object, CancelEventArgs>.InvokeFast(callback, delegateArg0, delegateArg1);
            }
        }

        /// <summary>
        /// Builds an `EventHandler&lt;CancelEventArgs&gt;` from a curried callback for the event
        /// wrapper.
        /// </summary>
        [Serializable]
        internal sealed class TerminatingHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<CancelEventArgs, Unit>>, EventHandler<CancelEventArgs>>
        {
            [DebuggerNonUserCode]
            internal TerminatingHandlerFactory()
            {
            }
            public override EventHandler<CancelEventArgs> Invoke(FSharpFunc<object, FSharpFunc<CancelEventArgs, Unit>> callback)
            {
                // Each call creates a new callback wrapper and so a distinct delegate.
                return new EventHandler<CancelEventArgs>(new Application.TerminatingCallback(callback).Invoke);
            }
            internal static readonly Application.TerminatingHandlerFactory Instance = new Application.TerminatingHandlerFactory();
        }

        /// <summary>
        /// Captures the node and function for one Terminating subscription.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class TerminatingDispatch
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>> fn;
            public TerminatingDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            /// <summary>
            /// The same `CancelEventArgs` object the event raised is passed to the function, so
            /// anything it sets on those arguments is set before this handler returns.
            /// </summary>
            internal void Invoke(object sender, CancelEventArgs args)
            {
                // Uses the node's target as the Application, then dispatches the function's result
                // as a message for this node.
                Dispatcher.dispatch(node, FSharpFunc<global::Eto.Forms.Application, CancelEventArgs>.InvokeFast(fn, (global::Eto.Forms.Application)node.Target, args));
            }
        }

        /// <summary>
        /// Swaps or removes this node's Terminating handler on the Application, with the previous
        /// delegate taken from the node.
        /// </summary>
        [Serializable]
        internal sealed class TerminatingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal TerminatingUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<CancelEventArgs, object>>> newValueOpt, IViewNode node)
            {
                var target = node.Target;
                // The cast requires the node's target to be an Eto `Application`.
                var sender = (global::Eto.Forms.Application)target;
                // A per-call wrapper whose add and remove go straight to `TerminatingAdder` and
                // `TerminatingRemover` for this Application.
                var transformed = RuntimeHelpers.CreateEvent<EventHandler<CancelEventArgs>, CancelEventArgs>(new Application.TerminatingAdder(sender), new Application.TerminatingRemover(sender), Application.TerminatingHandlerFactory.Instance);
                // The key "Terminating" must match the one used in both `SetHandler` calls below.
                var prevHandler = node.TryGetHandler<EventHandler<CancelEventArgs>>("Terminating");
                if (prevHandler.IsSome)
                {
                    // Removing the stored delegate first prevents a second Terminating handler
                    // from this node from accumulating on the event.
                    transformed.RemoveHandler(prevHandler.Item);
                }
                if (newValueOpt.IsNone)
                {
                    // With no function, the stored entry is cleared after the detach above.
                    node.SetHandler<object>("Terminating", FSharpValueOption<object>.ValueNone);
                    return null;
                }
                else
                {
                    var fn = newValueOpt.Item;
                    // A fresh dispatch closure binds this node to the new function.
                    var handler = new EventHandler<CancelEventArgs>(new Application.TerminatingDispatch(node, fn).Invoke);
                    // The delegate is stored before it is attached, keeping node and event in
                    // step.
                    node.SetHandler<EventHandler<CancelEventArgs>>("Terminating", FSharpValueOption<EventHandler<CancelEventArgs>>.NewValueSome(handler));
                    // Subscribes through the wrapper, which calls `TerminatingAdder`.
                    transformed.AddHandler(handler);
                    return null;
                }
            }
            /// <summary>
            /// One shared instance; it holds no state between updates.
            /// </summary>
            internal static readonly Application.TerminatingUpdater Instance = new Application.TerminatingUpdater();
        }

        /// <summary>
        /// Every pair of UnhandledException functions compares as Different, even the same
        /// reference twice.
        /// </summary>
        [Serializable]
        internal sealed class UnhandledExceptionComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>>, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal UnhandledExceptionComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>> left, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>> right)
            {
                return ScalarAttributeComparison.Different;
            }
            internal static readonly Application.UnhandledExceptionComparer Instance = new Application.UnhandledExceptionComparer();
        }

        /// <summary>
        /// Subscribes delegates to the captured Application's `UnhandledException` event.
        /// </summary>
        [Serializable]
        internal sealed class UnhandledExceptionAdder : FSharpFunc<EventHandler<global::Eto.UnhandledExceptionEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal UnhandledExceptionAdder(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<global::Eto.UnhandledExceptionEventArgs> eventDelegate)
            {
                // Uses Eto's `UnhandledExceptionEventArgs`, matching the event's delegate type.
                eventTarget.UnhandledException += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribes a delegate from the captured Application's `UnhandledException` event.
        /// </summary>
        [Serializable]
        internal sealed class UnhandledExceptionRemover : FSharpFunc<EventHandler<global::Eto.UnhandledExceptionEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal UnhandledExceptionRemover(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<global::Eto.UnhandledExceptionEventArgs> eventDelegate)
            {
                // Only the delegate instance that was added is removed by this.
                eventTarget.UnhandledException -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Wraps a curried callback over sender and Eto's `UnhandledExceptionEventArgs` in an
        /// `EventHandler`-shaped method.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class UnhandledExceptionCallback
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, Unit>> callback;
            public UnhandledExceptionCallback(FSharpFunc<object, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object delegateArg0, global::Eto.UnhandledExceptionEventArgs delegateArg1)
            {
                // Applies both arguments at once with `InvokeFast`.
                FSharpFunc<object, global::Eto.UnhandledExceptionEventArgs>.InvokeFast(callback, delegateArg0, delegateArg1);
            }
        }

        /// <summary>
        /// Creates the `EventHandler` form of a curried callback for `RuntimeHelpers.CreateEvent`.
        /// </summary>
        [Serializable]
        internal sealed class UnhandledExceptionHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, Unit>>, EventHandler<global::Eto.UnhandledExceptionEventArgs>>
        {
            [DebuggerNonUserCode]
            internal UnhandledExceptionHandlerFactory()
            {
            }
            public override EventHandler<global::Eto.UnhandledExceptionEventArgs> Invoke(FSharpFunc<object, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, Unit>> callback)
            {
                // Distinct calls give delegates that are not equal, since each wraps a new
                // callback object.
                return new EventHandler<global::Eto.UnhandledExceptionEventArgs>(new Application.UnhandledExceptionCallback(callback).Invoke);
            }
            internal static readonly Application.UnhandledExceptionHandlerFactory Instance = new Application.UnhandledExceptionHandlerFactory();
        }

        /// <summary>
        /// Captures the node and function for one UnhandledException subscription.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class UnhandledExceptionDispatch
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>> fn;
            public UnhandledExceptionDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            /// <summary>
            /// The `sender` is ignored; the node's target at firing time stands in for the
            /// Application.
            /// </summary>
            internal void Invoke(object sender, global::Eto.UnhandledExceptionEventArgs args)
            {
                // The function's result is dispatched for this node; the dispatch happens inside
                // the event handler call.
                Dispatcher.dispatch(node, FSharpFunc<global::Eto.Forms.Application, global::Eto.UnhandledExceptionEventArgs>.InvokeFast(fn, (global::Eto.Forms.Application)node.Target, args));
            }
        }

        /// <summary>
        /// Replaces or clears this node's UnhandledException handler, detaching the stored delegate
        /// first.
        /// </summary>
        [Serializable]
        internal sealed class UnhandledExceptionUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal UnhandledExceptionUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, object>>> newValueOpt, IViewNode node)
            {
                var target = node.Target;
                // The node's target must be an Eto `Application`, or this cast fails before any
                // handler change.
                var sender = (global::Eto.Forms.Application)target;
                // Builds a wrapper over this Application's `UnhandledException` event for this
                // call only.
                var transformed = RuntimeHelpers.CreateEvent<EventHandler<global::Eto.UnhandledExceptionEventArgs>, global::Eto.UnhandledExceptionEventArgs>(new Application.UnhandledExceptionAdder(sender), new Application.UnhandledExceptionRemover(sender), Application.UnhandledExceptionHandlerFactory.Instance);
                // Reads the stored delegate under "UnhandledException", the key both `SetHandler`
                // calls below also use.
                var prevHandler = node.TryGetHandler<EventHandler<global::Eto.UnhandledExceptionEventArgs>>("UnhandledException");
                if (prevHandler.IsSome)
                {
                    // Only this stored instance matches the subscribed delegate, so it is what
                    // must be detached.
                    transformed.RemoveHandler(prevHandler.Item);
                }
                if (newValueOpt.IsNone)
                {
                    // Clears the stored entry so no stale delegate is detached on the next update.
                    node.SetHandler<object>("UnhandledException", FSharpValueOption<object>.ValueNone);
                    return null;
                }
                else
                {
                    var fn = newValueOpt.Item;
                    // A new dispatch closure ties the handler to this node and the new function.
                    var handler = new EventHandler<global::Eto.UnhandledExceptionEventArgs>(new Application.UnhandledExceptionDispatch(node, fn).Invoke);
                    // The delegate is stored before it is attached, so the stored entry and the
                    // event hold the same instance.
                    node.SetHandler<EventHandler<global::Eto.UnhandledExceptionEventArgs>>("UnhandledException", FSharpValueOption<EventHandler<global::Eto.UnhandledExceptionEventArgs>>.NewValueSome(handler));
                    // Subscribes through the wrapper, which calls `UnhandledExceptionAdder`.
                    transformed.AddHandler(handler);
                    return null;
                }
            }
            /// <summary>
            /// Stateless shared instance.
            /// </summary>
            internal static readonly Application.UnhandledExceptionUpdater Instance = new Application.UnhandledExceptionUpdater();
        }

        /// <summary>
        /// Any two NotificationActivated functions compare as Different.
        /// </summary>
        [Serializable]
        internal sealed class NotificationActivatedComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>>, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal NotificationActivatedComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>> left, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>> right)
            {
                return ScalarAttributeComparison.Different;
            }
            internal static readonly Application.NotificationActivatedComparer Instance = new Application.NotificationActivatedComparer();
        }

        /// <summary>
        /// Subscribes delegates to the captured Application's `NotificationActivated` event.
        /// </summary>
        [Serializable]
        internal sealed class NotificationActivatedAdder : FSharpFunc<EventHandler<global::Eto.Forms.NotificationEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal NotificationActivatedAdder(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<global::Eto.Forms.NotificationEventArgs> eventDelegate)
            {
                // The added instance is the one the remover must later receive.
                eventTarget.NotificationActivated += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribes a delegate from the captured Application's `NotificationActivated` event.
        /// </summary>
        [Serializable]
        internal sealed class NotificationActivatedRemover : FSharpFunc<EventHandler<global::Eto.Forms.NotificationEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal NotificationActivatedRemover(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<global::Eto.Forms.NotificationEventArgs> eventDelegate)
            {
                // Detaches only a delegate equal to the one that was added.
                eventTarget.NotificationActivated -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Exposes a curried callback over sender and `NotificationEventArgs` as an
        /// `EventHandler`-shaped method.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class NotificationActivatedCallback
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<global::Eto.Forms.NotificationEventArgs, Unit>> callback;
            public NotificationActivatedCallback(FSharpFunc<object, FSharpFunc<global::Eto.Forms.NotificationEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object delegateArg0, global::Eto.Forms.NotificationEventArgs delegateArg1)
            {
                // Sender and arguments are applied in one `InvokeFast` call.
                FSharpFunc<object, global::Eto.Forms.NotificationEventArgs>.InvokeFast(callback, delegateArg0, delegateArg1);
            }
        }

        /// <summary>
        /// Produces an `EventHandler&lt;NotificationEventArgs&gt;` around a curried callback for
        /// the event wrapper.
        /// </summary>
        [Serializable]
        internal sealed class NotificationActivatedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.NotificationEventArgs, Unit>>, EventHandler<global::Eto.Forms.NotificationEventArgs>>
        {
            [DebuggerNonUserCode]
            internal NotificationActivatedHandlerFactory()
            {
            }
            public override EventHandler<global::Eto.Forms.NotificationEventArgs> Invoke(FSharpFunc<object, FSharpFunc<global::Eto.Forms.NotificationEventArgs, Unit>> callback)
            {
                // Each call wraps a new callback object, so the resulting delegates differ.
                return new EventHandler<global::Eto.Forms.NotificationEventArgs>(new Application.NotificationActivatedCallback(callback).Invoke);
            }
            internal static readonly Application.NotificationActivatedHandlerFactory Instance = new Application.NotificationActivatedHandlerFactory();
        }

        /// <summary>
        /// Captures the node and function for one NotificationActivated subscription.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class NotificationActivatedDispatch
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>> fn;
            public NotificationActivatedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            /// <summary>
            /// The Application handed to the function is the node's target, read when the event
            /// fires, not the `sender` argument.
            /// </summary>
            internal void Invoke(object sender, global::Eto.Forms.NotificationEventArgs args)
            {
                // Dispatches the function's result as this node's message.
                Dispatcher.dispatch(node, FSharpFunc<global::Eto.Forms.Application, global::Eto.Forms.NotificationEventArgs>.InvokeFast(fn, (global::Eto.Forms.Application)node.Target, args));
            }
        }

        /// <summary>
        /// Swaps or removes this node's NotificationActivated handler, in the same detach, store,
        /// attach order as the other event updaters.
        /// </summary>
        [Serializable]
        internal sealed class NotificationActivatedUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal NotificationActivatedUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<global::Eto.Forms.NotificationEventArgs, object>>> newValueOpt, IViewNode node)
            {
                var target = node.Target;
                // Requires the node's target to be an Eto `Application`.
                var sender = (global::Eto.Forms.Application)target;
                // A wrapper built for this call only, bound to this Application's
                // `NotificationActivated` event.
                var transformed = RuntimeHelpers.CreateEvent<EventHandler<global::Eto.Forms.NotificationEventArgs>, global::Eto.Forms.NotificationEventArgs>(new Application.NotificationActivatedAdder(sender), new Application.NotificationActivatedRemover(sender), Application.NotificationActivatedHandlerFactory.Instance);
                // "NotificationActivated" is the key shared with both `SetHandler` calls below.
                var prevHandler = node.TryGetHandler<EventHandler<global::Eto.Forms.NotificationEventArgs>>("NotificationActivated");
                if (prevHandler.IsSome)
                {
                    // Detaching the stored delegate first keeps at most one handler from this node
                    // on the event.
                    transformed.RemoveHandler(prevHandler.Item);
                }
                if (newValueOpt.IsNone)
                {
                    // Clearing the entry leaves nothing to detach on a later update.
                    node.SetHandler<object>("NotificationActivated", FSharpValueOption<object>.ValueNone);
                    return null;
                }
                else
                {
                    var fn = newValueOpt.Item;
                    // The new handler wraps a dispatch closure over this node and the new
                    // function.
                    var handler = new EventHandler<global::Eto.Forms.NotificationEventArgs>(new Application.NotificationActivatedDispatch(node, fn).Invoke);
                    // Storing precedes attaching, so the entry always names the delegate that is
                    // on the event.
                    node.SetHandler<EventHandler<global::Eto.Forms.NotificationEventArgs>>("NotificationActivated", FSharpValueOption<EventHandler<global::Eto.Forms.NotificationEventArgs>>.NewValueSome(handler));
                    // Subscribes through the wrapper, which calls `NotificationActivatedAdder`.
                    transformed.AddHandler(handler);
                    return null;
                }
            }
            /// <summary>
            /// Shared, stateless instance.
            /// </summary>
            internal static readonly Application.NotificationActivatedUpdater Instance = new Application.NotificationActivatedUpdater();
        }

        /// <summary>
        /// Reports Different for every pair of IsActiveChanged functions.
        /// </summary>
        [Serializable]
        internal sealed class IsActiveChangedComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal IsActiveChangedComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>> left, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>> right)
            {
                return ScalarAttributeComparison.Different;
            }
            internal static readonly Application.IsActiveChangedComparer Instance = new Application.IsActiveChangedComparer();
        }

        /// <summary>
        /// Subscribes delegates to the captured Application's `IsActiveChanged` event.
        /// </summary>
        [Serializable]
        internal sealed class IsActiveChangedAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal IsActiveChangedAdder(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                // The same instance must later reach the remover to be detached.
                eventTarget.IsActiveChanged += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribes a delegate from the captured Application's `IsActiveChanged` event.
        /// </summary>
        [Serializable]
        internal sealed class IsActiveChangedRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Application eventTarget;
            [DebuggerNonUserCode]
            internal IsActiveChangedRemover(global::Eto.Forms.Application eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                // Removes only a delegate equal to one that was added.
                eventTarget.IsActiveChanged -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried callback over sender and `EventArgs` to an `EventHandler` method for
        /// `IsActiveChanged`.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class IsActiveChangedCallback
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            public IsActiveChangedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object delegateArg0, EventArgs delegateArg1)
            {
                // `InvokeFast` passes sender and arguments together.
                FSharpFunc<object, EventArgs>.InvokeFast(callback, delegateArg0, delegateArg1);
            }
        }

        /// <summary>
        /// Builds the `EventHandler&lt;EventArgs&gt;` form of a curried callback for the event
        /// wrapper.
        /// </summary>
        [Serializable]
        internal sealed class IsActiveChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal IsActiveChangedHandlerFactory()
            {
            }
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                // Every call produces a new, unequal delegate.
                return new EventHandler<EventArgs>(new Application.IsActiveChangedCallback(callback).Invoke);
            }
            internal static readonly Application.IsActiveChangedHandlerFactory Instance = new Application.IsActiveChangedHandlerFactory();
        }

        /// <summary>
        /// Captures the node and function for one IsActiveChanged subscription.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class IsActiveChangedDispatch
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>> fn;
            public IsActiveChangedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            /// <summary>
            /// The Application passed on is `node.Target` at firing time; `sender` is not read.
            /// </summary>
            internal void Invoke(object sender, EventArgs args)
            {
                // The function's result becomes the message dispatched for this node.
                Dispatcher.dispatch(node, FSharpFunc<global::Eto.Forms.Application, EventArgs>.InvokeFast(fn, (global::Eto.Forms.Application)node.Target, args));
            }
        }

        /// <summary>
        /// Replaces or clears this node's IsActiveChanged handler on the Application, with the
        /// previous delegate taken from the node.
        /// </summary>
        [Serializable]
        internal sealed class IsActiveChangedUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal IsActiveChangedUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Application, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
            {
                var target = node.Target;
                // The node's target must be an Eto `Application` for this cast to succeed.
                var sender = (global::Eto.Forms.Application)target;
                // A per-call wrapper bound to this Application's `IsActiveChanged` event.
                var transformed = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Application.IsActiveChangedAdder(sender), new Application.IsActiveChangedRemover(sender), Application.IsActiveChangedHandlerFactory.Instance);
                // The key "IsActiveChanged" is also used by both `SetHandler` calls below, and
                // must stay the same in all three places.
                var prevHandler = node.TryGetHandler<EventHandler<EventArgs>>("IsActiveChanged");
                if (prevHandler.IsSome)
                {
                    // The stored delegate is the only one equal to the subscribed instance, so
                    // detaching it keeps a single handler from this node.
                    transformed.RemoveHandler(prevHandler.Item);
                }
                if (newValueOpt.IsNone)
                {
                    // Clears the stored entry once the handler is detached.
                    node.SetHandler<object>("IsActiveChanged", FSharpValueOption<object>.ValueNone);
                    return null;
                }
                else
                {
                    var fn = newValueOpt.Item;
                    // A new dispatch closure binds this node to the new function.
                    var handler = new EventHandler<EventArgs>(new Application.IsActiveChangedDispatch(node, fn).Invoke);
                    // The delegate is stored first, so the entry matches what gets attached.
                    node.SetHandler<EventHandler<EventArgs>>("IsActiveChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    // Attaches through the wrapper, which calls `IsActiveChangedAdder`.
                    transformed.AddHandler(handler);
                    return null;
                }
            }
            /// <summary>
            /// Stateless; the wrapper and closures are made fresh inside each `Invoke`.
            /// </summary>
            internal static readonly Application.IsActiveChangedUpdater Instance = new Application.IsActiveChangedUpdater();
        }
    }
}
