/*
 * Builds a Fabulous widget description for an Eto EnumCheckBoxList from optional F#-style
 * arguments. The entry method hvy passes a scalar attribute list through one update per scalar
 * option. Each present option becomes, through a cached closure, an update that appends one keyed
 * attribute. Each absent option becomes an identity closure that returns the list unchanged. The
 * three child-builder options are mapped separately to widget attributes by compiling each
 * builder, and absent ones are dropped. Every nested closure class except AddValueHandler has no
 * instance state and is reused through its static Instance field.
 */
using System;
using System.Collections.Generic;
using Fabulous;
using StackAllocatedCollections.StackList;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
namespace Fabulous.Eto
{
    using AttributeUpdate = FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>;

    /// <summary>
    /// AutoOpen together with the Module mapping makes F# treat this static class as a module, so
    /// its members can be used once the Fabulous.Eto namespace is opened.
    /// </summary>
    [global::Microsoft.FSharp.Core.AutoOpenAttribute]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class EnumCheckBoxList1Builders
    {
        /// <summary>
        /// Each OptionalArgument parameter can be omitted by F# callers and then arrives as None.
        /// Parameter a feeds the content slot, b the context menu and c the cursor. Example: with
        /// only selectedValues and sortAlphabetically = true, the scalar list ends with two
        /// entries, the selected-values attribute and then the sort attribute encoded as 1, and the
        /// widget array is empty.
        /// </summary>
        public static WidgetBuilder<msg, IEnumCheckBoxList1> hvy<msg, contextMenu, content, cursor, T>([global::Microsoft.FSharp.Core.OptionalArgumentAttribute]FSharpOption<WidgetBuilder<msg, content>> a, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute]FSharpOption<global::System.Collections.Generic.IEnumerable<T>> selectedValues, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute]FSharpOption<bool> includeNoneFlag, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute]FSharpOption<global::System.Func<object, string>> getText, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute]FSharpOption<bool> sortAlphabetically, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute]FSharpOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, msg>>> onAddValue, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute]FSharpOption<WidgetBuilder<msg, contextMenu>> b, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute]FSharpOption<WidgetBuilder<msg, cursor>> c)
        where contextMenu : IContextMenu
        where content : IControl
        where cursor : ICursor
        where T : struct
        {
            // The widget key is obtained for the concrete enum type T, since the widget type is
            // generic over it.
            int widgetKey = EnumCheckBoxList1.WidgetKey<T>();
            // Each step below reassigns scalars with the list that the chosen update returns, so
            // the steps must run in sequence on the latest list.
            StackList<ScalarAttribute> scalars = StackList<ScalarAttribute>.empty();

            // Map turns Some value into a partially applied adder. DefaultValue supplies the
            // identity closure for None, and Invoke applies whichever update was chosen to the
            // current list. So None adds nothing and Some appends exactly one attribute.
            scalars = OptionModule.DefaultValue<AttributeUpdate>(
                SelectedValuesIdentity.Instance,
                OptionModule.Map<IEnumerable<T>, AttributeUpdate>(AddSelectedValues<T>.Instance, selectedValues)).Invoke(scalars);
            // Some false still appends an attribute, encoded as 0. This differs from None, which
            // leaves the flag out of the list entirely.
            scalars = OptionModule.DefaultValue<AttributeUpdate>(
                IncludeNoneFlagIdentity.Instance,
                OptionModule.Map<bool, AttributeUpdate>(AddIncludeNoneFlag.Instance, includeNoneFlag)).Invoke(scalars);
            // The getText delegate is stored as given; this code does not call it.
            scalars = OptionModule.DefaultValue<AttributeUpdate>(
                GetTextIdentity.Instance,
                OptionModule.Map<Func<object, string>, AttributeUpdate>(AddGetText.Instance, getText)).Invoke(scalars);
            // Same pattern as the none-flag: Some true appends an attribute encoded as 1, Some
            // false one encoded as 0, and None appends nothing.
            scalars = OptionModule.DefaultValue<AttributeUpdate>(
                SortAlphabeticallyIdentity.Instance,
                OptionModule.Map<bool, AttributeUpdate>(AddSortAlphabetically.Instance, sortAlphabetically)).Invoke(scalars);
            // The caller's curried handler is not stored directly. AddOnAddValue wraps it so the
            // attribute holds a function that returns object.
            scalars = OptionModule.DefaultValue<AttributeUpdate>(
                OnAddValueIdentity.Instance,
                OptionModule.Map<FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, msg>>, AttributeUpdate>(AddOnAddValue<msg, T>.Instance, onAddValue)).Invoke(scalars);

            // The array is in the order context menu, content, cursor, which is not the parameter
            // order a, b, c. The filtered widget attributes keep this order.
            FSharpOption<WidgetAttribute>[] widgets = new FSharpOption<WidgetAttribute>[]
            {
                OptionModule.Map<WidgetBuilder<msg, contextMenu>, WidgetAttribute>(ContextMenuAttribute<msg, contextMenu>.Instance, b),
                OptionModule.Map<WidgetBuilder<msg, content>, WidgetAttribute>(ContentAttribute<msg, content>.Instance, a),
                OptionModule.Map<WidgetBuilder<msg, cursor>, WidgetAttribute>(CursorAttribute<msg, cursor>.Instance, c)
            };
            // Choose with an identity selector keeps the Some payloads and drops the Nones,
            // leaving 0 to 3 entries. With only c given, the result is the single cursor
            // attribute.
            WidgetAttribute[] presentWidgets = ArrayModule.Choose<FSharpOption<WidgetAttribute>, WidgetAttribute>(ChooseIdentity.Instance, widgets);

            // Widget attributes are always passed as ValueSome, even when the array is empty.
            // Widget collection attributes are always ValueNone for this builder.
            return new WidgetBuilder<msg, IEnumCheckBoxList1>(widgetKey, new global::System.ValueTuple<StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(scalars, FSharpValueOption<WidgetAttribute[]>.NewValueSome(presentWidgets), FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
        /// <summary>
        /// Used by hvy as the fallback update when selectedValues is None; it returns the list
        /// untouched.
        /// </summary>
        [System.Serializable]
        internal sealed class SelectedValuesIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal SelectedValuesIdentity()
            {
            }
            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
            {
                return x;
            }
            /// <summary>
            /// One shared instance is enough because the closure holds no state.
            /// </summary>
            internal static readonly EnumCheckBoxList1Builders.SelectedValuesIdentity Instance = new EnumCheckBoxList1Builders.SelectedValuesIdentity();
        }
        /// <summary>
        /// Two-argument closure. Map in hvy supplies only the enumerable and gets back a closure
        /// that waits for the list, which the later Invoke on the update then provides.
        /// </summary>
        [System.Serializable]
        internal sealed class AddSelectedValues<T> : OptimizedClosures.FSharpFunc<IEnumerable<T>, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            // SelectedValues registers a new attribute at each call: one for each enum type keeps
            // the key from one render to the next.
            private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<T>> Definition = EnumCheckBoxList1.SelectedValues<T>();
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddSelectedValues()
            {
            }
            public override StackList<ScalarAttribute> Invoke(IEnumerable<T> param, StackList<ScalarAttribute> stackList)
            {
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<T>> definition = Definition;
                // The enumerable goes into the attribute's object value with 0 in the numeric
                // slot. This code does not enumerate it.
                return StackList<ScalarAttribute>.@add(ref stackList, new ScalarAttribute(definition.Key, param, 0ul));
            }
            internal static readonly EnumCheckBoxList1Builders.AddSelectedValues<T> Instance = new EnumCheckBoxList1Builders.AddSelectedValues<T>();
        }
        /// <summary>
        /// Fallback update for a None includeNoneFlag; it adds no attribute.
        /// </summary>
        [System.Serializable]
        internal sealed class IncludeNoneFlagIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal IncludeNoneFlagIdentity()
            {
            }
            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
            {
                return x;
            }
            internal static readonly EnumCheckBoxList1Builders.IncludeNoneFlagIdentity Instance = new EnumCheckBoxList1Builders.IncludeNoneFlagIdentity();
        }
        [System.Serializable]
        internal sealed class AddIncludeNoneFlag : OptimizedClosures.FSharpFunc<bool, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddIncludeNoneFlag()
            {
            }
            public override StackList<ScalarAttribute> Invoke(bool param, StackList<ScalarAttribute> stackList)
            {
                ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> definition = EnumCheckBoxList1.IncludeNoneFlag;
                // Booleans are packed into the numeric slot: true becomes 1 and false 0. The
                // object value is left null.
                ulong encoded = param ? 1ul : 0ul;
                return StackList<ScalarAttribute>.@add(ref stackList, new ScalarAttribute(definition.Key, null, encoded));
            }
            internal static readonly EnumCheckBoxList1Builders.AddIncludeNoneFlag Instance = new EnumCheckBoxList1Builders.AddIncludeNoneFlag();
        }
        /// <summary>
        /// Fallback update for a None getText; the list passes through unchanged.
        /// </summary>
        [System.Serializable]
        internal sealed class GetTextIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal GetTextIdentity()
            {
            }
            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
            {
                return x;
            }
            internal static readonly EnumCheckBoxList1Builders.GetTextIdentity Instance = new EnumCheckBoxList1Builders.GetTextIdentity();
        }
        [System.Serializable]
        internal sealed class AddGetText : OptimizedClosures.FSharpFunc<Func<object, string>, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddGetText()
            {
            }
            public override StackList<ScalarAttribute> Invoke(Func<object, string> param, StackList<ScalarAttribute> stackList)
            {
                // The definition is requested with object as its type argument, matching the
                // Func<object, string> that callers supply.
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Func<object, string>> definition = EnumCheckBoxList1.GetText<object>();
                return StackList<ScalarAttribute>.@add(ref stackList, new ScalarAttribute(definition.Key, param, 0ul));
            }
            internal static readonly EnumCheckBoxList1Builders.AddGetText Instance = new EnumCheckBoxList1Builders.AddGetText();
        }
        /// <summary>
        /// Fallback update for a None sortAlphabetically.
        /// </summary>
        [System.Serializable]
        internal sealed class SortAlphabeticallyIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal SortAlphabeticallyIdentity()
            {
            }
            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
            {
                return x;
            }
            internal static readonly EnumCheckBoxList1Builders.SortAlphabeticallyIdentity Instance = new EnumCheckBoxList1Builders.SortAlphabeticallyIdentity();
        }
        [System.Serializable]
        internal sealed class AddSortAlphabetically : OptimizedClosures.FSharpFunc<bool, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddSortAlphabetically()
            {
            }
            public override StackList<ScalarAttribute> Invoke(bool param, StackList<ScalarAttribute> stackList)
            {
                // Encoded the same way as the none-flag, so true is stored as 1 and false as 0.
                ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> definition = EnumCheckBoxList1.SortAlphabetically;
                ulong encoded = param ? 1ul : 0ul;
                return StackList<ScalarAttribute>.@add(ref stackList, new ScalarAttribute(definition.Key, null, encoded));
            }
            internal static readonly EnumCheckBoxList1Builders.AddSortAlphabetically Instance = new EnumCheckBoxList1Builders.AddSortAlphabetically();
        }
        /// <summary>
        /// Fallback update for a None onAddValue, so no AddValue attribute is appended.
        /// </summary>
        [System.Serializable]
        internal sealed class OnAddValueIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal OnAddValueIdentity()
            {
            }
            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
            {
                return x;
            }
            internal static readonly EnumCheckBoxList1Builders.OnAddValueIdentity Instance = new EnumCheckBoxList1Builders.OnAddValueIdentity();
        }
        /// <summary>
        /// Adapts the caller's curried handler, which returns msg, to the shape the AddValue
        /// definition stores, which returns object. Unlike the other closures it carries state, the
        /// captured handler, so it has no shared Instance and one is created for each wrapped
        /// handler.
        /// </summary>
        [global::System.Serializable]
        internal sealed class AddValueHandler<msg, T> : OptimizedClosures.FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, global::Eto.Forms.AddValueEventArgs<T>, object>
            where T : struct
        {
            /// <summary>
            /// The caller's handler, captured at construction and invoked on every call.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, msg>> param;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddValueHandler(global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, msg>> param)
            {
                this.param = param;
            }
            public override object Invoke(global::Eto.Forms.EnumCheckBoxList<T> a, global::Eto.Forms.AddValueEventArgs<T> b)
            {
                // InvokeFast passes both arguments to the curried function, using its two-argument
                // form when the function provides one. The msg result is returned as object, so a
                // value-type msg is boxed.
                return FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, global::Eto.Forms.AddValueEventArgs<T>>.InvokeFast<msg>(param, a, b);
            }
        }
        /// <summary>
        /// Closure that Map in hvy partially applies with the caller's handler. It then appends the
        /// wrapped handler as the AddValue attribute.
        /// </summary>
        [global::System.Serializable]
        internal sealed class AddOnAddValue<msg, T> : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, msg>>, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
            where T : struct
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal AddOnAddValue()
            {
            }
            public override StackList<ScalarAttribute> Invoke(FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, msg>> param, StackList<ScalarAttribute> stackList)
            {
                // The definition is taken with the list's enum type T, as the handler is.
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, object>>> definition = EnumCheckBoxList1.AddValue<T>();
                // A new wrapper is built around param on each call, so each built widget gets its
                // own handler object.
                FSharpFunc<global::Eto.Forms.EnumCheckBoxList<T>, FSharpFunc<global::Eto.Forms.AddValueEventArgs<T>, object>> handler = new EnumCheckBoxList1Builders.AddValueHandler<msg, T>(param);
                // The wrapper, not the caller's function, is what the attribute's object value
                // holds, with 0 in the numeric slot.
                return StackList<ScalarAttribute>.@add(ref stackList, new ScalarAttribute(definition.Key, handler, 0ul));
            }
            internal static readonly EnumCheckBoxList1Builders.AddOnAddValue<msg, T> Instance = new EnumCheckBoxList1Builders.AddOnAddValue<msg, T>();
        }
        /// <summary>
        /// Selector for ArrayModule.Choose in hvy. Returning the option as it is keeps Some entries
        /// and drops None ones.
        /// </summary>
        [System.Serializable]
        internal sealed class ChooseIdentity : FSharpFunc<FSharpOption<WidgetAttribute>, FSharpOption<WidgetAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ChooseIdentity()
            {
            }
            public override FSharpOption<WidgetAttribute> Invoke(FSharpOption<WidgetAttribute> x)
            {
                return x;
            }
            internal static readonly EnumCheckBoxList1Builders.ChooseIdentity Instance = new EnumCheckBoxList1Builders.ChooseIdentity();
        }
        /// <summary>
        /// Maps the context-menu child builder, parameter b of hvy, to a widget attribute under the
        /// Panel context-menu key.
        /// </summary>
        [System.Serializable]
        internal sealed class ContextMenuAttribute<msg, contextMenu> : FSharpFunc<WidgetBuilder<msg, contextMenu>, WidgetAttribute>
        where contextMenu : IContextMenu
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ContextMenuAttribute()
            {
            }
            public override WidgetAttribute Invoke(WidgetBuilder<msg, contextMenu> value)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.ContextMenu;
                // Compile turns the child builder into a widget value here, so the child is
                // compiled when hvy builds the parent.
                return new WidgetAttribute(definition.Key, value.Compile());
            }
            internal static readonly EnumCheckBoxList1Builders.ContextMenuAttribute<msg, contextMenu> Instance = new EnumCheckBoxList1Builders.ContextMenuAttribute<msg, contextMenu>();
        }
        /// <summary>
        /// Maps the content child builder, parameter a of hvy, to a widget attribute under the
        /// Panel content key.
        /// </summary>
        [System.Serializable]
        internal sealed class ContentAttribute<msg, content> : FSharpFunc<WidgetBuilder<msg, content>, WidgetAttribute>
        where content : IControl
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ContentAttribute()
            {
            }
            public override WidgetAttribute Invoke(WidgetBuilder<msg, content> value)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.Content;
                return new WidgetAttribute(definition.Key, value.Compile());
            }
            internal static readonly EnumCheckBoxList1Builders.ContentAttribute<msg, content> Instance = new EnumCheckBoxList1Builders.ContentAttribute<msg, content>();
        }
        /// <summary>
        /// Maps the cursor builder, parameter c of hvy, to a widget attribute.
        /// </summary>
        [System.Serializable]
        internal sealed class CursorAttribute<msg, cursor> : FSharpFunc<WidgetBuilder<msg, cursor>, WidgetAttribute>
        where cursor : ICursor
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal CursorAttribute()
            {
            }
            public override WidgetAttribute Invoke(WidgetBuilder<msg, cursor> value)
            {
                // The cursor uses a Control-level definition, while content and the context menu
                // use Panel definitions.
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Control.Cursor;
                return new WidgetAttribute(definition.Key, value.Compile());
            }
            internal static readonly EnumCheckBoxList1Builders.CursorAttribute<msg, cursor> Instance = new EnumCheckBoxList1Builders.CursorAttribute<msg, cursor>();
        }
    }
}
