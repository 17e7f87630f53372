using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Eto.Forms;
using Fabulous;

namespace Fabulous.Eto
{
  public static class EnumDropDown
  {
    /// <summary>
    /// Registered once at type load because a small scalar stores the bool inline and needs a
    /// single shared definition.
    /// </summary>
    private static readonly PropertyBinding<bool> sortAlphabeticallyBinding = new PropertyBinding<bool>("SortAlphabetically", true);

    private static readonly string sortAlphabeticallyPropertyName = sortAlphabeticallyBinding.Property;

    private static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> sortAlphabetically =
      new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(
        AttributeDefinitionStore.registerSmallScalar(
        ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>.CreateAttributeData(
          FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>(UpdateSortAlphabetically))), sortAlphabeticallyPropertyName);

    /// <summary>
    /// The unique key for the EnumDropDown widget of the enum type TValue: Eto fills the drop-down
    /// with the values of its type argument, and AddValue casts node.Target to EnumDropDown of
    /// TValue.
    /// </summary>
    public static int WidgetKey<TValue>() => WidgetKeyOf<global::Eto.Forms.EnumDropDown<TValue>>.Key;

    /// <summary>The widget builder for the 'SelectedValue' property.</summary>
    /// <remarks><para>The selected value.</para></remarks>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TValue> SelectedValue<TValue>()
    {
      // Each call registers a new attribute definition in the store, so callers should obtain it
      // once per TValue and reuse it.
      PropertyBinding<TValue> bindableProperty = new PropertyBinding<TValue>("SelectedValue", true);
      string propertyName = bindableProperty.Property;
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TValue>(
        AttributeDefinitionStore.registerScalar(
        ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TValue>.CreateAttributeData(
          FuncConvert.FromFunc<TValue, TValue, ScalarAttributeComparison>(CompareValues),
          FuncConvert.FromAction<FSharpValueOption<TValue>, FSharpValueOption<TValue>, IViewNode>(
            (_, newValueOpt, node) => SetBindableValue(bindableProperty, newValueOpt, node)))), propertyName);
    }

    /// <summary>The widget builder for the 'GetText' property.</summary>
    /// <remarks><para>A function which gets the text to show for each item.</para></remarks>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Func<TValue, string>> GetText<TValue>()
    {
      PropertyBinding<Func<TValue, string>> bindableProperty = new PropertyBinding<Func<TValue, string>>("GetText", true);
      string propertyName = bindableProperty.Property;
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Func<TValue, string>>(
        AttributeDefinitionStore.registerScalar(
        ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Func<TValue, string>>.CreateAttributeData(
          FuncConvert.FromFunc<Func<TValue, string>, Func<TValue, string>, ScalarAttributeComparison>(CompareValues),
          FuncConvert.FromAction<FSharpValueOption<Func<TValue, string>>, FSharpValueOption<Func<TValue, string>>, IViewNode>(
            (_, newValueOpt, node) => SetBindableValue(bindableProperty, newValueOpt, node)))), propertyName);
    }

    /// <summary>The scalar attribute 'SortAlphabetically' of the 'EnumDropDown' widget.</summary>
    /// <remarks><para>Whether to sort the enum values alphabetically.</para></remarks>
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SortAlphabetically
    {
      get
      {
        return sortAlphabetically;
      }
    }

    internal static PropertyBinding<bool> SortAlphabeticallyBinding
    {
      get
      {
        return sortAlphabeticallyBinding;
      }
    }

    internal static string SortAlphabeticallyPropertyName
    {
      get
      {
        return sortAlphabeticallyPropertyName;
      }
    }

    /// <summary>The widget builder for the 'AddValue' property.</summary>
    /// <remarks><para>Hook the event which is raised when the user clicks the 'add value' link and adds a custom value to the dropdown.</para><para>You can use the <code>AddValueEventArgs.Ignore</code> and <code>AddValueEventArgs.SelectedText</code> properties in the event handler to modify the behaviour for adding custom values.</para></remarks>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>>> AddValue<TValue>()
    {
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>>>(
        AttributeDefinitionStore.registerScalar(
        ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>>>.CreateAttributeData(
          FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>>, FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>>, ScalarAttributeComparison>(
            (_, __) => ScalarAttributeComparison.Different),
          FuncConvert.FromAction<FSharpValueOption<FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>>>, IViewNode>(
            UpdateAddValue<TValue>))), "AddValue");
    }

