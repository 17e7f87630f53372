/*
 * Describes an Eto.Forms Calendar to a declarative view layer through attribute definitions for
 * its minimum, maximum and selected dates, its selected range, its mode, and its two change
 * events. Each property pairs a comparison closure, which reports whether an old and a new value
 * differ, with an update closure. The update closure writes a new value onto node.Target through a
 * PropertyBinding. When no value is given, it instead resets the property from its
 * DefaultValueAttribute or to the zero value of its type. Event attributes always compare as
 * Different; their update detaches the handler stored on the node under the event's name, then
 * stores and attaches a new handler that runs the user's function on the calendar and hands its
 * result to Dispatcher.dispatch. Getter closures build the same kind of F# event wrapper over
 * SelectedDateChanged and SelectedRangeChanged from an untyped target.
 */
using System;
using Eto;
using Eto.Forms;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
namespace Fabulous.Eto
{
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static partial class Calendar
  {
    /// <summary>
    /// Public widget key for the calendar, returned from a static field of this module.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static int WidgetKey
    {
      get
      {
        return Calendar.widgetKey;
      }
    }
    
    /// <summary>
    /// Scalar attribute for the calendar's minimum date; MinDateUpdate writes such dates through
    /// the MinDate_value binding.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime> MinDate
    {
      get
      {
        return Calendar.minDate;
      }
    }
    
    /// <summary>
    /// Binding used by MinDateUpdate in two ways: its Property name drives the reflection lookup on
    /// reset, and the binding itself writes a supplied date.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static PropertyBinding<DateTime> MinDate_value
    {
      get
      {
        return Calendar.minDateValue;
      }
    }
    
    /// <summary>
    /// Internal key string for the minimum-date attribute, returned from a static field.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string MinDate_key
    {
      get
      {
        return Calendar.minDateKey;
      }
    }
    
    /// <summary>
    /// Scalar attribute for the maximum date; MaxDateUpdate applies such dates through
    /// MaxDate_value.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime> MaxDate
    {
      get
      {
        return Calendar.maxDate;
      }
    }
    
    /// <summary>
    /// Binding whose Property name MaxDateUpdate reflects on for resets, and through which it
    /// writes new maximum dates.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static PropertyBinding<DateTime> MaxDate_value
    {
      get
      {
        return Calendar.maxDateValue;
      }
    }
    
    /// <summary>
    /// Internal key string for the maximum-date attribute.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string MaxDate_key
    {
      get
      {
        return Calendar.maxDateKey;
      }
    }
    
    /// <summary>
    /// Scalar attribute for the single selected date; SelectedDateUpdate writes it through
    /// SelectedDate_value.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime> SelectedDate
    {
      get
      {
        return Calendar.selectedDate;
      }
    }
    
    /// <summary>
    /// Binding used by SelectedDateUpdate both for the reset lookup by name and for writing a
    /// supplied date.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static PropertyBinding<DateTime> SelectedDate_value
    {
      get
      {
        return Calendar.selectedDateValue;
      }
    }
    
    /// <summary>
    /// Internal key string for the selected-date attribute.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string SelectedDate_key
    {
      get
      {
        return Calendar.selectedDateKey;
      }
    }
    
    /// <summary>
    /// Builds the selected-range attribute on every call rather than returning a stored field. A
    /// new PropertyBinding named "SelectedRange" is created. The comparison and an update closure
    /// holding that binding are registered through AttributeDefinitionStore.registerScalar. The
    /// resulting definition pairs the registration result with the binding's Property name, so two
    /// calls run the registration twice.
    /// </summary>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<DateTime>> SelectedRange<a>()
    {
      // This binding is not shared like MinDate_value; the update closure built below owns this
      // particular instance.
      PropertyBinding<Range<DateTime>> propertyBinding = new PropertyBinding<Range<DateTime>>("SelectedRange", true);
      // Reading Property back from the binding keeps the definition's name equal to the name
      // SelectedRangeUpdate reflects on.
      string property = propertyBinding.Property;
      // CreateAttributeData bundles the comparison and update closures. registerScalar's result
      // becomes the definition's first argument and the property name its second.
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<DateTime>>(AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<DateTime>>.CreateAttributeData(Calendar.SelectedRangeComparison.Instance, new Calendar.SelectedRangeUpdate(propertyBinding))), property);
    }
    
    /// <summary>
    /// Scalar attribute for the calendar's CalendarMode, applied by ModeUpdate through Mode_value.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<CalendarMode> Mode
    {
      get
      {
        return Calendar.mode;
      }
    }
    
