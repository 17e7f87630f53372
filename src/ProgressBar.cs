/*
 * Builds Fabulous widget descriptions for a progress bar and applies their scalar values to the
 * live Eto control. CreateProgressBar passes an empty scalar list through four optional steps, one
 * per scalar. Each step is either an Add class that packs its argument into a ulong-backed
 * ScalarAttribute, or a Skip class that returns the list unchanged. It then compiles an optional
 * cursor builder into a widget attribute. The ProgressBar module exposes the widget key, attribute
 * definitions and property bindings that these steps and the Update classes read. Each Update
 * class unpacks the stored ulong into its typed value and sets it through the binding; when no
 * value is given, it resets the property by reflection.
 */
using System;
using Fabulous;
using System.Reflection;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;
using ScalarListFunc = Microsoft.FSharp.Core.FSharpFunc<StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>, StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>>;

namespace Fabulous.Eto
{
    /// Implements DSL functions for 'ProgressBar'
    [Microsoft.FSharp.Core.AutoOpenAttribute(), Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class ProgressBarBuilders
    {
        /// <summary>
        /// Every argument is an F# option, so callers can leave any of them out. An omitted scalar
        /// adds no attribute, and an omitted cursorWidget leaves the widget attribute array empty.
        /// The type parameter msg is carried into the returned builder unchanged.
        /// </summary>
        public static WidgetBuilder<msg, IProgressBar> CreateProgressBar<msg, cursor>(
            [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<int> maxValue,
            [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<int> minValue,
            [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<int> value,
            [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<bool> indeterminate,
            [Microsoft.FSharp.Core.OptionalArgument] Microsoft.FSharp.Core.FSharpOption<WidgetBuilder<msg, cursor>> cursorWidget) where cursor : ICursor
        {
            // The widget key tells the framework which widget type to create for this builder, so
            // it must match the key the ProgressBar module registered.
            int widgetKey = ProgressBar.WidgetKey;
            // Each scalar step returns a new list value and never edits this one in place, so
            // every later step must be given the previous step's result.
            ScalarList empty = ScalarList.empty();

            // Mapping AddMaxValue over Some(n) partially applies it to n, which yields a
            // list-to-list function. For None, DefaultValue substitutes SkipMaxValue, so the next
            // line can call Invoke without checking which case happened.
            ScalarListFunc addMaxValue = Microsoft.FSharp.Core.OptionModule.DefaultValue<ScalarListFunc>(
                SkipMaxValue.Instance,
                Microsoft.FSharp.Core.OptionModule.Map<int, ScalarListFunc>(AddMaxValue.Instance, maxValue));
            // The order of the steps is fixed: max value, then min value, then value, then
            // indeterminate. Each step consumes the previous step's output.
            ScalarList withMaxValue = addMaxValue.Invoke(empty);

            ScalarListFunc addMinValue = Microsoft.FSharp.Core.OptionModule.DefaultValue<ScalarListFunc>(
                SkipMinValue.Instance,
                Microsoft.FSharp.Core.OptionModule.Map<int, ScalarListFunc>(AddMinValue.Instance, minValue));
            // Same pattern as the max value step, applied to withMaxValue so that an earlier
            // attribute is kept.
            ScalarList withMinValue = addMinValue.Invoke(withMaxValue);

            ScalarListFunc addValue = Microsoft.FSharp.Core.OptionModule.DefaultValue<ScalarListFunc>(
                SkipValue.Instance,
                Microsoft.FSharp.Core.OptionModule.Map<int, ScalarListFunc>(AddValue.Instance, value));
            // Same pattern for the current value. No check is made that it lies between the min
            // and max given above.
            ScalarList withValue = addValue.Invoke(withMinValue);

            ScalarListFunc addIndeterminate = Microsoft.FSharp.Core.OptionModule.DefaultValue<ScalarListFunc>(
                SkipIndeterminate.Instance,
                Microsoft.FSharp.Core.OptionModule.Map<bool, ScalarListFunc>(AddIndeterminate.Instance, indeterminate));
            // The result of this last step is the complete scalar list handed to the builder.
            ScalarList scalars = addIndeterminate.Invoke(withValue);

            // Choose with an identity function keeps only the Some entries. With the single cursor
            // slot, the result has zero elements when cursorWidget is None and one element
            // otherwise.
            WidgetAttribute[] widgetAttributes = Microsoft.FSharp.Collections.ArrayModule.Choose<Microsoft.FSharp.Core.FSharpOption<WidgetAttribute>, WidgetAttribute>(
                KeepWidgetOption.Instance,
                new Microsoft.FSharp.Core.FSharpOption<WidgetAttribute>[]
                {
                    Microsoft.FSharp.Core.OptionModule.Map<WidgetBuilder<msg, cursor>, WidgetAttribute>(CompileCursor<msg, cursor>.Instance, cursorWidget)
                });

            // The widget attributes are always wrapped in ValueSome, even when the array is empty.
            // Collection attributes are always ValueNone, because a progress bar takes no child
            // collections here.
            return new WidgetBuilder<msg, IProgressBar>(
                widgetKey,
                (scalars,
                 Microsoft.FSharp.Core.FSharpValueOption<WidgetAttribute[]>.NewValueSome(widgetAttributes),
                 Microsoft.FSharp.Core.FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }

        /// <summary>
        /// Identity step used when maxValue is omitted. It is stateless, so one shared Instance
        /// serves every call.
        /// </summary>
        [Serializable]
        internal sealed class SkipMaxValue : ScalarListFunc
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal SkipMaxValue()
            {
            }

            /// <summary>
            /// Returns the list unchanged, so no attribute for this key is added.
            /// </summary>
            public override ScalarList Invoke(ScalarList x)
            {
                return x;
            }

            internal static readonly ProgressBarBuilders.SkipMaxValue Instance = new ProgressBarBuilders.SkipMaxValue();
        }

        /// <summary>
        /// Two-argument closure: Map gives it the int first, and the list arrives later through the
        /// partially applied function.
        /// </summary>
        [Serializable]
        internal sealed class AddMaxValue : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, ScalarList, ScalarList>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal AddMaxValue()
            {
            }

            /// <summary>
            /// Looks up the max value definition only for its Key and stores the int as the raw
            /// ulong payload of a new ScalarAttribute.
            /// </summary>
            public override ScalarList Invoke(int param, ScalarList stackList)
            {
                ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> definition = ProgressBar.MaxValue;
                // Converting int to ulong keeps negative numbers recoverable: for example, -5
                // becomes 0xFFFFFFFFFFFFFFFB, and UpdateMaxValue turns it back into -5 by keeping
                // the low 32 bits.
                return ScalarList.add(ref stackList, new ScalarAttribute(definition.Key, null, (ulong)param));
            }

            internal static readonly ProgressBarBuilders.AddMaxValue Instance = new ProgressBarBuilders.AddMaxValue();
        }

        /// <summary>
        /// Identity step used when minValue is omitted, mirroring SkipMaxValue.
        /// </summary>
        [Serializable]
        internal sealed class SkipMinValue : ScalarListFunc
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal SkipMinValue()
            {
            }

            /// <summary>
            /// Leaves the list as received, so the min value key is absent from the result.
            /// </summary>
            public override ScalarList Invoke(ScalarList x)
            {
                return x;
            }

            internal static readonly ProgressBarBuilders.SkipMinValue Instance = new ProgressBarBuilders.SkipMinValue();
        }

        /// <summary>
        /// Packs the min value the same way AddMaxValue does, but under the MinValue definition's
        /// key.
        /// </summary>
        [Serializable]
        internal sealed class AddMinValue : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, ScalarList, ScalarList>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal AddMinValue()
            {
            }

            /// <summary>
            /// Negative minimums survive the round trip because UpdateMinValue keeps only the low
            /// 32 bits, for example -1 goes to 0xFFFFFFFFFFFFFFFF and back to -1.
            /// </summary>
            public override ScalarList Invoke(int param, ScalarList stackList)
            {
                ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> definition = ProgressBar.MinValue;
                return ScalarList.add(ref stackList, new ScalarAttribute(definition.Key, null, (ulong)param));
            }

            internal static readonly ProgressBarBuilders.AddMinValue Instance = new ProgressBarBuilders.AddMinValue();
        }

        /// <summary>
        /// Identity step used when value is omitted.
        /// </summary>
        [Serializable]
        internal sealed class SkipValue : ScalarListFunc
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal SkipValue()
            {
            }

            /// <summary>
            /// Returns the input list, so no value attribute is recorded.
            /// </summary>
            public override ScalarList Invoke(ScalarList x)
            {
                return x;
            }

            internal static readonly ProgressBarBuilders.SkipValue Instance = new ProgressBarBuilders.SkipValue();
        }

        /// <summary>
        /// Packs the current value under the Value definition's key, using the same int-to-ulong
        /// conversion as the other int scalars.
        /// </summary>
        [Serializable]
        internal sealed class AddValue : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, ScalarList, ScalarList>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal AddValue()
            {
            }

            /// <summary>
            /// For example, 42 is stored as the ulong 42, and UpdateValue later reads it back as
            /// the int 42.
            /// </summary>
            public override ScalarList Invoke(int param, ScalarList stackList)
            {
                ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> definition = ProgressBar.Value;
                return ScalarList.add(ref stackList, new ScalarAttribute(definition.Key, null, (ulong)param));
            }

            internal static readonly ProgressBarBuilders.AddValue Instance = new ProgressBarBuilders.AddValue();
        }

        /// <summary>
        /// Identity step used when indeterminate is omitted.
        /// </summary>
        [Serializable]
        internal sealed class SkipIndeterminate : ScalarListFunc
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal SkipIndeterminate()
            {
            }

            /// <summary>
            /// Returns the input list, so the indeterminate key is absent.
            /// </summary>
            public override ScalarList Invoke(ScalarList x)
            {
                return x;
            }

            internal static readonly ProgressBarBuilders.SkipIndeterminate Instance = new ProgressBarBuilders.SkipIndeterminate();
        }

        /// <summary>
        /// Packs a bool flag into the ulong payload used by every scalar attribute.
        /// </summary>
        [Serializable]
        internal sealed class AddIndeterminate : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<bool, ScalarList, ScalarList>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal AddIndeterminate()
            {
            }

            /// <summary>
            /// Only the Key of the Indeterminate definition is read. The flag itself is carried in
            /// the ulong payload.
            /// </summary>
            public override ScalarList Invoke(bool param, ScalarList stackList)
            {
                ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> definition = ProgressBar.Indeterminate;
                int key = definition.Key;
                long encoded;
                // True is encoded as 1 and false as 0. UpdateIndeterminate tests for exactly 1, so
                // these are the only two values that round-trip.
                if (param)
                {
                    encoded = 1L;
                }
                else
                {
                    encoded = 0L;
                }
                return ScalarList.add(ref stackList, new ScalarAttribute(key, null, (ulong)encoded));
            }

            internal static readonly ProgressBarBuilders.AddIndeterminate Instance = new ProgressBarBuilders.AddIndeterminate();
        }

