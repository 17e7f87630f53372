/*
 * Declares the attribute definitions for an Eto TextBox widget. Each bindable property gets a
 * PropertyBinding, a name read from that binding, and a scalar definition registered with
 * AttributeDefinitionStore that pairs a comparer with an updater. When a value changes, the
 * updater writes it to node.Target through the binding; when there is no new value (ValueNone),
 * ResetToDefault restores the property by reflection. Bool and int properties use small scalars
 * carried as ulong and decoded by BoolBindingUpdater and IntBindingUpdater, while the others use
 * simple scalars compared with F# equality. TextChanging keeps its wrapped event handler on the
 * node so the next update can detach it before attaching a new one.
 */
using Eto.Forms;
using Fabulous;
using Microsoft.FSharp.Core;
using System.Reflection;
using System;

namespace Fabulous.Eto
{
    /// <summary>
    /// Every member is a static property whose initializer runs once, in textual order, before any
    /// static member is first read. Registration with Widgets and AttributeDefinitionStore happens
    /// then, and each binding must be declared above the name and definition that read it.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class TextBox
    {
        /// <summary>
        /// Integer key returned by Widgets.register for the Eto TextBox type, obtained once during
        /// static initialization.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.TextBox>();

        /// <summary>
        /// Must stay above ReadOnlyName and ReadOnly. Moved below them, it would still be null when
        /// they read it, and type initialization would throw.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static PropertyBinding<bool> ReadOnlyBinding { get; } = new PropertyBinding<bool>("ReadOnly", true);

        /// <summary>
        /// Copying the name from the binding keeps the registered attribute name and the reflection
        /// lookup in ResetToDefault on the same string.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string ReadOnlyName { get; } = ReadOnlyBinding.Property;

        /// <summary>
        /// Small scalar: the bool travels as a ulong that BoolBindingUpdater turns back into a
        /// bool. Unlike the simple scalars below, no comparer is passed in here.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static
            ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>
            ReadOnly { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>.CreateAttributeData(new BoolBindingUpdater(ReadOnlyBinding)),
                    ReadOnlyName));

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static PropertyBinding<int> MaxLengthBinding { get; } = new PropertyBinding<int>("MaxLength", true);

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string MaxLengthName { get; } = MaxLengthBinding.Property;

