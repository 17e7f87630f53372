/*
 * Adds panel settings to Fabulous widget builders whose marker implements IPanel: padding, minimum
 * size, context menu and content. Each padding and minimum-size overload first turns its arguments
 * into one Eto Padding or Size value. It then appends that value as a scalar attribute keyed by
 * the Panel definition and returns a new builder with the same Key. The context menu and content
 * methods compile a child builder into a widget and attach it with AddWidget. None of the methods
 * changes the builder it receives.
 */
using StackAllocatedCollections.StackList;

namespace Fabulous.Eto
{
    [System.Serializable()]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public class PanelModifiers
    {
        /// <summary>
        /// Appends a padding scalar under the Panel.Padding key. The attribute triple is split so
        /// that only the scalar list (Item1) grows, while the container (Item2) and content (Item3)
        /// parts pass through to the new builder unchanged.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> padding<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, global::Eto.Drawing.Padding padding) where marker : IPanel
        {
            var attribute = new Fabulous.ScalarAttribute((Panel.Padding).Key, padding, 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            // StackList.add takes the local copy of the scalar list by ref, and the list it
            // returns is what goes into the rebuilt triple, so the incoming builder keeps its
            // original attributes.
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// A single value becomes Eto's uniform Padding, so padding(this, 10) stores 10 on the
        /// left, top, right and bottom sides.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> padding<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, int all) where marker : IPanel
        {
            var attribute = new Fabulous.ScalarAttribute((Panel.Padding).Key, new global::Eto.Drawing.Padding(all), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// Eto's two-argument Padding uses the first value for left and right and the second for
        /// top and bottom. For example, padding(this, 4, 8) gives left 4, top 8, right 4 and bottom
        /// 8.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> padding<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, int horizontal, int vertical) where marker : IPanel
        {
            var attribute = new Fabulous.ScalarAttribute((Panel.Padding).Key, new global::Eto.Drawing.Padding(horizontal, vertical), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// The four sides are passed to Eto's Padding constructor in the order left, top, right,
        /// bottom.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> padding<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, int left, int top, int right, int bottom) where marker : IPanel
        {
            var attribute = new Fabulous.ScalarAttribute((Panel.Padding).Key, new global::Eto.Drawing.Padding(left, top, right, bottom), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// Stores the given Size unchanged under the Panel.MinimumSize key, using the same
        /// scalar-append path as the padding overloads.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> minimumSize<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, global::Eto.Drawing.Size minimumSize) where marker : IPanel
        {
            var attribute = new Fabulous.ScalarAttribute((Panel.MinimumSize).Key, minimumSize, 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// Builds the Size from explicit width and height, so minimumSize(this, 200, 100) stores a
        /// 200 by 100 minimum.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> minimumSize<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, int width, int height) where marker : IPanel
        {
            var attribute = new Fabulous.ScalarAttribute((Panel.MinimumSize).Key, new global::Eto.Drawing.Size(width, height), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// Eto's Size(Point) uses the point's X as the width and its Y as the height, so a
        /// Point(300, 150) becomes a 300 by 150 minimum size.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> minimumSize<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, global::Eto.Drawing.Point point) where marker : IPanel
        {
            var attribute = new Fabulous.ScalarAttribute((Panel.MinimumSize).Key, new global::Eto.Drawing.Size(point), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// The floating-point SizeF goes through Eto's Size constructor, so the integer Size it
        /// produces is the value stored.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> minimumSize<msg, marker>(Fabulous.WidgetBuilder<msg, marker> @this, global::Eto.Drawing.SizeF size) where marker : IPanel
        {
            var attribute = new Fabulous.ScalarAttribute((Panel.MinimumSize).Key, new global::Eto.Drawing.Size(size), 0UL);
            var attributes = @this.Attributes;
            var content = attributes.Item3;
            var container = attributes.Item2;
            var scalars = attributes.Item1;
            return new global::Fabulous.WidgetBuilder<msg, marker>(@this.Key, (StackList<Fabulous.ScalarAttribute>.add(ref scalars, attribute), container, content));
        }
        /// <summary>
        /// The context menu is a whole widget, not a plain value, so it goes through AddWidget
        /// instead of the scalar list. The menu builder is compiled first and stored under
        /// Panel.ContextMenu. The menuMarker constraint accepts only builders marked as
        /// IContextMenu.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> contextMenu<msg, marker, menuMarker>(Fabulous.WidgetBuilder<msg, marker> @this, Fabulous.WidgetBuilder<msg, menuMarker> contextMenu) where marker : IPanel where menuMarker : IContextMenu
        {
            var content = contextMenu.Compile();
            var attribute = new Fabulous.WidgetAttribute((Panel.ContextMenu).Key, content);
            return @this.AddWidget(attribute);
        }
        /// <summary>
        /// Compiles the child builder and attaches the result under Panel.Content through
        /// AddWidget. The contentMarker constraint accepts any builder marked as IControl.
        /// </summary>
        public static Fabulous.WidgetBuilder<msg, marker> content<msg, marker, contentMarker>(Fabulous.WidgetBuilder<msg, marker> @this, Fabulous.WidgetBuilder<msg, contentMarker> content) where marker : IPanel where contentMarker : IControl
        {
            var widget = content.Compile();
            var attribute = new Fabulous.WidgetAttribute((Panel.Content).Key, widget);
            return @this.AddWidget(attribute);
        }
    }
}
