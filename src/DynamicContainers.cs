/*
 * Extension methods let a Fabulous widget builder for dynamic Eto containers record padding,
 * spacing, visibility, title, border and default padding and spacing settings. Each method wraps
 * its argument in a ScalarAttribute under the key of the matching DynamicTable, DynamicGroup,
 * DynamicScrollable or DynamicLayout definition. It then returns a new builder with the same key
 * whose first attribute collection has that attribute added. The generic marker constraint makes
 * each method available only on builders whose marker implements the matching interface, so
 * padding on a layout writes the DynamicLayout key and on a table the DynamicTable key.
 */
using Fabulous;
using Eto.Drawing;
using Eto.Forms;

namespace Fabulous.Eto
{
    /// <summary>
    /// Modifiers for builders whose marker implements IDynamicTable; every method follows the same
    /// build-attribute, add, rebuild pattern.
    /// </summary>
    public static class DynamicTableModifiers
    {
        /// <summary>
        /// Nullable overload, so a caller can pass null as well as a concrete padding.
        /// </summary>
        public static WidgetBuilder<msg, marker> padding<msg, marker>(this WidgetBuilder<msg, marker> @this, Padding? padding) where marker : IDynamicTable
        {
            // The definition is requested with object as its type argument only to read its Key.
            // The value goes in the object slot and the numeric slot stays 0.
            var attribute = new ScalarAttribute(DynamicTable.Padding<object>().Key, padding, 0UL);
            // Deconstructing the attribute tuple gives a local whose first element add can take by
            // ref. The second and third elements pass through unchanged.
            var (dt, dt2, dt3) = @this.Attributes;
            // The result is a new builder that keeps @this.Key, with the new scalar attribute
            // appended to the first collection.
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        /// <summary>
        /// Non-nullable overload. Wrapping in Padding? and then boxing gives the same boxed Padding
        /// as the nullable overload would for the same value, so both store one representation.
        /// </summary>
        public static WidgetBuilder<msg, marker> padding<msg, marker>(this WidgetBuilder<msg, marker> @this, Padding value) where marker : IDynamicTable
        {
            var attribute = new ScalarAttribute(DynamicTable.Padding<object>().Key, new Padding?(value), 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        /// <summary>
        /// Same pattern as padding, with a Size value stored under the DynamicTable spacing key.
        /// </summary>
        public static WidgetBuilder<msg, marker> spacing<msg, marker>(this WidgetBuilder<msg, marker> @this, Size? spacing) where marker : IDynamicTable
        {
            var attribute = new ScalarAttribute(DynamicTable.Spacing<object>().Key, spacing, 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        /// <summary>
        /// Wraps value in Size? so it is stored exactly as the nullable overload would store it.
        /// </summary>
        public static WidgetBuilder<msg, marker> spacing<msg, marker>(this WidgetBuilder<msg, marker> @this, Size value) where marker : IDynamicTable
        {
            var attribute = new ScalarAttribute(DynamicTable.Spacing<object>().Key, new Size?(value), 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        public static WidgetBuilder<msg, marker> visible<msg, marker>(this WidgetBuilder<msg, marker> @this, bool visible) where marker : IDynamicTable
        {
            // Visibility goes in the numeric slot with no object value: visible(true) stores 1UL
            // and visible(false) stores 0UL.
            var attribute = new ScalarAttribute(DynamicTable.Visible.Key, null, visible ? 1UL : 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }
    }

    /// <summary>
    /// Modifiers for builders whose marker implements IDynamicGroup.
    /// </summary>
    public static class DynamicGroupModifiers
    {
        public static WidgetBuilder<msg, marker> title<msg, marker>(this WidgetBuilder<msg, marker> @this, string title) where marker : IDynamicGroup
        {
            // The string is stored as the attribute's object value, and the numeric slot is left
            // at 0.
            var attribute = new ScalarAttribute(DynamicGroup.Title.Key, title, 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }
    }

    /// <summary>
    /// Modifiers for builders whose marker implements IDynamicScrollable.
    /// </summary>
    public static class DynamicScrollableModifiers
    {
        public static WidgetBuilder<msg, marker> border<msg, marker>(this WidgetBuilder<msg, marker> @this, BorderType border) where marker : IDynamicScrollable
        {
            // The BorderType value is boxed into the object slot, while the numeric slot stays 0.
            var attribute = new ScalarAttribute(DynamicScrollable.Border.Key, border, 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }
    }

    /// <summary>
    /// Modifiers for builders whose marker implements IDynamicLayout. They mirror the table padding
    /// and spacing methods and add defaultPadding and defaultSpacing, each with nullable and
    /// non-nullable overloads.
    /// </summary>
    public static class DynamicLayoutModifiers
    {
        public static WidgetBuilder<msg, marker> padding<msg, marker>(this WidgetBuilder<msg, marker> @this, Padding? padding) where marker : IDynamicLayout
        {
            // Uses the DynamicLayout padding key, so the attribute is keyed differently from the
            // table version even for the same Padding value.
            var attribute = new ScalarAttribute(DynamicLayout.Padding<object>().Key, padding, 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        public static WidgetBuilder<msg, marker> padding<msg, marker>(this WidgetBuilder<msg, marker> @this, Padding value) where marker : IDynamicLayout
        {
            var attribute = new ScalarAttribute(DynamicLayout.Padding<object>().Key, new Padding?(value), 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        public static WidgetBuilder<msg, marker> spacing<msg, marker>(this WidgetBuilder<msg, marker> @this, Size? spacing) where marker : IDynamicLayout
        {
            var attribute = new ScalarAttribute(DynamicLayout.Spacing<object>().Key, spacing, 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        public static WidgetBuilder<msg, marker> spacing<msg, marker>(this WidgetBuilder<msg, marker> @this, Size value) where marker : IDynamicLayout
        {
            var attribute = new ScalarAttribute(DynamicLayout.Spacing<object>().Key, new Size?(value), 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        /// <summary>
        /// Stored under a key separate from padding, so a builder can carry both a padding and a
        /// default padding attribute.
        /// </summary>
        public static WidgetBuilder<msg, marker> defaultPadding<msg, marker>(this WidgetBuilder<msg, marker> @this, Padding? defaultPadding) where marker : IDynamicLayout
        {
            var attribute = new ScalarAttribute(DynamicLayout.DefaultPadding<object>().Key, defaultPadding, 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        public static WidgetBuilder<msg, marker> defaultPadding<msg, marker>(this WidgetBuilder<msg, marker> @this, Padding value) where marker : IDynamicLayout
        {
            // Wrapping in Padding? matches the representation used by the nullable overload above.
            var attribute = new ScalarAttribute(DynamicLayout.DefaultPadding<object>().Key, new Padding?(value), 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        public static WidgetBuilder<msg, marker> defaultSpacing<msg, marker>(this WidgetBuilder<msg, marker> @this, Size? defaultSpacing) where marker : IDynamicLayout
        {
            // Stored under its own key, separate from spacing, in the same first attribute
            // collection.
            var attribute = new ScalarAttribute(DynamicLayout.DefaultSpacing<object>().Key, defaultSpacing, 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }

        public static WidgetBuilder<msg, marker> defaultSpacing<msg, marker>(this WidgetBuilder<msg, marker> @this, Size value) where marker : IDynamicLayout
        {
            // Wrapping in Size? keeps both defaultSpacing overloads storing the same boxed Size.
            var attribute = new ScalarAttribute(DynamicLayout.DefaultSpacing<object>().Key, new Size?(value), 0UL);
            var (dt, dt2, dt3) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref dt, attribute), dt2, dt3));
        }
    }
}
