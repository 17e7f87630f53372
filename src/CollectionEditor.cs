/*
 * Builds the view description for an Eto collection editor and defines the attributes that push
 * its data store and element type onto the live control. The builder turns each supplied optional
 * argument into a scalar or widget attribute and packs them under the editor's widget key.
 * Fabulous then compares those attributes with the comparer closures and applies changes through
 * the updater closures. The data-store definition is created and registered on first use through a
 * lazy field. The element-type definition, its binding and the widget key are read from
 * CollectionEditorStartup.
 */
using System;
using System.Collections.Generic;
using StackAllocatedCollections.StackList;
using Microsoft.FSharp.Core;
using Fabulous;

namespace Fabulous.Eto
{
    [AutoOpen]
    public static class CollectionEditorBuilders
    {
        /// <summary>
        /// Each call to DataStore&lt;object&gt;() builds a new binding and performs a fresh
        /// registration with AttributeDefinitionStore. This Lazy therefore holds the one instance
        /// the builder uses: its factory runs once, on the first builder call that passes a data
        /// store, and every later call reuses the same definition and key.
        /// </summary>
        private static readonly Lazy<global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::System.Collections.Generic.IEnumerable<object>>> DataStoreDefinition =
            new Lazy<global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::System.Collections.Generic.IEnumerable<object>>>(() => global::Fabulous.Eto.CollectionEditor.DataStore<object>());
        /// <summary>
        /// An F# optional argument arrives as null when it is omitted and as Some when it is given,
        /// so only supplied values become attributes. The type parameter cursor is the type of the
        /// child widget placed in the control's cursor slot.
        /// </summary>
        public static WidgetBuilder<msg, ICollectionEditor> CollectionEditor<msg, cursor>(
            [OptionalArgument] FSharpOption<IEnumerable<object>> dataStore,
            [OptionalArgument] FSharpOption<Type> elementType,
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, cursor>> cursorWidget
            ) where cursor : ICursor
        {
            int key = global::Fabulous.Eto.CollectionEditor.WidgetKey;
            // Attributes go into a stack-allocated list. add takes the list by ref and returns the
            // extended list, which is assigned back so that each addition is kept.
            var _attributes = StackList<ScalarAttribute>.empty();

            if (dataStore != null)
            {
                var definition = DataStoreDefinition.Value;
                // The stored value is the sequence object itself. DataStoreComparer later decides
                // whether a re-render has changed it.
                _attributes = StackList<ScalarAttribute>.add(ref _attributes, new ScalarAttribute(definition.Key, dataStore.Value, 0UL));
            }

            if (elementType != null)
            {
                var definition = global::Fabulous.Eto.CollectionEditor.ElementType;
                // Unlike the data store, the element type uses the shared definition held by
                // CollectionEditorStartup rather than a lazily built one.
                _attributes = StackList<ScalarAttribute>.add(ref _attributes, new ScalarAttribute(definition.Key, elementType.Value, 0UL));
            }

            WidgetAttribute[] _widgets;
            if (cursorWidget != null)
            {
                var definition = Control.Cursor;
                // The cursor builder is compiled into a widget here and attached under the
                // Control.Cursor key, so at most one child widget is ever attached.
                _widgets = new WidgetAttribute[] { new WidgetAttribute(definition.Key, cursorWidget.Value.Compile()) };
            }
            else
            {
                // With no cursor, the widget array is empty rather than absent, because the return
                // below still wraps it in ValueSome.
                _widgets = Array.Empty<WidgetAttribute>();
            }

            // The result holds three parts: the scalar attributes, the widget attributes (always
            // present, possibly empty), and ValueNone for widget collections because this builder
            // sets none.
            return new WidgetBuilder<msg, ICollectionEditor>(key,
                new ValueTuple<StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                    _attributes,
                    FSharpValueOption<WidgetAttribute[]>.NewValueSome(_widgets),
                    FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
    }

    public static class CollectionEditor
    {
        /// <summary>
        /// Forwards to CollectionEditorStartup, so every builder shares one key for the editor
        /// widget type.
        /// </summary>
        public static int WidgetKey
        {
            get
            {
                return CollectionEditorStartup.WidgetKey;
            }
        }

        /// <summary>
        /// Creates a binding to the control's "DataStore" property and registers the comparer and
        /// updater with AttributeDefinitionStore. It then wraps the returned key together with the
        /// property name. Each call registers again, which is why the builder reads the definition
        /// through the lazy field.
        /// </summary>
        public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::System.Collections.Generic.IEnumerable<object>> DataStore<T>
            ()
        {
            var bindableProperty = new global::Eto.Forms.PropertyBinding<global::System.Collections.Generic.IEnumerable<object>>("DataStore", true);
            // The definition is named after the binding's Property string. The updater looks up
            // the same name by reflection when the attribute is removed.
            var propName = bindableProperty.Property;
            return new global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::System.Collections.Generic.IEnumerable<object>>(global::Fabulous.AttributeDefinitionStore.registerScalar(
                global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::System.Collections.Generic.IEnumerable<object>>.
                    CreateAttributeData((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Collections.Generic.IEnumerable<object>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Collections.Generic.IEnumerable<object>, global::Fabulous.ScalarAttributeComparison>>) DataStoreComparer.Instance,
                    (global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Collections.Generic.IEnumerable<object>>, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Collections.Generic.IEnumerable<object>>, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>>>)
                    new DataStoreUpdater(bindableProperty))), propName);
        }

        public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::System.Type> ElementType
        {
            get
            {
                return CollectionEditorStartup.ElementType;
            }
        }

        /// <summary>
        /// ElementTypeUpdater reads this binding both to write a new value and to get the property
        /// name for the reset path.
        /// </summary>
        internal static global::Eto.Forms.PropertyBinding<global::System.Type> ElementTypeBinding
        {
            get
            {
                return CollectionEditorStartup.ElementTypeBinding;
            }
        }

        internal static string ElementTypePropertyName
        {
            get
            {
                return CollectionEditorStartup.ElementTypePropertyName;
            }
        }

        /// <summary>
        /// Compares the previous and new data-store values so that Fabulous can tell whether the
        /// attribute changed between two views.
        /// </summary>
        [global::System.Serializable]
        internal sealed class DataStoreComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::System.Collections.Generic.IEnumerable<object>, global::System.Collections.Generic.IEnumerable<object>, global::Fabulous.ScalarAttributeComparison>
        {
            /// <summary>
            /// The comparer keeps no state, so one shared instance serves every registration.
            /// </summary>
            internal static readonly DataStoreComparer Instance = new DataStoreComparer();

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal DataStoreComparer() { }

            public override global::Fabulous.ScalarAttributeComparison Invoke(global::System.Collections.Generic.IEnumerable<object> a, global::System.Collections.Generic.IEnumerable<object> b)
            {
                // Two sequences count as Identical only when F# generic equality holds for them.
                // Any other pair gives Different, so a different sequence object that is not equal
                // under that test leads to an update.
                if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic
                        <global::System.Collections.Generic.IEnumerable<object>>
                        (a, b))
                {
                    return global::Fabulous.ScalarAttributeComparison.Identical;
                }
                return global::Fabulous.ScalarAttributeComparison.Different;
            }
        }

        [global::System.Serializable]
        internal sealed class DataStoreUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Collections.Generic.IEnumerable<object>>, global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Collections.Generic.IEnumerable<object>>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The binding is captured at registration. Its property name serves both the normal
            /// write and the reflective reset.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public readonly global::Eto.Forms.PropertyBinding<global::System.Collections.Generic.IEnumerable<object>> bindableProperty;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal DataStoreUpdater(global::Eto.Forms.PropertyBinding<global::System.Collections.Generic.IEnumerable<object>> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }

            /// <summary>
            /// Receives the old and new attribute values and the view node, whose Target is the Eto
            /// control. It returns null because F# represents unit as null.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Collections.Generic.IEnumerable<object>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Collections.Generic.IEnumerable<object>> newValueOpt, global::Fabulous.IViewNode node)
            {
                var target = node.Target;
                // ValueNone means the attribute was removed from the view, so the
                // property is reset on the live control instead of being left with its last value.
                if (newValueOpt.IsNone)
                {
                    // GetProperty looks up the public property by the binding's name on the
                    // control's runtime type, not on a declared type.
                    global::System.Reflection.PropertyInfo prop = target.GetType().GetProperty(bindableProperty.Property);
                    // Because inherit is true, a DefaultValueAttribute declared on an overridden
                    // base property also counts. The first attribute found supplies the reset
                    // value.
                    object[] attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
                    if (attrs.Length > 0)
                    {
                        prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else
                    {
                        // Without the attribute, a value-type property gets its zero value (for
                        // example 0 for int or false for bool) and a reference-type property gets
                        // null. For IEnumerable<object> this means null.
                        var defaultValue = prop.PropertyType.IsValueType ? global::System.Activator.CreateInstance(prop.PropertyType) : null;
                        prop.SetValue(target, defaultValue);
                    }

                    return null;
                }
                // When a value is present, the write goes through the Eto binding rather than
                // reflection. The old value is not consulted.
                bindableProperty.SetValue(target, newValueOpt.Item);
                return null;
            }
        }

        /// <summary>
        /// Works like DataStoreComparer but for Type values: types equal under F# generic equality
        /// give Identical, and any other pair gives Different.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ElementTypeComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::System.Type, global::System.Type, global::Fabulous.ScalarAttributeComparison>
        {
            internal static readonly ElementTypeComparer Instance = new ElementTypeComparer();

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ElementTypeComparer() { }

            public override global::Fabulous.ScalarAttributeComparison Invoke(global::System.Type a, global::System.Type b)
            {
                if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic
                        <global::System.Type>
                        (a, b))
                {
                    return global::Fabulous.ScalarAttributeComparison.Identical;
                }
                return global::Fabulous.ScalarAttributeComparison.Different;
            }
        }

