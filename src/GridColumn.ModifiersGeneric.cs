using System;
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;

namespace Fabulous.Eto
{
    /// <summary>
    /// Builder extensions for grid columns. Each method keeps the key, widgets and widget
    /// collections of the builder it is given, and returns a new builder whose scalar list has one
    /// more attribute for the property.
    /// </summary>
    [Serializable]
    public class GridColumnModifiers
    {
        /// <summary>
        /// The header text.
        /// </summary>
        public static WidgetBuilder<msg, a> headerText<msg, a>(WidgetBuilder<msg, a> @this, string headerText) where a : IGridColumn
        {
            // The text goes in the object slot and the numeric slot is set to 0. A null header
            // text is stored as given, because nothing here checks it.
            var attribute = new ScalarAttribute(GridColumn.HeaderText.Key, headerText, 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            // The attribute is added to the local copy of the scalar list taken from the builder.
            // Widgets and widget collections pass through untouched.
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The resizable.
        /// </summary>
        public static WidgetBuilder<msg, a> resizable<msg, a>(WidgetBuilder<msg, a> @this, bool resizable) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.Resizable.Key, null, resizable ? 1UL : 0UL);
            // Only 1 and 0 are ever stored for this flag: true becomes 1UL and false becomes 0UL.
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The automatic size.
        /// </summary>
        public static WidgetBuilder<msg, a> autoSize<msg, a>(WidgetBuilder<msg, a> @this, bool autoSize) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.AutoSize.Key, null, autoSize ? 1UL : 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The sortable.
        /// </summary>
        public static WidgetBuilder<msg, a> sortable<msg, a>(WidgetBuilder<msg, a> @this, bool sortable) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.Sortable.Key, null, sortable ? 1UL : 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The width.
        /// </summary>
        public static WidgetBuilder<msg, a> width<msg, a>(WidgetBuilder<msg, a> @this, int width) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.Width.Key, null, (ulong)width);
            // In the default unchecked context the cast sign-extends. A width of 120 is stored as
            // 120, while -1 becomes 18446744073709551615, which has all 64 bits set.
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The editable.
        /// </summary>
        public static WidgetBuilder<msg, a> editable<msg, a>(WidgetBuilder<msg, a> @this, bool editable) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.Editable.Key, null, editable ? 1UL : 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The visible.
        /// </summary>
        public static WidgetBuilder<msg, a> visible<msg, a>(WidgetBuilder<msg, a> @this, bool visible) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.Visible.Key, null, visible ? 1UL : 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The expand.
        /// </summary>
        public static WidgetBuilder<msg, a> expand<msg, a>(WidgetBuilder<msg, a> @this, bool expand) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.Expand.Key, null, expand ? 1UL : 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The header text alignment.
        /// </summary>
        public static WidgetBuilder<msg, a> headerTextAlignment<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Forms.TextAlignment headerTextAlignment) where a : IGridColumn
        {
            // The enum value is boxed into the object slot instead of being packed into the
            // numeric slot that the flags and widths use.
            var attribute = new ScalarAttribute(GridColumn.HeaderTextAlignment.Key, headerTextAlignment, 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The minimum width the column can be resized to.
        /// </summary>
        public static WidgetBuilder<msg, a> minWidth<msg, a>(WidgetBuilder<msg, a> @this, int minWidth) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.MinWidth.Key, null, (ulong)minWidth);
            // This uses the same sign-extending cast as width. The value is stored without being
            // compared to any maximum.
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The maximum width the column can be resized to.
        /// </summary>
        public static WidgetBuilder<msg, a> maxWidth<msg, a>(WidgetBuilder<msg, a> @this, int maxWidth) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.MaxWidth.Key, null, (ulong)maxWidth);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The display index of the column.
        /// </summary>
        public static WidgetBuilder<msg, a> displayIndex<msg, a>(WidgetBuilder<msg, a> @this, int displayIndex) where a : IGridColumn
        {
            // For small scalar values, we put the value directly in ScalarAttributeValue, not boxed in ScalarAttributeValue.ObjectData
            var attribute = new ScalarAttribute(GridColumn.DisplayIndex.Key, null, (ulong)displayIndex);
            // This uses the same cast as width: a display index of 0 is stored as 0, and -1 is
            // stored with all 64 bits set.
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The data cell.
        /// </summary>
        public static WidgetBuilder<msg, a> dataCell<msg, a, b>(WidgetBuilder<msg, a> @this, WidgetBuilder<msg, b> dataCell) where a : IGridColumn where b : ICell
        {
            // The cell is a child widget, not a scalar. Its builder is compiled into a widget and
            // stored under the data cell key through AddWidget, so the cell's own attributes
            // travel with it.
            return @this.AddWidget(new WidgetAttribute(GridColumn.DataCell.Key, dataCell.Compile()));
        }
    }
}
