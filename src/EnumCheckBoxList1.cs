/*
 * Defines the Fabulous attributes of an Eto EnumCheckBoxList: the checked values, the None-flag
 * and sort switches, a text callback and an AddValue event handler. Each definition pairs a
 * comparer with an updater and registers the pair in AttributeDefinitionStore to get a key. The
 * bool switches are registered once as small scalars, while the generic ones are registered on
 * each call of their method. On a change, an updater writes the new value onto the node's target
 * through a PropertyBinding, or restores the property's default by reflection when the value is
 * absent. AddValue instead keeps its Eto handler on the node, so the next update can detach it
 * before attaching another.
 */
namespace Fabulous.Eto
{
    using System;
    using System.Collections.Generic;

    using global::Eto.Forms;

    using Microsoft.FSharp.Core;

    public static partial class EnumCheckBoxList1 {
        // One key for each enum type: Eto fills the list with the values of its type argument.
        public static int WidgetKey<a>() where a : struct {
            return WidgetKeyOf<EnumCheckBoxList<a>>.Key;
        }

        // The set of checked values.
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<a>> SelectedValues<a>() {
            // The binding names the Eto property, and its Property string doubles as the attribute
            // name.
            var bindableProperty = new PropertyBinding<IEnumerable<a>>("SelectedValues", true);
            var attribName = bindableProperty.Property;
            // Sequences that are equal under F# generic equality compare Identical; otherwise
            // BindingUpdater writes or resets SelectedValues.
            var attribDef = ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<a>>.CreateAttributeData(
                EqualityComparison<IEnumerable<a>>.Instance,
                new BindingUpdater<IEnumerable<a>>(bindableProperty));
            // The key returned by the store identifies this attribute, and the definition carries
            // both the key and the name.
            var attribKey = AttributeDefinitionStore.registerScalar(attribDef);
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<a>>(attribKey, attribName);
        }

        /// <summary>
        /// Static initializers run in textual order, so each binding must stay above the name and
        /// the definition that read it.
        /// </summary>
        internal static readonly PropertyBinding<bool> IncludeNoneFlagBinding = new PropertyBinding<bool>("IncludeNoneFlag", true);

        internal static readonly string IncludeNoneFlagName = IncludeNoneFlagBinding.Property;

        // Specifies whether the 'None' flag should be included
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> IncludeNoneFlag { get; } =
            DefineBool(IncludeNoneFlagBinding, IncludeNoneFlagName);

        // A callback to determine how to display the text corresponding to a given value
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Func<a, string>> GetText<a>() {
            var bindableProperty = new PropertyBinding<Func<a, string>>("GetText", true);
            var attribName = bindableProperty.Property;
            var attribDef = ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Func<a, string>>.CreateAttributeData(
                EqualityComparison<Func<a, string>>.Instance,
                new BindingUpdater<Func<a, string>>(bindableProperty));
            var attribKey = AttributeDefinitionStore.registerScalar(attribDef);
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Func<a, string>>(attribKey, attribName);
        }

        internal static readonly PropertyBinding<bool> SortAlphabeticallyBinding = new PropertyBinding<bool>("SortAlphabetically", true);

        internal static readonly string SortAlphabeticallyName = SortAlphabeticallyBinding.Property;

        // Specifies whether the values should be displayed sorted alphabetically
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SortAlphabetically { get; } =
            DefineBool(SortAlphabeticallyBinding, SortAlphabeticallyName);

        // An optional callback used to handle the requested addition of new values
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EnumCheckBoxList<a>, FSharpFunc<AddValueEventArgs<a>, object>>> AddValue<a>()
            where a : struct {
            // F# functions have no useful equality, so AlwaysDifferent makes every diff run
            // AddValueUpdater, which rebinds the event to the latest closure.
            var attribDef = ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EnumCheckBoxList<a>, FSharpFunc<AddValueEventArgs<a>, object>>>.CreateAttributeData(
                AlwaysDifferent<FSharpFunc<EnumCheckBoxList<a>, FSharpFunc<AddValueEventArgs<a>, object>>>.Instance,
                AddValueUpdater<a>.Instance);
            var attribKey = AttributeDefinitionStore.registerScalar(attribDef);
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EnumCheckBoxList<a>, FSharpFunc<AddValueEventArgs<a>, object>>>(attribKey, "AddValue");
        }

        private static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> DefineBool(PropertyBinding<bool> bindableProperty, string attribName) {
            // Small scalars hold their value as a ulong, which BoolBindingUpdater decodes back to
            // bool before writing it.
            var attribDef = ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>.CreateAttributeData(new BoolBindingUpdater(bindableProperty));
            var attribKey = AttributeDefinitionStore.registerSmallScalar(attribDef);
            return new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(attribKey, attribName);
        }