        [global::System.Serializable]
        internal sealed class ElementTypeUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Type>, global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Type>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// Unlike DataStoreUpdater, this updater captures nothing and reads its binding from
            /// CollectionEditorStartup through ElementTypeBinding, so one shared instance is
            /// enough.
            /// </summary>
            internal static readonly ElementTypeUpdater Instance = new ElementTypeUpdater();

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ElementTypeUpdater() { }

            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Type> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::System.Type> newValueOpt, global::Fabulous.IViewNode node)
            {
                var target = node.Target;
                // The element type is reset to the control's default rather
                // than kept from the previous view.
                if (newValueOpt.IsNone)
                {
                    // Performs the same reset as the data-store updater, using the element-type
                    // property name. Since Type is a reference type, a property without a
                    // DefaultValueAttribute is reset to null.
                    global::System.Reflection.PropertyInfo prop = target.GetType().GetProperty(ElementTypeBinding.Property);
                    object[] attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
                    if (attrs.Length > 0)
                    {
                        prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else
                    {
                        var defaultValue = prop.PropertyType.IsValueType ? global::System.Activator.CreateInstance(prop.PropertyType) : null;
                        prop.SetValue(target, defaultValue);
                    }

                    return null;
                }
                // A present value is written through the shared element-type binding, whatever the
                // previous value was.
                ElementTypeBinding.SetValue(target, newValueOpt.Item);
                return null;
            }
        }
    }
}
