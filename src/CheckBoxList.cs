/*
 * Connects Eto CheckBoxList controls to Fabulous view diffing through attribute definitions. Each
 * scalar attribute pairs a comparer, which reports Identical or Different for an old and a new
 * value, with an updater. The updater writes the new value onto node.Target through an Eto
 * PropertyBinding. When the value is gone, it resets the property to its DefaultValueAttribute
 * value or to the type default. The two callback attributes swap event subscriptions: the updater
 * unsubscribes the handler stored on the node under the event's name, then stores and subscribes a
 * new one that turns each event into a dispatched message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Fabulous;
using CheckBoxListCallback = Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.CheckBoxList, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>;
using EventCallback = Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, Microsoft.FSharp.Core.Unit>>;

namespace Fabulous.Eto
{
    /// <summary>
    /// Static module holding the public attribute definitions for the control and the internal
    /// comparer, updater and event-adapter classes behind them. Those classes derive from F#
    /// function types, so the Fabulous core can call them like ordinary curried F# functions.
    /// Comparers with no fields and updaters with no constructor arguments are kept as static
    /// Instance singletons; updaters that capture a binding are created per registration.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class CheckBoxList
    {
        /// <summary>
        /// Exposes the widget key as an int. The getter only forwards a stored static value and
        /// does no work of its own.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static int WidgetKey
        {
            get
            {
                return e.edz.kof;
            }
        }
        /// <summary>
        /// Builds the attribute definition for ItemTextBinding. The PropertyBinding names the
        /// control property, and its Property string becomes the registration name. The comparer
        /// singleton and a new updater that holds this same binding are registered together as the
        /// attribute data, and the key from registerScalar is wrapped in the returned definition.
        /// Each call registers again, with its own updater and binding, and returns the key of that
        /// particular registration.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<string>> ItemTextBinding<a>()
        {
            global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>> bindableProperty = new global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>>("ItemTextBinding", true);
            // The registration name is read back from the binding rather than typed a second time.
            // The name the attribute is stored under is then the same string the updater later
            // uses to find the property by reflection.
            string propertyName = bindableProperty.Property;
            // The updater keeps this binding instance. It sets values through the binding, and
            // when the attribute is removed it resets the property named by
            // bindableProperty.Property. Both paths therefore work on the one property named
            // above.
            var attribKey = AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<string>>.CreateAttributeData(ItemTextBindingComparer.Instance, new ItemTextBindingUpdater(bindableProperty)), propertyName);
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<string>>(attribKey);
        }
        /// <summary>
        /// Same registration shape as ItemTextBinding, for the ItemToolTipBinding property. It
        /// pairs the shared ItemToolTipBindingComparer with a fresh ItemToolTipBindingUpdater that
        /// holds its own binding.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<string>> ItemToolTipBinding<a>()
        {
            global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>> bindableProperty = new global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>>("ItemToolTipBinding", true);
            string propertyName = bindableProperty.Property;
            var attribKey = AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<string>>.CreateAttributeData(ItemToolTipBindingComparer.Instance, new ItemToolTipBindingUpdater(bindableProperty)), propertyName);
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<string>>(attribKey);
        }
        /// <summary>
        /// Same registration shape again, for ItemKeyBinding. ItemKeyBindingComparer decides
        /// whether a new binding differs, and a new ItemKeyBindingUpdater applies it.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<string>> ItemKeyBinding<a>()
        {
            global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>> bindableProperty = new global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>>("ItemKeyBinding", true);
            string propertyName = bindableProperty.Property;
            var attribKey = AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<string>>.CreateAttributeData(ItemKeyBindingComparer.Instance, new ItemKeyBindingUpdater(bindableProperty)), propertyName);
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<string>>(attribKey);
        }
        /// <summary>
        /// Registers SelectedKeys as a sequence of string keys. The comparer uses F# generic
        /// equality, so whether a rebuilt sequence with the same keys counts as unchanged depends
        /// on the concrete sequence type passed in; see SelectedKeysComparer for worked cases.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<string>> SelectedKeys<a>()
        {
            global::Eto.Forms.PropertyBinding<IEnumerable<string>> bindableProperty = new global::Eto.Forms.PropertyBinding<IEnumerable<string>>("SelectedKeys", true);
            string propertyName = bindableProperty.Property;
            var attribKey = AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<string>>.CreateAttributeData(SelectedKeysComparer.Instance, new SelectedKeysUpdater(bindableProperty)), propertyName);
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<string>>(attribKey);
        }
        /// <summary>
        /// A small scalar attribute, unlike the other scalars here. EnabledUpdater receives its
        /// value packed as a ulong and treats only 1 as true, so true must be encoded as 1 for the
        /// control to end up enabled.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Enabled
        {
            get
            {
                return e.edz.kog;
            }
        }
        /// <summary>
        /// Binding to the control's Enabled property. EnabledUpdater sets values through it, and
        /// also reads its Property name to find the reflected property when the attribute is
        /// removed.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> Enabled_b
        {
            get
            {
                return e.edz.koh;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string Enabled_propname
        {
            get
            {
                return e.edz.koi;
            }
        }
        /// <summary>
        /// Registers SelectedValues as a sequence of objects, using the same registration steps as
        /// SelectedKeys. A comparison of Different makes SelectedValuesUpdater assign the whole new
        /// sequence through the binding.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>> SelectedValues<a>()
        {
            global::Eto.Forms.PropertyBinding<IEnumerable<object>> bindableProperty = new global::Eto.Forms.PropertyBinding<IEnumerable<object>>("SelectedValues", true);
            string propertyName = bindableProperty.Property;
            var attribKey = AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>>.CreateAttributeData(SelectedValuesComparer.Instance, new SelectedValuesUpdater(bindableProperty)), propertyName);
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>>(attribKey);
        }
        /// <summary>
        /// Public definition for the text colour attribute. Its companion TextColor_b is the
        /// binding that TextColorUpdater writes through.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Color> TextColor
        {
            get
            {
                return e.edz.koj;
            }
        }
        /// <summary>
        /// TextColorUpdater sets colours through this binding. On removal it looks up the reflected
        /// property by this binding's Property name, so that name has to match a public property on
        /// the target's runtime type for the reset to find it.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Color> TextColor_b
        {
            get
            {
                return e.edz.kok;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string TextColor_propname
        {
            get
            {
                return e.edz.kol;
            }
        }
        /// <summary>
        /// Public definition for the layout orientation attribute. OrientationUpdater applies it
        /// through Orientation_b.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.Orientation> Orientation
        {
            get
            {
                return e.edz.kom;
            }
        }
        /// <summary>
        /// Binding used by OrientationUpdater for both setting and resetting. It is static, so
        /// every CheckBoxList node goes through the same binding object.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Forms.Orientation> Orientation_b
        {
            get
            {
                return e.edz.kon;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string Orientation_propname
        {
            get
            {
                return e.edz.koo;
            }
        }
        /// <summary>
        /// Public definition for item spacing, given as an Eto Size. SpacingComparer compares both
        /// dimensions, so a change in width or height alone still counts as Different.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Size> Spacing
        {
            get
            {
                return e.edz.kop;
            }
        }
        /// <summary>
        /// Binding that SpacingUpdater writes through. Its Property name also drives the reflection
        /// lookup when spacing is removed from the view.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Size> Spacing_b
        {
            get
            {
                return e.edz.koq;
            }
        }
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string Spacing_propname
        {
            get
            {
                return e.edz.kor;
            }
        }
        /// <summary>
        /// Registers the items shown by the control. A Different comparison makes the updater
        /// assign the new sequence to DataStore as a whole; this code does no item-by-item merge.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>> DataStore<a>()
        {
            global::Eto.Forms.PropertyBinding<IEnumerable<object>> bindableProperty = new global::Eto.Forms.PropertyBinding<IEnumerable<object>>("DataStore", true);
            string propertyName = bindableProperty.Property;
            var attribKey = AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>>.CreateAttributeData(DataStoreComparer.Instance, new DataStoreUpdater(bindableProperty)), propertyName);
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>>(attribKey);
        }
        /// <summary>
        /// Definition for a callback that takes the control and the event arguments and returns a
        /// message object. SelectedValuesChangedDispatcher calls it on each SelectedValuesChanged
        /// event and passes the result to Dispatcher.dispatch.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<CheckBoxListCallback> SelectedValuesChanged
        {
            get
            {
                return e.edz.kos;
            }
        }
        /// <summary>
        /// Keys counterpart of SelectedValuesChanged. The callback has the same shape and is raised
        /// from the control's SelectedKeysChanged event through SelectedKeysChangedDispatcher.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<CheckBoxListCallback> SelectedKeysChanged
        {
            get
            {
                return e.edz.kot;
            }
        }
        /// <summary>
        /// The value pairs a sequence of string keys with event data whose argument type is
        /// EventArgs, the argument type of both control events wired in this module.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<IEnumerable<string>, EventArgs>> SelectedKeysWithEvent
        {
            get
            {
                return e.edz.kou;
            }
        }
        /// <summary>
        /// Values counterpart of SelectedKeysWithEvent: a sequence of selected objects paired with
        /// EventArgs event data.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<IEnumerable<object>, EventArgs>> SelectedValuesWithEvent
        {
            get
            {
                return e.edz.kov;
            }
        }
        /// <summary>
        /// Reports Identical only when F# generic equality holds for the two bindings. For binding
        /// objects that do not override Equals, that is reference equality, so a binding built anew
        /// on each render counts as Different and is set again.
        /// </summary>
        [Serializable]
        internal sealed class ItemTextBindingComparer : OptimizedClosures.FSharpFunc<global::Eto.Forms.IIndirectBinding<string>, global::Eto.Forms.IIndirectBinding<string>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal ItemTextBindingComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Forms.IIndirectBinding<string> bind1, global::Eto.Forms.IIndirectBinding<string> bind2)
            {
                // Two null bindings compare equal, and a null against a non-null binding is
                // Different.
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Eto.Forms.IIndirectBinding<string>>(bind1, bind2))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
            /// <summary>
            /// The comparer has no fields, so one instance serves every registration.
            /// </summary>
            internal static readonly ItemTextBindingComparer Instance = new ItemTextBindingComparer();
        }
        /// <summary>
        /// Applies a changed ItemTextBinding to the control. It keeps the PropertyBinding it was
        /// built with in a field, because it is created per registration rather than shared like
        /// the updaters that take no arguments.
        /// </summary>
        [Serializable]
        internal sealed class ItemTextBindingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>>, FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>>, IViewNode, Unit>
        {
            /// <summary>
            /// Binding captured at registration. It is used to set the value and, through its
            /// Property name, to locate the property for a reset.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>> bindableProperty;
            [DebuggerNonUserCode]
            internal ItemTextBindingUpdater(global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }
            /// <summary>
            /// The old value is never consulted; only the new value decides between a set and a
            /// reset. The method returns null, which is how F# unit is represented at runtime.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>> oldAttribValueOpt, FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>> newValueOpt, IViewNode node)
            {
                // node.Target is the Eto control owned by this view node, and every path below
                // writes to it.
                object target = node.Target;
                // ValueNone means the attribute was removed from the view, and the property must
                // go back to a default.
                if (newValueOpt.IsSome)
                {
                    // PropertyBinding.SetValue assigns the new binding to the property named in
                    // bindableProperty on the target object.
                    bindableProperty.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    // Reflection looks up the property by the binding's name on the runtime type
                    // of the target, so a property declared on a base type of the control is found
                    // as well.
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(bindableProperty.Property);
                    // The final true includes DefaultValueAttribute instances inherited from base
                    // declarations, and only the first match found is used.
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    // Example: a property marked with a DefaultValueAttribute of true gets back
                    // true. Without the attribute, a value-type property gets the value
                    // Activator.CreateInstance gives, such as false for bool or 0 for int. A
                    // reference-type property, which includes these binding properties, gets null.
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
        }
        /// <summary>
        /// Comparer for ItemToolTipBinding. It follows the same rule as ItemTextBindingComparer: F#
        /// generic equality gives Identical, and anything else gives Different.
        /// </summary>
        [Serializable]
        internal sealed class ItemToolTipBindingComparer : OptimizedClosures.FSharpFunc<global::Eto.Forms.IIndirectBinding<string>, global::Eto.Forms.IIndirectBinding<string>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal ItemToolTipBindingComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Forms.IIndirectBinding<string> bind1, global::Eto.Forms.IIndirectBinding<string> bind2)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Eto.Forms.IIndirectBinding<string>>(bind1, bind2))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
            internal static readonly ItemToolTipBindingComparer Instance = new ItemToolTipBindingComparer();
        }
        /// <summary>
        /// Updater for ItemToolTipBinding, with the same set-or-reset logic as
        /// ItemTextBindingUpdater and its own captured binding.
        /// </summary>
        [Serializable]
        internal sealed class ItemToolTipBindingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>>, FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>>, IViewNode, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>> bindableProperty;
            [DebuggerNonUserCode]
            internal ItemToolTipBindingUpdater(global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }
            public override Unit Invoke(FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>> oldAttribValueOpt, FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                // A present value is written through the captured binding; an absent one takes the
                // reflection reset path below.
                if (newValueOpt.IsSome)
                {
                    bindableProperty.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(bindableProperty.Property);
                    // As in the other updaters, only the first DefaultValueAttribute found on the
                    // property, including inherited ones, supplies the reset value.
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
        }
        /// <summary>
        /// Comparer for ItemKeyBinding, based on F# generic equality like the other binding
        /// comparers.
        /// </summary>
        [Serializable]
        internal sealed class ItemKeyBindingComparer : OptimizedClosures.FSharpFunc<global::Eto.Forms.IIndirectBinding<string>, global::Eto.Forms.IIndirectBinding<string>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal ItemKeyBindingComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Forms.IIndirectBinding<string> bind1, global::Eto.Forms.IIndirectBinding<string> bind2)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Eto.Forms.IIndirectBinding<string>>(bind1, bind2))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
            internal static readonly ItemKeyBindingComparer Instance = new ItemKeyBindingComparer();
        }
        /// <summary>
        /// Updater for ItemKeyBinding. Each registration gets its own instance holding the binding
        /// created in ItemKeyBinding.
        /// </summary>
        [Serializable]
        internal sealed class ItemKeyBindingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>>, FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>>, IViewNode, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>> bindableProperty;
            [DebuggerNonUserCode]
            internal ItemKeyBindingUpdater(global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<string>> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }
            public override Unit Invoke(FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>> oldAttribValueOpt, FSharpValueOption<global::Eto.Forms.IIndirectBinding<string>> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                // A new binding replaces the old one outright; the previous binding in
                // oldAttribValueOpt plays no part.
                if (newValueOpt.IsSome)
                {
                    bindableProperty.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(bindableProperty.Property);
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
        }
        /// <summary>
        /// Compares the old and new key sequences with F# generic equality. Two arrays holding the
        /// same strings in the same order compare Identical. Two distinct List&lt;string&gt;
        /// instances with the same contents compare Different, because List&lt;string&gt; keeps
        /// reference Equals.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysComparer : OptimizedClosures.FSharpFunc<IEnumerable<string>, IEnumerable<string>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal SelectedKeysComparer()
            {
            }
            /// <summary>
            /// Order matters for arrays: the arrays "a","b" and "b","a" compare Different even
            /// though they name the same set of keys.
            /// </summary>
            public override ScalarAttributeComparison Invoke(IEnumerable<string> oldKeys, IEnumerable<string> newKeys)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<IEnumerable<string>>(oldKeys, newKeys))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
            internal static readonly SelectedKeysComparer Instance = new SelectedKeysComparer();
        }
        /// <summary>
        /// Writes the whole selected-key sequence to the control each time the comparer reports a
        /// change. With no value, the property goes back to its DefaultValueAttribute value, or to
        /// null for a reference type.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<IEnumerable<string>>, FSharpValueOption<IEnumerable<string>>, IViewNode, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PropertyBinding<IEnumerable<string>> bindableProperty;
            [DebuggerNonUserCode]
            internal SelectedKeysUpdater(global::Eto.Forms.PropertyBinding<IEnumerable<string>> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }
            public override Unit Invoke(FSharpValueOption<IEnumerable<string>> oldAttribValueOpt, FSharpValueOption<IEnumerable<string>> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                // Present keys are handed to the binding as one sequence; no per-key difference is
                // computed here.
                if (newValueOpt.IsSome)
                {
                    bindableProperty.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(bindableProperty.Property);
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
        }
        /// <summary>
        /// Decodes the small scalar: the value arrives packed as a ulong and is turned into a bool
        /// before being written through Enabled_b. It takes no arguments, so it is shared as a
        /// singleton.
        /// </summary>
        [Serializable]
        internal sealed class EnabledUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal EnabledUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                // Example: Some 1UL becomes Some true, Some 0UL becomes Some false, and any other
                // number, such as 2UL, also becomes false. ValueNone stays ValueNone and leads to
                // the reset branch.
                FSharpValueOption<bool> newValue = newValueOpt.IsSome ? FSharpValueOption<bool>.NewValueSome(newValueOpt.Item == 1UL) : FSharpValueOption<bool>.ValueNone;
                object target = node.Target;
                if (newValue.IsSome)
                {
                    // Writes through the shared static binding rather than a captured one, so
                    // every CheckBoxList node updates the same named property.
                    CheckBoxList.Enabled_b.SetValue(target, newValue.Item);
                }
                else
                {
                    // Example: with no DefaultValueAttribute on the property, the reset below
                    // writes false, the default of bool.
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(CheckBoxList.Enabled_b.Property);
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
            internal static readonly EnabledUpdater Instance = new EnabledUpdater();
        }
        /// <summary>
        /// Same equality rule as SelectedKeysComparer, but over object items. Arrays compare
        /// element by element using each element's own equality; other sequence types compare
        /// through their Equals.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesComparer : OptimizedClosures.FSharpFunc<IEnumerable<object>, IEnumerable<object>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal SelectedValuesComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(IEnumerable<object> objs1, IEnumerable<object> objs2)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<IEnumerable<object>>(objs1, objs2))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
            internal static readonly SelectedValuesComparer Instance = new SelectedValuesComparer();
        }
        /// <summary>
        /// Updater for SelectedValues. It holds the binding from its registration and follows the
        /// same set-or-reset steps as SelectedKeysUpdater.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<IEnumerable<object>>, FSharpValueOption<IEnumerable<object>>, IViewNode, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PropertyBinding<IEnumerable<object>> bindableProperty;
            [DebuggerNonUserCode]
            internal SelectedValuesUpdater(global::Eto.Forms.PropertyBinding<IEnumerable<object>> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }
            public override Unit Invoke(FSharpValueOption<IEnumerable<object>> oldAttribValueOpt, FSharpValueOption<IEnumerable<object>> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                // Selected objects are written as one sequence through the binding; the old
                // selection in oldAttribValueOpt is ignored.
                if (newValueOpt.IsSome)
                {
                    bindableProperty.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(bindableProperty.Property);
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
        }
        /// <summary>
        /// Color is a struct, so equality compares its components. Two colours built from the same
        /// components compare Identical and skip the update, while any differing channel gives
        /// Different.
        /// </summary>
        [Serializable]
        internal sealed class TextColorComparer : OptimizedClosures.FSharpFunc<global::Eto.Drawing.Color, global::Eto.Drawing.Color, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal TextColorComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Drawing.Color color1, global::Eto.Drawing.Color color2)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Eto.Drawing.Color>(color1, color2))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
            internal static readonly TextColorComparer Instance = new TextColorComparer();
        }
        /// <summary>
        /// Singleton updater that writes through the static TextColor_b. When the colour attribute
        /// is dropped, the property is reset to its DefaultValueAttribute value or to the default
        /// Color struct.
        /// </summary>
        [Serializable]
        internal sealed class TextColorUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.Color>, FSharpValueOption<global::Eto.Drawing.Color>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal TextColorUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<global::Eto.Drawing.Color> oldAttribValueOpt, FSharpValueOption<global::Eto.Drawing.Color> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                // Only the new colour matters; the old one in oldAttribValueOpt is not read.
                if (newValueOpt.IsSome)
                {
                    CheckBoxList.TextColor_b.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(CheckBoxList.TextColor_b.Property);
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
            internal static readonly TextColorUpdater Instance = new TextColorUpdater();
        }
        /// <summary>
        /// Orientation is an enum, so plain == compares the underlying numbers directly, without F#
        /// generic equality.
        /// </summary>
        [Serializable]
        internal sealed class OrientationComparer : OptimizedClosures.FSharpFunc<global::Eto.Forms.Orientation, global::Eto.Forms.Orientation, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal OrientationComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Forms.Orientation orientation1, global::Eto.Forms.Orientation orientation2)
            {
                if (orientation1 == orientation2)
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
            internal static readonly OrientationComparer Instance = new OrientationComparer();
        }
        /// <summary>
        /// Singleton updater for orientation, using the static Orientation_b for both setting and
        /// resetting.
        /// </summary>
        [Serializable]
        internal sealed class OrientationUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Forms.Orientation>, FSharpValueOption<global::Eto.Forms.Orientation>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal OrientationUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<global::Eto.Forms.Orientation> oldAttribValueOpt, FSharpValueOption<global::Eto.Forms.Orientation> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                if (newValueOpt.IsSome)
                {
                    CheckBoxList.Orientation_b.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    // Reset example: with no DefaultValueAttribute, the enum property receives the
                    // member whose underlying number is 0, because Activator.CreateInstance on an
                    // enum type yields zero.
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(CheckBoxList.Orientation_b.Property);
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
            internal static readonly OrientationUpdater Instance = new OrientationUpdater();
        }
        /// <summary>
        /// Size is a struct compared by width and height. For example, 5 by 5 against 5 by 5 is
        /// Identical, while 5 by 5 against 5 by 6 is Different and rewrites Spacing.
        /// </summary>
        [Serializable]
        internal sealed class SpacingComparer : OptimizedClosures.FSharpFunc<global::Eto.Drawing.Size, global::Eto.Drawing.Size, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal SpacingComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Drawing.Size size1, global::Eto.Drawing.Size size2)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Eto.Drawing.Size>(size1, size2))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
            internal static readonly SpacingComparer Instance = new SpacingComparer();
        }
        /// <summary>
        /// Singleton updater that writes the spacing Size through the static Spacing_b.
        /// </summary>
        [Serializable]
        internal sealed class SpacingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.Size>, FSharpValueOption<global::Eto.Drawing.Size>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal SpacingUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<global::Eto.Drawing.Size> oldAttribValueOpt, FSharpValueOption<global::Eto.Drawing.Size> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                if (newValueOpt.IsSome)
                {
                    CheckBoxList.Spacing_b.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    // Reset example: with no DefaultValueAttribute, Spacing becomes the default
                    // Size, with width and height both 0.
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(CheckBoxList.Spacing_b.Property);
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
            internal static readonly SpacingUpdater Instance = new SpacingUpdater();
        }
        /// <summary>
        /// Same sequence rule as the other collection comparers. Passing the same instance again is
        /// Identical and skips reassignment, while a new List&lt;object&gt; instance, even with
        /// equal items, is Different and reassigns DataStore.
        /// </summary>
        [Serializable]
        internal sealed class DataStoreComparer : OptimizedClosures.FSharpFunc<IEnumerable<object>, IEnumerable<object>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal DataStoreComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(IEnumerable<object> items1, IEnumerable<object> items2)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<IEnumerable<object>>(items1, items2))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
            internal static readonly DataStoreComparer Instance = new DataStoreComparer();
        }
        /// <summary>
        /// Updater for DataStore. It holds the binding from its registration, sets the new item
        /// sequence as a whole, or resets the property when the items attribute is removed.
        /// </summary>
        [Serializable]
        internal sealed class DataStoreUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<IEnumerable<object>>, FSharpValueOption<IEnumerable<object>>, IViewNode, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.PropertyBinding<IEnumerable<object>> bindableProperty;
            [DebuggerNonUserCode]
            internal DataStoreUpdater(global::Eto.Forms.PropertyBinding<IEnumerable<object>> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }
            public override Unit Invoke(FSharpValueOption<IEnumerable<object>> oldAttribValueOpt, FSharpValueOption<IEnumerable<object>> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                // A present sequence, even an empty one, is assigned as is; only an absent value
                // takes the reset path.
                if (newValueOpt.IsSome)
                {
                    bindableProperty.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    global::System.Reflection.PropertyInfo pinfo = target.GetType().GetProperty(bindableProperty.Property);
                    object[] propAttributes = Attribute.GetCustomAttributes(pinfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (propAttributes.Length > 0)
                    {
                        pinfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)propAttributes[0]).Value);
                    }
                    else
                        pinfo.SetValue(target, pinfo.PropertyType.IsValueType ? Activator.CreateInstance(pinfo.PropertyType) : null);
                }
                return null;
            }
        }
        /// <summary>
        /// Always reports Different, whatever the two callbacks are. F# functions have no
        /// meaningful equality, and this way the pair is never treated as unchanged, so the updater
        /// can replace the subscription with one that captures the newest callback.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesChangedComparer : OptimizedClosures.FSharpFunc<CheckBoxListCallback, CheckBoxListCallback, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal SelectedValuesChangedComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(CheckBoxListCallback callback1, CheckBoxListCallback callback2)
            {
                return ScalarAttributeComparison.Different;
            }
            internal static readonly SelectedValuesChangedComparer Instance = new SelectedValuesChangedComparer();
        }
        /// <summary>
        /// Add half of the accessor pair passed to RuntimeHelpers.CreateEvent. It subscribes a
        /// delegate to the control captured at construction.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesChangedAdd : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.CheckBoxList eventTarget;
            [DebuggerNonUserCode]
            internal SelectedValuesChangedAdd(global::Eto.Forms.CheckBoxList eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedValuesChanged += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Remove half of the accessor pair. Unsubscribing only detaches a delegate equal to one
        /// added earlier, which is why the updater keeps the exact handler instance on the node.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesChangedRemove : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.CheckBoxList eventTarget;
            [DebuggerNonUserCode]
            internal SelectedValuesChangedRemove(global::Eto.Forms.CheckBoxList eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedValuesChanged -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried F# callback of sender and arguments to the EventHandler delegate shape.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesChangedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public EventCallback callback;
            public SelectedValuesChangedInvoker(EventCallback callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, EventArgs args)
            {
                // InvokeFast passes both arguments in one call instead of applying them one at a
                // time, which avoids an intermediate closure when the callback is a two-argument
                // function.
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args);
            }
        }
        /// <summary>
        /// Third argument to CreateEvent. It converts an F# callback into a delegate for
        /// subscribers that add an F# function instead of a ready delegate; the updater below adds
        /// its own delegate through AddHandler.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesChangedHandlerFactory : FSharpFunc<EventCallback, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal SelectedValuesChangedHandlerFactory()
            {
            }
            public override EventHandler<EventArgs> Invoke(EventCallback callback)
            {
                return new EventHandler<EventArgs>(new SelectedValuesChangedInvoker(callback).Invoke);
            }
            internal static readonly SelectedValuesChangedHandlerFactory Instance = new SelectedValuesChangedHandlerFactory();
        }
        /// <summary>
        /// Target of each subscription. It holds the view node and the user callback and turns
        /// every event into a message for that node.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesChangedDispatcher
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CheckBoxListCallback fn;
            public SelectedValuesChangedDispatcher(IViewNode node, CheckBoxListCallback fn)
            {
                this.node = node;
                this.fn = fn;
            }
            internal void Invoke(object sender, EventArgs args)
            {
                // The callback receives node.Target cast to CheckBoxList, not the event's sender,
                // together with the unchanged args. The object it returns is the message
                // dispatched for the node. The cast throws if the target is not a CheckBoxList.
                Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.CheckBoxList, EventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.CheckBoxList)node.Target, args));
            }
        }
        /// <summary>
        /// Keeps exactly one SelectedValuesChanged subscription per node in step with the callback
        /// attribute. It takes no arguments, so it is a shared singleton.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesChangedUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<CheckBoxListCallback>, FSharpValueOption<CheckBoxListCallback>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal SelectedValuesChangedUpdater()
            {
            }
            /// <summary>
            /// Order matters. The old handler is removed first so the control never carries two
            /// subscriptions for this attribute. Then either the stored handler is cleared, when
            /// the callback was removed, or a new one is stored and subscribed.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<CheckBoxListCallback> oldAttribValueOpt, FSharpValueOption<CheckBoxListCallback> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                // Throws InvalidCastException if the node's target is not an Eto CheckBoxList.
                global::Eto.Forms.CheckBoxList control = (global::Eto.Forms.CheckBoxList)target;
                // Builds an F# event view over the control's SelectedValuesChanged, so adding and
                // removing go through the Add and Remove classes above.
                IEvent<EventHandler<EventArgs>, EventArgs> controlEvent = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new SelectedValuesChangedAdd(control), new SelectedValuesChangedRemove(control), SelectedValuesChangedHandlerFactory.Instance);
                // Handlers are stored on the node under the event's name; this reads back the one
                // added by the previous update, if there is one.
                FSharpValueOption<EventHandler<EventArgs>> oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("SelectedValuesChanged");
                // Example: on the first render no handler is stored and nothing is removed. On
                // later renders the previous delegate is found and unsubscribed.
                if (oldHandler.IsSome)
                {
                    ((IDelegateEvent<EventHandler<EventArgs>>)controlEvent).RemoveHandler(oldHandler.Item);
                }

                // The callback was removed from the view, so the stored entry is cleared and a
                // later update finds no handler to remove.
                if (newValueOpt.IsNone)
                {
                    node.SetHandler<object>("SelectedValuesChanged", FSharpValueOption<object>.ValueNone);
                    return null;
                }

                CheckBoxListCallback callback = newValueOpt.Item;
                // A new dispatcher instance on every update means the new delegate captures the
                // latest callback; the previous delegate is never reused.
                EventHandler<EventArgs> handler = new EventHandler<EventArgs>(new SelectedValuesChangedDispatcher(node, callback).Invoke);
                // The handler is stored before it is subscribed, and this same instance is the one
                // a later update finds and removes.
                node.SetHandler<EventHandler<EventArgs>>("SelectedValuesChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                ((IDelegateEvent<EventHandler<EventArgs>>)controlEvent).AddHandler(handler);
                return null;
            }
            internal static readonly SelectedValuesChangedUpdater Instance = new SelectedValuesChangedUpdater();
        }
        /// <summary>
        /// Keys counterpart of SelectedValuesChangedComparer. It always returns Different, so each
        /// update rebinds the SelectedKeysChanged handler.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysChangedComparer : OptimizedClosures.FSharpFunc<CheckBoxListCallback, CheckBoxListCallback, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal SelectedKeysChangedComparer()
            {
            }
            public override ScalarAttributeComparison Invoke(CheckBoxListCallback callback1, CheckBoxListCallback callback2)
            {
                return ScalarAttributeComparison.Different;
            }
            internal static readonly SelectedKeysChangedComparer Instance = new SelectedKeysChangedComparer();
        }
        /// <summary>
        /// Subscribes a delegate to SelectedKeysChanged on the control captured at construction.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysChangedAdd : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.CheckBoxList eventTarget;
            [DebuggerNonUserCode]
            internal SelectedKeysChangedAdd(global::Eto.Forms.CheckBoxList eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedKeysChanged += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Unsubscribes from SelectedKeysChanged. It only detaches a delegate equal to one added
        /// earlier.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysChangedRemove : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.CheckBoxList eventTarget;
            [DebuggerNonUserCode]
            internal SelectedKeysChangedRemove(global::Eto.Forms.CheckBoxList eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedKeysChanged -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried F# sender-and-arguments callback to an EventHandler for the keys event.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysChangedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public EventCallback callback;
            public SelectedKeysChangedInvoker(EventCallback callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args);
            }
        }
        /// <summary>
        /// Turns an F# callback into an EventHandler for the keys event when a subscriber adds a
        /// function instead of a delegate.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysChangedHandlerFactory : FSharpFunc<EventCallback, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal SelectedKeysChangedHandlerFactory()
            {
            }
            public override EventHandler<EventArgs> Invoke(EventCallback callback)
            {
                return new EventHandler<EventArgs>(new SelectedKeysChangedInvoker(callback).Invoke);
            }
            internal static readonly SelectedKeysChangedHandlerFactory Instance = new SelectedKeysChangedHandlerFactory();
        }
        /// <summary>
        /// Holds the node and callback for one SelectedKeysChanged subscription.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysChangedDispatcher
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CheckBoxListCallback fn;
            public SelectedKeysChangedDispatcher(IViewNode node, CheckBoxListCallback fn)
            {
                this.node = node;
                this.fn = fn;
            }
            internal void Invoke(object sender, EventArgs args)
            {
                // The callback gets the node's target as the control and the original args; its
                // result is dispatched as a message for the node.
                Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.CheckBoxList, EventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.CheckBoxList)node.Target, args));
            }
        }
        /// <summary>
        /// Mirrors SelectedValuesChangedUpdater for SelectedKeysChanged, storing its handler under
        /// a separate name so the two events never remove each other's delegates.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysChangedUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<CheckBoxListCallback>, FSharpValueOption<CheckBoxListCallback>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal SelectedKeysChangedUpdater()
            {
            }
            public override Unit Invoke(FSharpValueOption<CheckBoxListCallback> oldAttribValueOpt, FSharpValueOption<CheckBoxListCallback> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                global::Eto.Forms.CheckBoxList control = (global::Eto.Forms.CheckBoxList)target;
                IEvent<EventHandler<EventArgs>, EventArgs> controlEvent = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new SelectedKeysChangedAdd(control), new SelectedKeysChangedRemove(control), SelectedKeysChangedHandlerFactory.Instance);
                // Looks up the delegate this updater stored last time for the keys event.
                FSharpValueOption<EventHandler<EventArgs>> oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("SelectedKeysChanged");
                if (oldHandler.IsSome)
                {
                    ((IDelegateEvent<EventHandler<EventArgs>>)controlEvent).RemoveHandler(oldHandler.Item);
                }

                // With no callback, the subscription is already gone and the stored handler entry
                // is cleared as well.
                if (newValueOpt.IsNone)
                {
                    node.SetHandler<object>("SelectedKeysChanged", FSharpValueOption<object>.ValueNone);
                    return null;
                }

                CheckBoxListCallback callback = newValueOpt.Item;
                // A fresh dispatcher captures the current callback, so events after this update
                // reach the newest function.
                EventHandler<EventArgs> handler = new EventHandler<EventArgs>(new SelectedKeysChangedDispatcher(node, callback).Invoke);
                node.SetHandler<EventHandler<EventArgs>>("SelectedKeysChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                ((IDelegateEvent<EventHandler<EventArgs>>)controlEvent).AddHandler(handler);
                return null;
            }
            internal static readonly SelectedKeysChangedUpdater Instance = new SelectedKeysChangedUpdater();
        }
        /// <summary>
        /// Add accessor for SelectedKeysChanged, used by the event that SelectedKeysEventGetter
        /// builds. It subscribes to the same control event as SelectedKeysChangedAdd.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysEventAdd : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.CheckBoxList eventTarget;
            [DebuggerNonUserCode]
            internal SelectedKeysEventAdd(global::Eto.Forms.CheckBoxList eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedKeysChanged += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Remove accessor paired with SelectedKeysEventAdd. Delegates added through any wrapper
        /// over this event can be removed here, because both act on the control's own event.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysEventRemove : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.CheckBoxList eventTarget;
            [DebuggerNonUserCode]
            internal SelectedKeysEventRemove(global::Eto.Forms.CheckBoxList eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedKeysChanged -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried F# callback to EventHandler for events built by
        /// SelectedKeysEventGetter.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysEventInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public EventCallback callback;
            public SelectedKeysEventInvoker(EventCallback callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args);
            }
        }
        /// <summary>
        /// Handler factory given to CreateEvent for the SelectedKeysEventGetter wrapper.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysEventHandlerFactory : FSharpFunc<EventCallback, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal SelectedKeysEventHandlerFactory()
            {
            }
            public override EventHandler<EventArgs> Invoke(EventCallback callback)
            {
                return new EventHandler<EventArgs>(new SelectedKeysEventInvoker(callback).Invoke);
            }
            internal static readonly SelectedKeysEventHandlerFactory Instance = new SelectedKeysEventHandlerFactory();
        }
        /// <summary>
        /// Maps a target object to an F# event over its SelectedKeysChanged. Each call builds a new
        /// wrapper around fresh Add and Remove instances that all act on the same control event, so
        /// a handler added through one wrapper can be removed through another.
        /// </summary>
        [Serializable]
        internal sealed class SelectedKeysEventGetter : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
        {
            [DebuggerNonUserCode]
            internal SelectedKeysEventGetter()
            {
            }
            public override IEvent<EventHandler<EventArgs>, EventArgs> Invoke(object target)
            {
                // Throws InvalidCastException when the target is not an Eto CheckBoxList.
                global::Eto.Forms.CheckBoxList control = (global::Eto.Forms.CheckBoxList)target;
                return RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new SelectedKeysEventAdd(control), new SelectedKeysEventRemove(control), SelectedKeysEventHandlerFactory.Instance);
            }
            internal static readonly SelectedKeysEventGetter Instance = new SelectedKeysEventGetter();
        }
        /// <summary>
        /// Add accessor for SelectedValuesChanged, used by the event that SelectedValuesEventGetter
        /// builds.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesEventAdd : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.CheckBoxList eventTarget;
            [DebuggerNonUserCode]
            internal SelectedValuesEventAdd(global::Eto.Forms.CheckBoxList eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedValuesChanged += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Remove accessor paired with SelectedValuesEventAdd. It detaches a delegate only if an
        /// equal one was added to the control's event.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesEventRemove : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.CheckBoxList eventTarget;
            [DebuggerNonUserCode]
            internal SelectedValuesEventRemove(global::Eto.Forms.CheckBoxList eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedValuesChanged -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried F# callback to EventHandler for the values event wrapper.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesEventInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public EventCallback callback;
            public SelectedValuesEventInvoker(EventCallback callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args);
            }
        }
        /// <summary>
        /// Handler factory given to CreateEvent for the SelectedValuesEventGetter wrapper.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesEventHandlerFactory : FSharpFunc<EventCallback, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal SelectedValuesEventHandlerFactory()
            {
            }
            public override EventHandler<EventArgs> Invoke(EventCallback callback)
            {
                return new EventHandler<EventArgs>(new SelectedValuesEventInvoker(callback).Invoke);
            }
            internal static readonly SelectedValuesEventHandlerFactory Instance = new SelectedValuesEventHandlerFactory();
        }
        /// <summary>
        /// Maps a target object to an F# event over its SelectedValuesChanged, building a new
        /// wrapper on each call in the same way as SelectedKeysEventGetter.
        /// </summary>
        [Serializable]
        internal sealed class SelectedValuesEventGetter : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
        {
            [DebuggerNonUserCode]
            internal SelectedValuesEventGetter()
            {
            }
            public override IEvent<EventHandler<EventArgs>, EventArgs> Invoke(object target)
            {
                // The cast fixes which control the Add and Remove instances act on; a target that
                // is not a CheckBoxList throws here.
                global::Eto.Forms.CheckBoxList control = (global::Eto.Forms.CheckBoxList)target;
                return RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new SelectedValuesEventAdd(control), new SelectedValuesEventRemove(control), SelectedValuesEventHandlerFactory.Instance);
            }
            internal static readonly SelectedValuesEventGetter Instance = new SelectedValuesEventGetter();
        }
    }
}
