/*
 * Builds the Fabulous widget description for an Eto enum radio button list over the enum type T.
 * CreateEnumRadioButtonList1 passes each optional scalar argument through a pair of function
 * objects. When the option holds a value, an Add… object appends a ScalarAttribute to the stack
 * list; when it is None, the matching No… object returns the list unchanged. Child widgets go
 * through Map… objects that compile each builder into a WidgetAttribute, and ChooseAttribute drops
 * the absent ones. Each function object is a shared Instance created by its static constructor, so
 * AddOnAddValue is the only step that creates a new function object per call, to wrap the caller's
 * handler.
 */
using Fabulous;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using StackAllocatedCollections.StackList;

namespace Fabulous.Eto
{
    [AutoOpen]
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class EnumRadioButtonList1Builders
    {
        /// <summary>
        /// Every argument is optional. Omitted scalars are not written, and omitted child widgets
        /// produce no widget attribute. The add-value handler is typed for
        /// EnumRadioButtonList&lt;T&gt; of the enum type T, matching the AddValue&lt;T&gt; definition.
        /// </summary>
        public static WidgetBuilder<msg, IEnumRadioButtonList1> CreateEnumRadioButtonList1<msg, contextMenu, content, cursor, T>([OptionalArgument] FSharpOption<WidgetBuilder<msg, content>> contentWidget, [OptionalArgument] FSharpOption<object> selectedValue, [OptionalArgument] FSharpOption<Func<object, string>> getText, [OptionalArgument] FSharpOption<bool> sortAlphabetically, [OptionalArgument] FSharpOption<FSharpFunc<global::Eto.Forms.EnumRadioButtonList<T>,FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>,msg>>> onAddValue, [OptionalArgument] FSharpOption<WidgetBuilder<msg, contextMenu>> contextMenuWidget, [OptionalArgument] FSharpOption<WidgetBuilder<msg, cursor>> cursorWidget)
            where contextMenu : IContextMenu
            where content : IControl
            where cursor : ICursor
            where T : struct
        {
            // The widget key is requested with the enum type T as its type argument, so the key
            // lookup can depend on which enum the list is built over.
            int widgetKey = EnumRadioButtonList1.WidgetKey<T>();

            // Map turns Some value into an Add function partially applied to that value, which
            // then waits for the list. DefaultValue substitutes the identity No function when the
            // option is None. The result is then invoked on the list: selectedValue = None leaves
            // the empty list empty, while Some x yields a one-element list.
            StackList<ScalarAttribute> attributes = OptionModule.DefaultValue(NoSelectedValue.Instance, OptionModule.Map(AddSelectedValue.Instance, selectedValue))
                .Invoke(StackList<ScalarAttribute>.empty());
            // Each step receives the list produced by the previous one, so attributes are appended
            // in the fixed order selectedValue, getText, sortAlphabetically, onAddValue, whatever
            // order the caller names the arguments in.
            StackList<ScalarAttribute> attributes1 = OptionModule.DefaultValue(NoGetText.Instance, OptionModule.Map(AddGetText.Instance, getText))
                .Invoke(attributes);
            StackList<ScalarAttribute> attributes2 = OptionModule.DefaultValue(NoSortAlphabetically.Instance, OptionModule.Map(AddSortAlphabetically.Instance, sortAlphabetically))
                .Invoke(attributes1);
            // The onAddValue step runs inline as the last scalar step. Widget attributes are
            // always wrapped in ValueSome, even when all three child options are None and the
            // chosen array is empty. The entries are ordered context menu, content, cursor.
            // Collection attributes are always ValueNone because the builder accepts no child
            // collections.
            return new WidgetBuilder<msg, IEnumRadioButtonList1>(widgetKey, new ValueTuple<StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(OptionModule.DefaultValue(NoOnAddValue.Instance, OptionModule.Map(AddOnAddValue<msg, T>.Instance, onAddValue)).Invoke(attributes2), FSharpValueOption<WidgetAttribute[]>.NewValueSome(ArrayModule.Choose(ChooseAttribute.Instance, new FSharpOption<WidgetAttribute>[]
            {
                OptionModule.Map(MapContextMenu<msg, contextMenu>.Instance, contextMenuWidget), 
                OptionModule.Map(MapContent<msg, content>.Instance, contentWidget), 
                OptionModule.Map(MapCursor<msg, cursor>.Instance, cursorWidget)
            })), FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }

        /// <summary>
        /// Identity step used when selectedValue is None, so the chain keeps the same list and
        /// writes nothing for this property.
        /// </summary>
        [Serializable]
        internal sealed class NoSelectedValue : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            /// <summary>
            /// Singleton built once by the static constructor. The builder hands this same object
            /// to DefaultValue on every call instead of allocating one.
            /// </summary>
            internal static readonly NoSelectedValue Instance;

            [DebuggerNonUserCode]
            static NoSelectedValue()
            {
                Instance = new NoSelectedValue();
            }

            [DebuggerNonUserCode]
            internal NoSelectedValue()
            {
            }

            [DebuggerNonUserCode]
            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
            {
                return x;
            }
        }

        /// <summary>
        /// Two-argument function. Map supplies the option's value first, which yields a partial
        /// application that later receives the list from the chain.
        /// </summary>
        [Serializable]
        internal sealed class AddSelectedValue : OptimizedClosures.FSharpFunc<object, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            internal static readonly AddSelectedValue Instance;

            [DebuggerNonUserCode]
            static AddSelectedValue()
            {
                Instance = new AddSelectedValue();
            }

            [DebuggerNonUserCode]
            internal AddSelectedValue()
            {
            }

            [DebuggerNonUserCode]
            public override StackList<ScalarAttribute> Invoke(object param, StackList<ScalarAttribute> stackList)
            {
                // The definition is fetched with object as its type argument, so the selected
                // value is stored untyped. Only the definition's Key is used to tag the attribute.
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<object> selectedValue = EnumRadioButtonList1.SelectedValue<object>();
                // The value goes into the object slot and 0 into the numeric slot. The list is
                // passed by ref, and the list returned by add becomes the input to the next step.
                return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(selectedValue.Key, param, 0UL));
            }
        }

