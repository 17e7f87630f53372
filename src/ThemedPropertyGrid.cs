/*
 * Connects an Eto ThemedPropertyGrid to Fabulous view nodes by defining scalar attributes for its
 * selected object or objects, its bool display flags and its two change events. Each attribute
 * pairs a comparer, which decides whether an old and a new value count as the same, with an
 * updater. The updater writes the new value onto the node's Target. When the value is absent, it
 * resets the property to its DefaultValueAttribute value or to the type's default. Bool flags
 * arrive packed in a ulong, where 1 means true. Event updaters keep the attached delegate in the
 * node's handler store under the event's name, so the next update can detach it before attaching a
 * replacement; each fired event turns the user's function result into a message passed to
 * Dispatcher.dispatch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core.CompilerServices;
using Eto.Forms;
using EtoThemedPropertyGrid = Eto.Forms.ThemedControls.ThemedPropertyGrid;
namespace Fabulous.Eto
{
  /// <summary>
  /// Most public members return values held in ThemedPropertyGridValues. The nested classes are
  /// stateless or single-capture closures: comparers, updaters and event glue that attribute
  /// definitions and handlers are built from.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class ThemedPropertyGrid
  {
    /// <summary>
    /// Identifies this widget type; it is read from ThemedPropertyGridValues on every access.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static int WidgetKey
    {
      get
      {
        return ThemedPropertyGridValues.WidgetKey;
      }
    }

    /// <summary>
    /// Each call builds everything anew: a new PropertyBinding for SelectedObjects, a new
    /// SelectedObjectsUpdater around it, and a new call to AttributeDefinitionStore.registerScalar
    /// under the binding's property name. The definition it returns wraps whatever registerScalar
    /// gives back.
    /// </summary>
    public static 
            ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>> SelectedObjects<a>()
    {
      // The same binding instance supplies the registered name and the updater's setter, so both
      // always refer to one property name.
      PropertyBinding<IEnumerable<object>> bindableProperty = new PropertyBinding<IEnumerable<object>>("SelectedObjects", true);
      string _propName = bindableProperty.Property;
      // The comparer is the shared stateless Instance, but the updater captures this call's
      // binding, so it must be a new object.
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>>(AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>>.CreateAttributeData(SelectedObjectsComparer.Instance, new SelectedObjectsUpdater(bindableProperty)), _propName));
    }

    /// <summary>
    /// Small scalar definitions carry a bool. The matching updaters below receive such a value as a
    /// ulong and decode it.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> UseValueTypeDefaults
    {
      get
      {
        return ThemedPropertyGridValues.UseValueTypeDefaults;
      }
    }

    /// <summary>
    /// UseValueTypeDefaultsUpdater uses this binding's setter on the set path and its property name
    /// on the reflection-based reset path.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static PropertyBinding<bool> UseValueTypeDefaultsBinding
    {
      get
      {
        return ThemedPropertyGridValues.UseValueTypeDefaultsBinding;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static string UseValueTypeDefaultsName
    {
      get
      {
        return ThemedPropertyGridValues.UseValueTypeDefaultsName;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<object> SelectedObject
    {
      get
      {
        return ThemedPropertyGridValues.SelectedObject;
      }
    }

    /// <summary>
    /// SelectedObjectUpdater uses this binding both to set the value and to find the property by
    /// name when resetting it.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static PropertyBinding<object> SelectedObjectBinding
    {
      get
      {
        return ThemedPropertyGridValues.SelectedObjectBinding;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static string SelectedObjectName
    {
      get
      {
        return ThemedPropertyGridValues.SelectedObjectName;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> ShowCategories
    {
      get
      {
        return ThemedPropertyGridValues.ShowCategories;
      }
    }

    /// <summary>
    /// ShowCategoriesUpdater takes both its setter and its reset property name from this binding.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static PropertyBinding<bool> ShowCategoriesBinding
    {
      get
      {
        return ThemedPropertyGridValues.ShowCategoriesBinding;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static string ShowCategoriesName
    {
      get
      {
        return ThemedPropertyGridValues.ShowCategoriesName;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> ShowDescription
    {
      get
      {
        return ThemedPropertyGridValues.ShowDescription;
      }
    }

    /// <summary>
    /// ShowDescriptionUpdater takes both its setter and its reset property name from this binding.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static PropertyBinding<bool> ShowDescriptionBinding
    {
      get
      {
        return ThemedPropertyGridValues.ShowDescriptionBinding;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static string ShowDescriptionName
    {
      get
      {
        return ThemedPropertyGridValues.ShowDescriptionName;
      }
    }

    /// <summary>
    /// The value is a curried function from the grid and the event args to a message.
    /// PropertyValueChangedUpdater subscribes a dispatcher that calls it.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>>> PropertyValueChanged
    {
      get
      {
        return ThemedPropertyGridValues.PropertyValueChanged;
      }
    }

    /// <summary>
    /// The value is a curried function from the grid and plain EventArgs to a message.
    /// ShowCategoriesChangedUpdater subscribes it.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>>> ShowCategoriesChanged
    {
      get
      {
        return ThemedPropertyGridValues.ShowCategoriesChanged;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<bool, EventArgs>> ShowCategoriesWithEvent
    {
      get
      {
        return ThemedPropertyGridValues.ShowCategoriesWithEvent;
      }
    }

    /// <summary>
    /// Decides whether two SelectedObjects collections count as the same value. It holds no state,
    /// so the single Instance is shared.
    /// </summary>
    [Serializable]
    internal sealed class SelectedObjectsComparer : OptimizedClosures.FSharpFunc<IEnumerable<object>, IEnumerable<object>, ScalarAttributeComparison>
    {
      internal static readonly SelectedObjectsComparer Instance = new SelectedObjectsComparer();

      [DebuggerNonUserCode]
      internal SelectedObjectsComparer()
      {
      }

      public override ScalarAttributeComparison Invoke(IEnumerable<object> a, IEnumerable<object> b)
      {
        // F# generic equality gives true for the same instance and for two nulls, and compares
        // arrays and F# lists item by item. A collection type that keeps reference Equals, such as
        // List<object>, yields Different for two separate instances even if their items match.
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<IEnumerable<object>>(a, b))
          return ScalarAttributeComparison.Identical;
        else
          return ScalarAttributeComparison.Different;
      }
    }

    /// <summary>
    /// Applies a SelectedObjects change to the node's Target. Unlike the other updaters, it carries
    /// its binding per instance, because SelectedObjects creates a new binding on each call.
    /// </summary>
    [Serializable]
    internal sealed class SelectedObjectsUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<IEnumerable<object>>, FSharpValueOption<IEnumerable<object>>, IViewNode, Unit>
    {
      /// <summary>
      /// The binding whose setter and property name this updater uses; it is set once by the
      /// constructor.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public PropertyBinding<IEnumerable<object>> bindableProperty;

      [DebuggerNonUserCode]
      internal SelectedObjectsUpdater(PropertyBinding<IEnumerable<object>> bindableProperty)
      {
        this.bindableProperty = bindableProperty;
      }

      /// <summary>
      /// The result depends only on newValueOpt. A value is written through the binding, and
      /// ValueNone triggers the reflection reset.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<IEnumerable<object>> oldValueOpt, FSharpValueOption<IEnumerable<object>> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        // Only a ValueSome has a new collection to assign through the binding.
        if (newValueOpt.IsSome)
        {
          this.bindableProperty.SetValue(target, newValueOpt.Item);
          return (Unit) null;
        }
        else
        {
          // Reset path. The runtime type of Target must expose a public property with the
          // binding's name; otherwise GetProperty returns null and the attribute lookup on the
          // next line throws ArgumentNullException.
          PropertyInfo prop = target.GetType().GetProperty(this.bindableProperty.Property);
          // Inheritance is searched, so a property overridden in a subclass still finds a
          // DefaultValueAttribute declared on the base property.
          object[] defaultValues = Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
          // Only the first attribute found is used. Its Value is assigned as is, so it must be
          // assignable to the property type.
          if (defaultValues.Length > 0)
          {
            prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaultValues[0]).Value);
            return (Unit) null;
          }
          else
          {
            // With no declared default, a value type gets its zero value (false for bool, 0 for
            // int) and a reference type gets null.
            prop.SetValue(target, prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : (object) null);
            return (Unit) null;
          }
        }
      }
    }

    /// <summary>
    /// Sets or resets the grid's UseValueTypeDefaults flag. The bool arrives packed in a ulong; the
    /// single Instance serves every node.
    /// </summary>
    [Serializable]
    internal sealed class UseValueTypeDefaultsUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
    {
      internal static readonly UseValueTypeDefaultsUpdater Instance = new UseValueTypeDefaultsUpdater();

      [DebuggerNonUserCode]
      internal UseValueTypeDefaultsUpdater()
      {
      }

      public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        FSharpOption<bool> value;
        // Decoding works as follows. ValueSome 1 gives true, and every other number, such as 0 or
        // 2, gives false. ValueNone becomes a null option, which F# treats as None.
        if (newValueOpt.IsSome)
          value = new FSharpOption<bool>(newValueOpt.Item == 1UL);
        else
          value = (FSharpOption<bool>) null;
        // A null option means the attribute is no longer set, so the property falls back to its
        // declared default or type default below.
        if (value != null)
        {
          bool property = value.Value;
          ThemedPropertyGrid.UseValueTypeDefaultsBinding.SetValue(target, property);
          return (Unit) null;
        }
        else
        {
          // The lookup is by name on the runtime type, so a grid subclass works as long as it
          // still exposes this public property.
          PropertyInfo prop = target.GetType().GetProperty(ThemedPropertyGrid.UseValueTypeDefaultsBinding.Property);
          object[] defaultValues = Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
          if (defaultValues.Length > 0)
          {
            prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaultValues[0]).Value);
            return (Unit) null;
          }
          else
          {
            prop.SetValue(target, prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : (object) null);
            return (Unit) null;
          }
        }
      }
    }

    /// <summary>
    /// Same rule as SelectedObjectsComparer but for a single object. Reference types that keep
    /// reference Equals match only when both sides are the same instance.
    /// </summary>
    [Serializable]
    internal sealed class SelectedObjectComparer : OptimizedClosures.FSharpFunc<object, object, ScalarAttributeComparison>
    {
      internal static readonly SelectedObjectComparer Instance = new SelectedObjectComparer();

      [DebuggerNonUserCode]
      internal SelectedObjectComparer()
      {
      }

      public override ScalarAttributeComparison Invoke(object a, object b)
      {
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(a, b))
          return ScalarAttributeComparison.Identical;
        else
          return ScalarAttributeComparison.Different;
      }
    }

    /// <summary>
    /// Writes or resets SelectedObject through the shared SelectedObjectBinding. It is stateless,
    /// so one Instance serves every node.
    /// </summary>
    [Serializable]
    internal sealed class SelectedObjectUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<object>, FSharpValueOption<object>, IViewNode, Unit>
    {
      internal static readonly SelectedObjectUpdater Instance = new SelectedObjectUpdater();

      [DebuggerNonUserCode]
      internal SelectedObjectUpdater()
      {
      }

      public override Unit Invoke(FSharpValueOption<object> oldValueOpt, FSharpValueOption<object> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        if (newValueOpt.IsSome)
        {
          ThemedPropertyGrid.SelectedObjectBinding.SetValue(target, newValueOpt.Item);
          return (Unit) null;
        }
        else
        {
          // Resetting goes through reflection rather than the binding, so a declared
          // DefaultValueAttribute, if present, is used instead of null.
          PropertyInfo prop = target.GetType().GetProperty(ThemedPropertyGrid.SelectedObjectBinding.Property);
          object[] defaultValues = Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
          if (defaultValues.Length > 0)
          {
            prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaultValues[0]).Value);
            return (Unit) null;
          }
          else
          {
            prop.SetValue(target, prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : (object) null);
            return (Unit) null;
          }
        }
      }
    }

    /// <summary>
    /// Uses the same decoding and reset logic as UseValueTypeDefaultsUpdater, applied to
    /// ShowCategories: ValueSome 1 sets true, ValueSome 0 sets false, and ValueNone restores the
    /// default.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
    {
      internal static readonly ShowCategoriesUpdater Instance = new ShowCategoriesUpdater();

      [DebuggerNonUserCode]
      internal ShowCategoriesUpdater()
      {
      }

      public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        FSharpOption<bool> value;
        // Any number other than 1 decodes to false, so only the exact encoding 1 turns categories
        // on.
        if (newValueOpt.IsSome)
          value = new FSharpOption<bool>(newValueOpt.Item == 1UL);
        else
          value = (FSharpOption<bool>) null;
        if (value != null)
        {
          bool property = value.Value;
          ThemedPropertyGrid.ShowCategoriesBinding.SetValue(target, property);
          return (Unit) null;
        }
        else
        {
          PropertyInfo prop = target.GetType().GetProperty(ThemedPropertyGrid.ShowCategoriesBinding.Property);
          object[] defaultValues = Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
          if (defaultValues.Length > 0)
          {
            prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaultValues[0]).Value);
            return (Unit) null;
          }
          else
          {
            prop.SetValue(target, prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : (object) null);
            return (Unit) null;
          }
        }
      }
    }

    /// <summary>
    /// Uses the same ulong-to-bool decoding and default reset as ShowCategoriesUpdater, but writes
    /// through ShowDescriptionBinding.
    /// </summary>
    [Serializable]
    internal sealed class ShowDescriptionUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
    {
      internal static readonly ShowDescriptionUpdater Instance = new ShowDescriptionUpdater();

      [DebuggerNonUserCode]
      internal ShowDescriptionUpdater()
      {
      }

      public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        FSharpOption<bool> value;
        if (newValueOpt.IsSome)
          value = new FSharpOption<bool>(newValueOpt.Item == 1UL);
        else
          value = (FSharpOption<bool>) null;
        if (value != null)
        {
          bool property = value.Value;
          ThemedPropertyGrid.ShowDescriptionBinding.SetValue(target, property);
          return (Unit) null;
        }
        else
        {
          PropertyInfo prop = target.GetType().GetProperty(ThemedPropertyGrid.ShowDescriptionBinding.Property);
          object[] defaultValues = Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
          if (defaultValues.Length > 0)
          {
            prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaultValues[0]).Value);
            return (Unit) null;
          }
          else
          {
            prop.SetValue(target, prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : (object) null);
            return (Unit) null;
          }
        }
      }
    }

    /// <summary>
    /// Reports every pair of handler functions as Different, even the same instance, so a handler
    /// value is never treated as unchanged.
    /// </summary>
    [Serializable]
    internal sealed class PropertyValueChangedComparer : OptimizedClosures.FSharpFunc<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>>, FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>>, ScalarAttributeComparison>
    {
      internal static readonly PropertyValueChangedComparer Instance = new PropertyValueChangedComparer();

      [DebuggerNonUserCode]
      internal PropertyValueChangedComparer()
      {
      }

      public override ScalarAttributeComparison Invoke(FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>> a, FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>> b)
      {
        return ScalarAttributeComparison.Different;
      }
    }

    /// <summary>
    /// The subscribe half of the IEvent wrapper that PropertyValueChangedUpdater builds; it adds
    /// the delegate to the captured grid's PropertyValueChanged event.
    /// </summary>
    [Serializable]
    internal sealed class PropertyValueChangedAdder : FSharpFunc<EventHandler<PropertyValueChangedEventArgs>, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EtoThemedPropertyGrid eventTarget;

      [DebuggerNonUserCode]
      internal PropertyValueChangedAdder(EtoThemedPropertyGrid eventTarget)
      {
        this.eventTarget = eventTarget;
      }

      public override Unit Invoke(EventHandler<PropertyValueChangedEventArgs> eventDelegate)
      {
        this.eventTarget.PropertyValueChanged += eventDelegate;
        return (Unit) null;
      }
    }

    /// <summary>
    /// The unsubscribe half. The -= operation removes only a delegate equal to one added earlier,
    /// which is why the updater stores the exact delegate it attached.
    /// </summary>
    [Serializable]
    internal sealed class PropertyValueChangedRemover : FSharpFunc<EventHandler<PropertyValueChangedEventArgs>, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EtoThemedPropertyGrid eventTarget;

      [DebuggerNonUserCode]
      internal PropertyValueChangedRemover(EtoThemedPropertyGrid eventTarget)
      {
        this.eventTarget = eventTarget;
      }

      public override Unit Invoke(EventHandler<PropertyValueChangedEventArgs> eventDelegate)
      {
        this.eventTarget.PropertyValueChanged -= eventDelegate;
        return (Unit) null;
      }
    }

    /// <summary>
    /// Adapts a curried F# callback, which takes the sender and then the args, into a method with
    /// the EventHandler&lt;PropertyValueChangedEventArgs&gt; signature.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class PropertyValueChangedInvoker
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<PropertyValueChangedEventArgs, Unit>> callback;

      public PropertyValueChangedInvoker(FSharpFunc<object, FSharpFunc<PropertyValueChangedEventArgs, Unit>> callback)
      {
        this.callback = callback;
      }

      internal void Invoke(object sender, PropertyValueChangedEventArgs args)
      {
        // InvokeFast applies both arguments in one step instead of applying the sender and then
        // calling the returned function.
        FSharpFunc<object, PropertyValueChangedEventArgs>.InvokeFast<Unit>(this.callback, sender, args);
      }
    }

    /// <summary>
    /// Passed as the third argument to CreateEvent. It turns an F# function subscribed through the
    /// IEvent wrapper into a real delegate by way of the invoker.
    /// </summary>
    [Serializable]
    internal sealed class PropertyValueChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<PropertyValueChangedEventArgs, Unit>>, EventHandler<PropertyValueChangedEventArgs>>
    {
      internal static readonly PropertyValueChangedHandlerFactory Instance = new PropertyValueChangedHandlerFactory();

      [DebuggerNonUserCode]
      internal PropertyValueChangedHandlerFactory()
      {
      }

      public override EventHandler<PropertyValueChangedEventArgs> Invoke(FSharpFunc<object, FSharpFunc<PropertyValueChangedEventArgs, Unit>> callback)
      {
        return new EventHandler<PropertyValueChangedEventArgs>(new ThemedPropertyGrid.PropertyValueChangedInvoker(callback).Invoke);
      }
    }

    /// <summary>
    /// Captures the view node and the user's function, so each raised event becomes a message for
    /// that node.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class PropertyValueChangedDispatcher
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IViewNode node;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>> fn;

      public PropertyValueChangedDispatcher(IViewNode node, FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>> fn)
      {
        this.node = node;
        this.fn = fn;
      }

      internal void Invoke(object sender, PropertyValueChangedEventArgs args)
      {
        // The grid passed to fn is node.Target cast to the Eto grid, not the sender argument, and
        // the value fn returns is dispatched as the message. A Target of another type throws
        // InvalidCastException here.
        Dispatcher.dispatch<object>(this.node, FSharpFunc<EtoThemedPropertyGrid, PropertyValueChangedEventArgs>.InvokeFast<object>(this.fn, (EtoThemedPropertyGrid) this.node.Target, args));
      }
    }

    /// <summary>
    /// Keeps at most one handler stored under the name PropertyValueChanged attached to the grid,
    /// and swaps it each time the attribute is updated.
    /// </summary>
    [Serializable]
    internal sealed class PropertyValueChangedUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>>>, FSharpValueOption<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>>>, IViewNode, Unit>
    {
      internal static readonly PropertyValueChangedUpdater Instance = new PropertyValueChangedUpdater();

      [DebuggerNonUserCode]
      internal PropertyValueChangedUpdater()
      {
      }

      public override Unit Invoke(FSharpValueOption<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>>> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        EtoThemedPropertyGrid eventTarget = (EtoThemedPropertyGrid) target;
        // Creates a new IEvent wrapper on each update. Its AddHandler and RemoveHandler route to
        // += and -= on this grid, and the cast above throws if Target is not the Eto grid.
        IEvent<EventHandler<PropertyValueChangedEventArgs>, PropertyValueChangedEventArgs> eventObservable = RuntimeHelpers.CreateEvent<EventHandler<PropertyValueChangedEventArgs>, PropertyValueChangedEventArgs>(new ThemedPropertyGrid.PropertyValueChangedAdder(eventTarget), new ThemedPropertyGrid.PropertyValueChangedRemover(eventTarget), ThemedPropertyGrid.PropertyValueChangedHandlerFactory.Instance);
        // This holds the delegate attached by the previous update, if any; it is stored on the
        // node under the event name.
        FSharpValueOption<EventHandler<PropertyValueChangedEventArgs>> storedHandlerOpt = node.TryGetHandler<EventHandler<PropertyValueChangedEventArgs>>("PropertyValueChanged");
        // The old delegate is detached first so that a changed function does not leave a second
        // delegate attached. It is the exact instance added earlier, so -= finds it.
        if (storedHandlerOpt.IsSome)
          eventObservable.RemoveHandler(storedHandlerOpt.Item);
        if (newValueOpt.IsNone)
        {
          // Clearing the stored entry stops a later update from trying to detach a delegate that
          // has already been removed.
          node.SetHandler<object>("PropertyValueChanged", FSharpValueOption<object>.ValueNone);
          return (Unit) null;
        }
        else
        {
          FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>> fn = newValueOpt.Item;
          // A new dispatcher is created on each update, so the new delegate closes over the new
          // function; the old delegate was already removed above.
          EventHandler<PropertyValueChangedEventArgs> callback = new EventHandler<PropertyValueChangedEventArgs>(new ThemedPropertyGrid.PropertyValueChangedDispatcher(node, fn).Invoke);
          // The delegate is stored before it is attached, so the node records the delegate that is
          // live on the event and the next update can remove it.
          node.SetHandler<EventHandler<PropertyValueChangedEventArgs>>("PropertyValueChanged", FSharpValueOption<EventHandler<PropertyValueChangedEventArgs>>.NewValueSome(callback));
          eventObservable.AddHandler(callback);
          return (Unit) null;
        }
      }
    }

    /// <summary>
    /// Follows the same rule as PropertyValueChangedComparer: every pair of functions compares as
    /// Different.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesChangedComparer : OptimizedClosures.FSharpFunc<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>>, FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
    {
      internal static readonly ShowCategoriesChangedComparer Instance = new ShowCategoriesChangedComparer();

      [DebuggerNonUserCode]
      internal ShowCategoriesChangedComparer()
      {
      }

      public override ScalarAttributeComparison Invoke(FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>> a, FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>> b)
      {
        return ScalarAttributeComparison.Different;
      }
    }

    /// <summary>
    /// The subscribe half of the wrapper over ShowCategoriesChanged, which carries plain EventArgs.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesChangedAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EtoThemedPropertyGrid eventTarget;

      [DebuggerNonUserCode]
      internal ShowCategoriesChangedAdder(EtoThemedPropertyGrid eventTarget)
      {
        this.eventTarget = eventTarget;
      }

      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.ShowCategoriesChanged += eventDelegate;
        return (Unit) null;
      }
    }

    /// <summary>
    /// The unsubscribe half. It succeeds only for the same delegate instance that
    /// ShowCategoriesChangedAdder attached.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesChangedRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EtoThemedPropertyGrid eventTarget;

      [DebuggerNonUserCode]
      internal ShowCategoriesChangedRemover(EtoThemedPropertyGrid eventTarget)
      {
        this.eventTarget = eventTarget;
      }

      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.ShowCategoriesChanged -= eventDelegate;
        return (Unit) null;
      }
    }

    /// <summary>
    /// Adapts a curried sender-then-args F# callback to the EventHandler&lt;EventArgs&gt;
    /// signature.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class ShowCategoriesChangedInvoker
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

      public ShowCategoriesChangedInvoker(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        this.callback = callback;
      }

      internal void Invoke(object sender, EventArgs args)
      {
        FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
      }
    }

    /// <summary>
    /// Converts F# functions subscribed through the ShowCategoriesChanged wrapper into
    /// EventHandler&lt;EventArgs&gt; delegates by way of ShowCategoriesChangedInvoker.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
    {
      internal static readonly ShowCategoriesChangedHandlerFactory Instance = new ShowCategoriesChangedHandlerFactory();

      [DebuggerNonUserCode]
      internal ShowCategoriesChangedHandlerFactory()
      {
      }

      public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        return new EventHandler<EventArgs>(new ThemedPropertyGrid.ShowCategoriesChangedInvoker(callback).Invoke);
      }
    }

    /// <summary>
    /// Captures the node and the user's function for ShowCategoriesChanged, in the same way
    /// PropertyValueChangedDispatcher does.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class ShowCategoriesChangedDispatcher
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IViewNode node;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>> fn;

      public ShowCategoriesChangedDispatcher(IViewNode node, FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>> fn)
      {
        this.node = node;
        this.fn = fn;
      }

      internal void Invoke(object sender, EventArgs args)
      {
        // Calls fn with node.Target cast to the grid, not with the sender, and dispatches the
        // returned message for this node.
        Dispatcher.dispatch<object>(this.node, FSharpFunc<EtoThemedPropertyGrid, EventArgs>.InvokeFast<object>(this.fn, (EtoThemedPropertyGrid) this.node.Target, args));
      }
    }

    /// <summary>
    /// Follows the same detach, store, attach sequence as PropertyValueChangedUpdater, keyed by the
    /// name ShowCategoriesChanged.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesChangedUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
    {
      internal static readonly ShowCategoriesChangedUpdater Instance = new ShowCategoriesChangedUpdater();

      [DebuggerNonUserCode]
      internal ShowCategoriesChangedUpdater()
      {
      }

      public override Unit Invoke(FSharpValueOption<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        EtoThemedPropertyGrid eventTarget = (EtoThemedPropertyGrid) target;
        IEvent<EventHandler<EventArgs>, EventArgs> eventObservable = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new ThemedPropertyGrid.ShowCategoriesChangedAdder(eventTarget), new ThemedPropertyGrid.ShowCategoriesChangedRemover(eventTarget), ThemedPropertyGrid.ShowCategoriesChangedHandlerFactory.Instance);
        // This key must match the one passed to SetHandler below; otherwise the next update cannot
        // find and detach the old delegate.
        FSharpValueOption<EventHandler<EventArgs>> storedHandlerOpt = node.TryGetHandler<EventHandler<EventArgs>>("ShowCategoriesChanged");
        if (storedHandlerOpt.IsSome)
          eventObservable.RemoveHandler(storedHandlerOpt.Item);
        // ValueNone leaves no delegate attached from this updater and clears the stored entry.
        if (newValueOpt.IsNone)
        {
          node.SetHandler<object>("ShowCategoriesChanged", FSharpValueOption<object>.ValueNone);
          return (Unit) null;
        }
        else
        {
          FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>> fn = newValueOpt.Item;
          EventHandler<EventArgs> callback = new EventHandler<EventArgs>(new ThemedPropertyGrid.ShowCategoriesChangedDispatcher(node, fn).Invoke);
          node.SetHandler<EventHandler<EventArgs>>("ShowCategoriesChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(callback));
          eventObservable.AddHandler(callback);
          return (Unit) null;
        }
      }
    }

    /// <summary>
    /// A second set of subscribe, unsubscribe, invoke and factory closures over the same
    /// ShowCategoriesChanged event. ShowCategoriesEventFactory uses this set instead of an updater.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesEventAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EtoThemedPropertyGrid eventTarget;

      [DebuggerNonUserCode]
      internal ShowCategoriesEventAdder(EtoThemedPropertyGrid eventTarget)
      {
        this.eventTarget = eventTarget;
      }

      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.ShowCategoriesChanged += eventDelegate;
        return (Unit) null;
      }
    }

    /// <summary>
    /// Removes a delegate from ShowCategoriesChanged; as with any -=, only a delegate equal to one
    /// that was added is removed.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesEventRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public EtoThemedPropertyGrid eventTarget;

      [DebuggerNonUserCode]
      internal ShowCategoriesEventRemover(EtoThemedPropertyGrid eventTarget)
      {
        this.eventTarget = eventTarget;
      }

      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.ShowCategoriesChanged -= eventDelegate;
        return (Unit) null;
      }
    }

    /// <summary>
    /// Adapts a curried sender-then-args F# callback to EventHandler&lt;EventArgs&gt; for the
    /// wrapper built by ShowCategoriesEventFactory.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class ShowCategoriesEventInvoker
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

      public ShowCategoriesEventInvoker(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        this.callback = callback;
      }

      internal void Invoke(object sender, EventArgs args)
      {
        FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
      }
    }

    /// <summary>
    /// The delegate factory handed to CreateEvent in ShowCategoriesEventFactory.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
    {
      internal static readonly ShowCategoriesEventHandlerFactory Instance = new ShowCategoriesEventHandlerFactory();

      [DebuggerNonUserCode]
      internal ShowCategoriesEventHandlerFactory()
      {
      }

      public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        return new EventHandler<EventArgs>(new ThemedPropertyGrid.ShowCategoriesEventInvoker(callback).Invoke);
      }
    }

    /// <summary>
    /// Maps a target object to an IEvent over its ShowCategoriesChanged event, so callers can
    /// subscribe through the F# event interface without casting it themselves.
    /// </summary>
    [Serializable]
    internal sealed class ShowCategoriesEventFactory : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
    {
      internal static readonly ShowCategoriesEventFactory Instance = new ShowCategoriesEventFactory();

      [DebuggerNonUserCode]
      internal ShowCategoriesEventFactory()
      {
      }

      public override IEvent<EventHandler<EventArgs>, EventArgs> Invoke(object target)
      {
        // The target must be an Eto ThemedPropertyGrid, and any other object throws
        // InvalidCastException. Null passes the cast, but the first add or remove then throws
        // NullReferenceException.
        EtoThemedPropertyGrid eventTarget = (EtoThemedPropertyGrid) target;
        return RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new ThemedPropertyGrid.ShowCategoriesEventAdder(eventTarget), new ThemedPropertyGrid.ShowCategoriesEventRemover(eventTarget), ThemedPropertyGrid.ShowCategoriesEventHandlerFactory.Instance);
      }
    }
  }
}
