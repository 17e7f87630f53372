using System;
using System.Reflection;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
  /// <summary>
  /// Static module that describes the Eto CustomCell widget to the view layer: a widget key, scalar
  /// definitions for its delegate properties, and definitions for its four events, each pairing a
  /// comparer with an updater that is registered in AttributeDefinitionStore.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class CustomCell
  {
    /// <summary>
    /// Set when the class is initialized, from the key Widgets.register returns for the CustomCell
    /// type.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.CustomCell>();
    /// <summary>
    /// Each call runs DefineProperty again, so every call registers a new scalar in the store
    /// instead of returning a stored one.
    /// </summary>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<System.Func<global::Eto.Forms.CellEventArgs, global::Eto.Forms.Control>> CreateCell<a>() { return DefineProperty<System.Func<global::Eto.Forms.CellEventArgs, global::Eto.Forms.Control>>("CreateCell"); }
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<System.Func<global::Eto.Forms.CellEventArgs, string>> GetIdentifier<a>() { return DefineProperty<System.Func<global::Eto.Forms.CellEventArgs, string>>("GetIdentifier"); }
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<System.Func<global::Eto.Forms.CellEventArgs, float>> GetPreferredWidth<a>() { return DefineProperty<System.Func<global::Eto.Forms.CellEventArgs, float>>("GetPreferredWidth"); }
    /// <summary>
    /// Event attributes are built once as static values; the value is a curried function of the
    /// cell and the event args, and the two lambdas let EventUpdater attach and detach it on this
    /// specific event.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.CustomCell, Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.CellEventArgs, object>>> BeginEdit { get; } =
      DefineEvent<global::Eto.Forms.CellEventArgs>("BeginEdit", (cell, handler) => cell.BeginEdit += handler, (cell, handler) => cell.BeginEdit -= handler);
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.CustomCell, Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.CellEventArgs, object>>> CancelEdit { get; } =
      DefineEvent<global::Eto.Forms.CellEventArgs>("CancelEdit", (cell, handler) => cell.CancelEdit += handler, (cell, handler) => cell.CancelEdit -= handler);
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.CustomCell, Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.CellEventArgs, object>>> CommitEdit { get; } =
      DefineEvent<global::Eto.Forms.CellEventArgs>("CommitEdit", (cell, handler) => cell.CommitEdit += handler, (cell, handler) => cell.CommitEdit -= handler);
    /// <summary>
    /// Paint takes CellPaintEventArgs, so its handler type differs from the three edit events.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.CustomCell, Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.CellPaintEventArgs, object>>> Paint { get; } =
      DefineEvent<global::Eto.Forms.CellPaintEventArgs>("Paint", (cell, handler) => cell.Paint += handler, (cell, handler) => cell.Paint -= handler);
    /// <summary>
    /// Unlike the three Func properties above, this delegate returns nothing, but it is written
    /// through the same named-property binding.
    /// </summary>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<System.Action<global::Eto.Forms.CellEventArgs, global::Eto.Forms.Control>> ConfigureCell<a>() { return DefineProperty<System.Action<global::Eto.Forms.CellEventArgs, global::Eto.Forms.Control>>("ConfigureCell"); }

    /// <summary>
    /// Builds a scalar definition for a named property: values are compared with F# generic
    /// equality and written through an Eto PropertyBinding, so the name has to match a public
    /// property on the node's target.
    /// </summary>
    private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> DefineProperty<T>(string propertyName)
    {
      var bindableProperty = new global::Eto.Forms.PropertyBinding<T>(propertyName, true);
      // The definition's name comes from the binding, so registration and the reflection lookup in
      // PropertyUpdater use the same string.
      string propName = bindableProperty.Property;
      // registerScalar returns the store's key for this comparer and updater pair; the definition
      // pairs that key with the name.
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T>(
        AttributeDefinitionStore.registerScalar(
          ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T>.CreateAttributeData(
            ValueComparison<T>.Instance,
            new PropertyUpdater<T>(bindableProperty))),
        propName);
    }

    /// <summary>
    /// Mirrors DefineProperty but uses AlwaysDifferent, so every comparison reports a change and
    /// EventUpdater re-wires the handler each time.
    /// </summary>
    private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.CustomCell, FSharpFunc<TArgs, object>>> DefineEvent<TArgs>(
      string eventName,
      Action<global::Eto.Forms.CustomCell, EventHandler<TArgs>> addHandler,
      Action<global::Eto.Forms.CustomCell, EventHandler<TArgs>> removeHandler)
    {
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.CustomCell, FSharpFunc<TArgs, object>>>(
        AttributeDefinitionStore.registerScalar(
          ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.CustomCell, FSharpFunc<TArgs, object>>>.CreateAttributeData(
            AlwaysDifferent<FSharpFunc<global::Eto.Forms.CustomCell, FSharpFunc<TArgs, object>>>.Instance,
            new EventUpdater<TArgs>(eventName, addHandler, removeHandler))),
        eventName);
    }

    /// <summary>
    /// Comparer for property values; for example, two equal strings yield Identical and two unequal
    /// ones yield Different.
    /// </summary>
    internal sealed class ValueComparison<T> : OptimizedClosures.FSharpFunc<T, T, ScalarAttributeComparison>
    {
      /// <summary>
      /// One shared instance per T is enough because the comparer holds no state.
      /// </summary>
      internal static readonly ValueComparison<T> Instance = new ValueComparison<T>();

      public override ScalarAttributeComparison Invoke(T currentValue, T newValue)
      {
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<T>(currentValue, newValue))
        {
          return ScalarAttributeComparison.Identical;
        }
        return ScalarAttributeComparison.Different;
      }
    }

    /// <summary>
    /// Comparer that reports Different for every pair of arguments, including a value compared with
    /// itself.
    /// </summary>
    internal sealed class AlwaysDifferent<T> : OptimizedClosures.FSharpFunc<T, T, ScalarAttributeComparison>
    {
      internal static readonly AlwaysDifferent<T> Instance = new AlwaysDifferent<T>();

      public override ScalarAttributeComparison Invoke(T currentValue, T newValue)
      {
        return ScalarAttributeComparison.Different;
      }
    }

    /// <summary>
    /// Applies a property attribute to the node's target: it writes the new value, or resets the
    /// property to a default when the attribute is removed.
    /// </summary>
    internal sealed class PropertyUpdater<T> : OptimizedClosures.FSharpFunc<FSharpValueOption<T>, FSharpValueOption<T>, IViewNode, Unit>
    {
      private readonly global::Eto.Forms.PropertyBinding<T> bindableProperty;

      internal PropertyUpdater(global::Eto.Forms.PropertyBinding<T> bindableProperty)
      {
        this.bindableProperty = bindableProperty;
      }

      /// <summary>
      /// The return value is always null, which is how F# unit is represented.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<T> oldValueOpt, FSharpValueOption<T> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        // ValueSome means the attribute is present, so the value is written through the binding's
        // SetValue on the target object.
        if (newValueOpt.IsSome)
        {
          ((global::Eto.Forms.IndirectBinding<T>)bindableProperty).SetValue(target, newValueOpt.Item);
          return null;
        }

        // ValueNone means the attribute was removed. The lookup by name uses the target's runtime
        // type, so a property declared on a derived type is found as well.
        PropertyInfo info = target.GetType().GetProperty(bindableProperty.Property);
        // Inherited DefaultValueAttribute declarations count, and only the first one found is
        // used.
        object[] defaultValueAttribute = Attribute.GetCustomAttributes(info, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if (defaultValueAttribute.Length > 0)
        {
          // For example, a property marked [DefaultValue(null)] is set back to null.
          info.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaultValueAttribute[0]).Value);
          return null;
        }

        // Without a declared default, value types get their zero value from
        // Activator.CreateInstance (0f for a float) and reference types get null.
        info.SetValue(target, info.PropertyType.IsValueType ? Activator.CreateInstance(info.PropertyType) : null);
        return null;
      }
    }

    /// <summary>
    /// Updater for event attributes. It stores the attached EventHandler in the node's handler
    /// table under the event name, so the next update can detach it before attaching a replacement.
    /// </summary>
    internal sealed class EventUpdater<TArgs> : OptimizedClosures.FSharpFunc<
      FSharpValueOption<FSharpFunc<global::Eto.Forms.CustomCell, FSharpFunc<TArgs, object>>>,
      FSharpValueOption<FSharpFunc<global::Eto.Forms.CustomCell, FSharpFunc<TArgs, object>>>,
      IViewNode,
      Unit>
    {
      /// <summary>
      /// Serves both as the key in the node's handler table and as the definition's name.
      /// </summary>
      private readonly string eventName;
      /// <summary>
      /// These delegates wrap the += and -= of one particular Eto event.
      /// </summary>
      private readonly Action<global::Eto.Forms.CustomCell, EventHandler<TArgs>> addHandler;
      private readonly Action<global::Eto.Forms.CustomCell, EventHandler<TArgs>> removeHandler;

      internal EventUpdater(
        string eventName,
        Action<global::Eto.Forms.CustomCell, EventHandler<TArgs>> addHandler,
        Action<global::Eto.Forms.CustomCell, EventHandler<TArgs>> removeHandler)
      {
        this.eventName = eventName;
        this.addHandler = addHandler;
        this.removeHandler = removeHandler;
      }

      public override Unit Invoke(
        FSharpValueOption<FSharpFunc<global::Eto.Forms.CustomCell, FSharpFunc<TArgs, object>>> oldValueOpt,
        FSharpValueOption<FSharpFunc<global::Eto.Forms.CustomCell, FSharpFunc<TArgs, object>>> newValueOpt,
        IViewNode node)
      {
        // An explicit cast, so a target that is not a CustomCell throws InvalidCastException here.
        var target = (global::Eto.Forms.CustomCell)node.Target;

        // The previous handler is removed whatever the new value is, so replacing the function
        // never leaves two handlers on the event.
        FSharpValueOption<EventHandler<TArgs>> lastHandler = node.TryGetHandler<EventHandler<TArgs>>(eventName);
        if (lastHandler.IsSome)
        {
          removeHandler(target, lastHandler.Item);
        }

        if (newValueOpt.IsNone)
        {
          // Clearing the stored entry means a later update finds nothing to remove.
          node.SetHandler<object>(eventName, FSharpValueOption<object>.ValueNone);
          return null;
        }

        FSharpFunc<global::Eto.Forms.CustomCell, FSharpFunc<TArgs, object>> fn = newValueOpt.Item;
        // The wrapper reads node.Target when the event fires and passes it, with the args, to the
        // curried function. InvokeFast applies both arguments in one call, and its result is
        // handed to Dispatcher.dispatch for this node.
        EventHandler<TArgs> handler = (sender, args) =>
          Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.CustomCell, TArgs>.InvokeFast<object>(fn, (global::Eto.Forms.CustomCell)node.Target, args));
        // This delegate instance is stored because removal needs exactly the delegate that was
        // attached; a freshly built lambda would not match it.
        node.SetHandler<EventHandler<TArgs>>(eventName, FSharpValueOption<EventHandler<TArgs>>.NewValueSome(handler));
        addHandler(target, handler);
        return null;
      }
    }
  }
}
