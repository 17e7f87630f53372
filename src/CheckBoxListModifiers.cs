/*
 * Adds fluent setters for a check-box-list widget description. Each public method builds one
 * ScalarAttribute keyed by a CheckBoxList attribute definition, appends it to the scalar list of
 * the builder's attribute triple, and returns a new WidgetBuilder with the same key, passing the
 * widget and collection attributes through untouched. Most values travel in the attribute's object
 * slot; enabled instead packs its flag into the numeric slot. The two selection methods combine an
 * optional value and an optional change handler into event data, and BoxEvent retypes the handler
 * so its message comes back as object.
 */
using System;
using System.Collections.Generic;
using Fabulous;
using Eto.Forms;
using Eto.Drawing;
using Microsoft.FSharp.Core;
namespace Fabulous.Eto
{
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public class CheckBoxListModifiers
    {
        /// <summary>
        /// Built once and shared by every dataStore call, so that method does not call the
        /// definition factory each time, as the other methods do with their own definitions.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>> DataStoreDefinition = CheckBoxList.DataStore<object>();

        public static WidgetBuilder<msg, a> itemTextBinding<msg, a>(WidgetBuilder<msg, a> @this, IIndirectBinding<string> itemTextBinding) where a: ICheckBoxList
        {
            // The definition is requested with object as the item type on each call, and only its
            // Key is read below.
            var attribDef = CheckBoxList.ItemTextBinding<object>();
            // The binding goes into the object slot, and the numeric slot is left at 0.
            var attribValue = new ScalarAttribute(attribDef.Key, itemTextBinding, 0UL);
            // Deconstructs the builder's triple into locals, so scalars is a local that add can
            // take by reference.
            var (scalars, widgets, collections) = @this.Attributes;
            // Only the scalar list changes: the result of add replaces it, while the key, widgets
            // and collections are passed on as they came in.
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        public static WidgetBuilder<msg, a> itemToolTipBinding<msg, a>(WidgetBuilder<msg, a> @this, IIndirectBinding<string> itemToolTipBinding) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.ItemToolTipBinding<object>();
            var attribValue = new ScalarAttribute(attribDef.Key, itemToolTipBinding, 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        public static WidgetBuilder<msg, a> itemKeyBinding<msg, a>(WidgetBuilder<msg, a> @this, IIndirectBinding<string> itemKeyBinding) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.ItemKeyBinding<object>();
            var attribValue = new ScalarAttribute(attribDef.Key, itemKeyBinding, 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        public static WidgetBuilder<msg, a> enabled<msg, a>(WidgetBuilder<msg, a> @this, bool enabled) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.Enabled;
            // The flag is carried as a number with no object: true becomes 1UL and false becomes
            // 0UL.
            var attribValue = new ScalarAttribute(attribDef.Key, null, enabled ? 1UL : 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        public static WidgetBuilder<msg, a> textColor<msg, a>(WidgetBuilder<msg, a> @this, Color textColor) where a: ICheckBoxList
        {
            // Every textColor overload writes under this same key and differs only in how the
            // Color value is built.
            var attribDef = CheckBoxList.TextColor;
            var attribValue = new ScalarAttribute(attribDef.Key, textColor, 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        /// <summary>
        /// The four components go straight to Color's float constructor, and this method neither
        /// checks nor clamps them.
        /// </summary>
        public static WidgetBuilder<msg, a> textColor<msg, a>(WidgetBuilder<msg, a> @this, float red, float green, float blue, float alpha) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.TextColor;
            var attribValue = new ScalarAttribute(attribDef.Key, new Color(red, green, blue, alpha), 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        /// <summary>
        /// Builds the value with Color's constructor that takes a base color and a nullable alpha,
        /// passing alpha through as given, including null.
        /// </summary>
        public static WidgetBuilder<msg, a> textColor<msg, a>(WidgetBuilder<msg, a> @this, Color color, float? alpha) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.TextColor;
            var attribValue = new ScalarAttribute(attribDef.Key, new Color(color, alpha), 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        /// <summary>
        /// controlObject is handed unchanged to the Color constructor together with the four
        /// components.
        /// </summary>
        public static WidgetBuilder<msg, a> textColor<msg, a>(WidgetBuilder<msg, a> @this, object controlObject, float red, float green, float blue, float alpha) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.TextColor;
            var attribValue = new ScalarAttribute(attribDef.Key, new Color(controlObject, red, green, blue, alpha), 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        public static WidgetBuilder<msg, a> orientation<msg, a>(WidgetBuilder<msg, a> @this, Orientation orientation) where a: ICheckBoxList
        {
            // The Orientation value is stored in the object slot as given.
            var attribDef = CheckBoxList.Orientation;
            var attribValue = new ScalarAttribute(attribDef.Key, orientation, 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        public static WidgetBuilder<msg, a> spacing<msg, a>(WidgetBuilder<msg, a> @this, Size spacing) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.Spacing;
            var attribValue = new ScalarAttribute(attribDef.Key, spacing, 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        /// <summary>
        /// Builds the Size from the two integers, so spacing(b, 4, 2) stores a Size of width 4 and
        /// height 2.
        /// </summary>
        public static WidgetBuilder<msg, a> spacing<msg, a>(WidgetBuilder<msg, a> @this, int width, int height) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.Spacing;
            var attribValue = new ScalarAttribute(attribDef.Key, new Size(width, height), 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        /// <summary>
        /// The Point is turned into a Size with Size's Point constructor before it is stored.
        /// </summary>
        public static WidgetBuilder<msg, a> spacing<msg, a>(WidgetBuilder<msg, a> @this, Point point) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.Spacing;
            var attribValue = new ScalarAttribute(attribDef.Key, new Size(point), 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        /// <summary>
        /// The floating-point SizeF is converted with Size's SizeF constructor, so the stored
        /// spacing holds integer dimensions.
        /// </summary>
        public static WidgetBuilder<msg, a> spacing<msg, a>(WidgetBuilder<msg, a> @this, SizeF size) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.Spacing;
            var attribValue = new ScalarAttribute(attribDef.Key, new Size(size), 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        public static WidgetBuilder<msg, a> dataStore<msg, a>(WidgetBuilder<msg, a> @this, IEnumerable<object> dataStore) where a: ICheckBoxList
        {
            // Reads the cached static definition rather than calling CheckBoxList.DataStore again.
            var attribDef = DataStoreDefinition;
            // The sequence reference goes into the object slot exactly as the caller passed it.
            var attribValue = new ScalarAttribute(attribDef.Key, dataStore, 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        /// <summary>
        /// Both arguments are F# options, so callers can set the keys, the handler, both, or
        /// neither.
        /// </summary>
        public static WidgetBuilder<msg, a> selectedKeys<msg, a>(WidgetBuilder<msg, a> @this, [Microsoft.FSharp.Core.OptionalArgument] FSharpOption<IEnumerable<string>> selectedKeys, [Microsoft.FSharp.Core.OptionalArgument] FSharpOption<FSharpFunc<IEnumerable<string>, FSharpFunc<EventArgs, msg>>> onSelectedKeysChanged) where a: ICheckBoxList
        {
            var attribDef = CheckBoxList.SelectedKeysWithEvent;
            // Wraps BoxEvent as an F# function so that OptionModule.Map can apply it to the
            // optional handler.
            var boxEvent = FSharpFunc<FSharpFunc<IEnumerable<string>, FSharpFunc<EventArgs, msg>>, FSharpFunc<IEnumerable<string>, FSharpFunc<EventArgs, object>>>.FromConverter(BoxEvent<IEnumerable<string>, msg>);
            // Map applies boxEvent only when a handler is present, and None stays None;
            // ValueEventData.create then pairs the optional key list with the optional boxed
            // handler as one value.
            var attribValue = new ScalarAttribute(attribDef.Key, ValueEventData.create<IEnumerable<string>, EventArgs>(selectedKeys, OptionModule.Map(boxEvent, onSelectedKeysChanged)), 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        public static WidgetBuilder<msg, a> selectedValues<msg, a>(WidgetBuilder<msg, a> @this, [Microsoft.FSharp.Core.OptionalArgument] FSharpOption<IEnumerable<object>> selectedValues, [Microsoft.FSharp.Core.OptionalArgument] FSharpOption<FSharpFunc<IEnumerable<object>, FSharpFunc<EventArgs, msg>>> onSelectedValuesChanged) where a: ICheckBoxList
        {
            // The value-based twin of selectedKeys: it uses its own definition key, and its items
            // are objects, not strings.
            var attribDef = CheckBoxList.SelectedValuesWithEvent;
            var boxEvent = FSharpFunc<FSharpFunc<IEnumerable<object>, FSharpFunc<EventArgs, msg>>, FSharpFunc<IEnumerable<object>, FSharpFunc<EventArgs, object>>>.FromConverter(BoxEvent<IEnumerable<object>, msg>);
            // As in selectedKeys, a missing handler stays None, and a missing selectedValues
            // option goes into the event data unchanged.
            var attribValue = new ScalarAttribute(attribDef.Key, ValueEventData.create<IEnumerable<object>, EventArgs>(selectedValues, OptionModule.Map(boxEvent, onSelectedValuesChanged)), 0UL);
            var (scalars, widgets, collections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribValue), widgets, collections));
        }

        /// <summary>
        /// Adapts a curried handler of value, then event args, then msg into one of the same shape
        /// that returns object, so a single attribute definition can hold handlers for any message
        /// type.
        /// </summary>
        private static FSharpFunc<T, FSharpFunc<EventArgs, object>> BoxEvent<T, msg>(FSharpFunc<T, FSharpFunc<EventArgs, msg>> onChanged)
        {
            // The value is taken first and the args second, matching the curried order. For
            // example, a handler mapping keys k and args e to message M(k) yields M(k) again, now
            // typed as object.
            return FSharpFunc<T, FSharpFunc<EventArgs, object>>.FromConverter(value =>
                FSharpFunc<EventArgs, object>.FromConverter(args => onChanged.Invoke(value).Invoke(args)));
        }
    }
}