        /// <summary>
        /// Identity step used when getText is None. It returns its input, as NoSelectedValue does.
        /// </summary>
        [Serializable]
        internal sealed class NoGetText : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            internal static readonly NoGetText Instance;

            [DebuggerNonUserCode]
            static NoGetText()
            {
                Instance = new NoGetText();
            }

            [DebuggerNonUserCode]
            internal NoGetText()
            {
            }

            [DebuggerNonUserCode]
            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
            {
                return x;
            }
        }

        /// <summary>
        /// Appends the caller's text function as a scalar attribute when getText is Some.
        /// </summary>
        [Serializable]
        internal sealed class AddGetText : OptimizedClosures.FSharpFunc<Func<object, string>, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            internal static readonly AddGetText Instance;

            [DebuggerNonUserCode]
            static AddGetText()
            {
                Instance = new AddGetText();
            }

            [DebuggerNonUserCode]
            internal AddGetText()
            {
            }

            [DebuggerNonUserCode]
            public override StackList<ScalarAttribute> Invoke(Func<object, string> param, StackList<ScalarAttribute> stackList)
            {
                // Also fetched with object. The function itself becomes the stored value, so it is
                // kept as given and not called here.
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Func<object, string>> getText = EnumRadioButtonList1.GetText<object>();
                return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(getText.Key, param, 0UL));
            }
        }

        /// <summary>
        /// Identity step used when sortAlphabetically is None, so no sort attribute is written at
        /// all. That is different from writing false.
        /// </summary>
        [Serializable]
        internal sealed class NoSortAlphabetically : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            internal static readonly NoSortAlphabetically Instance;

            [DebuggerNonUserCode]
            static NoSortAlphabetically()
            {
                Instance = new NoSortAlphabetically();
            }

            [DebuggerNonUserCode]
            internal NoSortAlphabetically()
            {
            }

            [DebuggerNonUserCode]
            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
            {
                return x;
            }
        }

        /// <summary>
        /// Appends the sort flag when sortAlphabetically is Some.
        /// </summary>
        [Serializable]
        internal sealed class AddSortAlphabetically : OptimizedClosures.FSharpFunc<bool, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            internal static readonly AddSortAlphabetically Instance;

            [DebuggerNonUserCode]
            static AddSortAlphabetically()
            {
                Instance = new AddSortAlphabetically();
            }

            [DebuggerNonUserCode]
            internal AddSortAlphabetically()
            {
            }

            [DebuggerNonUserCode]
            public override StackList<ScalarAttribute> Invoke(bool param, StackList<ScalarAttribute> stackList)
            {
                // This is a small-scalar definition read as a property. Its value travels in the
                // numeric slot instead of being stored as an object.
                ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> sortAlphabetically = EnumRadioButtonList1.SortAlphabetically;
                int key = sortAlphabetically.Key;
                // The bool is encoded as 1 for true and 0 for false. For example, Some false still
                // produces an attribute with encoded value 0, while None produces none.
                ulong encoded = param ? 1UL : 0UL;
                // The object slot is null because the whole value fits in the numeric slot.
                return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(key, null, 
                    encoded));
            }
        }

        /// <summary>
        /// Identity step used when onAddValue is None, so no add-value handler attribute is
        /// written.
        /// </summary>
        [Serializable]
        internal sealed class NoOnAddValue : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            internal static readonly NoOnAddValue Instance;

            [DebuggerNonUserCode]
            static NoOnAddValue()
            {
                Instance = new NoOnAddValue();
            }

            [DebuggerNonUserCode]
            internal NoOnAddValue()
            {
            }

            [DebuggerNonUserCode]
            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
            {
                return x;
            }
        }

        /// <summary>
        /// Adapts the caller's curried handler, which returns msg, into the object-returning shape
        /// that the AddValue definition stores. Invoke applies both arguments in one call through
        /// InvokeFast and returns the produced msg as object.
        /// </summary>
        [Serializable]
        internal sealed class AddValueHandler<msg, T> : OptimizedClosures.FSharpFunc<global::Eto.Forms.EnumRadioButtonList<T>, global::Eto.Forms.AddValueEventArgs<T>,
            object>
            where T : struct
        {
            /// <summary>
            /// The wrapped caller handler. The constructor sets it once, and every Invoke reads it.
            /// </summary>
            public FSharpFunc<global::Eto.Forms.EnumRadioButtonList<T>, FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, msg>> param;

            [DebuggerNonUserCode]
            internal AddValueHandler(FSharpFunc<global::Eto.Forms.EnumRadioButtonList<T>, FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, msg>> param)
            {
                this.param = param;
            }

            [DebuggerNonUserCode]
            public override object Invoke(global::Eto.Forms.EnumRadioButtonList<T> list, global::Eto.Forms.AddValueEventArgs<T> args)
            {
                // InvokeFast passes the list and the event args together instead of applying them
                // one at a time.
                return FSharpFunc<global::Eto.Forms.EnumRadioButtonList<T>, global::Eto.Forms.AddValueEventArgs<T>>.InvokeFast<msg>(param, list, args);
            }
        }

        /// <summary>
        /// Appends the add-value handler when onAddValue is Some. The handler is wrapped first so
        /// that its type matches the definition.
        /// </summary>
        [Serializable]
        internal sealed class AddOnAddValue<msg, T> : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.EnumRadioButtonList<T>,FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>,msg>>,
            StackList<ScalarAttribute>, StackList<ScalarAttribute>>
            where T : struct
        {
            /// <summary>
            /// Static fields of a generic class exist once per closed type, so there is one
            /// Instance for each combination of msg and T.
            /// </summary>
            internal static readonly AddOnAddValue<msg, T> Instance;

            [DebuggerNonUserCode]
            static AddOnAddValue()
            {
                Instance = new AddOnAddValue<msg, T>();
            }

            [DebuggerNonUserCode]
            internal AddOnAddValue()
            {
            }

            [DebuggerNonUserCode]
            public override StackList<ScalarAttribute> Invoke(FSharpFunc<global::Eto.Forms.EnumRadioButtonList<T>,FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>,msg>> param, StackList<ScalarAttribute> stackList)
            {
                // The definition is requested for T, the same enum type that the handler's list
                // and event args use.
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.EnumRadioButtonList<T>, FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, object>>> addValue = EnumRadioButtonList1.AddValue<T>();
                // A new adapter is created on every call because it holds this particular handler,
                // so it cannot be a shared instance like the other steps.
                FSharpFunc<global::Eto.Forms.EnumRadioButtonList<T>, FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, object>> handler = new EnumRadioButtonList1Builders.AddValueHandler<msg, T>(param);
                // The adapter, not the caller's original function, is what gets stored, with 0 in
                // the numeric slot.
                return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(addValue.Key, handler, 0UL));
            }
        }

        /// <summary>
        /// Identity chooser for ArrayModule.Choose. Some entries keep their value and None entries
        /// are dropped, so a missing child widget leaves no gap in the array.
        /// </summary>
        [Serializable]
        internal sealed class ChooseAttribute : FSharpFunc<FSharpOption<WidgetAttribute>, FSharpOption<WidgetAttribute>>
        {
            internal static readonly ChooseAttribute Instance;

            [DebuggerNonUserCode]
            static ChooseAttribute()
            {
                Instance = new ChooseAttribute();
            }

            [DebuggerNonUserCode]
            internal ChooseAttribute()
            {
            }

            [DebuggerNonUserCode]
            public override FSharpOption<WidgetAttribute> Invoke(FSharpOption<WidgetAttribute> x)
            {
                return x;
            }
        }

        /// <summary>
        /// Turns a context menu builder into a WidgetAttribute under Panel's ContextMenu definition
        /// key.
        /// </summary>
        [Serializable]
        internal sealed class MapContextMenu<msg, contextMenu> : FSharpFunc<WidgetBuilder<msg, contextMenu>, WidgetAttribute>
            where contextMenu : IContextMenu
        {
            internal static readonly MapContextMenu<msg, contextMenu> Instance;

            [DebuggerNonUserCode]
            static MapContextMenu()
            {
                Instance = new MapContextMenu<msg, contextMenu>();
            }

            [DebuggerNonUserCode]
            internal MapContextMenu()
            {
            }

            [DebuggerNonUserCode]
            public override WidgetAttribute Invoke(WidgetBuilder<msg, contextMenu> param)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.ContextMenu;
                // Compile runs when Map applies this function inside the builder, so each child
                // that is present is compiled while the parent is being built.
                return new WidgetAttribute(definition.Key, param.Compile());
            }
        }

        /// <summary>
        /// Stores the content child under Panel's Content definition key.
        /// </summary>
        [Serializable]
        internal sealed class MapContent<msg, content> : FSharpFunc<WidgetBuilder<msg, content>, WidgetAttribute>
            where content : IControl
        {
            internal static readonly MapContent<msg, content> Instance;

            [DebuggerNonUserCode]
            static MapContent()
            {
                Instance = new MapContent<msg, content>();
            }

            [DebuggerNonUserCode]
            internal MapContent()
            {
            }

            [DebuggerNonUserCode]
            public override WidgetAttribute Invoke(WidgetBuilder<msg, content> param)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.Content;
                // As with the context menu, the child builder is compiled immediately, and the
                // compiled result is the attribute's value.
                return new WidgetAttribute(definition.Key, param.Compile());
            }
        }

        /// <summary>
        /// Stores the cursor child as a widget attribute.
        /// </summary>
        [Serializable]
        internal sealed class MapCursor<msg, cursor> : FSharpFunc<WidgetBuilder<msg, cursor>, WidgetAttribute>
            where cursor : ICursor
        {
            internal static readonly MapCursor<msg, cursor> Instance;

            [DebuggerNonUserCode]
            static MapCursor()
            {
                Instance = new MapCursor<msg, cursor>();
            }

            [DebuggerNonUserCode]
            internal MapCursor()
            {
            }

            [DebuggerNonUserCode]
            public override WidgetAttribute Invoke(WidgetBuilder<msg, cursor> param)
            {
                // The cursor key comes from Control's definitions, unlike the other two children,
                // which use Panel's.
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Control.Cursor;
                return new WidgetAttribute(definition.Key, param.Compile());
            }
        }
    }
}