    private static ScalarAttributeComparison CompareValues<T>(T a, T b)
    {
      // Uses F# structural equality, so records, lists and tuples with equal contents count as
      // identical and skip the update.
      if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<T>(a, b))
      {
        return ScalarAttributeComparison.Identical;
      }
      return ScalarAttributeComparison.Different;
    }

    /// <summary>
    /// A present value is written through the binding; an absent one means the attribute was
    /// removed from the view.
    /// </summary>
    private static void SetBindableValue<T>(PropertyBinding<T> bindableProperty, FSharpValueOption<T> newValueOpt, IViewNode node)
    {
      object target = node.Target;
      if (newValueOpt.IsValueSome)
      {
        bindableProperty.SetValue(target, newValueOpt.Item);
        return;
      }

      // Removing the attribute resets the control: a DefaultValueAttribute on the property wins,
      // otherwise value types get their zero value via Activator and reference types get null.
      // The property is looked up by its type as well: EnumDropDown's SelectedValue hides
      // ListControl's.
      PropertyInfo property = target.GetType().GetProperty(bindableProperty.Property, typeof(T));
      object[] defaultValues = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
      if (defaultValues.Length > 0)
      {
        property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaultValues[0]).Value);
        return;
      }

      property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
    }

    private static void UpdateSortAlphabetically(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
    {
      // The small-scalar store hands the bool over as a ulong; only 1 counts as true, so 0 or any
      // other encoding reads as false.
      FSharpValueOption<bool> valueOpt = newValueOpt.IsValueSome
        ? FSharpValueOption<bool>.NewValueSome(newValueOpt.Item == 1UL)
        : FSharpValueOption<bool>.ValueNone;
      SetBindableValue(SortAlphabeticallyBinding, valueOpt, node);
    }

    private static void UpdateAddValue<TValue>(
      FSharpValueOption<FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>>> oldValueOpt,
      FSharpValueOption<FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>>> newValueOpt,
      IViewNode node)
    {
      global::Eto.Forms.EnumDropDown<TValue> target = (global::Eto.Forms.EnumDropDown<TValue>)node.Target;

      // The handler built last time is kept on the node so it can be detached here; without this
      // each update would stack another subscription and one user action would dispatch several
      // messages.
      FSharpValueOption<EventHandler<AddValueEventArgs<TValue>>> currentHandlerOpt = node.TryGetHandler<EventHandler<AddValueEventArgs<TValue>>>("AddValue");
      if (currentHandlerOpt.IsValueSome)
      {
        target.AddValue -= currentHandlerOpt.Item;
      }

      // With no new function the stored handler is cleared too, so a later update finds nothing
      // stale to detach.
      if (!newValueOpt.IsValueSome)
      {
        node.SetHandler<object>("AddValue", FSharpValueOption<object>.ValueNone);
        return;
      }

      FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, FSharpFunc<AddValueEventArgs<TValue>, object>> fn = newValueOpt.Item;
      // The handler reads node.Target at raise time rather than capturing target, and sends
      // whatever message the F# function returns to the dispatcher for this node.
      EventHandler<AddValueEventArgs<TValue>> handler = (sender, args) =>
        Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.EnumDropDown<TValue>, AddValueEventArgs<TValue>>.InvokeFast<object>(fn, (global::Eto.Forms.EnumDropDown<TValue>)node.Target, args));
      node.SetHandler<EventHandler<AddValueEventArgs<TValue>>>("AddValue", FSharpValueOption<EventHandler<AddValueEventArgs<TValue>>>.NewValueSome(handler));
      // Subscribe only after storing the handler, so the stored value always matches the live
      // subscription.
      target.AddValue += handler;
    }
  }
}
