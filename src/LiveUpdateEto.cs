/*
 * Defines a widget that places another widget inside an Eto control property and carries optional
 * XScale and YScale flags. Dynamic turns its optional arguments into scalar attributes and at most
 * one widget attribute keyed by DynamicControl.Control. It uses small function objects so that an
 * absent option leaves the attribute list unchanged. DynamicControl exposes the widget key, the
 * bound property and the update closures, reading several of them from DynamicControlStartup.
 * UpdateControlFunc builds the hosted widget's view and writes it into the bound property,
 * ApplyDiffFunc forwards diffs to that view's node, and clearing any value resets the property to
 * its declared or type default.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Eto.Forms;
using StackAllocatedCollections.StackList;

namespace Fabulous.Eto
{
  /// <summary>
  /// Holds the Dynamic builder and the closure objects it passes to the F# Option and Array
  /// functions; each closure is stateless and shared through its static Instance.
  /// </summary>
  [Microsoft.FSharp.Core.AutoOpen]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class DynamicControlBuilders
  {
    /// <summary>
    /// Builds a Dynamic widget whose scalar attributes come from xScale and yScale, whose widget
    /// attributes come from content, and which has no collection attributes. With every argument
    /// absent, the result carries an empty scalar list and an empty widget attribute array.
    /// Example: xScale = Some(true), yScale = None, content = None gives one XScale scalar and no
    /// widget attributes.
    /// </summary>
    public static WidgetBuilder<msg, IDynamicControl> Dynamic<msg, control>([OptionalArgument] FSharpOption<WidgetBuilder<msg, control>> content, [OptionalArgument] FSharpOption<bool?> xScale, [OptionalArgument] FSharpOption<bool?> yScale) where control : IControl
    {
      int widgetKey = DynamicControl.WidgetKey;
      StackList<ScalarAttribute> stackList;
      StackList<ScalarAttribute> emptyList = StackList<ScalarAttribute>.empty();
      // When xScale is Some v, Map applies AddXScale to v alone, giving a function that appends
      // the XScale attribute. When it is None, DefaultValue picks the identity, so emptyList
      // passes through unchanged. The XScale attribute therefore goes in before any YScale
      // attribute.
      stackList = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(DynamicControlBuilders.XScaleIdentity.Instance, OptionModule.Map<bool?, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(DynamicControlBuilders.AddXScale.Instance, xScale)).Invoke(emptyList);
      // The same step runs for yScale on the list built above. Content is wrapped in a one-element
      // option array, and Choose with the identity keeps only Some entries, so the widget
      // attribute array holds zero or one compiled child.
      return new WidgetBuilder<msg, IDynamicControl>(widgetKey, new ValueTuple<StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(DynamicControlBuilders.YScaleIdentity.Instance, OptionModule.Map<bool?, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(DynamicControlBuilders.AddYScale.Instance, yScale)).Invoke(stackList), FSharpValueOption<WidgetAttribute[]>.NewValueSome(ArrayModule.Choose<FSharpOption<WidgetAttribute>, WidgetAttribute>(DynamicControlBuilders.AttributeIdentity.Instance, new FSharpOption<WidgetAttribute>[1]
      {
        OptionModule.Map<WidgetBuilder<msg, control>, WidgetAttribute>(DynamicControlBuilders.CompileControl<msg, control>.Instance, content)
      })), FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
    }


    /// <summary>
    /// Identity over the scalar list, chosen when xScale is absent so the list is returned as it
    /// came in.
    /// </summary>
    [Serializable]
    internal sealed class XScaleIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal XScaleIdentity()
      {
      }

      public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
      {
        return x;
      }

      internal static readonly DynamicControlBuilders.XScaleIdentity Instance = new DynamicControlBuilders.XScaleIdentity();
    }

    /// <summary>
    /// Two-argument closure: Dynamic supplies only the flag, and the list arrives later when the
    /// partial application is invoked.
    /// </summary>
    [Serializable]
    internal sealed class AddXScale : OptimizedClosures.FSharpFunc<bool?, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal AddXScale()
      {
      }

      /// <summary>
      /// The scalar is keyed by the definition that XScale builds and registers during this call,
      /// and it holds the flag as given, null included.
      /// </summary>
      public override StackList<ScalarAttribute> Invoke(bool? param, StackList<ScalarAttribute> stackList)
      {
        ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?> xScale = DynamicControl.XScale<object>();
        // StackList.add takes the list by ref and returns the extended list, which becomes the
        // input to the yScale step.
        return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(xScale.Key, param, 0ul));
      }

      internal static readonly DynamicControlBuilders.AddXScale Instance = new DynamicControlBuilders.AddXScale();
    }

    /// <summary>
    /// Same role as XScaleIdentity, chosen when yScale is absent.
    /// </summary>
    [Serializable]
    internal sealed class YScaleIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal YScaleIdentity()
      {
      }

      public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
      {
        return x;
      }

      internal static readonly DynamicControlBuilders.YScaleIdentity Instance = new DynamicControlBuilders.YScaleIdentity();
    }

    /// <summary>
    /// Mirrors AddXScale, but keys the scalar with the YScale definition.
    /// </summary>
    [Serializable]
    internal sealed class AddYScale : OptimizedClosures.FSharpFunc<bool?, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal AddYScale()
      {
      }

      public override StackList<ScalarAttribute> Invoke(bool? param, StackList<ScalarAttribute> stackList)
      {
        ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?> yScale = DynamicControl.YScale<object>();
        return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(yScale.Key, param, 0ul));
      }

      internal static readonly DynamicControlBuilders.AddYScale Instance = new DynamicControlBuilders.AddYScale();
    }

    /// <summary>
    /// Chooser for Array.Choose: returning the option unchanged keeps Some values and drops None,
    /// so no placeholder attribute is ever added.
    /// </summary>
    [Serializable]
    internal sealed class AttributeIdentity : FSharpFunc<FSharpOption<WidgetAttribute>, FSharpOption<WidgetAttribute>>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal AttributeIdentity()
      {
      }

      public override FSharpOption<WidgetAttribute> Invoke(FSharpOption<WidgetAttribute> x)
      {
        return x;
      }

      internal static readonly DynamicControlBuilders.AttributeIdentity Instance = new DynamicControlBuilders.AttributeIdentity();
    }

    /// <summary>
    /// Turns the content builder into the widget attribute stored under the DynamicControl.Control
    /// key.
    /// </summary>
    [Serializable]
    internal sealed class CompileControl<msg, control> : FSharpFunc<WidgetBuilder<msg, control>, WidgetAttribute> where control : IControl
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal CompileControl()
      {
      }

      public override WidgetAttribute Invoke(WidgetBuilder<msg, control> param)
      {
        WidgetAttributeDefinitions.WidgetAttributeDefinition controlDefinition = DynamicControl.Control;
        // Compile turns the builder into the Widget value that the attribute carries.
        return new WidgetAttribute(controlDefinition.Key, param.Compile());
      }

      internal static readonly DynamicControlBuilders.CompileControl<msg, control> Instance = new DynamicControlBuilders.CompileControl<msg, control>();
    }
  }

  /// <summary>
  /// Exposes the values that identify and drive the Dynamic widget; the properties read
  /// DynamicControlStartup, so they return whatever it holds when read.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class DynamicControl
  {
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static int WidgetKey
    {
      get
      {
        return DynamicControlStartup.WidgetKey;
      }
    }

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static WidgetAttributeDefinitions.WidgetAttributeDefinition Control
    {
      get
      {
        return DynamicControlStartup.Control;
      }
    }

    /// <summary>
    /// Binding to the target control property that holds the hosted view. ApplyDiffFunc reads it,
    /// UpdateControlFunc writes it, and its Property name drives the reflective reset.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static PropertyBinding<object> Bindable
    {
      get
      {
        return DynamicControlStartup.Bindable;
      }
    }

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string BindablePropertyName
    {
      get
      {
        return DynamicControlStartup.BindablePropertyName;
      }
    }

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>> ApplyDiff
    {
      get
      {
        return DynamicControlStartup.ApplyDiff;
      }
    }


    /// <summary>
    /// Returns the shared curried UpdateControlFunc for T; callers apply the old value, the new
    /// widget option and the node, in that order.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    internal static FSharpFunc<T, FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> CreateUpdateControl<T>()
    {
      return DynamicControl.UpdateControlFunc<T>.Instance;
    }

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> UpdateControl
    {
      get
      {
        return DynamicControlStartup.UpdateControl;
      }
    }

    /// <summary>
    /// Each call creates a binding for the target's XScale property. It then registers a scalar
    /// definition that pairs XScaleComparison with an XScaleUpdate holding that binding. The
    /// returned definition carries the registered key and the property name.
    /// </summary>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?> XScale<T>()
    {
      PropertyBinding<bool?> propertyBinding = new PropertyBinding<bool?>("XScale", true);
      string s = propertyBinding.Property;
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?>(AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?>.CreateAttributeData(DynamicControl.XScaleComparison.Instance, new DynamicControl.XScaleUpdate(propertyBinding))), s);
    }

    /// <summary>
    /// Same as XScale, for the YScale property and its comparison and update closures.
    /// </summary>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?> YScale<T>()
    {
      PropertyBinding<bool?> propertyBinding = new PropertyBinding<bool?>("YScale", true);
      string s = propertyBinding.Property;
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?>(AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<bool?>.CreateAttributeData(DynamicControl.YScaleComparison.Instance, new DynamicControl.YScaleUpdate(propertyBinding))), s);
    }

    /// <summary>
    /// Applies a diff of the Dynamic widget to the view hosted in the bound property, not to the
    /// Dynamic node itself.
    /// </summary>
    [Serializable]
    internal sealed class ApplyDiffFunc : OptimizedClosures.FSharpFunc<WidgetDiff, IViewNode, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal ApplyDiffFunc()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(WidgetDiff diff, IViewNode node)
      {
        // The child is found through the object currently stored in the bound property, so this
        // relies on that property holding the view created by UpdateControlFunc.
        object value = DynamicControl.Bindable.GetValue(node.Target);
        ViewTreeContext context = node.TreeContext;
        // GetViewNode maps the hosted view object back to its node, and the diff is passed on by
        // reference.
        context.GetViewNode.Invoke(value).ApplyDiff(in diff);
        return null;
      }

      internal static readonly DynamicControl.ApplyDiffFunc Instance = new DynamicControl.ApplyDiffFunc();
    }

    /// <summary>
    /// Replaces the hosted view when the content widget changes, or resets the bound property when
    /// there is none.
    /// </summary>
    [Serializable]
    internal sealed class UpdateControlFunc<T> : OptimizedClosures.FSharpFunc<T, FSharpValueOption<Fabulous.Widget>, IViewNode, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal UpdateControlFunc()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(T oldValue, FSharpValueOption<Fabulous.Widget> newValueOpt, IViewNode node)
      {
        object newValue = null;
        // For a new widget, its definition is looked up by key, and CreateView builds the view in
        // the node's tree context with node as parent. Only the created view object, Item2, is
        // kept.
        if (newValueOpt.IsSome)
        {
          Fabulous.Widget widget = newValueOpt.Item;
          WidgetDefinition definition = WidgetDefinitionStore.get(widget.Key);
          ValueTuple<IViewNode, object> view = definition.CreateView.Invoke(new Tuple<Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
          newValue = view.Item2;
        }

        object target = node.Target;
        // No widget, or a null view object, leads to a reset instead of a set; the target's type
        // must expose a property with Bindable's name.
        if (newValue == null)
        {
          PropertyInfo property = target.GetType().GetProperty(DynamicControl.Bindable.Property);
          object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
          // A DefaultValueAttribute on the property, inherited ones included, takes precedence,
          // and only the first one found is applied.
          if (defaults.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
            return null;
          }
          // Without one, value types get a default instance and reference types get null: a bool
          // property becomes false, while a bool? property becomes null because boxing an empty
          // Nullable yields null.
          property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
          return null;
        }
        // The new view object is written through the binding rather than through reflection.
        DynamicControl.Bindable.SetValue(target, newValue);
        return null;
      }

      internal static readonly DynamicControl.UpdateControlFunc<T> Instance = new DynamicControl.UpdateControlFunc<T>();
    }

    /// <summary>
    /// Compares two XScale flags with F# equality: null and null are Identical, true and true are
    /// Identical, true and null are Different.
    /// </summary>
    [Serializable]
    internal sealed class XScaleComparison : OptimizedClosures.FSharpFunc<bool?, bool?, ScalarAttributeComparison>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal XScaleComparison()
      {
      }

      public override ScalarAttributeComparison Invoke(bool? a, bool? b)
      {
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<bool?>(a, b))
          return ScalarAttributeComparison.Identical;
        return ScalarAttributeComparison.Different;
      }

      internal static readonly DynamicControl.XScaleComparison Instance = new DynamicControl.XScaleComparison();
    }

    /// <summary>
    /// Update closure for the XScale scalar; it holds the binding created in XScale and writes to
    /// the node's target through it.
    /// </summary>
    [Serializable]
    internal sealed class XScaleUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<bool?>, FSharpValueOption<bool?>, IViewNode, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public PropertyBinding<bool?> bindableProperty;

      [System.Diagnostics.DebuggerNonUserCode]
      internal XScaleUpdate(PropertyBinding<bool?> bindableProperty)
      {
        this.bindableProperty = bindableProperty;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<bool?> oldValueOpt, FSharpValueOption<bool?> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        // A present new value is written through the binding, including a present null.
        if (newValueOpt.IsSome)
        {
          bindableProperty.SetValue(target, newValueOpt.Item);
          return null;
        }
        // An absent value resets the property named by the binding, using the same rule as
        // UpdateControlFunc: the first DefaultValueAttribute if there is one, otherwise the type
        // default.
        PropertyInfo property = target.GetType().GetProperty(bindableProperty.Property);
        object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if (defaults.Length > 0)
        {
          property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
          return null;
        }
        // For a bool? property with no DefaultValueAttribute this writes null, and for a bool
        // property it writes false.
        property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
        return null;
      }
    }

    /// <summary>
    /// Same equality rule as XScaleComparison, applied to YScale flags.
    /// </summary>
    [Serializable]
    internal sealed class YScaleComparison : OptimizedClosures.FSharpFunc<bool?, bool?, ScalarAttributeComparison>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal YScaleComparison()
      {
      }

      public override ScalarAttributeComparison Invoke(bool? a, bool? b)
      {
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<bool?>(a, b))
          return ScalarAttributeComparison.Identical;
        return ScalarAttributeComparison.Different;
      }

      internal static readonly DynamicControl.YScaleComparison Instance = new DynamicControl.YScaleComparison();
    }

    /// <summary>
    /// Update closure for the YScale scalar, holding the binding created in YScale.
    /// </summary>
    [Serializable]
    internal sealed class YScaleUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<bool?>, FSharpValueOption<bool?>, IViewNode, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public PropertyBinding<bool?> bindableProperty;

      [System.Diagnostics.DebuggerNonUserCode]
      internal YScaleUpdate(PropertyBinding<bool?> bindableProperty)
      {
        this.bindableProperty = bindableProperty;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<bool?> oldValueOpt, FSharpValueOption<bool?> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        // A present value, null included, is written through the binding.
        if (newValueOpt.IsSome)
        {
          bindableProperty.SetValue(target, newValueOpt.Item);
          return null;
        }
        // An absent value triggers the reset: DefaultValueAttribute value first, then the type
        // default, as in XScaleUpdate.
        PropertyInfo property = target.GetType().GetProperty(bindableProperty.Property);
        object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if (defaults.Length > 0)
        {
          property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
          return null;
        }
        property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
        return null;
      }
    }
  }
}
