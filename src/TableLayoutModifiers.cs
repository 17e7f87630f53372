/*
 * Adds table-layout settings to Fabulous widget builders whose marker implements ITableLayout:
 * spacing between cells and padding around the table. Each overload first turns its arguments into
 * one Eto Size or Padding value. It then wraps that value in a scalar attribute keyed by the
 * TableLayout definition. The attribute is appended to the builder's scalar list, and a new
 * builder is returned with the same Key and unchanged container and content parts.
 */
using StackAllocatedCollections.StackList;
using Eto.Drawing;

namespace Fabulous.Eto
{
    [System.Serializable()]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public class TableLayoutModifiers
    {
        /// <summary>
        /// Stores the given Size unchanged as the spacing scalar under the TableLayout.Spacing key.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> spacing<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, global::Eto.Drawing.Size spacing) where marker : ITableLayout
        {
            var attribute = new Fabulous.ScalarAttribute((TableLayout.Spacing).Key, spacing, 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            // The scalar list is a local copy passed by ref to StackList.add. The returned list
            // forms the new triple, so the incoming builder's attributes are left as they were.
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// Builds the spacing from explicit width and height, so spacing(this, 5, 3) stores a Size
        /// of 5 by 3.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> spacing<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, int width, int height) where marker : ITableLayout
        {
            var attribute = new Fabulous.ScalarAttribute((TableLayout.Spacing).Key, new global::Eto.Drawing.Size(width, height), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// Eto's Size(Point) maps X to width and Y to height, so a Point(6, 2) becomes 6 by 2
        /// spacing.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> spacing<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, global::Eto.Drawing.Point point) where marker : ITableLayout
        {
            var attribute = new Fabulous.ScalarAttribute((TableLayout.Spacing).Key, new global::Eto.Drawing.Size(point), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// The floating-point SizeF is turned into an integer Size by Eto's constructor before it
        /// is stored as spacing.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> spacing<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, global::Eto.Drawing.SizeF size) where marker : ITableLayout
        {
            var attribute = new Fabulous.ScalarAttribute((TableLayout.Spacing).Key, new global::Eto.Drawing.Size(size), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// Stores the given Padding unchanged under the TableLayout.Padding key, using the same
        /// scalar-append path as the spacing overloads.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> padding<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, global::Eto.Drawing.Padding padding) where marker : ITableLayout
        {
            var attribute = new Fabulous.ScalarAttribute((TableLayout.Padding).Key, padding, 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// One value gives uniform padding through Eto's Padding(all), so padding(this, 12) stores
        /// 12 on all four sides.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> padding<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, int all) where marker : ITableLayout
        {
            var attribute = new Fabulous.ScalarAttribute((TableLayout.Padding).Key, new global::Eto.Drawing.Padding(all), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// The first value becomes left and right and the second becomes top and bottom. For
        /// example, padding(this, 10, 2) gives left 10, top 2, right 10 and bottom 2.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> padding<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, int horizontal, int vertical) where marker : ITableLayout
        {
            var attribute = new Fabulous.ScalarAttribute((TableLayout.Padding).Key, new global::Eto.Drawing.Padding(horizontal, vertical), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// The sides go to Eto's Padding constructor in the order left, top, right, bottom.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> padding<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, int left, int top, int right, int bottom) where marker : ITableLayout
        {
            var attribute = new Fabulous.ScalarAttribute((TableLayout.Padding).Key, new global::Eto.Drawing.Padding(left, top, right, bottom), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
    }
}
