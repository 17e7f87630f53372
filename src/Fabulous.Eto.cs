/*
 * Builds the description of a dynamic scrollable container widget from six optional settings. The
 * builder method starts from an empty stack list of scalar attributes and passes it through one
 * step per setting, in a fixed order: border, padding, spacing, visible, horizontal scale,
 * vertical scale. Each step uses a pair of shared function objects. When the F# option holds a
 * value, the "Add" function is partly applied to that value and appends one attribute; when it is
 * None, the matching "Default" function returns the list unchanged. The widget key, the finished
 * list and the DynamicTable.Rows definition then go into a CollectionBuilder.
 */
namespace Fabulous.Eto
{
    /// <summary>
    /// These attributes mark the class as an F# module that opens automatically, so F# code in this
    /// namespace can call DynamicScrollable without naming the module.
    /// </summary>
    [global::Microsoft.FSharp.Core.AutoOpen, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class DynamicScrollableBuilders
    {
        /// <summary>
        /// Each step works the same way: Option.Map turns Some v into a function that appends v's
        /// attribute, DefaultValue substitutes an identity function for None, and Invoke runs the
        /// chosen function on the current list. Each call's result feeds the next, so the
        /// attributes appear in parameter order, and only settings that were passed appear at all.
        /// For example, a border value plus visible = Some false gives two attributes (border, then
        /// visible with numeric value 0). Padding, spacing and scales add nothing. With every
        /// argument omitted, the empty list reaches the constructor unchanged.
        /// </summary>
        public static CollectionBuilder<msg, IDynamicScrollable, IControl> DynamicScrollable<msg>([global::Microsoft.FSharp.Core.OptionalArgument] global::Microsoft.FSharp.Core.FSharpOption<global::Eto.Forms.BorderType> border, [global::Microsoft.FSharp.Core.OptionalArgument] global::Microsoft.FSharp.Core.FSharpOption<global::System.Nullable<global::Eto.Drawing.Padding>> padding, [global::Microsoft.FSharp.Core.OptionalArgument] global::Microsoft.FSharp.Core.FSharpOption<global::System.Nullable<global::Eto.Drawing.Size>> spacing, [global::Microsoft.FSharp.Core.OptionalArgument] global::Microsoft.FSharp.Core.FSharpOption<bool> visible, [global::Microsoft.FSharp.Core.OptionalArgument] global::Microsoft.FSharp.Core.FSharpOption<global::System.Nullable<bool>> xScale, [global::Microsoft.FSharp.Core.OptionalArgument] global::Microsoft.FSharp.Core.FSharpOption<global::System.Nullable<bool>> yScale) { var widgetKey = global::Fabulous.Eto.DynamicScrollable.WidgetKey; StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> attributes; StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> withBorder; var empty = StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>.empty(); withBorder = global::Microsoft.FSharp.Core.OptionModule.DefaultValue<global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(BorderDefault.Instance, global::Microsoft.FSharp.Core.OptionModule.Map<global::Eto.Forms.BorderType, global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(AddBorder.Instance, border)).Invoke(empty); attributes = global::Microsoft.FSharp.Core.OptionModule.DefaultValue<global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(PaddingDefault.Instance, global::Microsoft.FSharp.Core.OptionModule.Map<global::System.Nullable<global::Eto.Drawing.Padding>, global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(AddPadding.Instance, padding)).Invoke(withBorder); attributes = global::Microsoft.FSharp.Core.OptionModule.DefaultValue<global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(SpacingDefault.Instance, global::Microsoft.FSharp.Core.OptionModule.Map<global::System.Nullable<global::Eto.Drawing.Size>, global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(AddSpacing.Instance, spacing)).Invoke(attributes); attributes = global::Microsoft.FSharp.Core.OptionModule.DefaultValue<global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(VisibleDefault.Instance, global::Microsoft.FSharp.Core.OptionModule.Map<bool, global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(AddVisible.Instance, visible)).Invoke(attributes); attributes = global::Microsoft.FSharp.Core.OptionModule.DefaultValue<global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(XScaleDefault.Instance, global::Microsoft.FSharp.Core.OptionModule.Map<global::System.Nullable<bool>, global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(AddXScale.Instance, xScale)).Invoke(attributes); return new CollectionBuilder<msg, IDynamicScrollable, IControl>(widgetKey, global::Microsoft.FSharp.Core.OptionModule.DefaultValue<global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(YScaleDefault.Instance, global::Microsoft.FSharp.Core.OptionModule.Map<global::System.Nullable<bool>, global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>>(AddYScale.Instance, yScale)).Invoke(attributes), global::Fabulous.Eto.DynamicTable.Rows); }
        /// <summary>
        /// Used for the border step when no border is given, so the list gets no border attribute.
        /// </summary>
        [global::System.Serializable]
        internal sealed class BorderDefault : global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal BorderDefault() { }

            /// <summary>
            /// Identity: hands the incoming list back untouched.
            /// </summary>
            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> x) => x;

            /// <summary>
            /// A single shared instance serves every call; the class holds no fields, so nothing
            /// carries over between calls.
            /// </summary>
            internal static readonly BorderDefault Instance = new BorderDefault();
        }
        /// <summary>
        /// A two-argument function (border value, list). Option.Map supplies only the border value,
        /// which leaves a one-argument function that waits for the list.
        /// </summary>
        [global::System.Serializable]
        internal sealed class AddBorder : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Forms.BorderType, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal AddBorder() { }