    /// <summary>
    /// Binding whose Property name ModeUpdate reflects on for resets, and through which it writes a
    /// supplied mode.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static PropertyBinding<CalendarMode> Mode_value
    {
      get
      {
        return Calendar.modeValue;
      }
    }
    
    /// <summary>
    /// Internal key string for the mode attribute.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string Mode_key
    {
      get
      {
        return Calendar.modeKey;
      }
    }
    
    /// <summary>
    /// Event attribute whose value is a curried function from the calendar and the event arguments
    /// to a message object; SelectedDateChangedUpdate subscribes it to the control's
    /// SelectedDateChanged.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>> SelectedDateChanged
    {
      get
      {
        return Calendar.selectedDateChanged;
      }
    }
    
    /// <summary>
    /// Same function shape as SelectedDateChanged, but SelectedRangeChangedUpdate subscribes it to
    /// SelectedRangeChanged.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>> SelectedRangeChanged
    {
      get
      {
        return Calendar.selectedRangeChanged;
      }
    }
    
    /// <summary>
    /// Attribute carrying a DateTime together with EventArgs data as one ValueEventData value.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<DateTime, EventArgs>> SelectedDateWithEvent
    {
      get
      {
        return Calendar.selectedDateWithEvent;
      }
    }
    
    /// <summary>
    /// Attribute carrying a date range together with EventArgs data as one ValueEventData value.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<Range<DateTime>, EventArgs>> SelectedRangeWithEvent
    {
      get
      {
        return Calendar.selectedRangeWithEvent;
      }
    }
    
    /// <summary>
    /// Comparison closure for minimum dates; it holds no state, so one instance is shared through
    /// Instance.
    /// </summary>
    [Serializable]
    internal sealed class MinDateComparison : OptimizedClosures.FSharpFunc<DateTime, DateTime, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal MinDateComparison()
      {
      }
      
      public override ScalarAttributeComparison Invoke(DateTime a, DateTime b)
      {
        // DateTime.Equals compares ticks and ignores Kind. For example, two values both at tick
        // 100, one Local and one Utc, are reported Identical.
        if (DateTime.Equals(a, b))
        {
          return ScalarAttributeComparison.Identical;
        }
        else
        {
          return ScalarAttributeComparison.Different;
        }
      }
      