        /// <summary>
        /// Identity function passed to Choose, so Choose drops None entries and unwraps Some
        /// entries as they are.
        /// </summary>
        [Serializable]
        internal sealed class KeepWidgetOption : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<WidgetAttribute>, Microsoft.FSharp.Core.FSharpOption<WidgetAttribute>>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal KeepWidgetOption()
            {
            }

            /// <summary>
            /// Returns the option unchanged, so Choose alone decides whether an entry is kept.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpOption<WidgetAttribute> Invoke(Microsoft.FSharp.Core.FSharpOption<WidgetAttribute> x)
            {
                return x;
            }

            internal static readonly ProgressBarBuilders.KeepWidgetOption Instance = new ProgressBarBuilders.KeepWidgetOption();
        }

        /// <summary>
        /// Generic over msg and cursor, so each combination of type arguments gets its own
        /// Instance.
        /// </summary>
        [Serializable]
        internal sealed class CompileCursor<msg, cursor> : Microsoft.FSharp.Core.FSharpFunc<WidgetBuilder<msg, cursor>, WidgetAttribute> where cursor : ICursor
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal CompileCursor()
            {
            }

            /// <summary>
            /// Compiles the nested cursor builder right away, so the resulting attribute holds the
            /// built widget rather than the builder.
            /// </summary>
            public override WidgetAttribute Invoke(WidgetBuilder<msg, cursor> param)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Control.Cursor;
                // The key comes from the shared Control.Cursor definition rather than a
                // ProgressBar one, so the cursor attribute is stored under the general control
                // key.
                return new WidgetAttribute(definition.Key, param.Compile());
            }

            /// <summary>
            /// Static readonly per closed generic type, created once the first time that
            /// combination is used.
            /// </summary>
            internal static readonly ProgressBarBuilders.CompileCursor<msg, cursor> Instance = new ProgressBarBuilders.CompileCursor<msg, cursor>();
        }
    }

    /// <summary>
    /// Gives access to the values the builders and Update classes depend on. Each property getter
    /// reads a stored static value and computes nothing.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class ProgressBar
    {
        /// <summary>
        /// Read by CreateProgressBar as the key passed into every builder it returns.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static int WidgetKey
        {
            get
            {
                return e.edz.lfs;
            }
        }

        /// <summary>
        /// AddMaxValue uses this definition's Key to tag the max value attribute.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> MaxValue
        {
            get
            {
                return e.edz.lft;
            }
        }

        /// <summary>
        /// UpdateMaxValue uses this binding both to set the value directly and to get the property
        /// name for its reflective reset.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<int> MaxValueBinding
        {
            get
            {
                return e.edz.lfu;
            }
        }

        /// <summary>
        /// Returns a stored string paired with the max value scalar.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string MaxValueName
        {
            get
            {
                return e.edz.lfv;
            }
        }

        /// <summary>
        /// AddMinValue uses this definition's Key to tag the min value attribute.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> MinValue
        {
            get
            {
                return e.edz.lfw;
            }
        }

        /// <summary>
        /// Binding used by UpdateMinValue to write the value or to find the property to reset.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<int> MinValueBinding
        {
            get
            {
                return e.edz.lfx;
            }
        }

        /// <summary>
        /// Returns a stored string paired with the min value scalar.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string MinValueName
        {
            get
            {
                return e.edz.lfy;
            }
        }

        /// <summary>
        /// AddValue uses this definition's Key to tag the current value attribute.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Value
        {
            get
            {
                return e.edz.lfz;
            }
        }

        /// <summary>
        /// Binding used by UpdateValue to write the value or to find the property to reset.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<int> ValueBinding
        {
            get
            {
                return e.edz.lga;
            }
        }

        /// <summary>
        /// Returns a stored string paired with the value scalar.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string ValueName
        {
            get
            {
                return e.edz.lgb;
            }
        }

        /// <summary>
        /// A bool definition, so its payload holds only 0 or 1 as written by AddIndeterminate.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Indeterminate
        {
            get
            {
                return e.edz.lgc;
            }
        }

        /// <summary>
        /// Binding used by UpdateIndeterminate to write the flag or to find the property to reset.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> IndeterminateBinding
        {
            get
            {
                return e.edz.lgd;
            }
        }

        /// <summary>
        /// Returns a stored string paired with the indeterminate scalar.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string IndeterminateName
        {
            get
            {
                return e.edz.lge;
            }
        }

        /// <summary>
        /// Takes three arguments: the old value, the new value and the view node whose Target is
        /// the control to change.
        /// </summary>
        [Serializable]
        internal sealed class UpdateMaxValue : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<ulong>, Microsoft.FSharp.Core.FSharpValueOption<ulong>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal UpdateMaxValue()
            {
            }

            /// <summary>
            /// Returns null, which is how F# unit is represented, so callers get no result value.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                // The (int) cast keeps the low 32 bits, which reverses the
                // sign extension done in AddMaxValue.
                Microsoft.FSharp.Core.FSharpValueOption<int> newValue = newValueOpt.IsSome
                    ? Microsoft.FSharp.Core.FSharpValueOption<int>.NewValueSome((int)newValueOpt.Item)
                    : Microsoft.FSharp.Core.FSharpValueOption<int>.ValueNone;
                // The node's Target is the live control object, and every change below is applied
                // to it.
                object target = node.Target;
                if (newValue.IsSome)
                {
                    ProgressBar.MaxValueBinding.SetValue(target, newValue.Item);
                    return null;
                }

                // The property is found by name on the target's runtime type, so a subclass that
                // redeclares the property is also covered.
                PropertyInfo property = target.GetType().GetProperty(ProgressBar.MaxValueBinding.Property);
                // The DefaultValueAttribute is looked up, including inherited declarations. The
                // first one found gives the value.
                object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                {
                    // Used when the property declares a default, so the control goes back to its
                    // own default rather than to zero.
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                }
                else
                {
                    // With no declared default, value types get a fresh default instance, for
                    // example 0 for an int, and reference types get null.
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                return null;
            }

            internal static readonly ProgressBar.UpdateMaxValue Instance = new ProgressBar.UpdateMaxValue();
        }

        /// <summary>
        /// Same update as UpdateMaxValue, but for the min value binding.
        /// </summary>
        [Serializable]
        internal sealed class UpdateMinValue : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<ulong>, Microsoft.FSharp.Core.FSharpValueOption<ulong>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal UpdateMinValue()
            {
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                // Keeps the low 32 bits, which undoes the widening done in AddMinValue.
                Microsoft.FSharp.Core.FSharpValueOption<int> newValue = newValueOpt.IsSome
                    ? Microsoft.FSharp.Core.FSharpValueOption<int>.NewValueSome((int)newValueOpt.Item)
                    : Microsoft.FSharp.Core.FSharpValueOption<int>.ValueNone;
                object target = node.Target;
                if (newValue.IsSome)
                {
                    // Sets the new minimum through the typed binding and returns without touching
                    // reflection.
                    ProgressBar.MinValueBinding.SetValue(target, newValue.Item);
                    return null;
                }

                // Reached only when the new value is absent, so the property is reset instead of
                // set.
                PropertyInfo property = target.GetType().GetProperty(ProgressBar.MinValueBinding.Property);
                object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                // A declared DefaultValueAttribute takes priority over the type default.
                if (defaults.Length > 0)
                {
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                }
                else
                {
                    // Otherwise the reset value is 0 for an int property or null for a reference
                    // type.
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                return null;
            }

            internal static readonly ProgressBar.UpdateMinValue Instance = new ProgressBar.UpdateMinValue();
        }

        /// <summary>
        /// Same update as UpdateMaxValue, but for the current value binding.
        /// </summary>
        [Serializable]
        internal sealed class UpdateValue : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<ulong>, Microsoft.FSharp.Core.FSharpValueOption<ulong>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal UpdateValue()
            {
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                // The (int) cast recovers the value stored by AddValue, including negative
                // numbers.
                Microsoft.FSharp.Core.FSharpValueOption<int> newValue = newValueOpt.IsSome
                    ? Microsoft.FSharp.Core.FSharpValueOption<int>.NewValueSome((int)newValueOpt.Item)
                    : Microsoft.FSharp.Core.FSharpValueOption<int>.ValueNone;
                object target = node.Target;
                if (newValue.IsSome)
                {
                    // Writes the new value directly through the binding.
                    ProgressBar.ValueBinding.SetValue(target, newValue.Item);
                    return null;
                }

                // Without a new value, the property is looked up by the binding's name so it can
                // be reset.
                PropertyInfo property = target.GetType().GetProperty(ProgressBar.ValueBinding.Property);
                object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                // The first DefaultValueAttribute found supplies the reset value.
                if (defaults.Length > 0)
                {
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                }
                else
                {
                    // Falls back to the type default when no attribute is declared.
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                return null;
            }

            internal static readonly ProgressBar.UpdateValue Instance = new ProgressBar.UpdateValue();
        }

        /// <summary>
        /// Update for the indeterminate flag, which decodes the bool from the ulong payload.
        /// </summary>
        [Serializable]
        internal sealed class UpdateIndeterminate : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<ulong>, Microsoft.FSharp.Core.FSharpValueOption<ulong>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal UpdateIndeterminate()
            {
            }

            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                // Only a payload of exactly 1 becomes true: a payload of 1 reads as true, while 0
                // or any other number reads as false.
                Microsoft.FSharp.Core.FSharpValueOption<bool> newValue = newValueOpt.IsSome
                    ? Microsoft.FSharp.Core.FSharpValueOption<bool>.NewValueSome(newValueOpt.Item == 1ul)
                    : Microsoft.FSharp.Core.FSharpValueOption<bool>.ValueNone;
                object target = node.Target;
                if (newValue.IsSome)
                {
                    // Sets the flag through the typed bool binding.
                    ProgressBar.IndeterminateBinding.SetValue(target, newValue.Item);
                    return null;
                }

                // Reached when the flag is absent, so the property is reset rather than set.
                PropertyInfo property = target.GetType().GetProperty(ProgressBar.IndeterminateBinding.Property);
                object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                // A declared default wins if one exists.
                if (defaults.Length > 0)
                {
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                }
                else
                {
                    // Without one, a bool property falls back to false, the default value of bool.
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                return null;
            }

            internal static readonly ProgressBar.UpdateIndeterminate Instance = new ProgressBar.UpdateIndeterminate();
        }
    }
}
