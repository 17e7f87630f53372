/*
 * Drives an Eto Forms Splitter from a Fabulous view tree through scalar attributes (orientation,
 * fixed panel, positions, bar width, minimum sizes), two child-widget slots and four splitter
 * events. Each scalar pairs a comparer that decides whether old and new values differ with an
 * updater that writes the new value onto node.Target through an Eto PropertyBinding, or resets the
 * property by reflection when no value is given. Child panels are created through
 * WidgetDefinitionStore, and their diffs go to the child's own view node. Event updaters detach
 * the delegate stored on the node before attaching a new one, and that delegate turns the user's
 * function into a message for Dispatcher.dispatch.
 */
using System;
using Microsoft.FSharp.Core;
using Fabulous;
namespace Fabulous.Eto
{
  /// <summary>
  /// Static holder for the splitter's attribute definitions and the closure classes that back them.
  /// Every property here is a getter that only reads a field of e.edz, so reading one performs no
  /// construction or validation of its own.
  /// </summary>
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class Splitter
  {
    /// <summary>
    /// Integer key read as is from e.edz.lad. The panel updaters below look up
    /// WidgetDefinitionStore by a widget's Key, so integer keys of this kind are what select a
    /// widget definition.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static int WidgetKey
    {
      get
      {
        return e.edz.lad;
      }
    }
    /// <summary>
    /// Scalar definition whose values stay typed as the Eto Orientation enum. The SmallScalar
    /// definitions further down differ: the updaters in this class that handle such values receive
    /// them as ValueOption&lt;ulong&gt; and decode them first.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.Orientation> Orientation
    {
      get
      {
        return e.edz.lae;
      }
    }
    /// <summary>
    /// Binding whose Property string names the target property. OrientationUpdater casts it to
    /// IndirectBinding to set values, and uses that same name to find the property by reflection
    /// when it has to reset it.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<global::Eto.Forms.Orientation> OrientationBinding
    {
      get
      {
        return e.edz.laf;
      }
    }
    /// <summary>
    /// Attribute name string, read straight from e.edz.lag with no work in the getter.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string OrientationName
    {
      get
      {
        return e.edz.lag;
      }
    }
    /// <summary>
    /// Scalar definition for the SplitterFixedPanel enum; FixedPanelComparer compares two such
    /// values by plain enum equality.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.SplitterFixedPanel> FixedPanel
    {
      get
      {
        return e.edz.lah;
      }
    }
    /// <summary>
    /// Binding used by FixedPanelUpdater both to set a value and, through its Property name, to
    /// locate the property for a reset.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<global::Eto.Forms.SplitterFixedPanel> FixedPanelBinding
    {
      get
      {
        return e.edz.lai;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string FixedPanelName
    {
      get
      {
        return e.edz.laj;
      }
    }
    /// <summary>
    /// Integer position held in a small-scalar definition. PositionUpdater receives these values as
    /// ulong and narrows them with an int cast before setting the binding.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Position
    {
      get
      {
        return e.edz.lak;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<int> PositionBinding
    {
      get
      {
        return e.edz.lal;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string PositionName
    {
      get
      {
        return e.edz.lam;
      }
    }
    /// <summary>
    /// Relative position held as a double in a small-scalar definition. RelativePositionUpdater
    /// restores the double with BitConverter.Int64BitsToDouble rather than a numeric cast, so a
    /// value reads back correctly only if its ulong carries the double's raw IEEE 754 bits.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<double> RelativePosition
    {
      get
      {
        return e.edz.lan;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<double> RelativePositionBinding
    {
      get
      {
        return e.edz.lao;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string RelativePositionName
    {
      get
      {
        return e.edz.lap;
      }
    }
    /// <summary>
    /// Splitter bar width as an int small scalar; SplitterWidthUpdater decodes it with the same int
    /// cast as Position.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> SplitterWidth
    {
      get
      {
        return e.edz.laq;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<int> SplitterWidthBinding
    {
      get
      {
        return e.edz.lar;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string SplitterWidthName
    {
      get
      {
        return e.edz.las;
      }
    }
    /// <summary>
    /// Child-widget slot for the first panel. Its value is a Widget rather than a scalar, and
    /// Panel1Updater turns it into a control through WidgetDefinitionStore.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static WidgetAttributeDefinitions.WidgetAttributeDefinition Panel1
    {
      get
      {
        return e.edz.lat;
      }
    }
    /// <summary>
    /// Binding typed as object because a panel can hold any control; Panel1DiffApplier reads the
    /// current child through it and Panel1Updater writes a newly created view through it.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<object> Panel1Binding
    {
      get
      {
        return e.edz.lau;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string Panel1Name
    {
      get
      {
        return e.edz.lav;
      }
    }
    /// <summary>
    /// Curried function of a WidgetDiff and the splitter's node, the same shape
    /// Panel1DiffApplier.Invoke takes; the getter only reads e.edz.law.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.WidgetDiff, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>> ApplyPanel1Diff
    {
      get
      {
        return e.edz.law;
      }
    }
    /// <summary>
    /// Returns the cached Panel1Updater for this T. Because Instance is a static field of a generic
    /// class, each closed T gets its own instance, created once and then reused on every call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>>> CreatePanel1Updater<T>()
    {
      return Panel1Updater<T>.Instance;
    }
    /// <summary>
    /// Curried updater over old and new ValueOption&lt;Widget&gt; plus the node. Its first
    /// parameter is a ValueOption&lt;Widget&gt;, whereas Panel1Updater takes any T for the old
    /// value and never reads it.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>>> UpdatePanel1
    {
      get
      {
        return e.edz.lax;
      }
    }
    /// <summary>
    /// Minimum size of the first panel as an int small scalar, decoded by Panel1MinimumSizeUpdater
    /// with an int cast.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Panel1MinimumSize
    {
      get
      {
        return e.edz.lay;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<int> Panel1MinimumSizeBinding
    {
      get
      {
        return e.edz.laz;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string Panel1MinimumSizeName
    {
      get
      {
        return e.edz.lba;
      }
    }
    /// <summary>
    /// Second child-widget slot; it mirrors Panel1 step for step, with Panel2Binding,
    /// Panel2DiffApplier and Panel2Updater in place of their Panel1 counterparts.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static WidgetAttributeDefinitions.WidgetAttributeDefinition Panel2
    {
      get
      {
        return e.edz.lbb;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<object> Panel2Binding
    {
      get
      {
        return e.edz.lbc;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string Panel2Name
    {
      get
      {
        return e.edz.lbd;
      }
    }
    /// <summary>
    /// Curried diff function for the second panel, read as is from e.edz.lbe.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.WidgetDiff, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>> ApplyPanel2Diff
    {
      get
      {
        return e.edz.lbe;
      }
    }
    /// <summary>
    /// Same per-T caching as CreatePanel1Updater, returning Panel2Updater&lt;T&gt;.Instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>>> CreatePanel2Updater<T>()
    {
      return Panel2Updater<T>.Instance;
    }
    /// <summary>
    /// Curried updater for the second panel over old and new ValueOption&lt;Widget&gt; and the
    /// node, read from e.edz.lbf.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>>> UpdatePanel2
    {
      get
      {
        return e.edz.lbf;
      }
    }
    /// <summary>
    /// Minimum size of the second panel, decoded by Panel2MinimumSizeUpdater the same way as the
    /// first panel's.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Panel2MinimumSize
    {
      get
      {
        return e.edz.lbg;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<int> Panel2MinimumSizeBinding
    {
      get
      {
        return e.edz.lbh;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string Panel2MinimumSizeName
    {
      get
      {
        return e.edz.lbi;
      }
    }
    /// <summary>
    /// Event attribute whose value is a curried function from the Splitter and its EventArgs to a
    /// message object. That message is what PositionChangedDispatcher hands to Dispatcher.dispatch
    /// when the control raises PositionChanged.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> PositionChanged
    {
      get
      {
        return e.edz.lbj;
      }
    }
    /// <summary>
    /// Like PositionChanged, but the function receives SplitterPositionChangingEventArgs, the
    /// argument type of the PositionChanging event that PositionChangingUpdater subscribes to.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>>> PositionChanging
    {
      get
      {
        return e.edz.lbk;
      }
    }
    /// <summary>
    /// Event attribute wired to the control's PositionChangeStarted event by
    /// PositionChangeStartedUpdater, with plain EventArgs.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> PositionChangeStarted
    {
      get
      {
        return e.edz.lbl;
      }
    }
    /// <summary>
    /// Event attribute wired to the control's PositionChangeCompleted event by
    /// PositionChangeCompletedUpdater, with plain EventArgs.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> PositionChangeCompleted
    {
      get
      {
        return e.edz.lbm;
      }
    }
    /// <summary>
    /// Value-and-event attribute pairing an int with EventArgs. The event plumbing for it here is
    /// PositionWithEventGetEvent, which targets the control's PositionChanged event, the same event
    /// the PositionChanged attribute uses.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<int, System.EventArgs>> PositionWithEvent
    {
      get
      {
        return e.edz.lbn;
      }
    }
    /// <summary>
    /// Comparer for Orientation values: equal enum members count as Identical and any other pair as
    /// Different, with no third outcome.
    /// </summary>
    [global::System.Serializable]
    internal sealed class OrientationComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Forms.Orientation, global::Eto.Forms.Orientation, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal OrientationComparer()
      {
      }
      public override ScalarAttributeComparison Invoke(global::Eto.Forms.Orientation left, global::Eto.Forms.Orientation right)
      {
        if (left == right) {
          return ScalarAttributeComparison.Identical;
        }
        
        return ScalarAttributeComparison.Different;
      }
      /// <summary>
      /// The comparer holds no fields, so this single instance can serve every comparison.
      /// </summary>
      internal static readonly OrientationComparer Instance = new OrientationComparer();
    }
    /// <summary>
    /// Writes an Orientation onto node.Target. The old value is never read; only whether a new
    /// value is present decides between setting it and resetting the property.
    /// </summary>
    [global::System.Serializable]
    internal sealed class OrientationUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.Orientation>, global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.Orientation>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal OrientationUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.Orientation> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.Orientation> newValueOpt, global::Fabulous.IViewNode node)
      {
        var target = node.Target;
        // The empty ValueNone branch falls through to the reset block below, while a present value
        // is set through the binding and returns at once, so a reset never follows a set.
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
        }
        else {
          ((global::Eto.Forms.IndirectBinding<global::Eto.Forms.Orientation>) OrientationBinding).SetValue(target, newValueOpt.Item);
          return null;
        }
        {
          // The property is looked up by the binding's name on the runtime type of the target, so
          // a subclass of the control still resolves the inherited public property.
          var property = target.GetType().GetProperty(OrientationBinding.Property);
          // Searches for DefaultValueAttribute with inherit set to true, so an attribute declared
          // on an overridden base property is found as well.
          var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          // When a default is declared, that value is written and nothing else happens; only the
          // first attribute in the array is used.
          if (attributes.Length > 0) {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
            return null;
          }
          
          // Without a declared default, a value type gets a fresh instance from
          // Activator.CreateInstance, which is its zero value (0 for int, the value 0 for an enum,
          // false for bool), and a reference type gets null.
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
          return null;
        }
      }
      internal static readonly OrientationUpdater Instance = new OrientationUpdater();
    }
    /// <summary>
    /// Same equality rule as OrientationComparer, applied to SplitterFixedPanel values.
    /// </summary>
    [global::System.Serializable]
    internal sealed class FixedPanelComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Forms.SplitterFixedPanel, global::Eto.Forms.SplitterFixedPanel, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal FixedPanelComparer()
      {
      }
      public override ScalarAttributeComparison Invoke(global::Eto.Forms.SplitterFixedPanel left, global::Eto.Forms.SplitterFixedPanel right)
      {
        if (left == right) {
          return ScalarAttributeComparison.Identical;
        }
        
        return ScalarAttributeComparison.Different;
      }
      internal static readonly FixedPanelComparer Instance = new FixedPanelComparer();
    }
    /// <summary>
    /// Same set-or-reset flow as OrientationUpdater, routed through FixedPanelBinding; the old
    /// value is not read.
    /// </summary>
    [global::System.Serializable]
    internal sealed class FixedPanelUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.SplitterFixedPanel>, global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.SplitterFixedPanel>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal FixedPanelUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.SplitterFixedPanel> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.SplitterFixedPanel> newValueOpt, global::Fabulous.IViewNode node)
      {
        var target = node.Target;
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
        }
        else {
          ((global::Eto.Forms.IndirectBinding<global::Eto.Forms.SplitterFixedPanel>) FixedPanelBinding).SetValue(target, newValueOpt.Item);
          return null;
        }
        {
          var property = target.GetType().GetProperty(FixedPanelBinding.Property);
          var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (attributes.Length > 0) {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
            return null;
          }
          
          // Reset fallback when no DefaultValueAttribute exists; for an enum property this writes
          // the value whose number is 0.
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
          return null;
        }
      }
      internal static readonly FixedPanelUpdater Instance = new FixedPanelUpdater();
    }
    /// <summary>
    /// Applies an int position that arrives packed in a ulong. The value is narrowed first, then
    /// the same set-or-reset flow as the enum updaters runs.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, global::Fabulous.IViewNode node)
      {
        // Narrowing keeps only the low 32 bits: 250UL becomes 250, and in an unchecked context
        // 0xFFFFFFFFFFFFFFFF becomes -1, so a negative int survives only if it was sign-extended
        // into the ulong. ValueNone stays ValueNone.
        var positionOpt = (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.Unit>.Tags.ValueNone ? global::Microsoft.FSharp.Core.FSharpValueOption<int>.ValueNone : global::Microsoft.FSharp.Core.FSharpValueOption<int>.NewValueSome((int) newValueOpt.Item));
        var target = node.Target;
        // A decoded value goes straight to PositionBinding; the fall-through block below handles
        // the absent case.
        if (positionOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
        }
        else {
          ((global::Eto.Forms.IndirectBinding<int>) PositionBinding).SetValue(target, positionOpt.Item);
          return null;
        }
        {
          // Reset path keyed by PositionBinding.Property: the declared default if one exists,
          // otherwise the zero value of a value-typed property.
          var property = target.GetType().GetProperty(PositionBinding.Property);
          var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (attributes.Length > 0) {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
            return null;
          }
          
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
          return null;
        }
      }
      internal static readonly PositionUpdater Instance = new PositionUpdater();
    }
    /// <summary>
    /// Applies a double that arrives as its raw bit pattern inside a ulong.
    /// </summary>
    [global::System.Serializable]
    internal sealed class RelativePositionUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal RelativePositionUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, global::Fabulous.IViewNode node)
      {
        // The ulong is reinterpreted, not converted: 0x3FE0000000000000 yields 0.5, where a
        // numeric cast of the same bits would give an enormous number. The long cast keeps all 64
        // bits unchanged before Int64BitsToDouble reads them.
        var relativePositionOpt = (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.Unit>.Tags.ValueNone ? global::Microsoft.FSharp.Core.FSharpValueOption<double>.ValueNone : global::Microsoft.FSharp.Core.FSharpValueOption<double>.NewValueSome(System.BitConverter.Int64BitsToDouble((long) newValueOpt.Item)));
        var target = node.Target;
        if (relativePositionOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
        }
        else {
          ((global::Eto.Forms.IndirectBinding<double>) RelativePositionBinding).SetValue(target, relativePositionOpt.Item);
          return null;
        }
        {
          // Reset path of the same form as the other updaters, driven by
          // RelativePositionBinding.Property; a double property with no declared default becomes
          // 0.0.
          var property = target.GetType().GetProperty(RelativePositionBinding.Property);
          var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (attributes.Length > 0) {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
            return null;
          }
          
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
          return null;
        }
      }
      internal static readonly RelativePositionUpdater Instance = new RelativePositionUpdater();
    }
    /// <summary>
    /// Applies the splitter bar width, decoded and written exactly like Position but through
    /// SplitterWidthBinding.
    /// </summary>
    [global::System.Serializable]
    internal sealed class SplitterWidthUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SplitterWidthUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, global::Fabulous.IViewNode node)
      {
        // Same 32-bit narrowing as in PositionUpdater; for example 5UL becomes a width of 5, and
        // ValueNone leads to the reset below.
        var widthOpt = (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.Unit>.Tags.ValueNone ? global::Microsoft.FSharp.Core.FSharpValueOption<int>.ValueNone : global::Microsoft.FSharp.Core.FSharpValueOption<int>.NewValueSome((int) newValueOpt.Item));
        var target = node.Target;
        if (widthOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
        }
        else {
          ((global::Eto.Forms.IndirectBinding<int>) SplitterWidthBinding).SetValue(target, widthOpt.Item);
          return null;
        }
        {
          // Reset path keyed by SplitterWidthBinding.Property, using the declared default or the
          // type's zero value.
          var property = target.GetType().GetProperty(SplitterWidthBinding.Property);
          var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (attributes.Length > 0) {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
            return null;
          }
          
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
          return null;
        }
      }
      internal static readonly SplitterWidthUpdater Instance = new SplitterWidthUpdater();
    }
    /// <summary>
    /// Forwards a diff for the first panel to the child's own view node instead of changing the
    /// splitter itself.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Panel1DiffApplier : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Fabulous.WidgetDiff, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal Panel1DiffApplier()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Fabulous.WidgetDiff diff, global::Fabulous.IViewNode node)
      {
        var target = node.Target;
        // The current child control is read through Panel1Binding and mapped to its view node with
        // the tree context's GetViewNode, and the diff is then applied to that node by reference.
        // This needs the panel to already hold a control the tree context can map.
        var treeContext = node.TreeContext;
        ((global::Fabulous.IViewNode) treeContext.GetViewNode.Invoke(((global::Eto.Forms.IndirectBinding<object>) Panel1Binding).GetValue(target))).ApplyDiff(ref diff);
        return null;
      }
      internal static readonly Panel1DiffApplier Instance = new Panel1DiffApplier();
    }
    /// <summary>
    /// Builds and installs the first panel's view from a Widget. The type parameter only fills the
    /// old-value slot, which Invoke never reads.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Panel1Updater<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal Panel1Updater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(T oldValue, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget> newValueOpt, global::Fabulous.IViewNode node)
      {
        // No widget: the Panel1 property is reset by reflection to its declared default, or to the
        // type default, which for an object-typed property is null.
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
          var target = node.Target;
          
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(null, null)) {
            // Same reflection lookup as the scalar updaters, keyed by Panel1Binding.Property on
            // the target's runtime type.
            var property = target.GetType().GetProperty(Panel1Binding.Property);
            var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
            
            if (attributes.Length > 0) {
              property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
              return null;
            }
            
            property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
            return null;
          }
          else {
            ((global::Eto.Forms.IndirectBinding<object>) Panel1Binding).SetValue(target, null);
            return null;
          }
        }
        else {
          // A widget is present: its definition is looked up by widget.Key and asked to create a
          // view for it.
          var widget = newValueOpt.Item;
          var target = node.Target;
          // CreateView receives the widget, this node's tree context and this node as ValueSome,
          // so the child is created with the splitter's node as its parent. Item2 of the returned
          // tuple is the control that goes into the panel.
          var value = WidgetDefinitionStore.get(widget.Key).CreateView.Invoke(new global::System.Tuple<global::Fabulous.Widget, global::Fabulous.ViewTreeContext, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.IViewNode>>(widget, node.TreeContext, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.IViewNode>.NewValueSome(node))).Item2;
          
          // A null view is handled like an absent widget: the property is reset through reflection
          // rather than written through the binding.
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(value, null)) {
            var property = target.GetType().GetProperty(Panel1Binding.Property);
            var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
            
            if (attributes.Length > 0) {
              property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
              return null;
            }
            
            property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
            return null;
          }
          else {
            ((global::Eto.Forms.IndirectBinding<object>) Panel1Binding).SetValue(target, value);
            return null;
          }
        }
      }
      /// <summary>
      /// One instance per closed T, handed out by CreatePanel1Updater.
      /// </summary>
      internal static readonly Panel1Updater<T> Instance = new Panel1Updater<T>();
    }
    /// <summary>
    /// Writes the first panel's minimum size from an int packed in a ulong, using the same
    /// set-or-reset flow as PositionUpdater.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Panel1MinimumSizeUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal Panel1MinimumSizeUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, global::Fabulous.IViewNode node)
      {
        // ValueNone maps to ValueNone and a present value keeps its low 32 bits, so 100UL becomes
        // a minimum size of 100.
        var minimumSizeOpt = (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.Unit>.Tags.ValueNone ? global::Microsoft.FSharp.Core.FSharpValueOption<int>.ValueNone : global::Microsoft.FSharp.Core.FSharpValueOption<int>.NewValueSome((int) newValueOpt.Item));
        var target = node.Target;
        if (minimumSizeOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
        }
        else {
          ((global::Eto.Forms.IndirectBinding<int>) Panel1MinimumSizeBinding).SetValue(target, minimumSizeOpt.Item);
          return null;
        }
        {
          var property = target.GetType().GetProperty(Panel1MinimumSizeBinding.Property);
          var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (attributes.Length > 0) {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
            return null;
          }
          
          // If the property is an int with no declared default, this writes 0.
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
          return null;
        }
      }
      internal static readonly Panel1MinimumSizeUpdater Instance = new Panel1MinimumSizeUpdater();
    }
    /// <summary>
    /// Same forwarding as Panel1DiffApplier, but the child control is read through Panel2Binding
    /// before its view node receives the diff.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Panel2DiffApplier : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Fabulous.WidgetDiff, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal Panel2DiffApplier()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Fabulous.WidgetDiff diff, global::Fabulous.IViewNode node)
      {
        var target = node.Target;
        var treeContext = node.TreeContext;
        ((global::Fabulous.IViewNode) treeContext.GetViewNode.Invoke(((global::Eto.Forms.IndirectBinding<object>) Panel2Binding).GetValue(target))).ApplyDiff(ref diff);
        return null;
      }
      internal static readonly Panel2DiffApplier Instance = new Panel2DiffApplier();
    }
    /// <summary>
    /// Second-panel version of Panel1Updater with the same branches; the old value in the T slot is
    /// never read.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Panel2Updater<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal Panel2Updater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(T oldValue, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget> newValueOpt, global::Fabulous.IViewNode node)
      {
        // No widget: Panel2 is reset by reflection to its declared default or, for an object-typed
        // property, null.
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
          var target = node.Target;
          
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(null, null)) {
            var property = target.GetType().GetProperty(Panel2Binding.Property);
            var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
            
            if (attributes.Length > 0) {
              property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
              return null;
            }
            
            property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
            return null;
          }
          else {
            ((global::Eto.Forms.IndirectBinding<object>) Panel2Binding).SetValue(target, null);
            return null;
          }
        }
        else {
          var widget = newValueOpt.Item;
          var target = node.Target;
          // As for the first panel, creation passes this node as parent and Item2 of the result is
          // the new control.
          var value = WidgetDefinitionStore.get(widget.Key).CreateView.Invoke(new global::System.Tuple<global::Fabulous.Widget, global::Fabulous.ViewTreeContext, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.IViewNode>>(widget, node.TreeContext, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.IViewNode>.NewValueSome(node))).Item2;
          
          // A null result resets Panel2 instead of installing anything.
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(value, null)) {
            var property = target.GetType().GetProperty(Panel2Binding.Property);
            var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
            
            if (attributes.Length > 0) {
              property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
              return null;
            }
            
            property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
            return null;
          }
          else {
            ((global::Eto.Forms.IndirectBinding<object>) Panel2Binding).SetValue(target, value);
            return null;
          }
        }
      }
      internal static readonly Panel2Updater<T> Instance = new Panel2Updater<T>();
    }
    /// <summary>
    /// Second panel's minimum size updater, identical in flow to Panel1MinimumSizeUpdater but bound
    /// through Panel2MinimumSizeBinding.
    /// </summary>
    [global::System.Serializable]
    internal sealed class Panel2MinimumSizeUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal Panel2MinimumSizeUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, global::Fabulous.IViewNode node)
      {
        // Same decoding: ValueNone stays absent, otherwise the low 32 bits become the int.
        var minimumSizeOpt = (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.Unit>.Tags.ValueNone ? global::Microsoft.FSharp.Core.FSharpValueOption<int>.ValueNone : global::Microsoft.FSharp.Core.FSharpValueOption<int>.NewValueSome((int) newValueOpt.Item));
        var target = node.Target;
        if (minimumSizeOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
        }
        else {
          ((global::Eto.Forms.IndirectBinding<int>) Panel2MinimumSizeBinding).SetValue(target, minimumSizeOpt.Item);
          return null;
        }
        {
          var property = target.GetType().GetProperty(Panel2MinimumSizeBinding.Property);
          var attributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (attributes.Length > 0) {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attributes[0]).Value);
            return null;
          }
          
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : null);
          return null;
        }
      }
      internal static readonly Panel2MinimumSizeUpdater Instance = new Panel2MinimumSizeUpdater();
    }
    /// <summary>
    /// Event-function comparer that reports Different for every pair, even when both arguments are
    /// the same function object, so a comparison never marks a PositionChanged function as
    /// unchanged.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangedComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangedComparer()
      {
      }
      public override ScalarAttributeComparison Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> left, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> right)
      {
        return ScalarAttributeComparison.Different;
      }
      internal static readonly PositionChangedComparer Instance = new PositionChangedComparer();
    }
    /// <summary>
    /// Captures the splitter so an F# event wrapper can subscribe delegates to its PositionChanged
    /// event.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangedAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::System.EventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangedAddHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::System.EventArgs> eventDelegate)
      {
        eventTarget.PositionChanged += eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Counterpart of PositionChangedAddHandler; removal with -= detaches only a delegate equal to
    /// one previously added.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangedRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::System.EventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangedRemoveHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::System.EventArgs> eventDelegate)
      {
        eventTarget.PositionChanged -= eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Closure that adapts a curried F# callback of sender and args into the two-argument method an
    /// EventHandler delegate needs.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PositionChangedCallbackInvoker
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback;
      public PositionChangedCallbackInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        this.callback = callback;
      }
      internal void Invoke(object sender, System.EventArgs args)
      {
        // InvokeFast applies both curried arguments in a single call when the function supports
        // it, instead of building an intermediate function.
        global::Microsoft.FSharp.Core.FSharpFunc<object, System.EventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
      }
    }
    /// <summary>
    /// Delegate factory given to CreateEvent so the F# event can turn a callback into an
    /// EventHandler; each call wraps the callback in a new invoker.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangedDelegateFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>>, global::System.EventHandler<System.EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangedDelegateFactory()
      {
      }
      public override global::System.EventHandler<global::System.EventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        return new global::System.EventHandler<global::System.EventArgs>(new PositionChangedCallbackInvoker(callback).Invoke);
      }
      internal static readonly PositionChangedDelegateFactory Instance = new PositionChangedDelegateFactory();
    }
    /// <summary>
    /// Closure behind each delegate that PositionChangedUpdater attaches; it keeps the node and the
    /// user's function for as long as the subscription lasts.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PositionChangedDispatcher
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Fabulous.IViewNode node;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> fn;
      public PositionChangedDispatcher(global::Fabulous.IViewNode node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> fn)
      {
        this.node = node;
        this.fn = fn;
      }
      internal void Invoke(object sender, System.EventArgs args)
      {
        // The sender is ignored: the function receives node.Target cast to Splitter together with
        // the event args, and the object it returns is dispatched as a message for this node. The
        // cast throws InvalidCastException if the target is not a Splitter.
        Dispatcher.dispatch<object>(node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, System.EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Splitter) this.node.Target, args));
      }
    }
    /// <summary>
    /// Replaces the PositionChanged subscription on the control to match the new attribute value.
    /// The old value is not consulted; the delegate recorded on the node is what gets removed.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangedUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>>, global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangedUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> newValueOpt, global::Fabulous.IViewNode node)
      {
        // Builds an F# event over the control's PositionChanged from the add and remove closures
        // and the delegate factory; a new wrapper is built on every call.
        var @event = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::System.EventArgs>, global::System.EventArgs>(new PositionChangedAddHandler((global::Eto.Forms.Splitter) node.Target), new PositionChangedRemoveHandler((global::Eto.Forms.Splitter) node.Target), PositionChangedDelegateFactory.Instance);
        // The node keeps the delegate attached last under the key PositionChanged. Removing that
        // exact instance is what detaches it, since a freshly built delegate around a new closure
        // would not compare equal.
        var oldDelegateOpt = node.TryGetHandler<global::System.EventHandler<global::System.EventArgs>>("PositionChanged");
        
        // Detaching first keeps the control from holding both the old and the new delegate, even
        // when the new function is the same one as before.
        if (oldDelegateOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueSome) {
          ((global::Microsoft.FSharp.Control.IDelegateEvent<global::System.EventHandler<global::System.EventArgs>>) @event).RemoveHandler(oldDelegateOpt.Item);
        }
        
        // With no new function the stored handler is cleared, so a later update finds nothing to
        // remove.
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
          node.SetHandler<object>("PositionChanged", global::Microsoft.FSharp.Core.FSharpValueOption<object>.ValueNone);
        }
        else {
          var newFunc = newValueOpt.Item;
          // A new dispatcher closure is created on each update, capturing this node and the new
          // function.
          var newDelegate = new global::System.EventHandler<System.EventArgs>(new PositionChangedDispatcher(node, newFunc).Invoke);
          // Recording the same instance that is attached next lets a later update remove exactly
          // this subscription.
          node.SetHandler<global::System.EventHandler<global::System.EventArgs>>("PositionChanged", global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::System.EventArgs>>.NewValueSome(newDelegate));
          ((global::Microsoft.FSharp.Control.IDelegateEvent<global::System.EventHandler<global::System.EventArgs>>) @event).AddHandler(newDelegate);
        }
        
        return null;
      }
      internal static readonly PositionChangedUpdater Instance = new PositionChangedUpdater();
    }
    /// <summary>
    /// Same rule as PositionChangedComparer for PositionChanging functions: Different for every
    /// pair.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangingComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>>, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>>, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangingComparer()
      {
      }
      public override ScalarAttributeComparison Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>> left, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>> right)
      {
        return ScalarAttributeComparison.Different;
      }
      internal static readonly PositionChangingComparer Instance = new PositionChangingComparer();
    }
    /// <summary>
    /// Subscribes a delegate to the control's PositionChanging event on behalf of the F# event
    /// wrapper.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangingAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangingAddHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs> eventDelegate)
      {
        eventTarget.PositionChanging += eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Unsubscribes from PositionChanging; only a delegate equal to an attached one is detached.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangingRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangingRemoveHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs> eventDelegate)
      {
        eventTarget.PositionChanging -= eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Adapts a curried F# callback that takes SplitterPositionChangingEventArgs into an
    /// EventHandler-compatible method.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PositionChangingCallbackInvoker
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, global::Microsoft.FSharp.Core.Unit>> callback;
      public PositionChangingCallbackInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        this.callback = callback;
      }
      internal void Invoke(object sender, global::Eto.Forms.SplitterPositionChangingEventArgs args)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<object, global::Eto.Forms.SplitterPositionChangingEventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
      }
    }
    /// <summary>
    /// Delegate factory for the PositionChanging wrapper, producing one invoker per callback.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangingDelegateFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, global::Microsoft.FSharp.Core.Unit>>, global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangingDelegateFactory()
      {
      }
      public override global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        return new global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>(new PositionChangingCallbackInvoker(callback).Invoke);
      }
      internal static readonly PositionChangingDelegateFactory Instance = new PositionChangingDelegateFactory();
    }
    /// <summary>
    /// Dispatch closure for PositionChanging, holding the node and the user's function.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PositionChangingDispatcher
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Fabulous.IViewNode node;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>> fn;
      public PositionChangingDispatcher(global::Fabulous.IViewNode node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>> fn)
      {
        this.node = node;
        this.fn = fn;
      }
      internal void Invoke(object sender, global::Eto.Forms.SplitterPositionChangingEventArgs args)
      {
        // The user's function sees the Splitter from node.Target and the changing-args object the
        // event passed, and its result is dispatched for this node; the sender argument is not
        // used.
        Dispatcher.dispatch<object>(node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Eto.Forms.SplitterPositionChangingEventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Splitter) this.node.Target, args));
      }
    }
    /// <summary>
    /// Same remove-then-add flow as PositionChangedUpdater, with the delegate stored on the node
    /// under the key PositionChanging.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangingUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>>>, global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>>>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangingUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.SplitterPositionChangingEventArgs, object>>> newValueOpt, global::Fabulous.IViewNode node)
      {
        // F# event over PositionChanging, built on each update from the add and remove closures
        // above.
        var @event = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>, global::Eto.Forms.SplitterPositionChangingEventArgs>(new PositionChangingAddHandler((global::Eto.Forms.Splitter) node.Target), new PositionChangingRemoveHandler((global::Eto.Forms.Splitter) node.Target), PositionChangingDelegateFactory.Instance);
        var oldDelegateOpt = node.TryGetHandler<global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>>("PositionChanging");
        
        if (oldDelegateOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueSome) {
          ((global::Microsoft.FSharp.Control.IDelegateEvent<global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>>) @event).RemoveHandler(oldDelegateOpt.Item);
        }
        
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
          node.SetHandler<object>("PositionChanging", global::Microsoft.FSharp.Core.FSharpValueOption<object>.ValueNone);
        }
        else {
          var newFunc = newValueOpt.Item;
          // The new delegate wraps a dispatcher for this node and function; it is stored on the
          // node and then attached to the event.
          var newDelegate = new global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>(new PositionChangingDispatcher(node, newFunc).Invoke);
          node.SetHandler<global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>>("PositionChanging", global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>>.NewValueSome(newDelegate));
          ((global::Microsoft.FSharp.Control.IDelegateEvent<global::System.EventHandler<global::Eto.Forms.SplitterPositionChangingEventArgs>>) @event).AddHandler(newDelegate);
        }
        
        return null;
      }
      internal static readonly PositionChangingUpdater Instance = new PositionChangingUpdater();
    }
    /// <summary>
    /// Reports Different for every pair of PositionChangeStarted functions.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeStartedComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeStartedComparer()
      {
      }
      public override ScalarAttributeComparison Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> left, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> right)
      {
        return ScalarAttributeComparison.Different;
      }
      internal static readonly PositionChangeStartedComparer Instance = new PositionChangeStartedComparer();
    }
    /// <summary>
    /// Subscribes a delegate to the control's PositionChangeStarted event.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeStartedAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::System.EventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeStartedAddHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::System.EventArgs> eventDelegate)
      {
        eventTarget.PositionChangeStarted += eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Unsubscribes a delegate from PositionChangeStarted; an unequal delegate is left attached.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeStartedRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::System.EventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeStartedRemoveHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::System.EventArgs> eventDelegate)
      {
        eventTarget.PositionChangeStarted -= eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Adapts a curried F# callback into an EventHandler method for PositionChangeStarted.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PositionChangeStartedCallbackInvoker
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback;
      public PositionChangeStartedCallbackInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        this.callback = callback;
      }
      internal void Invoke(object sender, System.EventArgs args)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<object, System.EventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
      }
    }
    /// <summary>
    /// Delegate factory for the PositionChangeStarted wrapper, one new invoker per callback.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeStartedDelegateFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>>, global::System.EventHandler<System.EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeStartedDelegateFactory()
      {
      }
      public override global::System.EventHandler<global::System.EventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        return new global::System.EventHandler<global::System.EventArgs>(new PositionChangeStartedCallbackInvoker(callback).Invoke);
      }
      internal static readonly PositionChangeStartedDelegateFactory Instance = new PositionChangeStartedDelegateFactory();
    }
    /// <summary>
    /// Dispatch closure for PositionChangeStarted, keeping the node and the user's function.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PositionChangeStartedDispatcher
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Fabulous.IViewNode node;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> fn;
      public PositionChangeStartedDispatcher(global::Fabulous.IViewNode node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> fn)
      {
        this.node = node;
        this.fn = fn;
      }
      internal void Invoke(object sender, System.EventArgs args)
      {
        // Sender ignored; the result of the function applied to the Splitter from node.Target and
        // the args is dispatched for the node.
        Dispatcher.dispatch<object>(node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, System.EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Splitter) this.node.Target, args));
      }
    }
    /// <summary>
    /// Remove-then-add updater for PositionChangeStarted, tracking its delegate on the node under
    /// that key.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeStartedUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>>, global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeStartedUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> newValueOpt, global::Fabulous.IViewNode node)
      {
        // F# event over PositionChangeStarted, rebuilt on each update.
        var @event = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::System.EventArgs>, global::System.EventArgs>(new PositionChangeStartedAddHandler((global::Eto.Forms.Splitter) node.Target), new PositionChangeStartedRemoveHandler((global::Eto.Forms.Splitter) node.Target), PositionChangeStartedDelegateFactory.Instance);
        var oldDelegateOpt = node.TryGetHandler<global::System.EventHandler<global::System.EventArgs>>("PositionChangeStarted");
        
        if (oldDelegateOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueSome) {
          ((global::Microsoft.FSharp.Control.IDelegateEvent<global::System.EventHandler<global::System.EventArgs>>) @event).RemoveHandler(oldDelegateOpt.Item);
        }
        
        // No function: the stored handler under PositionChangeStarted is cleared, after any old
        // one was detached above.
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
          node.SetHandler<object>("PositionChangeStarted", global::Microsoft.FSharp.Core.FSharpValueOption<object>.ValueNone);
        }
        else {
          var newFunc = newValueOpt.Item;
          var newDelegate = new global::System.EventHandler<System.EventArgs>(new PositionChangeStartedDispatcher(node, newFunc).Invoke);
          node.SetHandler<global::System.EventHandler<global::System.EventArgs>>("PositionChangeStarted", global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::System.EventArgs>>.NewValueSome(newDelegate));
          ((global::Microsoft.FSharp.Control.IDelegateEvent<global::System.EventHandler<global::System.EventArgs>>) @event).AddHandler(newDelegate);
        }
        
        return null;
      }
      internal static readonly PositionChangeStartedUpdater Instance = new PositionChangeStartedUpdater();
    }
    /// <summary>
    /// Reports Different for every pair of PositionChangeCompleted functions.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeCompletedComparer : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeCompletedComparer()
      {
      }
      public override ScalarAttributeComparison Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> left, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> right)
      {
        return ScalarAttributeComparison.Different;
      }
      internal static readonly PositionChangeCompletedComparer Instance = new PositionChangeCompletedComparer();
    }
    /// <summary>
    /// Subscribes a delegate to the control's PositionChangeCompleted event.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeCompletedAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::System.EventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeCompletedAddHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::System.EventArgs> eventDelegate)
      {
        eventTarget.PositionChangeCompleted += eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Unsubscribes a delegate from PositionChangeCompleted.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeCompletedRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::System.EventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeCompletedRemoveHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::System.EventArgs> eventDelegate)
      {
        eventTarget.PositionChangeCompleted -= eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Adapts a curried F# callback into an EventHandler method for PositionChangeCompleted.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PositionChangeCompletedCallbackInvoker
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback;
      public PositionChangeCompletedCallbackInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        this.callback = callback;
      }
      internal void Invoke(object sender, System.EventArgs args)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<object, System.EventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
      }
    }
    /// <summary>
    /// Delegate factory for the PositionChangeCompleted wrapper.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeCompletedDelegateFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>>, global::System.EventHandler<System.EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeCompletedDelegateFactory()
      {
      }
      public override global::System.EventHandler<global::System.EventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        return new global::System.EventHandler<global::System.EventArgs>(new PositionChangeCompletedCallbackInvoker(callback).Invoke);
      }
      internal static readonly PositionChangeCompletedDelegateFactory Instance = new PositionChangeCompletedDelegateFactory();
    }
    /// <summary>
    /// Dispatch closure for PositionChangeCompleted, keeping the node and the user's function.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PositionChangeCompletedDispatcher
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Fabulous.IViewNode node;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> fn;
      public PositionChangeCompletedDispatcher(global::Fabulous.IViewNode node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>> fn)
      {
        this.node = node;
        this.fn = fn;
      }
      internal void Invoke(object sender, System.EventArgs args)
      {
        // The function gets the Splitter from node.Target, not the sender, and its returned
        // message is dispatched for this node.
        Dispatcher.dispatch<object>(node, global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, System.EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Splitter) this.node.Target, args));
      }
    }
    /// <summary>
    /// Remove-then-add updater for PositionChangeCompleted, following the same steps as the other
    /// event updaters.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionChangeCompletedUpdater : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>>, global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionChangeCompletedUpdater()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Splitter, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>> newValueOpt, global::Fabulous.IViewNode node)
      {
        // F# event over PositionChangeCompleted, rebuilt on each update from the closures above.
        var @event = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::System.EventArgs>, global::System.EventArgs>(new PositionChangeCompletedAddHandler((global::Eto.Forms.Splitter) node.Target), new PositionChangeCompletedRemoveHandler((global::Eto.Forms.Splitter) node.Target), PositionChangeCompletedDelegateFactory.Instance);
        var oldDelegateOpt = node.TryGetHandler<global::System.EventHandler<global::System.EventArgs>>("PositionChangeCompleted");
        
        if (oldDelegateOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueSome) {
          ((global::Microsoft.FSharp.Control.IDelegateEvent<global::System.EventHandler<global::System.EventArgs>>) @event).RemoveHandler(oldDelegateOpt.Item);
        }
        
        // With no function, the key PositionChangeCompleted is cleared on the node; otherwise a
        // new delegate is stored and attached.
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<object>.Tags.ValueNone) {
          node.SetHandler<object>("PositionChangeCompleted", global::Microsoft.FSharp.Core.FSharpValueOption<object>.ValueNone);
        }
        else {
          var newFunc = newValueOpt.Item;
          var newDelegate = new global::System.EventHandler<System.EventArgs>(new PositionChangeCompletedDispatcher(node, newFunc).Invoke);
          node.SetHandler<global::System.EventHandler<global::System.EventArgs>>("PositionChangeCompleted", global::Microsoft.FSharp.Core.FSharpValueOption<global::System.EventHandler<global::System.EventArgs>>.NewValueSome(newDelegate));
          ((global::Microsoft.FSharp.Control.IDelegateEvent<global::System.EventHandler<global::System.EventArgs>>) @event).AddHandler(newDelegate);
        }
        
        return null;
      }
      internal static readonly PositionChangeCompletedUpdater Instance = new PositionChangeCompletedUpdater();
    }
    /// <summary>
    /// Subscribes to the control's PositionChanged event, the same event PositionChangedAddHandler
    /// uses, so delegates added through either route are all invoked when it fires.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionWithEventAddHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::System.EventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionWithEventAddHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::System.EventArgs> eventDelegate)
      {
        eventTarget.PositionChanged += eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Removes a delegate from PositionChanged; a delegate attached through another route is
    /// removed only if an equal instance is passed.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionWithEventRemoveHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.EventHandler<global::System.EventArgs>, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.Splitter eventTarget;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionWithEventRemoveHandler(global::Eto.Forms.Splitter eventTarget)
      {
        this.eventTarget = eventTarget;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.EventHandler<global::System.EventArgs> eventDelegate)
      {
        eventTarget.PositionChanged -= eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Adapter from a curried F# callback to an EventHandler method, as for the other events.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PositionWithEventCallbackInvoker
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback;
      public PositionWithEventCallbackInvoker(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        this.callback = callback;
      }
      internal void Invoke(object sender, System.EventArgs args)
      {
        global::Microsoft.FSharp.Core.FSharpFunc<object, System.EventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
      }
    }
    /// <summary>
    /// Delegate factory for the PositionWithEvent wrapper, one new invoker per callback.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionWithEventDelegateFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>>, global::System.EventHandler<System.EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionWithEventDelegateFactory()
      {
      }
      public override global::System.EventHandler<global::System.EventArgs> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
      {
        return new global::System.EventHandler<global::System.EventArgs>(new PositionWithEventCallbackInvoker(callback).Invoke);
      }
      internal static readonly PositionWithEventDelegateFactory Instance = new PositionWithEventDelegateFactory();
    }
    /// <summary>
    /// Given the raw target object, returns an F# event bound to that splitter's PositionChanged
    /// event; nothing is subscribed until a handler is added to the result.
    /// </summary>
    [global::System.Serializable]
    internal sealed class PositionWithEventGetEvent : global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Control.IEvent<global::System.EventHandler<global::System.EventArgs>, global::System.EventArgs>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PositionWithEventGetEvent()
      {
      }
      public override global::Microsoft.FSharp.Control.IEvent<global::System.EventHandler<global::System.EventArgs>, global::System.EventArgs> Invoke(object target)
      {
        // The cast throws InvalidCastException when the target is not an Eto Splitter.
        var splitter = (global::Eto.Forms.Splitter) target;
        return global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.EventHandler<global::System.EventArgs>, global::System.EventArgs>(new PositionWithEventAddHandler(splitter), new PositionWithEventRemoveHandler(splitter), PositionWithEventDelegateFactory.Instance);
      }
      /// <summary>
      /// Holds no fields, so one shared instance serves every target.
      /// </summary>
      internal static readonly PositionWithEventGetEvent Instance = new PositionWithEventGetEvent();
    }
  }
}