        /// <summary>
        /// Small scalar decoded by IntBindingUpdater. For example, a carried 256 arrives as
        /// MaxLength = 256.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static
            ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>
            MaxLength { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>.CreateAttributeData(new IntBindingUpdater(MaxLengthBinding)),
                    MaxLengthName));

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static PropertyBinding<string> PlaceholderTextBinding { get; } = new PropertyBinding<string>("PlaceholderText", true);

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string PlaceholderTextName { get; } = PlaceholderTextBinding.Property;

        /// <summary>
        /// Simple scalar compared by EqualityComparison, so two strings with the same content count
        /// as Identical. On removal, the text goes back to the property's DefaultValue, or null if
        /// it has none.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static
            ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>
            PlaceholderText { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>.CreateAttributeData(
                        EqualityComparison<string>.Instance,
                        new BindingUpdater<string>(PlaceholderTextBinding)),
                    PlaceholderTextName));

        /// <summary>
        /// Same pattern as ReadOnly. When no value is given, ResetToDefault puts ShowBorder back to
        /// its DefaultValue, or false if the property declares none.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static PropertyBinding<bool> ShowBorderBinding { get; } = new PropertyBinding<bool>("ShowBorder", true);

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string ShowBorderName { get; } = ShowBorderBinding.Property;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static
            ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>
            ShowBorder { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>.CreateAttributeData(new BoolBindingUpdater(ShowBorderBinding)),
                    ShowBorderName));

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static PropertyBinding<TextAlignment> TextAlignmentBinding { get; } = new PropertyBinding<TextAlignment>("TextAlignment", true);

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string TextAlignmentName { get; } = TextAlignmentBinding.Property;

        /// <summary>
        /// Enum values are compared with F# equality. On removal, the reset falls back to the enum
        /// member numbered 0 if the property carries no DefaultValue.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static
            ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.TextAlignment>
            TextAlignment { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.TextAlignment>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.TextAlignment>.CreateAttributeData(
                        EqualityComparison<global::Eto.Forms.TextAlignment>.Instance,
                        new BindingUpdater<global::Eto.Forms.TextAlignment>(TextAlignmentBinding)),
                    TextAlignmentName));

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static PropertyBinding<int> CaretIndexBinding { get; } = new PropertyBinding<int>("CaretIndex", true);

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string CaretIndexName { get; } = CaretIndexBinding.Property;

        /// <summary>
        /// Small int scalar like MaxLength: the ulong is cast to int before it is written to
        /// CaretIndex.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static
            ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>
            CaretIndex { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>.CreateAttributeData(new IntBindingUpdater(CaretIndexBinding)),
                    CaretIndexName));

        /// <summary>
        /// Unlike the other attributes, this is a method rather than a stored property. Each call
        /// builds a fresh binding, calls registerScalar again with the name read from it, and wraps
        /// the result in a new definition.
        /// </summary>
        public static
            ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>>
            Selection<a>()
        {
            var bindableProperty = new PropertyBinding<Range<int>>("Selection", true);
            var propName = bindableProperty.Property;
            // Range<int> values go through EqualityComparison, so a new range equal to the old one
            // is reported Identical.
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>>.CreateAttributeData(
                        EqualityComparison<Range<int>>.Instance,
                        new BindingUpdater<Range<int>>(bindableProperty)),
                    propName));
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static PropertyBinding<string> SelectedTextBinding { get; } = new PropertyBinding<string>("SelectedText", true);

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string SelectedTextName { get; } = SelectedTextBinding.Property;

        /// <summary>
        /// String simple scalar. With no value, SelectedText is reset to its DefaultValue, or null
        /// if none is declared.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static
            ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>
            SelectedText { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>.CreateAttributeData(
                        EqualityComparison<string>.Instance,
                        new BindingUpdater<string>(SelectedTextBinding)),
                    SelectedTextName));

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static PropertyBinding<AutoSelectMode> AutoSelectModeBinding { get; } = new PropertyBinding<AutoSelectMode>("AutoSelectMode", true);

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string AutoSelectModeName { get; } = AutoSelectModeBinding.Property;

        /// <summary>
        /// Enum simple scalar, handled the same way as TextAlignment.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static
            ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.AutoSelectMode>
            AutoSelectMode { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.AutoSelectMode>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.AutoSelectMode>.CreateAttributeData(
                        EqualityComparison<global::Eto.Forms.AutoSelectMode>.Instance,
                        new BindingUpdater<global::Eto.Forms.AutoSelectMode>(AutoSelectModeBinding)),
                    AutoSelectModeName));

        /// <summary>
        /// The value is a curried function that takes the TextBox and the event args and returns a
        /// message. NeverEqualComparison keeps a new function from ever being reported as Identical
        /// to the old one. TextChangingUpdater wires the event instead of a property binding, and
        /// the same literal also keys the stored handler in that updater.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static
            ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>>>
            TextChanging { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>>>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>>>.CreateAttributeData(
                        NeverEqualComparison.Instance,
                        TextChangingUpdater.Instance),
                    "TextChanging"));

        /// <summary>
        /// Puts the named property of the target's runtime type back to a default after its
        /// attribute is dropped. The lookup is by name, so the binding's Property string must match
        /// a public property on the control. With no DefaultValue attribute, value types get
        /// their zero value (false, 0, or the enum member numbered 0) and reference types get null.
        /// </summary>
        private static void ResetToDefault(object target, string propertyName)
        {
            // GetType gives the runtime type, so a property declared on a subclass of the control
            // is found as well.
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            // Because inherit is true, a DefaultValue declared on a base declaration of an
            // overridden property also counts.
            object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (defaults.Length > 0)
            {
                // Only the first DefaultValue found is used. Its Value is set as is, so it must be
                // assignable to the property type or SetValue throws.
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                return;
            }
            object value = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
            property.SetValue(target, value);
        }

        /// <summary>
        /// Two-argument F# closure used as the comparer for simple scalars.
        /// GenericEqualityIntrinsic follows the rules of F# =: it calls Equals for .NET types and
        /// treats two nulls as equal, so a null placeholder replaced by null is Identical.
        /// </summary>
        internal sealed class EqualityComparison<T> : OptimizedClosures.FSharpFunc<T, T, ScalarAttributeComparison>
        {
            /// <summary>
            /// One shared, stateless instance per T.
            /// </summary>
            internal static readonly EqualityComparison<T> Instance = new EqualityComparison<T>();

            public override ScalarAttributeComparison Invoke(T a, T b)
            {
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<T>(a, b))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
        }

        /// <summary>
        /// Reports Different for every pair, even for the same closure instance. F# functions
        /// support no structural equality, so there is nothing meaningful to compare.
        /// </summary>
        internal sealed class NeverEqualComparison : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>>, FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>>, ScalarAttributeComparison>
        {
            internal static readonly NeverEqualComparison Instance = new NeverEqualComparison();

            public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>> a, FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>> b)
            {
                return ScalarAttributeComparison.Different;
            }
        }

        /// <summary>
        /// Updater for simple scalars. It receives the old and new values as value options together
        /// with the view node, and writes to node.Target through the stored binding. It returns
        /// null, which is how F# represents unit.
        /// </summary>
        internal sealed class BindingUpdater<T> : OptimizedClosures.FSharpFunc<FSharpValueOption<T>, FSharpValueOption<T>, IViewNode, Unit>
        {
            private readonly PropertyBinding<T> bindableProperty;

            internal BindingUpdater(PropertyBinding<T> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }

            public override Unit Invoke(FSharpValueOption<T> oldValueOpt, FSharpValueOption<T> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                // ValueNone means there is no new value, so the property is reset by
                // ResetToDefault rather than left at its last value.
                if (!newValueOpt.IsSome)
                {
                    ResetToDefault(target, bindableProperty.Property);
                    return null;
                }
                // The binding does the write, so the property name it holds must exist on the
                // control's type.
                bindableProperty.SetValue(target, newValueOpt.Item);
                return null;
            }
        }

        /// <summary>
        /// Updater for small bool scalars. It reads the ulong payload instead of a bool.
        /// </summary>
        internal sealed class BoolBindingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            private readonly PropertyBinding<bool> bindableProperty;

            internal BoolBindingUpdater(PropertyBinding<bool> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }

            public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                if (!newValueOpt.IsSome)
                {
                    ResetToDefault(target, bindableProperty.Property);
                    return null;
                }
                // Only 1 decodes as true; 0 and any other number give false.
                bindableProperty.SetValue(target, newValueOpt.Item == 1ul);
                return null;
            }
        }

        /// <summary>
        /// Updater for small int scalars, such as MaxLength and CaretIndex.
        /// </summary>
        internal sealed class IntBindingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            private readonly PropertyBinding<int> bindableProperty;

            internal IntBindingUpdater(PropertyBinding<int> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }

            public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                if (!newValueOpt.IsSome)
                {
                    ResetToDefault(target, bindableProperty.Property);
                    return null;
                }
                // In the default unchecked context, (int) keeps the low 32 bits, so 42ul becomes
                // 42 and larger values wrap rather than throw.
                bindableProperty.SetValue(target, (int)newValueOpt.Item);
                return null;
            }
        }

        /// <summary>
        /// Wires the TextChanging event to a message-producing function, with at most one handler
        /// from this updater subscribed at a time.
        /// </summary>
        internal sealed class TextChangingUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>>>, IViewNode, Unit>
        {
            internal static readonly TextChangingUpdater Instance = new TextChangingUpdater();

            public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>>> newValueOpt, IViewNode node)
            {
                var textBox = (global::Eto.Forms.TextBox)node.Target;
                // The previously subscribed delegate is fetched from the node, because the closure
                // in oldValueOpt is not the delegate that was attached to the event.
                FSharpValueOption<EventHandler<TextChangingEventArgs>> previous = node.TryGetHandler<EventHandler<TextChangingEventArgs>>("TextChanging");
                if (previous.IsSome)
                {
                    // Detaching before anything else means each update replaces the subscription.
                    // Without this step, every update would add another handler and the message
                    // would be dispatched once per stale subscription.
                    textBox.TextChanging -= previous.Item;
                }
                if (!newValueOpt.IsSome)
                {
                    // Clearing the stored entry leaves nothing for a later update to detach.
                    node.SetHandler<object>("TextChanging", FSharpValueOption<object>.ValueNone);
                    return null;
                }
                FSharpFunc<global::Eto.Forms.TextBox, FSharpFunc<TextChangingEventArgs, object>> fn = newValueOpt.Item;
                // The handler reads node.Target when the event fires rather than capturing
                // textBox. It applies fn to that control and the event args, and passes the
                // resulting message to Dispatcher.dispatch for this node.
                EventHandler<TextChangingEventArgs> handler = (sender, args) =>
                    Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.TextBox, TextChangingEventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.TextBox)node.Target, args));
                // Stored before subscribing so the next call to this updater can find and remove
                // exactly this delegate.
                node.SetHandler<EventHandler<TextChangingEventArgs>>("TextChanging", FSharpValueOption<EventHandler<TextChangingEventArgs>>.NewValueSome(handler));
                textBox.TextChanging += handler;
                return null;
            }
        }
    }
}
