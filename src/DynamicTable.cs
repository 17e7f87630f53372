/*
 * Supplies the attribute definitions that let a view tree drive an Eto DynamicTable: a widget key,
 * a row collection, and scalar attributes for padding, spacing, visibility and X/Y scaling. Each
 * scalar definition pairs a comparer with an updater. Given a node, the updater either writes the
 * new value to the node's target through a PropertyBinding or, when there is no value, resets the
 * property by reflection. Padding and Spacing keep their definition in a field after the first
 * call, while XScale and YScale build a new one on every call. Visible travels as a ulong and
 * UpdateVisible turns it back into a bool.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto {
  public static partial class DynamicTable {
    public static int WidgetKey {
      get {
        return widgetKey;
      }
    }

    public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Rows {
      get {
        return rows;
      }
    }

    /// <summary>
    /// The first call builds and registers the definition with AttributeDefinitionStore, under the
    /// bound property's name; later calls return that one, so a view keeps its key from render to
    /// render.
    /// </summary>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Padding?> Padding<a>() {
      // padding holds the definition once built, so only the first call reaches registerScalar and
      // every later call gets the same object.
      if (padding.HasValue) return padding.Value;
      // The binding's Property name is used twice: as the key name given to registerScalar and as
      // the name looked up by reflection when the value is reset.
      var bindableProperty = new PropertyBinding<global::Eto.Drawing.Padding?>("Padding", true);
      var propName = bindableProperty.Property;

      // The comparer calls Equals on two nullable paddings, so two nulls count as Identical and a
      // null against a set padding counts as Different.
      padding = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Padding?>(
        AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Padding?>.CreateAttributeData(
          FuncConvert.FromFunc<global::Eto.Drawing.Padding?, global::Eto.Drawing.Padding?, ScalarAttributeComparison>(
            (left, right) => left.Equals(right) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different
          ),
          FuncConvert.FromFunc<FSharpValueOption<global::Eto.Drawing.Padding?>, FSharpValueOption<global::Eto.Drawing.Padding?>, IViewNode, Unit>(
            (oldValueOpt, newValueOpt, node) => {
              // Target is the Eto control held by the node, and the whole update acts on it.
              var target = node.Target;
              // ValueNone means the node carries no value for this attribute, so the property is
              // reset rather than left at its last value.
              if (newValueOpt.IsNone) {
                // The lookup uses the target's runtime type and the bound name, so it finds the
                // property on whatever control class the node holds.
                var propInfo = target.GetType().GetProperty(bindableProperty.Property);
                // Passing true also searches inherited declarations, so a DefaultValue declared on
                // a base property is found.
                var attributes = Attribute.GetCustomAttributes(propInfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (attributes.Length > 0) {
                  // Only the first DefaultValue attribute is used, and its stored value is written
                  // back as is.
                  propInfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
                } else {
                  // With no DefaultValue, a value type gets its zero instance and a reference type
                  // gets null; for example, a bool property falls back to false.
                  propInfo.SetValue(target, propInfo.PropertyType.IsValueType ? Activator.CreateInstance(propInfo.PropertyType) : null);
                }
              } else {
                // A present value, which may itself be null, is written through the binding and
                // not through reflection.
                bindableProperty.SetValue(target, newValueOpt.Value);
              }
              // Returning null stands for F# unit, which the Func conversion requires as the
              // result type.
              return null;
            }))),
        propName);
      // The field was assigned just above, so Value is set here on the first call as well.
      return padding.Value;
    }

    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Size?> Spacing<a>() {
      // Follows the same pattern as Padding: the spacing field caches the definition, which is
      // built once for a nullable Size bound to Spacing.
      if (spacing.HasValue) return spacing.Value;
      var bindableProperty = new PropertyBinding<global::Eto.Drawing.Size?>("Spacing", true);
      var propName = bindableProperty.Property;

      spacing = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Size?>(
        AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Size?>.CreateAttributeData(
          FuncConvert.FromFunc<global::Eto.Drawing.Size?, global::Eto.Drawing.Size?, ScalarAttributeComparison>(
            (left, right) => left.Equals(right) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different
          ),
          FuncConvert.FromFunc<FSharpValueOption<global::Eto.Drawing.Size?>, FSharpValueOption<global::Eto.Drawing.Size?>, IViewNode, Unit>(
            (oldValueOpt, newValueOpt, node) => {
              var target = node.Target;
              // On ValueNone, Spacing is reset from its DefaultValue attribute or its type's
              // default, just as Padding is.
              if (newValueOpt.IsNone) {
                var propInfo = target.GetType().GetProperty(bindableProperty.Property);
                var attributes = Attribute.GetCustomAttributes(propInfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (attributes.Length > 0) {
                  propInfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
                } else {
                  propInfo.SetValue(target, propInfo.PropertyType.IsValueType ? Activator.CreateInstance(propInfo.PropertyType) : null);
                }
              } else {
                bindableProperty.SetValue(target, newValueOpt.Value);
              }
              return null;
            }))),
        propName);
      return spacing.Value;
    }

    /// <summary>
    /// Unlike Padding and Spacing, Visible is a small scalar held in a field and is only read here,
    /// with no registration on access.
    /// </summary>
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Visible {
      get {
        return visible;
      }
    }

    internal static PropertyBinding<bool> VisibleBinding {
      get {
        return visibleBinding;
      }
    }

    internal static string VisiblePropertyName {
      get {
        return visiblePropertyName;
      }
    }

    /// <summary>
    /// Same update as Padding, though each call registers anew. A removed value resets XScale, and
    /// null is compared as a value of its own.
    /// </summary>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?> XScale<a>() {
      // Nothing is cached, so every call creates its own binding and passes it to a fresh
      // registerScalar call.
      var bindableProperty = new PropertyBinding<bool?>("XScale", true);
      var propName = bindableProperty.Property;

      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?>(
        AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?>.CreateAttributeData(
          FuncConvert.FromFunc<bool?, bool?, ScalarAttributeComparison>(
            (left, right) => left.Equals(right) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different
          ),
          FuncConvert.FromFunc<FSharpValueOption<bool?>, FSharpValueOption<bool?>, IViewNode, Unit>(
            (oldValueOpt, newValueOpt, node) => {
              var target = node.Target;
              if (newValueOpt.IsNone) {
                var propInfo = target.GetType().GetProperty(bindableProperty.Property);
                var attributes = Attribute.GetCustomAttributes(propInfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (attributes.Length > 0) {
                  propInfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
                } else {
                  propInfo.SetValue(target, propInfo.PropertyType.IsValueType ? Activator.CreateInstance(propInfo.PropertyType) : null);
                }
              } else {
                bindableProperty.SetValue(target, newValueOpt.Value);
              }
              return null;
            }))),
        propName);
    }

    /// <summary>
    /// Mirrors XScale for the YScale property and also registers again on every call.
    /// </summary>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?> YScale<a>() {
      var bindableProperty = new PropertyBinding<bool?>("YScale", true);
      var propName = bindableProperty.Property;

      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?>(
        AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?>.CreateAttributeData(
          FuncConvert.FromFunc<bool?, bool?, ScalarAttributeComparison>(
            (left, right) => left.Equals(right) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different
          ),
          FuncConvert.FromFunc<FSharpValueOption<bool?>, FSharpValueOption<bool?>, IViewNode, Unit>(
            (oldValueOpt, newValueOpt, node) => {
              var target = node.Target;
              if (newValueOpt.IsNone) {
                var propInfo = target.GetType().GetProperty(bindableProperty.Property);
                var attributes = Attribute.GetCustomAttributes(propInfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (attributes.Length > 0) {
                  propInfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
                } else {
                  propInfo.SetValue(target, propInfo.PropertyType.IsValueType ? Activator.CreateInstance(propInfo.PropertyType) : null);
                }
              } else {
                bindableProperty.SetValue(target, newValueOpt.Value);
              }
              return null;
            }))),
        propName);
    }

    internal static Collection<DynamicRow> GetRows(object target) {
      // The cast throws InvalidCastException when the target is not an Eto DynamicTable. The
      // collection returned is the table's own Rows, so any edit to it changes the table.
      return ((global::Eto.Forms.DynamicTable)target).Rows;
    }

    /// <summary>
    /// Receives the visible attribute in its ulong form and applies it the same way the generic
    /// updaters do, but through VisibleBinding.
    /// </summary>
    internal static Unit UpdateVisible(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node) {
      // Only 1 decodes to true, so 1 gives true while 0 and 2 both give false; ValueNone is passed
      // on unchanged.
      var newValue = newValueOpt.IsNone
        ? FSharpValueOption<bool>.ValueNone
        : FSharpValueOption<bool>.NewValueSome(newValueOpt.Value == 1UL);
      var target = node.Target;
      // When no value is present, the property named by VisibleBinding is reset from its
      // DefaultValue attribute if one exists, and otherwise to false.
      if (newValue.IsNone) {
        var propInfo = target.GetType().GetProperty(VisibleBinding.Property);
        var attributes = Attribute.GetCustomAttributes(propInfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if (attributes.Length > 0) {
          propInfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
        } else {
          propInfo.SetValue(target, propInfo.PropertyType.IsValueType ? Activator.CreateInstance(propInfo.PropertyType) : null);
        }
      } else {
        // The decoded bool is written through the shared VisibleBinding.
        VisibleBinding.SetValue(target, newValue.Value);
      }
      return null;
    }
  }
}
