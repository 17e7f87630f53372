/*
 * Connects an Eto.Forms.PrintDocument to the Fabulous view tree. It sets up a widget key and
 * attribute definitions for the document's Name, PageCount and PrintSettings properties and for
 * its Printing, Printed and PrintPage events. During a diff, an updater receives the old value,
 * the new value and the view node. It writes the new value to node.Target, or resets the property
 * to a default that reflection finds when the value is absent. Event updaters store the delegate
 * they subscribe in the node's handler store under the event's name, so the next update can
 * unsubscribe that exact delegate before subscribing a replacement. Event callbacks return a
 * message, which is handed to Dispatcher.dispatch together with the node.
 */
using Fabulous;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Fabulous.Eto
{
    /// <summary>
    /// Holds the registrations as static properties, so the widget key and every attribute
    /// definition are created together when the type is first touched, before any widget can refer
    /// to them.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class PrintDocument
    {
        /// <summary>
        /// Integer key obtained by registering the Eto PrintDocument type with the widget registry;
        /// the type argument is the only input to the registration.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.PrintDocument>();

        /// <summary>
        /// Simple scalar attribute: the string itself is the stored value, NameComparer decides
        /// whether an update is needed, and NameUpdater writes the result to the control.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Name { get; } = Attributes.defineSimpleScalar<string>("Name", NameComparer.Instance, NameUpdater.Instance);

        /// <summary>
        /// One binding shared by every update; NameUpdater uses it to set the value and, through
        /// its Property name, to find the PropertyInfo when it has to reset the property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<string> NameValue { get; } = new global::Eto.Forms.PropertyBinding<string>("Name");

        /// <summary>
        /// Returns the same literal used for the attribute name and the binding, so the three
        /// spellings stay in step.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string NameString
        {
            get
            {
                return "Name";
            }
        }

        /// <summary>
        /// Widget attribute whose value is a child widget. The diff applier forwards incremental
        /// changes to the existing child's node, while the widget setter builds a fresh child view
        /// and assigns it to the property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition PrintSettings { get; } = Attributes.defineWidget("PrintSettings", PrintSettingsApplyDiff.Instance, PrintSettingsWidgetCollectionUpdater<FSharpValueOption<global::Fabulous.Widget>>());

        /// <summary>
        /// Typed as object because the assigned value is whatever object the child widget's
        /// definition creates; PrintSettingsApplyDiff later reads the current child back through
        /// this binding.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<object> PrintSettingsValue { get; } = new global::Eto.Forms.PropertyBinding<object>("PrintSettings");

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string PrintSettingsString
        {
            get
            {
                return "PrintSettings";
            }
        }

        /// <summary>
        /// Returns the same shared applier instance that the PrintSettings definition was built
        /// with, seen as a curried function of diff, then node.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> PrintSettingsUpdater
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return PrintSettingsApplyDiff.Instance;
            }
        }

        /// <summary>
        /// Returns the singleton setter for T; T is the type of the old value, which the setter
        /// never reads, so one body serves every instantiation.
        /// </summary>
        [DebuggerNonUserCode]
        internal static FSharpFunc<T, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> PrintSettingsWidgetCollectionUpdater<T>()
        {
            return PrintDocument.PrintSettingsWidgetSetter<T>.Instance;
        }

        /// <summary>
        /// Closes T over an optional widget, which gives the same setter instantiation that the
        /// PrintSettings definition uses.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> PrintSettingsWidgetUpdater
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return PrintSettingsWidgetCollectionUpdater<FSharpValueOption<global::Fabulous.Widget>>();
            }
        }

        /// <summary>
        /// Small scalar attribute over int; its updater receives the value as an optional unsigned
        /// 64-bit number and narrows it back to int before writing.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> PageCount { get; } = Attributes.defineSmallScalar<int>("PageCount", PageCountUpdater.Instance);

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<int> PageCountValue { get; } = new global::Eto.Forms.PropertyBinding<int>("PageCount");

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string PageCountString
        {
            get
            {
                return "PageCount";
            }
        }

        /// <summary>
        /// Event attribute whose value maps the document and the event args to a message;
        /// PrintingComparer never reports two values as identical, so every comparison is followed
        /// by PrintingUpdater replacing the subscription.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>> Printing { get; } = Attributes.defineSimpleScalar<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>>("Printing", PrintingComparer.Instance, PrintingUpdater.Instance);

        /// <summary>
        /// Same shape as Printing, but wired to the document's Printed event through its own
        /// comparer and updater.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>> Printed { get; } = Attributes.defineSimpleScalar<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>>("Printed", PrintedComparer.Instance, PrintedUpdater.Instance);

        /// <summary>
        /// Like Printing, but the function receives PrintPageEventArgs, so the delegate types used
        /// in its subscription differ from the other two events.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>>> PrintPage { get; } = Attributes.defineSimpleScalar<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>>>("PrintPage", PrintPageComparer.Instance, PrintPageUpdater.Instance);

        /// <summary>
        /// Stateless comparer reached through its single Instance field; it holds no data, so one
        /// object serves all nodes.
        /// </summary>
        [Serializable]
        internal sealed class NameComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal NameComparer()
            {
            }

            public override ScalarAttributeComparison Invoke(string oldValue, string newValue)
            {
                // Static string.Equals compares ordinally. Two nulls count as Identical, while
                // null against "" and differences in case both count as Different.
                if (string.Equals(oldValue, newValue))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }

            internal static readonly NameComparer Instance = new NameComparer();
        }


        /// <summary>
        /// Writes Name onto the target or, when the attribute is gone, restores the property's
        /// default. The old value is passed in but never read.
        /// </summary>
        [Serializable]
        internal sealed class NameUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal NameUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node)
            {
                object target = node.Target;

                // When a new value is present it goes straight through the binding. When it is
                // absent the attribute was removed, so the property is reset rather than left at
                // its last value.
                if (newValueOpt.IsSome)
                {
                    NameValue.SetValue(target, newValueOpt.Value);
                }
                else
                {
                    // Resolves the property by the binding's name on the target's runtime type, so
                    // a PrintDocument subclass is looked up the same way.
                    PropertyInfo pi = target.GetType().GetProperty(NameValue.Property);
                    // Passing inherit as true lets a DefaultValueAttribute declared on a base
                    // declaration of the property be found too; when several are found, only the
                    // first is used.
                    object[] attrs = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (attrs.Length != 0)
                    {
                        pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else
                    {
                        // With no DefaultValueAttribute, value types get their zero value from
                        // Activator.CreateInstance (0 for int) and reference types get null, so a
                        // string Name ends up null.
                        pi.SetValue(target, pi.PropertyType.IsValueType ? Activator.CreateInstance(pi.PropertyType) : null);
                    }
                }
                // Returning null stands for F# unit, the only result these updaters produce.
                return null;
            }

            internal static readonly NameUpdater Instance = new NameUpdater();
        }


        /// <summary>
        /// Handles the case where the child widget stays the same and only its attributes change:
        /// the diff is applied to the child's existing view node instead of rebuilding it.
        /// </summary>
        [Serializable]
        internal sealed class PrintSettingsApplyDiff : OptimizedClosures.FSharpFunc<WidgetDiff, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal PrintSettingsApplyDiff()
            {
            }

            public override Unit Invoke(WidgetDiff diff, IViewNode node)
            {
                // The child object must already be on the property, placed there by
                // PrintSettingsWidgetSetter, because it is the key used to find its node.
                object target = PrintSettingsValue.GetValue(node.Target);

                ViewTreeContext treeContext = node.TreeContext;
                // The tree context maps the child object back to its view node; that node then
                // applies the diff to itself and to its own attributes.
                IViewNode valueNode = treeContext.GetViewNode.Invoke(target);
                valueNode.ApplyDiff(ref diff);
                return null;
            }

            internal static readonly PrintSettingsApplyDiff Instance = new PrintSettingsApplyDiff();
        }


        /// <summary>
        /// Assigns a newly built child view to PrintSettings, or resets the property when the
        /// widget is absent or produces no object.
        /// </summary>
        [Serializable]
        internal sealed class PrintSettingsWidgetSetter<T>  : OptimizedClosures.FSharpFunc<T, FSharpValueOption<global::Fabulous.Widget>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal PrintSettingsWidgetSetter()
            {
            }

            /// <summary>
            /// oldValue is never read; each call builds the child from the new widget, whatever was
            /// there before.
            /// </summary>
            public override Unit Invoke(T oldValue, FSharpValueOption<global::Fabulous.Widget> newValueOpt, IViewNode node)
            {
                    object target;
                    PropertyInfo pi;
                    object[] attrs;
                    if (newValueOpt.IsSome)
                    {
                        global::Fabulous.Widget widget = newValueOpt.Value;
                        // Looks up the definition registered under the widget's key and calls its
                        // CreateView with the widget, this node's tree context and this node as
                        // parent, so the child joins the same tree.
                        WidgetDefinition widgetDefinition = WidgetDefinitionStore.get(widget.Key);
                        ValueTuple<IViewNode, object> valueTuple = ((FSharpFunc<Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>, ValueTuple<IViewNode, object>>)widgetDefinition.CreateView).Invoke(new Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
                        // Item2 is the created object that goes on the property. Item1, the
                        // child's node, is not kept, because PrintSettingsApplyDiff finds it later
                        // through the tree context.
                        object item = valueTuple.Item2;
                        target = node.Target;
                        // F# generic equality with null: when CreateView yields no object, the
                        // property gets the same reset as when no widget is given.
                        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(item, null))
                        {
                            pi = target.GetType().GetProperty(PrintSettingsValue.Property);
                            attrs = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
                            if (attrs.Length != 0)
                            {
                                pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                            }
                            else
                            {
                                pi.SetValue(target, pi.PropertyType.IsValueType ? Activator.CreateInstance(pi.PropertyType) : null);
                            }
                        }
                        else
                        {
                            // The new object goes through the object-typed binding; this method
                            // does nothing with the previous value of the property.
                            PrintSettingsValue.SetValue(target, item);
                        }
                    }
                    else
                    {
                        // No widget: reset to the DefaultValueAttribute value if one exists,
                        // otherwise to null for a reference-typed property or to zero for a value
                        // type.
                        target = node.Target;
                        pi = target.GetType().GetProperty(PrintSettingsValue.Property);
                        attrs = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
                        if (attrs.Length != 0)
                        {
                            pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                        }
                        else
                        {
                            pi.SetValue(target, pi.PropertyType.IsValueType ? Activator.CreateInstance(pi.PropertyType) : null);
                        }
                    }
                return null;
            }

            internal static readonly PrintSettingsWidgetSetter<T> Instance = new PrintSettingsWidgetSetter<T>();
        }


        /// <summary>
        /// Writes PageCount from its encoded form, or resets it when the attribute is removed.
        /// </summary>
        [Serializable]
        internal sealed class PageCountUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal PageCountUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {

                // The cast keeps the low 32 bits in the default unchecked context, so 5UL becomes
                // 5 and 4294967297UL becomes 1. The Some or None state of the input is carried
                // over unchanged.
                FSharpValueOption<int> cvalue1 = newValueOpt.IsSome ? FSharpValueOption<int>.NewValueSome((int)newValueOpt.Value) : FSharpValueOption<int>.ValueNone;
                object target = node.Target;

                // A present value is written through the int binding. An absent one falls back to
                // the DefaultValueAttribute value, or to 0 for an int property that has none.
                if (cvalue1.IsSome)
                {
                    PageCountValue.SetValue(target, cvalue1.Value);
                }
                else
                {
                    PropertyInfo pi = target.GetType().GetProperty(PageCountValue.Property);
                    object[] attrs = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (attrs.Length != 0)
                    {
                        pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else
                    {
                        pi.SetValue(target, pi.PropertyType.IsValueType ? Activator.CreateInstance(pi.PropertyType) : null);
                    }
                }
                return null;
            }

            internal static readonly PageCountUpdater Instance = new PageCountUpdater();
        }


        /// <summary>
        /// Never looks at either function and always returns Different, so each comparison leads to
        /// PrintingUpdater unsubscribing the old delegate and subscribing a new one.
        /// </summary>
        [Serializable]
        internal sealed class PrintingComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal PrintingComparer()
            {
            }

            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> oldValue, FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> newValue)
            {
                return ScalarAttributeComparison.Different;
            }

            internal static readonly PrintingComparer Instance = new PrintingComparer();
        }


        /// <summary>
        /// Captures one document so the event wrapper built by CreateEvent can add a delegate to
        /// that document's Printing event.
        /// </summary>
        [Serializable]
        internal sealed class PrintingAddHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PrintDocument eventTarget;

            [DebuggerNonUserCode]
            internal PrintingAddHandler(global::Eto.Forms.PrintDocument eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                // Adds the exact delegate instance it receives; the updater stores that same
                // instance so it can be removed later.
                eventTarget.Printing += eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Counterpart of PrintingAddHandler for the same document.
        /// </summary>
        [Serializable]
        internal sealed class PrintingRemoveHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PrintDocument eventTarget;

            [DebuggerNonUserCode]
            internal PrintingRemoveHandler(global::Eto.Forms.PrintDocument eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                // Delegate removal only detaches a delegate equal to one that was added. This is
                // why the updater passes the stored instance, not a new wrapper around the same
                // function.
                eventTarget.Printing -= eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Adapts a curried F# function of sender and args to the two-argument EventHandler shape.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilerGenerated]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class PrintingCallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

            public PrintingCallbackInvoker(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object delegateArg0, EventArgs delegateArg1)
            {
                // InvokeFast applies both arguments in one call when the function supports it, and
                // otherwise applies them one at a time.
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
            }
        }


        /// <summary>
        /// Turns an F# callback into an EventHandler for the event wrapper built by CreateEvent;
        /// the updater below gives that wrapper ready-made EventHandler delegates instead.
        /// </summary>
        [Serializable]
        internal sealed class PrintingDelegateFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal PrintingDelegateFactory()
            {
            }

            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                PrintingCallbackInvoker invoker = new PrintingCallbackInvoker(callback);
                return invoker.Invoke;
            }

            internal static readonly PrintingDelegateFactory Instance = new PrintingDelegateFactory();
        }


        /// <summary>
        /// Closure over the node and the user's function; the delegate made from its Invoke is both
        /// the delegate subscribed to the event and the one kept in the node's handler store.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilerGenerated]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class PrintingDispatcher
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> fn;

            public PrintingDispatcher(IViewNode node, FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }

            /// <summary>
            /// Ignores sender and passes node.Target cast to PrintDocument, so the function
            /// receives the node's own document. The message it returns is handed to
            /// Dispatcher.dispatch with the node.
            /// </summary>
            internal void Invoke(object sender, EventArgs args)
            {
                Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.PrintDocument, EventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.PrintDocument)node.Target, args));
            }
        }


        /// <summary>
        /// Keeps the Printing subscription in step with the attribute: it removes whatever was
        /// subscribed last time, then subscribes the new function if there is one. oldValueOpt is
        /// never read.
        /// </summary>
        [Serializable]
        internal sealed class PrintingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal PrintingUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                global::Eto.Forms.PrintDocument eventTarget = (global::Eto.Forms.PrintDocument)target;
                // Builds a fresh event wrapper around this document's Printing event on each call.
                // The wrapper keeps no subscriptions of its own, only the add and remove closures
                // for this target.
                IEvent<EventHandler<EventArgs>, EventArgs> printingEvent = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new PrintingAddHandler(eventTarget), new PrintingRemoveHandler(eventTarget), PrintingDelegateFactory.Instance);

                // The handler store entry under "Printing" holds the delegate subscribed by the
                // previous update. Removing it first keeps this attribute to at most one
                // subscription on the document.
                FSharpValueOption<EventHandler<EventArgs>> oldEventValue = node.TryGetHandler<EventHandler<EventArgs>>("Printing");
                if (oldEventValue.IsSome)
                {
                    printingEvent.RemoveHandler(oldEventValue.Value);
                }

                // The stored instance is exactly the one subscribed, and it is what the next call
                // removes. For example, update A subscribes dA and stores it; update B removes dA,
                // then stores and subscribes dB.
                if (newValueOpt.IsSome)
                {
                    FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> fn = newValueOpt.Value;
                    EventHandler<EventArgs> handler = new PrintingDispatcher(node, fn).Invoke;
                    node.SetHandler("Printing", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    printingEvent.AddHandler(handler);
                }
                else
                {
                    // The previous delegate was already detached above, so removing the attribute
                    // only has to clear the stored entry.
                    node.SetHandler("Printing", FSharpValueOption<object>.ValueNone);
                }
                return null;
            }

            internal static readonly PrintingUpdater Instance = new PrintingUpdater();
        }


        /// <summary>
        /// Like PrintingComparer, it always reports Different, so every Printed update
        /// resubscribes.
        /// </summary>
        [Serializable]
        internal sealed class PrintedComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal PrintedComparer()
            {
            }

            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> oldValue, FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> newValue)
            {
                return ScalarAttributeComparison.Different;
            }

            internal static readonly PrintedComparer Instance = new PrintedComparer();
        }


        /// <summary>
        /// Adds a delegate to the captured document's Printed event on behalf of the event wrapper.
        /// </summary>
        [Serializable]
        internal sealed class PrintedAddHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PrintDocument eventTarget;

            [DebuggerNonUserCode]
            internal PrintedAddHandler(global::Eto.Forms.PrintDocument eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.Printed += eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Removes a delegate from the captured document's Printed event; only a delegate equal to
        /// one that was added is detached.
        /// </summary>
        [Serializable]
        internal sealed class PrintedRemoveHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PrintDocument eventTarget;

            [DebuggerNonUserCode]
            internal PrintedRemoveHandler(global::Eto.Forms.PrintDocument eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.Printed -= eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Adapts a curried F# callback of sender and args to an EventHandler for the Printed event
        /// wrapper.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilerGenerated]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class PrintedCallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

            public PrintedCallbackInvoker(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object delegateArg0, EventArgs delegateArg1)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
            }
        }


        /// <summary>
        /// Wraps an F# callback in PrintedCallbackInvoker and returns its Invoke as an EventHandler
        /// for the event wrapper.
        /// </summary>
        [Serializable]
        internal sealed class PrintedDelegateFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal PrintedDelegateFactory()
            {
            }

            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                PrintedCallbackInvoker invoker = new PrintedCallbackInvoker(callback);
                return invoker.Invoke;
            }

            internal static readonly PrintedDelegateFactory Instance = new PrintedDelegateFactory();
        }


        /// <summary>
        /// Holds the node and the user's Printed function. The node's current Target is read when
        /// the event fires, not when the dispatcher is created.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilerGenerated]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class PrintedDispatcher
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> fn;

            public PrintedDispatcher(IViewNode node, FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }

            internal void Invoke(object sender, EventArgs args)
            {
                // The document passed to the function comes from node.Target, not from sender; the
                // returned message goes to Dispatcher.dispatch with the node.
                Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.PrintDocument, EventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.PrintDocument)node.Target, args));
            }
        }


        /// <summary>
        /// Same remove-then-store-then-subscribe sequence as PrintingUpdater, keyed by "Printed" in
        /// the node's handler store.
        /// </summary>
        [Serializable]
        internal sealed class PrintedUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal PrintedUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                global::Eto.Forms.PrintDocument eventTarget = (global::Eto.Forms.PrintDocument)target;
                IEvent<EventHandler<EventArgs>, EventArgs> printedEvent = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new PrintedAddHandler(eventTarget), new PrintedRemoveHandler(eventTarget), PrintedDelegateFactory.Instance);

                // The key "Printed" must match the one used by SetHandler below, or the previous
                // delegate would never be found and removed.
                FSharpValueOption<EventHandler<EventArgs>> oldEventValue = node.TryGetHandler<EventHandler<EventArgs>>("Printed");
                if (oldEventValue.IsSome)
                {
                    printedEvent.RemoveHandler(oldEventValue.Value);
                }

                if (newValueOpt.IsSome)
                {
                    FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<EventArgs, object>> fn = newValueOpt.Value;
                    EventHandler<EventArgs> handler = new PrintedDispatcher(node, fn).Invoke;
                    node.SetHandler("Printed", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    printedEvent.AddHandler(handler);
                }
                else
                {
                    // Clears the stored entry; the old delegate, if any, was removed just above.
                    node.SetHandler("Printed", FSharpValueOption<object>.ValueNone);
                }
                return null;
            }

            internal static readonly PrintedUpdater Instance = new PrintedUpdater();
        }


        /// <summary>
        /// Always reports Different, so every PrintPage update replaces the subscription.
        /// </summary>
        [Serializable]
        internal sealed class PrintPageComparer : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>>, FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal PrintPageComparer()
            {
            }

            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>> oldValue, FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>> newValue)
            {
                return ScalarAttributeComparison.Different;
            }

            internal static readonly PrintPageComparer Instance = new PrintPageComparer();
        }


        /// <summary>
        /// Adds a PrintPageEventArgs-typed delegate to the captured document's PrintPage event.
        /// </summary>
        [Serializable]
        internal sealed class PrintPageAddHandler : FSharpFunc<EventHandler<global::Eto.Forms.PrintPageEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PrintDocument eventTarget;

            [DebuggerNonUserCode]
            internal PrintPageAddHandler(global::Eto.Forms.PrintDocument eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<global::Eto.Forms.PrintPageEventArgs> eventDelegate)
            {
                eventTarget.PrintPage += eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Removes a delegate from the captured document's PrintPage event; only a delegate equal
        /// to one that was added is detached.
        /// </summary>
        [Serializable]
        internal sealed class PrintPageRemoveHandler : FSharpFunc<EventHandler<global::Eto.Forms.PrintPageEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PrintDocument eventTarget;

            [DebuggerNonUserCode]
            internal PrintPageRemoveHandler(global::Eto.Forms.PrintDocument eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<global::Eto.Forms.PrintPageEventArgs> eventDelegate)
            {
                eventTarget.PrintPage -= eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Adapts a curried F# callback of sender and PrintPageEventArgs to the EventHandler shape
        /// used by PrintPage.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilerGenerated]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class PrintPageCallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, Unit>> callback;

            public PrintPageCallbackInvoker(FSharpFunc<object, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object delegateArg0, global::Eto.Forms.PrintPageEventArgs delegateArg1)
            {
                FSharpFunc<object, global::Eto.Forms.PrintPageEventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
            }
        }


        /// <summary>
        /// Wraps an F# callback in PrintPageCallbackInvoker for the PrintPage event wrapper.
        /// </summary>
        [Serializable]
        internal sealed class PrintPageDelegateFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, Unit>>, EventHandler<global::Eto.Forms.PrintPageEventArgs>>
        {
            [DebuggerNonUserCode]
            internal PrintPageDelegateFactory()
            {
            }

            public override EventHandler<global::Eto.Forms.PrintPageEventArgs> Invoke(FSharpFunc<object, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, Unit>> callback)
            {
                PrintPageCallbackInvoker invoker = new PrintPageCallbackInvoker(callback);
                return invoker.Invoke;
            }

            internal static readonly PrintPageDelegateFactory Instance = new PrintPageDelegateFactory();
        }


        /// <summary>
        /// Holds the node and the user's PrintPage function; its Invoke is the delegate that gets
        /// subscribed and stored.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilerGenerated]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class PrintPageDispatcher
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>> fn;

            public PrintPageDispatcher(IViewNode node, FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }

            internal void Invoke(object sender, global::Eto.Forms.PrintPageEventArgs args)
            {
                // Passes the PrintPageEventArgs from the event unchanged to the function, together
                // with the node's document, and dispatches the resulting message through the node.
                Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.PrintDocument, global::Eto.Forms.PrintPageEventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.PrintDocument)node.Target, args));
            }
        }


        /// <summary>
        /// Keeps the PrintPage subscription in step with the attribute; it follows the same order
        /// as the other two event updaters but uses PrintPageEventArgs delegate types.
        /// </summary>
        [Serializable]
        internal sealed class PrintPageUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal PrintPageUpdater()
            {
            }

            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>>> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                global::Eto.Forms.PrintDocument eventTarget = (global::Eto.Forms.PrintDocument)target;
                IEvent<EventHandler<global::Eto.Forms.PrintPageEventArgs>, global::Eto.Forms.PrintPageEventArgs> printPageEvent = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<global::Eto.Forms.PrintPageEventArgs>, global::Eto.Forms.PrintPageEventArgs>(new PrintPageAddHandler(eventTarget), new PrintPageRemoveHandler(eventTarget), PrintPageDelegateFactory.Instance);

                // Reads the delegate left by the previous update under "PrintPage" so it can be
                // detached before a new one is added.
                FSharpValueOption<EventHandler<global::Eto.Forms.PrintPageEventArgs>> oldEventValue = node.TryGetHandler<EventHandler<global::Eto.Forms.PrintPageEventArgs>>("PrintPage");
                if (oldEventValue.IsSome)
                {
                    printPageEvent.RemoveHandler(oldEventValue.Value);
                }

                if (newValueOpt.IsSome)
                {
                    FSharpFunc<global::Eto.Forms.PrintDocument, FSharpFunc<global::Eto.Forms.PrintPageEventArgs, object>> fn = newValueOpt.Value;
                    // A new dispatcher is created on every update, so the stored delegate is
                    // always the one just subscribed, never one from an earlier update.
                    EventHandler<global::Eto.Forms.PrintPageEventArgs> handler = new PrintPageDispatcher(node, fn).Invoke;
                    node.SetHandler("PrintPage", FSharpValueOption<EventHandler<global::Eto.Forms.PrintPageEventArgs>>.NewValueSome(handler));
                    printPageEvent.AddHandler(handler);
                }
                else
                {
                    // With no new function, only the stored entry needs clearing, because the
                    // previous delegate is already detached.
                    node.SetHandler("PrintPage", FSharpValueOption<object>.ValueNone);
                }
                return null;
            }

            internal static readonly PrintPageUpdater Instance = new PrintPageUpdater();
        }
    }
}
