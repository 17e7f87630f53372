/*
 * Declares the attribute definitions of Eto list controls: attributes shared by drop-downs and
 * list boxes, ListBox's own, and those of the generic enum radio-button list. Definitions whose
 * value type is fixed sit in private static fields behind generic accessors that ignore the type
 * argument. Those whose value type uses the argument live in nested generic static classes, one
 * instance per closed type. Selection and activation are tied to Eto events through paired
 * subscribe and unsubscribe lambdas.
 */
using System;
using System.Collections.Generic;
using Eto.Forms;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using static Fabulous.ScalarAttributeDefinitions;

namespace Fabulous.Eto
{
    /// <summary>One widget key for each Eto type, registered the first time it is asked for.</summary>
    internal static class WidgetKeyOf<T> where T : new()
    {
        /// <summary>
        /// The runtime initializes this field once per closed T, no later than its first access, so
        /// WidgetKeyOf&lt;ListBox&gt;.Key always gives one key while each new T registers once.
        /// </summary>
        internal static readonly int Key = Widgets.register<T>();
    }

    /// <summary>The attributes every list control has (drop-downs and list boxes).</summary>
    public static class ListControl
    {
        /// <summary>
        /// Held privately so the generic accessors below return these same instances; every key
        /// starts with ListControl_.
        /// </summary>
        private static readonly SimpleScalarAttributeDefinition<IIndirectBinding<string>> itemTextBinding = Definitions.Property<IIndirectBinding<string>>("ListControl_ItemTextBinding", "ItemTextBinding");
        private static readonly SimpleScalarAttributeDefinition<IIndirectBinding<string>> itemKeyBinding = Definitions.Property<IIndirectBinding<string>>("ListControl_ItemKeyBinding", "ItemKeyBinding");
        private static readonly SimpleScalarAttributeDefinition<IIndirectBinding<string>> textBinding = Definitions.Property<IIndirectBinding<string>>("ListControl_TextBinding", "TextBinding");
        private static readonly SimpleScalarAttributeDefinition<IIndirectBinding<string>> keyBinding = Definitions.Property<IIndirectBinding<string>>("ListControl_KeyBinding", "KeyBinding");
        private static readonly SimpleScalarAttributeDefinition<IEnumerable<object>> dataStore = Definitions.Property<IEnumerable<object>>("ListControl_DataStore", "DataStore");

        /// <summary>
        /// T is unused: ItemTextBinding&lt;int&gt;() and ItemTextBinding&lt;string&gt;() give one
        /// definition, and the next four accessors behave alike.
        /// </summary>
        public static SimpleScalarAttributeDefinition<IIndirectBinding<string>> ItemTextBinding<T>() => itemTextBinding;

        public static SimpleScalarAttributeDefinition<IIndirectBinding<string>> ItemKeyBinding<T>() => itemKeyBinding;

        public static SimpleScalarAttributeDefinition<IIndirectBinding<string>> TextBinding<T>() => textBinding;

        public static SimpleScalarAttributeDefinition<IIndirectBinding<string>> KeyBinding<T>() => keyBinding;

        public static SimpleScalarAttributeDefinition<IEnumerable<object>> DataStore<T>() => dataStore;

        public static SimpleScalarAttributeDefinition<global::Eto.Drawing.Color> TextColor { get; } = Definitions.Property<global::Eto.Drawing.Color>("ListControl_TextColor", "TextColor");

        /// <summary>
        /// The add and remove lambdas must name the same Eto event, or an unsubscribe would leave
        /// the first handler attached to SelectedIndexChanged.
        /// </summary>
        public static SimpleScalarAttributeDefinition<ValueEventData<int, EventArgs>> SelectedIndexWithEvent { get; } = Attributes.defineValueEvent<int, EventArgs>(
            "ListControl_SelectedIndexWithEvent", Definitions.GetEvent<global::Eto.Forms.ListControl>((list, h) => list.SelectedIndexChanged += h, (list, h) => list.SelectedIndexChanged -= h));

        /// <summary>
        /// Same pattern for the selected value, carried as object like the items of the
        /// IEnumerable&lt;object&gt; data store.
        /// </summary>
        public static SimpleScalarAttributeDefinition<ValueEventData<object, EventArgs>> SelectedValueWithEvent { get; } = Attributes.defineValueEvent<object, EventArgs>(
            "ListControl_SelectedValueWithEvent", Definitions.GetEvent<global::Eto.Forms.ListControl>((list, h) => list.SelectedValueChanged += h, (list, h) => list.SelectedValueChanged -= h));

