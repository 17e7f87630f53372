/*
 * Exposes read-only accessors for the Expander widget key and its attribute definitions, together
 * with the bindings and names behind them. ResetToDefault is the shared fallback that the Expanded
 * and Header updaters use when a value is absent. It sets a property to the value given by its
 * DefaultValueAttribute, or otherwise to the type's default. ExpandedUpdater decodes the Expanded
 * flag, which is carried as a ulong, before writing it through ExpandedBinding.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Expander
    {
        public static int WidgetKey => widgetKey;

        /// <summary>The Widget definition for the Expanded attribute</summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Expanded => expanded;

        internal static global::Eto.Forms.PropertyBinding<bool> ExpandedBinding => expandedBinding;

        internal static string ExpandedName => expandedName;

        /// <summary>The Widget definition for the Header attribute</summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Header => header;

        internal static global::Eto.Forms.PropertyBinding<object> HeaderBinding => headerBinding;

        internal static string HeaderName => headerName;

        internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> HeaderApplyDiff => headerApplyDiff;

        /// <summary>
        /// Returns one shared updater per T; T is only the type of the old value, which the updater
        /// ignores.
        /// </summary>
        internal static FSharpFunc<T, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> UpdateHeader<T>()
        {
            return HeaderUpdater<T>.Instance;
        }

        internal static FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> HeaderUpdateNode => headerUpdateNode;

        /// <summary>The Widget definition for the ExpandedChanged attribute</summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>>> ExpandedChanged => expandedChanged;

        /// <summary>The Widget definition for the ExpandedWithEvent attribute</summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<bool, EventArgs>> ExpandedWithEvent => expandedWithEvent;

        private static void ResetToDefault(object target, string propertyName)
        {
            // GetProperty(string) searches public properties of the runtime type, so the binding's
            // Property name must match a public property on the control or the SetValue calls
            // below fail on a null PropertyInfo.
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            // With inherit set to true, the attribute is also found on overridden base
            // declarations; only the first match is used.
            object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (defaults.Length > 0)
            {
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                return;
            }

            // Value types get a zero-initialized instance, for example false for bool and 0 for
            // int, while reference types get null.
            property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
        }

        [Serializable]
        internal sealed class ExpandedUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            internal static readonly ExpandedUpdater Instance = new ExpandedUpdater();

            public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                // Only exactly 1 becomes true: 1 maps to true, while 0 or 2 both map to false.
                FSharpValueOption<bool> value = newValueOpt.IsValueSome
                    ? FSharpValueOption<bool>.NewValueSome(newValueOpt.Item == 1UL)
                    : FSharpValueOption<bool>.ValueNone;
                object target = node.Target;
                // An absent value resets the property; with no DefaultValueAttribute, a bool
                // property becomes false.
                if (value.IsValueNone)
                {
                    ResetToDefault(target, ExpandedBinding.Property);
                    return null;
                }

                ExpandedBinding.SetValue(target, value.Item);
                return null;
            }
        }
    }
}