            /// <summary>
            /// The border value goes in the attribute's object slot and the numeric slot stays 0.
            /// The key comes from DynamicScrollable.Border.
            /// </summary>
            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(global::Eto.Forms.BorderType param, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> stackList) { var definition = global::Fabulous.Eto.DynamicScrollable.Border; return StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>.add(ref stackList, new global::Fabulous.ScalarAttribute(definition.Key, param, 0UL)); }

            /// <summary>
            /// Shared stateless instance passed to Option.Map on every call.
            /// </summary>
            internal static readonly AddBorder Instance = new AddBorder();
        }
        /// <summary>
        /// Used when padding is None; returns the list as is, so no padding attribute is written.
        /// </summary>
        [global::System.Serializable]
        internal sealed class PaddingDefault : global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal PaddingDefault() { }

            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> x) => x;

            /// <summary>
            /// Shared instance reused by every call.
            /// </summary>
            internal static readonly PaddingDefault Instance = new PaddingDefault();
        }
        /// <summary>
        /// The option wraps a Nullable, so padding has three cases: None adds nothing, Some with a
        /// value adds that padding, and Some with an empty Nullable still adds an attribute, whose
        /// object slot is null because an empty Nullable boxes to null.
        /// </summary>
        [global::System.Serializable]
        internal sealed class AddPadding : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::System.Nullable<global::Eto.Drawing.Padding>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal AddPadding() { }

            /// <summary>
            /// Only the Key of the padding definition is used. It is read from DynamicTable's
            /// generic Padding definition at type Object, so this container shares the padding key
            /// of that definition and not one of its own.
            /// </summary>
            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(global::System.Nullable<global::Eto.Drawing.Padding> param, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> stackList) { var definition = global::Fabulous.Eto.DynamicTable.Padding<global::System.Object>(); return StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>.add(ref stackList, new global::Fabulous.ScalarAttribute(definition.Key, param, 0UL)); }

            internal static readonly AddPadding Instance = new AddPadding();
        }
        /// <summary>
        /// Used when spacing is None; returns the list as is.
        /// </summary>
        [global::System.Serializable]
        internal sealed class SpacingDefault : global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SpacingDefault() { }

            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> x) => x;

            /// <summary>
            /// Shared instance reused by every call.
            /// </summary>
            internal static readonly SpacingDefault Instance = new SpacingDefault();
        }
        /// <summary>
        /// Same three cases as padding: None adds nothing, and Some adds an attribute even when the
        /// Nullable Size is empty.
        /// </summary>
        [global::System.Serializable]
        internal sealed class AddSpacing : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::System.Nullable<global::Eto.Drawing.Size>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal AddSpacing() { }

            /// <summary>
            /// The spacing key also comes from DynamicTable, read through its generic Spacing
            /// definition at type Object. The boxed size is stored with a numeric slot of 0.
            /// </summary>
            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(global::System.Nullable<global::Eto.Drawing.Size> param, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> stackList) { var definition = global::Fabulous.Eto.DynamicTable.Spacing<global::System.Object>(); return StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>.add(ref stackList, new global::Fabulous.ScalarAttribute(definition.Key, param, 0UL)); }

            internal static readonly AddSpacing Instance = new AddSpacing();
        }
        /// <summary>
        /// Used when visible is None. No visibility attribute is added, which differs from Some
        /// false: that one adds an attribute carrying 0.
        /// </summary>
        [global::System.Serializable]
        internal sealed class VisibleDefault : global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal VisibleDefault() { }

            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> x) => x;

            /// <summary>
            /// Shared instance reused by every call.
            /// </summary>
            internal static readonly VisibleDefault Instance = new VisibleDefault();
        }
        /// <summary>
        /// Takes a plain bool, not a Nullable, so Some always carries a concrete true or false.
        /// </summary>
        [global::System.Serializable]
        internal sealed class AddVisible : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<bool, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal AddVisible() { }

            /// <summary>
            /// Visibility is stored in the numeric slot and the object slot is left null: true
            /// gives (key, null, 1) and false gives (key, null, 0). Code that reads this attribute
            /// must look at the number, not the object. The key comes from DynamicTable.Visible.
            /// </summary>
            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(bool param, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> stackList) { var definition = global::Fabulous.Eto.DynamicTable.Visible; return StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>.add(ref stackList, new global::Fabulous.ScalarAttribute(definition.Key, null, param ? 1UL : 0UL)); }

            internal static readonly AddVisible Instance = new AddVisible();
        }
        /// <summary>
        /// Used when xScale is None; returns the list unchanged.
        /// </summary>
        [global::System.Serializable]
        internal sealed class XScaleDefault : global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal XScaleDefault() { }

            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> x) => x;

            /// <summary>
            /// Shared instance reused by every call.
            /// </summary>
            internal static readonly XScaleDefault Instance = new XScaleDefault();
        }
        /// <summary>
        /// Nullable bool inside an option: None adds nothing. Some true, Some false and Some with
        /// an empty Nullable each add one attribute, and the empty case stores null in the object
        /// slot.
        /// </summary>
        [global::System.Serializable]
        internal sealed class AddXScale : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::System.Nullable<bool>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal AddXScale() { }

            /// <summary>
            /// The horizontal scale key comes from DynamicControl's generic XScale definition at
            /// type Object, not from DynamicTable or DynamicScrollable like the earlier settings.
            /// </summary>
            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(global::System.Nullable<bool> param, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> stackList) { var definition = global::Fabulous.Eto.DynamicControl.XScale<global::System.Object>(); return StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>.add(ref stackList, new global::Fabulous.ScalarAttribute(definition.Key, param, 0UL)); }

            /// <summary>
            /// Shared instance reused by every call.
            /// </summary>
            internal static readonly AddXScale Instance = new AddXScale();
        }
        /// <summary>
        /// Used when yScale is None. This is the last step, and its result goes straight into the
        /// CollectionBuilder constructor.
        /// </summary>
        [global::System.Serializable]
        internal sealed class YScaleDefault : global::Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal YScaleDefault() { }

            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> x) => x;

            /// <summary>
            /// Shared instance reused by every call.
            /// </summary>
            internal static readonly YScaleDefault Instance = new YScaleDefault();
        }
        /// <summary>
        /// Mirrors AddXScale for the vertical axis, with the same three Some cases and with None
        /// adding nothing.
        /// </summary>
        [global::System.Serializable]
        internal sealed class AddYScale : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::System.Nullable<bool>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal AddYScale() { }

            /// <summary>
            /// The key comes from DynamicControl's generic YScale definition at type Object. The
            /// value is boxed into the object slot with a numeric slot of 0, and the result is the
            /// final attribute list.
            /// </summary>
            public override StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(global::System.Nullable<bool> param, StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> stackList) { var definition = global::Fabulous.Eto.DynamicControl.YScale<global::System.Object>(); return StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>.add(ref stackList, new global::Fabulous.ScalarAttribute(definition.Key, param, 0UL)); }

            /// <summary>
            /// Shared stateless instance passed to Option.Map on every call.
            /// </summary>
            internal static readonly AddYScale Instance = new AddYScale();
        }
    }
}