        /// <summary>
        /// The selected key is a string, matching the string key bindings above.
        /// </summary>
        public static SimpleScalarAttributeDefinition<ValueEventData<string, EventArgs>> SelectedKeyWithEvent { get; } = Attributes.defineValueEvent<string, EventArgs>(
            "ListControl_SelectedKeyWithEvent", Definitions.GetEvent<global::Eto.Forms.ListControl>((list, h) => list.SelectedKeyChanged += h, (list, h) => list.SelectedKeyChanged -= h));
    }

    public static class ListBox
    {
        /// <summary>
        /// Private like ListControl's bindings; ItemImageBinding&lt;T&gt; and ImageBinding&lt;T&gt;
        /// below return them whatever T is.
        /// </summary>
        private static readonly SimpleScalarAttributeDefinition<IIndirectBinding<global::Eto.Drawing.Image>> itemImageBinding = Definitions.Property<IIndirectBinding<global::Eto.Drawing.Image>>("ListBox_ItemImageBinding", "ItemImageBinding");
        private static readonly SimpleScalarAttributeDefinition<IIndirectBinding<global::Eto.Drawing.Image>> imageBinding = Definitions.Property<IIndirectBinding<global::Eto.Drawing.Image>>("ListBox_ImageBinding", "ImageBinding");

        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.ListBox>();

        public static SimpleScalarAttributeDefinition<IIndirectBinding<global::Eto.Drawing.Image>> ItemImageBinding<T>() => itemImageBinding;

        public static SimpleScalarAttributeDefinition<IIndirectBinding<global::Eto.Drawing.Image>> ImageBinding<T>() => imageBinding;

        /// <summary>
        /// The value is a curried function taking the list box, then the event args, and returning
        /// a message object; the lambdas attach it to Activated and detach it.
        /// </summary>
        public static SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.ListBox, FSharpFunc<EventArgs, object>>> Activated { get; } =
            Definitions.Event<global::Eto.Forms.ListBox, EventArgs>("ListBox_Activated", (list, h) => list.Activated += h, (list, h) => list.Activated -= h);

        /// <summary>The list box's own context menu, a child made from <see cref="ContextMenu.WidgetKey"/>.</summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition ContextMenu { get; } = Definitions.Child("ListBox_ContextMenu", "ContextMenu");
    }

    public static class EnumRadioButtonList1
    {
        /// <summary>
        /// Each closed Values&lt;a&gt; creates its own pair on first use, so
        /// SelectedValue&lt;int&gt;() and SelectedValue&lt;string&gt;() are distinct instances
        /// sharing one key string.
        /// </summary>
        private static class Values<a>
        {
            internal static readonly SimpleScalarAttributeDefinition<a> SelectedValue = Definitions.Property<a>("EnumRadioButtonList_SelectedValue", "SelectedValue");
            internal static readonly SimpleScalarAttributeDefinition<Func<a, string>> GetText = Definitions.Property<Func<a, string>>("EnumRadioButtonList_GetText", "GetText");
        }

        /// <summary>
        /// Constrained to struct, as WidgetKey&lt;a&gt; and AddValue&lt;a&gt; are, so one enum type
        /// argument flows through all three.
        /// </summary>
        private static class Events<a> where a : struct
        {
            internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<EnumRadioButtonList<a>, FSharpFunc<AddValueEventArgs<a>, object>>> AddValue =
                Definitions.Event<EnumRadioButtonList<a>, AddValueEventArgs<a>>("EnumRadioButtonList_AddValue", (list, h) => list.AddValue += h, (list, h) => list.AddValue -= h);
        }

        /// <summary>One key for each enum type: Eto fills the list with the values of its type argument.</summary>
        public static int WidgetKey<a>() where a : struct => WidgetKeyOf<EnumRadioButtonList<a>>.Key;

        public static SimpleScalarAttributeDefinition<a> SelectedValue<a>() => Values<a>.SelectedValue;

        public static SimpleScalarAttributeDefinition<Func<a, string>> GetText<a>() => Values<a>.GetText;

        /// <summary>
        /// Not generic: one definition serves lists of every enum type, and it reads true only for
        /// a stored 1.
        /// </summary>
        public static SmallScalarAttributeDefinition<bool> SortAlphabetically { get; } = Definitions.Small("EnumRadioButtonList_SortAlphabetically", "SortAlphabetically", value => value == 1UL);

        /// <summary>
        /// Pairs with WidgetKey&lt;a&gt;: the handler's function type names
        /// EnumRadioButtonList&lt;a&gt;, so a builder uses the same a for key and event.
        /// </summary>
        public static SimpleScalarAttributeDefinition<FSharpFunc<EnumRadioButtonList<a>, FSharpFunc<AddValueEventArgs<a>, object>>> AddValue<a>() where a : struct => Events<a>.AddValue;
    }
}
