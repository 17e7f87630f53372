/*
 * Builds a Fabulous collection builder for an Eto dynamic table whose children are controls. Each
 * optional argument that was supplied becomes a scalar attribute, keyed by its definition, on a
 * stack list, which is then handed to the builder with the widget key and the rows attribute.
 */
using StackAllocatedCollections;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using ScalarStack = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

namespace Fabulous.Eto {
  [AutoOpen]
  public static class DynamicTableBuilders {
    public static CollectionBuilder<msg, IDynamicTable, IControl> hss<msg>([Microsoft.FSharp.Core.OptionalArgumentAttribute] FSharpOption<global::Eto.Drawing.Padding?> padding, [Microsoft.FSharp.Core.OptionalArgumentAttribute] FSharpOption<global::Eto.Drawing.Size?> spacing, [Microsoft.FSharp.Core.OptionalArgumentAttribute] FSharpOption<bool> visible, [Microsoft.FSharp.Core.OptionalArgumentAttribute] FSharpOption<bool?> xScale, [Microsoft.FSharp.Core.OptionalArgumentAttribute] FSharpOption<bool?> yScale) {
      var key = DynamicTable.WidgetKey;
      var scalars = ScalarStack.empty();
      if (OptionModule.IsSome(padding)) {
        var def = Fabulous.Eto.DynamicTable.Padding<object>();
        // The add call returns the grown stack, so its result is assigned back to scalars.
        scalars = ScalarStack.add(ref scalars, new Fabulous.ScalarAttribute(def.Key, padding.Value, 0ul));
      }
      if (OptionModule.IsSome(spacing)) {
        var def = Fabulous.Eto.DynamicTable.Spacing<object>();
        scalars = ScalarStack.add(ref scalars, new Fabulous.ScalarAttribute(def.Key, spacing.Value, 0ul));
      }
      if (OptionModule.IsSome(visible)) {
        var def = Fabulous.Eto.DynamicTable.Visible;
        // Visible stores its value in the numeric slot (true gives 1, false gives 0) with a null
        // object, unlike the other scalars, which box the value and pass 0.
        scalars = ScalarStack.add(ref scalars, new Fabulous.ScalarAttribute(def.Key, null, visible.Value ? 1ul : 0ul));
      }
      if (OptionModule.IsSome(xScale)) {
        var def = Fabulous.Eto.DynamicControl.XScale<object>();
        scalars = ScalarStack.add(ref scalars, new Fabulous.ScalarAttribute(def.Key, xScale.Value, 0ul));
      }
      if (OptionModule.IsSome(yScale)) {
        var def = Fabulous.Eto.DynamicControl.YScale<object>();
        scalars = ScalarStack.add(ref scalars, new Fabulous.ScalarAttribute(def.Key, yScale.Value, 0ul));
      }
      // If no argument is given, the builder gets an empty scalar list.
      return new CollectionBuilder<msg, IDynamicTable, IControl>(key, scalars, DynamicTable.Rows);
    }
  }
}
