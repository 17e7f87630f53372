/*
 * Builds the declarative description of an image-and-text cell from optional F# arguments. The one
 * builder method starts from an empty list of scalar attributes. For each of six optional
 * settings, in parameter order, it appends one attribute keyed by the matching ImageTextCell
 * definition, but only when that argument is Some. Settings left as None leave no trace, so the
 * builder carries only what the caller supplied. The collected list and the ImageTextCell widget
 * key are then packed into a WidgetBuilder that has no widget or collection attributes.
 */
namespace Fabulous.Eto
{
    /// <summary>
    /// AutoOpen lets F# code reach CreateImageTextCell as soon as the enclosing namespace is
    /// opened, without naming this class first.
    /// </summary>
    [Microsoft.FSharp.Core.AutoOpen]
    public static class ImageTextCellBuilders
    {
        /// <summary>
        /// OptionalArgument lets F# callers omit any parameter, which then arrives as None. C#
        /// callers must pass an FSharpOption, where null stands for None. The msg type parameter
        /// only appears in the returned WidgetBuilder type. Example: passing only textAlignment and
        /// autoSelectMode gives a two-entry list, TextAlignment then AutoSelectMode, because the
        /// blocks below append in parameter order.
        /// </summary>
        public static WidgetBuilder<msg, IImageTextCell> CreateImageTextCell<msg>([Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<global::Eto.Forms.TextAlignment> textAlignment, [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<global::Eto.Forms.VerticalAlignment> verticalAlignment, [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<global::Eto.Forms.AutoSelectMode> autoSelectMode, [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>> imageBinding, [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<global::Eto.Forms.IIndirectBinding<string>> textBinding, [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<global::Eto.Drawing.ImageInterpolation> imageInterpolation)
        {
            // The key is read once from ImageTextCell and reused in the constructor at the end.
            int widgetKey = ImageTextCell.WidgetKey;
            // Starting empty means a call with every argument None still yields a valid builder
            // with zero scalar attributes.
            var attribsBuilder = StackAllocatedCollections.StackList.StackList<ScalarAttribute>.empty();
            // All six blocks share one shape. Option.Map turns Some value into a function that
            // appends one attribute, while None stays None. DefaultValue replaces None with the
            // identity function. The chosen function is invoked on attribsBuilder and the result
            // is assigned back, which threads the list through every step. Dropping the assignment
            // would lose the appended attribute.
            attribsBuilder = Microsoft.FSharp.Core.OptionModule.DefaultValue(
                Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(x => x),
                Microsoft.FSharp.Core.OptionModule.Map(
                    Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.TextAlignment, Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>.FromConverter(param =>
                        Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(stackList =>
                        {
                            // The definition is fetched inside the closure, so it is read only
                            // when textAlignment is Some. Only its Key is used, and it is paired
                            // with the raw param value.
                            var def = ImageTextCell.TextAlignment;
                            // add takes the list by ref, and its returned list is what the closure
                            // hands back for the outer assignment to store.
                            return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(def.Key, param, 0UL));
                        })),
                    textAlignment)).Invoke(attribsBuilder);
            // Same pattern for vertical alignment, appended after any text alignment attribute.
            attribsBuilder = Microsoft.FSharp.Core.OptionModule.DefaultValue(
                Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(x => x),
                Microsoft.FSharp.Core.OptionModule.Map(
                    Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.VerticalAlignment, Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>.FromConverter(param =>
                        Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(stackList =>
                        {
                            var def = ImageTextCell.VerticalAlignment;
                            return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(def.Key, param, 0UL));
                        })),
                    verticalAlignment)).Invoke(attribsBuilder);
            attribsBuilder = Microsoft.FSharp.Core.OptionModule.DefaultValue(
                Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(x => x),
                Microsoft.FSharp.Core.OptionModule.Map(
                    Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.AutoSelectMode, Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>.FromConverter(param =>
                        Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(stackList =>
                        {
                            var def = ImageTextCell.AutoSelectMode;
                            return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(def.Key, param, 0UL));
                        })),
                    autoSelectMode)).Invoke(attribsBuilder);
            // The image binding is stored as the IIndirectBinding value itself; it is neither
            // converted nor checked here.
            attribsBuilder = Microsoft.FSharp.Core.OptionModule.DefaultValue(
                Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(x => x),
                Microsoft.FSharp.Core.OptionModule.Map(
                    Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>, Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>.FromConverter(param =>
                        Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(stackList =>
                        {
                            // ImageBinding is generic and is called with object here because only
                            // the Key of the returned definition is read.
                            var def = ImageTextCell.ImageBinding<object>();
                            return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(def.Key, param, 0UL));
                        })),
                    imageBinding)).Invoke(attribsBuilder);
            attribsBuilder = Microsoft.FSharp.Core.OptionModule.DefaultValue(
                Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(x => x),
                Microsoft.FSharp.Core.OptionModule.Map(
                    Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.IIndirectBinding<string>, Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>.FromConverter(param =>
                        Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(stackList =>
                        {
                            var def = ImageTextCell.TextBinding<object>();
                            return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(def.Key, param, 0UL));
                        })),
                    textBinding)).Invoke(attribsBuilder);
            // This block runs last, so when given, the interpolation attribute ends the list.
            attribsBuilder = Microsoft.FSharp.Core.OptionModule.DefaultValue(
                Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(x => x),
                Microsoft.FSharp.Core.OptionModule.Map(
                    Microsoft.FSharp.Core.FSharpFunc<global::Eto.Drawing.ImageInterpolation, Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>.FromConverter(param =>
                        Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>.FromConverter(stackList =>
                        {
                            var def = ImageTextCell.ImageInterpolation;
                            return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(def.Key, param, 0UL));
                        })),
                    imageInterpolation)).Invoke(attribsBuilder);
            // Both ValueNone slots mean the cell holds no widget or widget-collection attributes;
            // everything it carries sits in the scalar list built above.
            return new WidgetBuilder<msg, IImageTextCell>(widgetKey, new System.ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, Microsoft.FSharp.Core.FSharpValueOption<WidgetAttribute[]>, Microsoft.FSharp.Core.FSharpValueOption<WidgetCollectionAttribute[]>>(attribsBuilder, Microsoft.FSharp.Core.FSharpValueOption<WidgetAttribute[]>.ValueNone, Microsoft.FSharp.Core.FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
    }
}