      /// <summary>
      /// Single shared instance; the closure has no fields, so every use can share it.
      /// </summary>
      internal static readonly Calendar.MinDateComparison Instance = new Calendar.MinDateComparison();
    }
    
    /// <summary>
    /// Update closure for the minimum date. With a value, it writes through MinDate_value; with
    /// ValueNone, it resets the target's property to its declared default or the zero value of its
    /// type. The choice rests only on the new value.
    /// </summary>
    [Serializable]
    internal sealed class MinDateUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<DateTime>, FSharpValueOption<DateTime>, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal MinDateUpdate()
      {
      }
      
      public override Unit Invoke(FSharpValueOption<DateTime> oldValueOpt, FSharpValueOption<DateTime> newValueOpt, IViewNode node)
      {
        // The platform control sits on the node; every write in this method goes to this object.
        object target = node.Target;
        // ValueNone means no date is supplied for this update, so the property is reset instead of
        // keeping its previous date.
        if (newValueOpt.IsNone)
        {
          // The property is found by the binding's name on the target's runtime type, so a
          // subclass exposing that property name is covered too.
          System.Reflection.PropertyInfo property = target.GetType().GetProperty(Calendar.MinDate_value.Property);
          // inherit is true, so a DefaultValueAttribute declared on an overridden base property is
          // found as well.
          object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
          // When at least one DefaultValueAttribute is present, the first one's Value is written
          // unchanged.
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
          }
          else
          {
            object value;
            // Without a declared default, a value type gets its parameterless-constructed value; a
            // DateTime property becomes DateTime.MinValue, with zero ticks.
            if (property.PropertyType.IsValueType)
            {
              value = Activator.CreateInstance(property.PropertyType);
            }
            else
            {
              // A reference-typed property is cleared to null.
              value = null;
            }
            property.SetValue(target, value);
          }
        }
        else
        {
          ((IndirectBinding<DateTime>) Calendar.MinDate_value).SetValue(target, newValueOpt.Value);
        }
        // F# unit compiles to null, so null is the normal return of every update closure.
        return null;
      }
      
      /// <summary>
      /// Shared instance of the stateless minimum-date update.
      /// </summary>
      internal static readonly Calendar.MinDateUpdate Instance = new Calendar.MinDateUpdate();
    }
    
    /// <summary>
    /// Comparison for maximum dates, with the same tick-based logic as MinDateComparison.
    /// </summary>
    [Serializable]
    internal sealed class MaxDateComparison : OptimizedClosures.FSharpFunc<DateTime, DateTime, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal MaxDateComparison()
      {
      }
      
      public override ScalarAttributeComparison Invoke(DateTime a, DateTime b)
      {
        // Equal ticks give Identical whatever the Kind; any tick difference gives Different.
        if (DateTime.Equals(a, b))
        {
          return ScalarAttributeComparison.Identical;
        }
        else
        {
          return ScalarAttributeComparison.Different;
        }
      }
      
      /// <summary>
      /// Shared instance of the stateless maximum-date comparison.
      /// </summary>
      internal static readonly Calendar.MaxDateComparison Instance = new Calendar.MaxDateComparison();
    }
    
    /// <summary>
    /// Update for the maximum date. It writes through MaxDate_value when a value is given, and
    /// otherwise resets the property in the same way as MinDateUpdate.
    /// </summary>
    [Serializable]
    internal sealed class MaxDateUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<DateTime>, FSharpValueOption<DateTime>, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal MaxDateUpdate()
      {
      }
      
      public override Unit Invoke(FSharpValueOption<DateTime> oldValueOpt, FSharpValueOption<DateTime> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        // No new maximum date: restore the property's default instead of keeping the old one.
        if (newValueOpt.IsNone)
        {
          // Reflection lookup by MaxDate_value.Property on the target's runtime type.
          System.Reflection.PropertyInfo property = target.GetType().GetProperty(Calendar.MaxDate_value.Property);
          // Inherited DefaultValueAttribute instances are counted as well.
          object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
          }
          else
          {
            object value;
            // DateTime is a value type, so without a declared default this branch runs and the
            // maximum becomes zero ticks.
            if (property.PropertyType.IsValueType)
            {
              value = Activator.CreateInstance(property.PropertyType);
            }
            else
            {
              value = null;
            }
            property.SetValue(target, value);
          }
        }
        else
        {
          ((IndirectBinding<DateTime>) Calendar.MaxDate_value).SetValue(target, newValueOpt.Value);
        }
        // Returning null is returning F# unit.
        return null;
      }
      
      /// <summary>
      /// Shared instance of the stateless maximum-date update.
      /// </summary>
      internal static readonly Calendar.MaxDateUpdate Instance = new Calendar.MaxDateUpdate();
    }
    
    /// <summary>
    /// Comparison for the selected date, with the same tick-based test as the other date
    /// comparisons.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateComparison : OptimizedClosures.FSharpFunc<DateTime, DateTime, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateComparison()
      {
      }
      
      public override ScalarAttributeComparison Invoke(DateTime a, DateTime b)
      {
        // Two values at the same tick count yield Identical; values one tick apart yield
        // Different.
        if (DateTime.Equals(a, b))
        {
          return ScalarAttributeComparison.Identical;
        }
        else
        {
          return ScalarAttributeComparison.Different;
        }
      }
      
      /// <summary>
      /// Shared instance of the stateless selected-date comparison.
      /// </summary>
      internal static readonly Calendar.SelectedDateComparison Instance = new Calendar.SelectedDateComparison();
    }
    
    /// <summary>
    /// Update for the selected date, following the same set-or-reset flow through
    /// SelectedDate_value.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<DateTime>, FSharpValueOption<DateTime>, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateUpdate()
      {
      }
      
      public override Unit Invoke(FSharpValueOption<DateTime> oldValueOpt, FSharpValueOption<DateTime> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        // A missing selected date resets the control's property instead of keeping the previous
        // selection.
        if (newValueOpt.IsNone)
        {
          // Looked up by SelectedDate_value.Property on the target's runtime type.
          System.Reflection.PropertyInfo property = target.GetType().GetProperty(Calendar.SelectedDate_value.Property);
          object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
          // A declared default, when present, is used before the zero-value fallback.
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
          }
          else
          {
            object value;
            // For a DateTime property the fallback is the zero-tick value.
            if (property.PropertyType.IsValueType)
            {
              value = Activator.CreateInstance(property.PropertyType);
            }
            else
            {
              value = null;
            }
            property.SetValue(target, value);
          }
        }
        else
        {
          ((IndirectBinding<DateTime>) Calendar.SelectedDate_value).SetValue(target, newValueOpt.Value);
        }
        // null stands for F# unit.
        return null;
      }
      
      /// <summary>
      /// Shared instance of the stateless selected-date update.
      /// </summary>
      internal static readonly Calendar.SelectedDateUpdate Instance = new Calendar.SelectedDateUpdate();
    }
    
    [Serializable]
    internal sealed class SelectedRangeComparison : OptimizedClosures.FSharpFunc<Range<DateTime>, Range<DateTime>, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeComparison()
      {
      }
      
      public override ScalarAttributeComparison Invoke(Range<DateTime> a, Range<DateTime> b)
      {
        // F# generic equality compares the two ranges as whole values rather than checking each
        // end with DateTime.Equals; equal ranges count as Identical.
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Range<DateTime>>(a, b))
        {
          return ScalarAttributeComparison.Identical;
        }
        else
        {
          return ScalarAttributeComparison.Different;
        }
      }
      
      /// <summary>
      /// Shared instance of the stateless range comparison.
      /// </summary>
      internal static readonly Calendar.SelectedRangeComparison Instance = new Calendar.SelectedRangeComparison();
    }
    
    /// <summary>
    /// Update for the selected range. Unlike the other update closures it has no shared Instance:
    /// it carries the binding it was built with, so each SelectedRange() call yields an update tied
    /// to its own PropertyBinding.
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<Range<DateTime>>, FSharpValueOption<Range<DateTime>>, IViewNode, Unit>
    {
      /// <summary>
      /// Binding captured at construction; it is used both for the reflection lookup and for the
      /// write.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public PropertyBinding<Range<DateTime>> bindableProperty;
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeUpdate(PropertyBinding<Range<DateTime>> bindableProperty)
      {
        this.bindableProperty = bindableProperty;
      }
      
      public override Unit Invoke(FSharpValueOption<Range<DateTime>> oldValueOpt, FSharpValueOption<Range<DateTime>> newValueOpt, IViewNode node)
      {
        // Control the range is applied to.
        object target = node.Target;
        // No range supplied: reset the property to its declared default or zero value.
        if (newValueOpt.IsNone)
        {
          // The property name comes from the captured binding, which SelectedRange creates with
          // the name "SelectedRange".
          System.Reflection.PropertyInfo property = target.GetType().GetProperty(bindableProperty.Property);
          // Inherited default attributes are included in the search.
          object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
          }
          else
          {
            object value;
            // A value-typed property falls back to its zero value; a reference-typed one becomes
            // null.
            if (property.PropertyType.IsValueType)
            {
              value = Activator.CreateInstance(property.PropertyType);
            }
            else
            {
              value = null;
            }
            property.SetValue(target, value);
          }
        }
        else
        {
          ((IndirectBinding<Range<DateTime>>) bindableProperty).SetValue(target, newValueOpt.Value);
        }
        // null stands for F# unit.
        return null;
      }
    }
    
    /// <summary>
    /// Comparison for CalendarMode values using ==, so only an equal mode value counts as
    /// Identical.
    /// </summary>
    [Serializable]
    internal sealed class ModeComparison : OptimizedClosures.FSharpFunc<CalendarMode, CalendarMode, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ModeComparison()
      {
      }
      
      public override ScalarAttributeComparison Invoke(CalendarMode a, CalendarMode b)
      {
        if (a == b)
        {
          return ScalarAttributeComparison.Identical;
        }
        else
        {
          return ScalarAttributeComparison.Different;
        }
      }
      
      /// <summary>
      /// Shared instance of the stateless mode comparison.
      /// </summary>
      internal static readonly Calendar.ModeComparison Instance = new Calendar.ModeComparison();
    }
    
    /// <summary>
    /// Update for the mode, following the same set-or-reset flow through Mode_value.
    /// </summary>
    [Serializable]
    internal sealed class ModeUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<CalendarMode>, FSharpValueOption<CalendarMode>, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ModeUpdate()
      {
      }
      
      public override Unit Invoke(FSharpValueOption<CalendarMode> oldValueOpt, FSharpValueOption<CalendarMode> newValueOpt, IViewNode node)
      {
        object target = node.Target;
        // No mode supplied: reset instead of keeping the last mode.
        if (newValueOpt.IsNone)
        {
          // Reflection lookup by Mode_value.Property on the target's runtime type.
          System.Reflection.PropertyInfo property = target.GetType().GetProperty(Calendar.Mode_value.Property);
          object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
          // A declared default is written exactly as the attribute holds it.
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
          }
          else
          {
            object value;
            // Without a declared default, the property gets the zero value of its type.
            if (property.PropertyType.IsValueType)
            {
              value = Activator.CreateInstance(property.PropertyType);
            }
            else
            {
              value = null;
            }
            property.SetValue(target, value);
          }
        }
        else
        {
          ((IndirectBinding<CalendarMode>) Calendar.Mode_value).SetValue(target, newValueOpt.Value);
        }
        // null stands for F# unit.
        return null;
      }
      
      /// <summary>
      /// Shared instance of the stateless mode update.
      /// </summary>
      internal static readonly Calendar.ModeUpdate Instance = new Calendar.ModeUpdate();
    }
    
    /// <summary>
    /// Comparison for SelectedDateChanged functions; it never inspects either argument.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateChangedComparison : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateChangedComparison()
      {
      }
      
      public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> oldValue, FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> newValue)
      {
        // Every old/new pair is reported Different, so a new function value is never treated as
        // identical to the old one.
        return ScalarAttributeComparison.Different;
      }
      
      /// <summary>
      /// Shared instance of the stateless event comparison.
      /// </summary>
      internal static readonly Calendar.SelectedDateChangedComparison Instance = new Calendar.SelectedDateChangedComparison();
    }
    
    /// <summary>
    /// Add half of the event wrapper built in SelectedDateChangedUpdate; it subscribes a delegate
    /// to the captured calendar's SelectedDateChanged.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateChangedAddHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Calendar eventTarget;
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateChangedAddHandler(global::Eto.Forms.Calendar eventTarget)
      {
        // The calendar is captured once, so the wrapper built from this closure always targets the
        // same control.
        this.eventTarget = eventTarget;
      }
      
      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.SelectedDateChanged += eventDelegate;
        return null;
      }
    }
    
    /// <summary>
    /// Remove half of that wrapper; it unsubscribes from the captured calendar's
    /// SelectedDateChanged.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateChangedRemoveHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Calendar eventTarget;
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateChangedRemoveHandler(global::Eto.Forms.Calendar eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      
      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        // -= removes the last matching subscription, so the delegate passed must be the same one
        // that was added.
        this.eventTarget.SelectedDateChanged -= eventDelegate;
        return null;
      }
    }
    
    /// <summary>
    /// Holds an F# callback and exposes Invoke with the (sender, args) shape of
    /// EventHandler&lt;EventArgs&gt;, so the callback can become a .NET delegate.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class SelectedDateChangedCallback
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
      
      public SelectedDateChangedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        this.callback = callback;
      }
      
      internal void Invoke(object delegateArg0, EventArgs delegateArg1)
      {
        // InvokeFast applies the curried callback to both arguments in one call, passing the
        // sender and the EventArgs unchanged.
        FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
      }
    }
    
    /// <summary>
    /// Delegate factory handed to CreateEvent; it turns an F# callback into an
    /// EventHandler&lt;EventArgs&gt; through SelectedDateChangedCallback.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateChangedCreateHandler : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateChangedCreateHandler()
      {
      }
      
      public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        // Each call wraps the callback in a new adapter, so two calls with the same callback give
        // two distinct delegates.
        return new EventHandler<EventArgs>(new Calendar.SelectedDateChangedCallback(callback).Invoke);
      }
      
      /// <summary>
      /// Shared instance of the stateless factory.
      /// </summary>
      internal static readonly Calendar.SelectedDateChangedCreateHandler Instance = new Calendar.SelectedDateChangedCreateHandler();
    }
    
    /// <summary>
    /// Links the control event to the framework: it holds the node and the user's function, and on
    /// each event dispatches the function's result for that node.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class SelectedDateChangedDispatch
    {
      /// <summary>
      /// Node whose Target is read when the event fires, not when the handler is created.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public IViewNode node;
      
      /// <summary>
      /// User function taking the calendar and the event arguments and returning the message
      /// object.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> fn;
      
      public SelectedDateChangedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> fn)
      {
        this.node = node;
        this.fn = fn;
      }
      
      internal void Invoke(object sender, EventArgs args)
      {
        // The sender argument is not used; fn receives node.Target cast to Calendar, and its
        // result goes to Dispatcher.dispatch with the node. A Target of another type throws
        // InvalidCastException here.
        Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.Calendar, EventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.Calendar) node.Target, args));
      }
    }
    
    /// <summary>
    /// Update for the SelectedDateChanged attribute. It detaches the handler recorded on the node
    /// under "SelectedDateChanged", then records and attaches a fresh one when a function is
    /// present.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateChangedUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateChangedUpdate()
      {
      }
      
      public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
      {
        // An F# event wrapper; AddHandler and RemoveHandler on it go through the add and remove
        // closures to the calendar's event.
        IEvent<EventHandler<EventArgs>, EventArgs> value;
        {
          object target = node.Target;
          // Target must be a Calendar; a target of another type throws InvalidCastException before
          // any handler changes.
          global::Eto.Forms.Calendar obj = (global::Eto.Forms.Calendar) target;
          value = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Calendar.SelectedDateChangedAddHandler(obj), new Calendar.SelectedDateChangedRemoveHandler(obj), Calendar.SelectedDateChangedCreateHandler.Instance);
        }
        // Handler attached by an earlier update, if any, read back from the node by the event's
        // name.
        FSharpValueOption<EventHandler<EventArgs>> oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("SelectedDateChanged");
        // The old handler is detached first. Without this step, each update would add another
        // handler, and one event would run the user function once per earlier update.
        if (oldHandler.IsNone == false)
        {
          ((IDelegateEvent<EventHandler<EventArgs>>) value).RemoveHandler(oldHandler.Value);
        }
        // A new function is present: wrap it, record the wrapper, and subscribe it.
        if (newValueOpt.IsNone == false)
        {
          FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> fn = newValueOpt.Value;
          // The dispatch adapter captures this node and the new function.
          EventHandler<EventArgs> eventHandler = new EventHandler<EventArgs>(new Calendar.SelectedDateChangedDispatch(node, fn).Invoke);
          // Recorded on the node so that the next update finds and removes exactly this delegate.
          node.SetHandler<EventHandler<EventArgs>>("SelectedDateChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(eventHandler));
          ((IDelegateEvent<EventHandler<EventArgs>>) value).AddHandler(eventHandler);
        }
        else
        {
          // No function: after the removal above, the stored handler is cleared so the next update
          // has nothing to detach.
          node.SetHandler<object>("SelectedDateChanged", FSharpValueOption<object>.ValueNone);
        }
        // null stands for F# unit.
        return null;
      }
      
      /// <summary>
      /// Shared instance of the stateless event update.
      /// </summary>
      internal static readonly Calendar.SelectedDateChangedUpdate Instance = new Calendar.SelectedDateChangedUpdate();
    }
    
    /// <summary>
    /// Comparison for SelectedRangeChanged functions; it does not inspect either argument.
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeChangedComparison : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeChangedComparison()
      {
      }
      
      public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> oldValue, FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> newValue)
      {
        // Every pair is Different, as with SelectedDateChanged.
        return ScalarAttributeComparison.Different;
      }
      
      /// <summary>
      /// Shared instance of the stateless comparison.
      /// </summary>
      internal static readonly Calendar.SelectedRangeChangedComparison Instance = new Calendar.SelectedRangeChangedComparison();
    }
    
    /// <summary>
    /// Add half of the SelectedRangeChanged wrapper, bound to one calendar.
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeChangedAddHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Calendar eventTarget;
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeChangedAddHandler(global::Eto.Forms.Calendar eventTarget)
      {
        // Calendar captured for every later subscription made through this closure.
        this.eventTarget = eventTarget;
      }
      
      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.SelectedRangeChanged += eventDelegate;
        return null;
      }
    }
    
    /// <summary>
    /// Remove half of the SelectedRangeChanged wrapper.
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeChangedRemoveHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Calendar eventTarget;
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeChangedRemoveHandler(global::Eto.Forms.Calendar eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      
      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        // Removal only matches when given the delegate that was added.
        this.eventTarget.SelectedRangeChanged -= eventDelegate;
        return null;
      }
    }
    
    /// <summary>
    /// Adapter giving an F# callback the (sender, args) shape needed for SelectedRangeChanged
    /// delegates.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class SelectedRangeChangedCallback
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
      
      public SelectedRangeChangedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        this.callback = callback;
      }
      
      internal void Invoke(object delegateArg0, EventArgs delegateArg1)
      {
        // Both arguments are passed through in one InvokeFast call.
        FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
      }
    }
    
    /// <summary>
    /// Delegate factory given to CreateEvent for the SelectedRangeChanged wrapper.
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeChangedCreateHandler : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeChangedCreateHandler()
      {
      }
      
      public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        // A new adapter and delegate are created on each call.
        return new EventHandler<EventArgs>(new Calendar.SelectedRangeChangedCallback(callback).Invoke);
      }
      
      /// <summary>
      /// Shared instance of the stateless factory.
      /// </summary>
      internal static readonly Calendar.SelectedRangeChangedCreateHandler Instance = new Calendar.SelectedRangeChangedCreateHandler();
    }
    
    /// <summary>
    /// Holds the node and the user function for SelectedRangeChanged, and dispatches the function's
    /// result for that node on each event.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class SelectedRangeChangedDispatch
    {
      /// <summary>
      /// Node whose Target is read at event time.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public IViewNode node;
      
      /// <summary>
      /// User function mapping the calendar and the event arguments to a message object.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> fn;
      
      public SelectedRangeChangedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> fn)
      {
        this.node = node;
        this.fn = fn;
      }
      
      internal void Invoke(object sender, EventArgs args)
      {
        // The sender is not used; fn receives node.Target cast to Calendar, and its result is
        // passed to Dispatcher.dispatch.
        Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.Calendar, EventArgs>.InvokeFast<object>(fn, (global::Eto.Forms.Calendar) node.Target, args));
      }
    }
    
    /// <summary>
    /// Update for SelectedRangeChanged, using the same detach-then-attach flow keyed by
    /// "SelectedRangeChanged".
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeChangedUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeChangedUpdate()
      {
      }
      
      public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
      {
        // Wrapper whose add and remove go to the calendar's SelectedRangeChanged.
        IEvent<EventHandler<EventArgs>, EventArgs> value;
        {
          object target = node.Target;
          // A non-Calendar target throws InvalidCastException here.
          global::Eto.Forms.Calendar obj = (global::Eto.Forms.Calendar) target;
          value = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Calendar.SelectedRangeChangedAddHandler(obj), new Calendar.SelectedRangeChangedRemoveHandler(obj), Calendar.SelectedRangeChangedCreateHandler.Instance);
        }
        // Handler recorded by the previous update, if any.
        FSharpValueOption<EventHandler<EventArgs>> oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("SelectedRangeChanged");
        // Detaching first stops handlers from piling up across updates.
        if (oldHandler.IsNone == false)
        {
          ((IDelegateEvent<EventHandler<EventArgs>>) value).RemoveHandler(oldHandler.Value);
        }
        // A function is present: build, record and attach its handler.
        if (newValueOpt.IsNone == false)
        {
          FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>> fn = newValueOpt.Value;
          // The adapter captures this node and function.
          EventHandler<EventArgs> eventHandler = new EventHandler<EventArgs>(new Calendar.SelectedRangeChangedDispatch(node, fn).Invoke);
          // The handler is recorded before it is attached, so a later update can remove this exact
          // delegate.
          node.SetHandler<EventHandler<EventArgs>>("SelectedRangeChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(eventHandler));
          ((IDelegateEvent<EventHandler<EventArgs>>) value).AddHandler(eventHandler);
        }
        else
        {
          // The record is cleared when no function is given.
          node.SetHandler<object>("SelectedRangeChanged", FSharpValueOption<object>.ValueNone);
        }
        // null stands for F# unit.
        return null;
      }
      
      /// <summary>
      /// Shared instance of the stateless update.
      /// </summary>
      internal static readonly Calendar.SelectedRangeChangedUpdate Instance = new Calendar.SelectedRangeChangedUpdate();
    }
    
    /// <summary>
    /// Add half of the wrapper returned by SelectedDateEventGetter; it subscribes to
    /// SelectedDateChanged on the captured calendar.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateEventAddHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Calendar eventTarget;
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateEventAddHandler(global::Eto.Forms.Calendar eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      
      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.SelectedDateChanged += eventDelegate;
        return null;
      }
    }
    
    /// <summary>
    /// Remove half of the SelectedDateEventGetter wrapper.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateEventRemoveHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Calendar eventTarget;
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateEventRemoveHandler(global::Eto.Forms.Calendar eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      
      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.SelectedDateChanged -= eventDelegate;
        return null;
      }
    }
    
    /// <summary>
    /// Adapter converting an F# callback to the EventHandler&lt;EventArgs&gt; shape for the
    /// getter's wrapper.
    /// </summary>
    [Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class SelectedDateEventCallback
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
      
      public SelectedDateEventCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        this.callback = callback;
      }
      
      internal void Invoke(object delegateArg0, EventArgs delegateArg1)
      {
        // Sender and arguments are passed to the callback unchanged.
        FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
      }
    }
    
    /// <summary>
    /// Delegate factory used when the getter builds its wrapper.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateEventCreateHandler : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateEventCreateHandler()
      {
      }
      
      public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        return new EventHandler<EventArgs>(new Calendar.SelectedDateEventCallback(callback).Invoke);
      }
      
      /// <summary>
      /// Shared instance of the stateless factory.
      /// </summary>
      internal static readonly Calendar.SelectedDateEventCreateHandler Instance = new Calendar.SelectedDateEventCreateHandler();
    }
    
    /// <summary>
    /// Builds an F# event over SelectedDateChanged from a target typed as object.
    /// </summary>
    [Serializable]
    internal sealed class SelectedDateEventGetter : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedDateEventGetter()
      {
      }
      
      public override IEvent<EventHandler<EventArgs>, EventArgs> Invoke(object target)
      {
        // A non-null target that is not a Calendar throws InvalidCastException.
        global::Eto.Forms.Calendar obj = (global::Eto.Forms.Calendar) target;
        // Each call returns a new wrapper; AddHandler and RemoveHandler on it go to the calendar's
        // event through the closures.
        return Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Calendar.SelectedDateEventAddHandler(obj), new Calendar.SelectedDateEventRemoveHandler(obj), Calendar.SelectedDateEventCreateHandler.Instance);
      }
      
      /// <summary>
      /// Shared instance of the stateless getter.
      /// </summary>
      internal static readonly Calendar.SelectedDateEventGetter Instance = new Calendar.SelectedDateEventGetter();
    }
    
    /// <summary>
    /// Add half of the wrapper returned by SelectedRangeEventGetter, subscribing to
    /// SelectedRangeChanged.
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeEventAddHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Calendar eventTarget;
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeEventAddHandler(global::Eto.Forms.Calendar eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      
      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.SelectedRangeChanged += eventDelegate;
        return null;
      }
    }
    
    /// <summary>
    /// Remove half of the SelectedRangeEventGetter wrapper.
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeEventRemoveHandler : FSharpFunc<EventHandler<EventArgs>, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Calendar eventTarget;
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeEventRemoveHandler(global::Eto.Forms.Calendar eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      
      public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
      {
        this.eventTarget.SelectedRangeChanged -= eventDelegate;
        return null;
      }
    }
    
    /// <summary>
    /// Adapter converting an F# callback to the delegate shape for the range getter's wrapper.
    /// </summary>
    [Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class SelectedRangeEventCallback
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
      
      public SelectedRangeEventCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        this.callback = callback;
      }
      
      internal void Invoke(object delegateArg0, EventArgs delegateArg1)
      {
        FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
      }
    }
    
    /// <summary>
    /// Delegate factory used by SelectedRangeEventGetter.
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeEventCreateHandler : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeEventCreateHandler()
      {
      }
      
      public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
      {
        return new EventHandler<EventArgs>(new Calendar.SelectedRangeEventCallback(callback).Invoke);
      }
      
      internal static readonly Calendar.SelectedRangeEventCreateHandler Instance = new Calendar.SelectedRangeEventCreateHandler();
    }
    
    /// <summary>
    /// Builds an F# event over SelectedRangeChanged from a target typed as object.
    /// </summary>
    [Serializable]
    internal sealed class SelectedRangeEventGetter : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SelectedRangeEventGetter()
      {
      }
      
      public override IEvent<EventHandler<EventArgs>, EventArgs> Invoke(object target)
      {
        // A non-null target of another type throws InvalidCastException.
        global::Eto.Forms.Calendar obj = (global::Eto.Forms.Calendar) target;
        // A new wrapper is returned per call, forwarding AddHandler and RemoveHandler to the
        // calendar's SelectedRangeChanged.
        return Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Calendar.SelectedRangeEventAddHandler(obj), new Calendar.SelectedRangeEventRemoveHandler(obj), Calendar.SelectedRangeEventCreateHandler.Instance);
      }
      
      /// <summary>
      /// Shared instance of the stateless getter.
      /// </summary>
      internal static readonly Calendar.SelectedRangeEventGetter Instance = new Calendar.SelectedRangeEventGetter();
    }
  }
}