        private static void UpdateProperty<T>(PropertyBinding<T> bindableProperty, FSharpValueOption<T> newValueOpt, object target) {
            // A present value is written straight through the binding; the rest of the method
            // handles an absent value by resetting the property.
            if (newValueOpt.IsSome) {
                bindableProperty.SetValue(target, newValueOpt.Item);
                return;
            }

            // Clear the binding
            var targetType = target.GetType();
            // The property is looked up by its type as well: EnumCheckBoxList's SelectedValues hides
            // CheckBoxList's.
            var property = targetType.GetProperty(bindableProperty.Property, typeof(T));
            // Passing true also finds DefaultValue on overridden base declarations of the
            // property.
            var attribute = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            // With no DefaultValue, the else branch applies. For example, an IEnumerable<MyEnum>
            // property has MyEnum as GetGenericArguments()[0], so it is given an empty MyEnum[].
            if (attribute.Length > 0)
            {
                // A property marked DefaultValue(true) is therefore reset to true rather than to
                // false.
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attribute[0]).Value);
            }
            else
            {
                // Value types get a zero-initialized instance, so a bool becomes false. Sequences
                // become empty, as EnumCheckBoxList's SelectedValues takes no null: none is checked.
                // Other reference types become null.
                property.SetValue(target,
                    property.PropertyType.IsValueType
                        ? Activator.CreateInstance(property.PropertyType)
                        : typeof(System.Collections.IEnumerable).IsAssignableFrom(property.PropertyType)
                            ? Array.CreateInstance(property.PropertyType.GetGenericArguments()[0], 0)
                            : null);
            }
        }

        /// <summary>
        /// Returning Identical when F# generic equality holds lets the framework skip the updater;
        /// any other pair is Different.
        /// </summary>
        private sealed class EqualityComparison<T> : OptimizedClosures.FSharpFunc<T, T, ScalarAttributeComparison> {
            internal static readonly EqualityComparison<T> Instance = new EqualityComparison<T>();

            public override ScalarAttributeComparison Invoke(T x, T y) {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(x, y)) return ScalarAttributeComparison.Identical;
                else return ScalarAttributeComparison.Different;
            }
        }

        /// <summary>
        /// Never matches, so an attribute using this comparer is updated on every diff.
        /// </summary>
        private sealed class AlwaysDifferent<T> : OptimizedClosures.FSharpFunc<T, T, ScalarAttributeComparison> {
            internal static readonly AlwaysDifferent<T> Instance = new AlwaysDifferent<T>();

            public override ScalarAttributeComparison Invoke(T x, T y) {
                return ScalarAttributeComparison.Different;
            }
        }

        /// <summary>
        /// Ignores the old value: the new value, or its absence, alone decides what UpdateProperty
        /// writes to the node's target.
        /// </summary>
        private sealed class BindingUpdater<T> : OptimizedClosures.FSharpFunc<FSharpValueOption<T>, FSharpValueOption<T>, IViewNode, Unit> {
            private readonly PropertyBinding<T> bindableProperty;

            internal BindingUpdater(PropertyBinding<T> bindableProperty) {
                this.bindableProperty = bindableProperty;
            }

            public override Unit Invoke(FSharpValueOption<T> oldValueOpt, FSharpValueOption<T> newValueOpt, IViewNode node) {
                UpdateProperty(bindableProperty, newValueOpt, node.Target);
                // F# unit is represented as null.
                return null;
            }
        }

        private sealed class BoolBindingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit> {
            private readonly PropertyBinding<bool> bindableProperty;

            internal BoolBindingUpdater(PropertyBinding<bool> bindableProperty) {
                this.bindableProperty = bindableProperty;
            }

            public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node) {
                // The encoded value 1UL decodes to true, and 0UL or any other value decodes to
                // false. ValueNone stays ValueNone, so the property is reset.
                var decoded = newValueOpt.IsSome
                    ? FSharpValueOption<bool>.NewValueSome(newValueOpt.Item == 1UL)
                    : FSharpValueOption<bool>.ValueNone;
                UpdateProperty(bindableProperty, decoded, node.Target);
                return null;
            }
        }

        private sealed class AddValueUpdater<a> : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<EnumCheckBoxList<a>, FSharpFunc<AddValueEventArgs<a>, object>>>, FSharpValueOption<FSharpFunc<EnumCheckBoxList<a>, FSharpFunc<AddValueEventArgs<a>, object>>>, IViewNode, Unit>
            where a : struct {
            internal static readonly AddValueUpdater<a> Instance = new AddValueUpdater<a>();

            public override Unit Invoke(FSharpValueOption<FSharpFunc<EnumCheckBoxList<a>, FSharpFunc<AddValueEventArgs<a>, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<EnumCheckBoxList<a>, FSharpFunc<AddValueEventArgs<a>, object>>> newValueOpt, IViewNode node) {
                var target = (EnumCheckBoxList<a>)node.Target;

                // Remove previous handler if any
                var previous = node.TryGetHandler<EventHandler<AddValueEventArgs<a>>>("AddValue");
                // The handler attached by the last update is kept on the node under AddValue.
                // Detaching it first keeps handlers from stacking when the callback changes.
                if (previous.IsSome) {
                    target.AddValue -= previous.Item;
                }

                if (newValueOpt.IsNone) {
                    // Clears the stored handler, so a later update finds nothing to detach.
                    node.SetHandler<object>("AddValue", FSharpValueOption<object>.ValueNone);
                    return null;
                }

                var handler = newValueOpt.Item;
                // At event time, the curried callback is applied to the current target and the
                // event args, and the message it returns is dispatched through the node.
                var h = new EventHandler<AddValueEventArgs<a>>((sender, args) =>
                    Dispatcher.dispatch<object>(node, FSharpFunc<EnumCheckBoxList<a>, AddValueEventArgs<a>>.InvokeFast<object>(handler, (EnumCheckBoxList<a>)node.Target, args)));
                // The handler is stored before subscribing, so the next update can remove exactly
                // this delegate.
                node.SetHandler<EventHandler<AddValueEventArgs<a>>>("AddValue", FSharpValueOption<EventHandler<AddValueEventArgs<a>>>.NewValueSome(h));
                target.AddValue += h;
                return null;
            }
        }
    }
}
