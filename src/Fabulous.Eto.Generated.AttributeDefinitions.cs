/*
 * Defines the attribute definitions for an Eto formatted-text object, along with the comparers and
 * updaters that push attribute values onto a view node's target. Each public property returns a
 * definition object held in a field of StartupCode.AttributeDefinitions. Each internal sibling
 * returns the matching Eto PropertyBinding or name. For scalar attributes, a comparer reports
 * Identical or Different for two values. The paired updater then either writes the new value
 * through the binding or, when the value is gone, resets the property by reflection to its
 * DefaultValueAttribute value or to its type default. The font attribute holds a child widget
 * instead: FontUpdater builds a view for that widget and stores it on the target, and
 * FontDiffApplier later reads the stored object back to forward diffs, so the updater must have
 * set it before any diff arrives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Eto.Drawing;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto {
  
  /// <summary>
  /// Static holder for the formatted-text attribute members. Every property getter only returns
  /// what the matching StartupCode.AttributeDefinitions field holds at call time, so nothing in
  /// this class creates or wires those objects.
  /// </summary>
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class FormattedText {
    
    /// <summary>
    /// Integer key for the formatted-text widget, read from the shared field on each access.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static int WidgetKey {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextWidgetKey;
      }
    }
    
    /// <summary>
    /// Scalar definition for the wrap mode. WrapComparer and WrapUpdater below work on the same
    /// FormattedTextWrapMode type.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.FormattedTextWrapMode> Wrap {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextWrap;
      }
    }
    
    /// <summary>
    /// Eto binding for the wrap property. WrapUpdater writes through its SetValue and uses its
    /// Property string to find the property by reflection when resetting.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.FormattedTextWrapMode> WrapBinding {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextWrapBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string WrapName {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextWrapName;
      }
    }
    
    /// <summary>
    /// Scalar definition for trimming. TrimmingUpdater writes and resets it through
    /// TrimmingBinding.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.FormattedTextTrimming> Trimming {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextTrimming;
      }
    }
    
    /// <summary>
    /// Binding whose SetValue and Property name TrimmingUpdater uses.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.FormattedTextTrimming> TrimmingBinding {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextTrimmingBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string TrimmingName {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextTrimmingName;
      }
    }
    
    /// <summary>
    /// Scalar definition for text alignment. AlignmentUpdater writes and resets it through
    /// AlignmentBinding.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.FormattedTextAlignment> Alignment {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextAlignment;
      }
    }
    
    /// <summary>
    /// Binding whose SetValue and Property name AlignmentUpdater uses.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.FormattedTextAlignment> AlignmentBinding {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextAlignmentBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string AlignmentName {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextAlignmentName;
      }
    }
    
    /// <summary>
    /// The font is typed as a widget attribute rather than a scalar one, so its value is a child
    /// widget description. FontUpdater turns that description into an object on the target, and
    /// FontDiffApplier updates that object in place.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.WidgetAttributeDefinitions.WidgetAttributeDefinition Font {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextFont;
      }
    }
    
    /// <summary>
    /// Typed as object because the font value stored on the target is whatever view the child
    /// widget's CreateView returns. FontUpdater sets it through this binding, and FontDiffApplier
    /// reads it back through GetValue.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<object> FontBinding {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextFontBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string FontName {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextFontName;
      }
    }
    
    /// <summary>
    /// Curried function that takes a diff and then a node. FontDiffApplier.Instance has exactly
    /// this shape.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.WidgetDiff, Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit>> FontApplyDiff {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextFontApplyDiff;
      }
    }

    /// <summary>
    /// Returns the one FontUpdater instance for the given T. A static field in a generic class
    /// exists once per closed type, so FontUpdater&lt;int&gt; and FontUpdater&lt;string&gt; each
    /// keep their own Instance.
    /// </summary>
    [DebuggerNonUserCode]
    internal static Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit>>> FontUpdateNodeClosure<T>() {
      return global::Fabulous.Eto.FormattedText.FontUpdater<T>.Instance;
    }
    
    /// <summary>
    /// Curried updater over the old and new optional child widgets and the node.
    /// FontUpdater&lt;FSharpValueOption&lt;Widget&gt;&gt; has this shape, because its first type
    /// argument is the old value.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static Microsoft.FSharp.Core.FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit>>> FontUpdateNode {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextFontUpdateNode;
      }
    }
    
    /// <summary>
    /// Scalar definition for the text content. TextComparer compares values ordinally, and
    /// TextUpdater writes them through TextBinding.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextText;
      }
    }
    
    /// <summary>
    /// Binding whose SetValue and Property name TextUpdater uses.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string> TextBinding {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextTextBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string TextName {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextTextName;
      }
    }
    
    /// <summary>
    /// Width limit as a float. MaximumWidthComparer compares with ==, so 0f and -0f count as
    /// Identical, while NaN is never Identical, not even to itself.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<float> MaximumWidth {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextMaximumWidth;
      }
    }
    
    /// <summary>
    /// Binding whose SetValue and Property name MaximumWidthUpdater uses.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<float> MaximumWidthBinding {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextMaximumWidthBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string MaximumWidthName {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextMaximumWidthName;
      }
    }
    
    /// <summary>
    /// Height limit as a float, compared with the same == rule as the width.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<float> MaximumHeight {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextMaximumHeight;
      }
    }
    
    /// <summary>
    /// Binding whose SetValue and Property name MaximumHeightUpdater uses.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<float> MaximumHeightBinding {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextMaximumHeightBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string MaximumHeightName {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextMaximumHeightName;
      }
    }
    
    /// <summary>
    /// Combined size limit as an Eto SizeF. MaximumSizeComparer compares it with the SizeF ==
    /// operator.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.SizeF> MaximumSize {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextMaximumSize;
      }
    }
    
    /// <summary>
    /// Binding whose SetValue and Property name MaximumSizeUpdater uses.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.SizeF> MaximumSizeBinding {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextMaximumSizeBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string MaximumSizeName {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextMaximumSizeName;
      }
    }
    
    /// <summary>
    /// Scalar definition for the foreground brush. ForegroundBrushComparer decides sameness with
    /// object.Equals, which uses an Equals override on Brush if one exists and reference identity
    /// otherwise.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Brush> ForegroundBrush {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextForegroundBrush;
      }
    }
    
    /// <summary>
    /// Binding whose SetValue and Property name ForegroundBrushUpdater uses.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Brush> ForegroundBrushBinding {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextForegroundBrushBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string ForegroundBrushName {
      get {
        return global::StartupCode.AttributeDefinitions.FormattedTextForegroundBrushName;
      }
    }
    
    /// <summary>
    /// Comparer for wrap modes, written as an optimized two-argument F# closure so it can be
    /// invoked with both values at once.
    /// </summary>
    [global::System.Serializable]
    internal sealed class WrapComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Drawing.FormattedTextWrapMode, global::Eto.Drawing.FormattedTextWrapMode, global::Fabulous.ScalarAttributeComparison> {
      
      [DebuggerNonUserCode]
      internal WrapComparer() {
        return;
      }
      
      /// <summary>
      /// Enum values are equal only when their underlying values match. Two equal modes give
      /// Identical, and any other pair gives Different.
      /// </summary>
      public override global::Fabulous.ScalarAttributeComparison Invoke(global::Eto.Drawing.FormattedTextWrapMode a, global::Eto.Drawing.FormattedTextWrapMode b) {
        if ((a == b)) {
          return global::Fabulous.ScalarAttributeComparison.Identical;
        }
        else {
          return global::Fabulous.ScalarAttributeComparison.Different;
        }
      }
      
      /// <summary>
      /// Single shared instance. The class holds no instance state, so one object serves every
      /// call.
      /// </summary>
      internal static readonly global::Fabulous.Eto.FormattedText.WrapComparer Instance = new global::Fabulous.Eto.FormattedText.WrapComparer();
    }
    
    /// <summary>
    /// Applies a wrap-mode change to node.Target. The old value is never read: only whether a new
    /// value exists decides between writing and resetting.
    /// </summary>
    [global::System.Serializable]
    internal sealed class WrapUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.FormattedTextWrapMode>, FSharpValueOption<global::Eto.Drawing.FormattedTextWrapMode>, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal WrapUpdater() {
        return;
      }
      
      /// <summary>
      /// Receives the previous and next optional values and the node. It returns null, which stands
      /// for the F# unit value.
      /// </summary>
      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<global::Eto.Drawing.FormattedTextWrapMode> oldValueOpt, FSharpValueOption<global::Eto.Drawing.FormattedTextWrapMode> newValueOpt, global::Fabulous.IViewNode node) {
        var target = node.Target;
        // ValueSome means the attribute is still set. ValueNone means it was removed and falls
        // through to the reset below.
        if ((newValueOpt.IsSome)) {
          global::Fabulous.Eto.FormattedText.WrapBinding.SetValue(target, newValueOpt.Item);
          return null;
        }
        // Reset path: find the public property by the binding's property name on the target's
        // runtime type. If no such property exists, GetProperty returns null and the attribute
        // lookup that follows throws.
        var pi = target.GetType().GetProperty(global::Fabulous.Eto.FormattedText.WrapBinding.Property);
        // Passing inherit as true means a DefaultValueAttribute declared on a base-class property
        // also counts.
        var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
        // When the attribute is present, its first instance supplies the reset value, so the
        // property goes back to its declared default rather than to the type's zero value.
        if ((value.Length > 0)) {
          pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
          return null;
        }
        // With no attribute, a value-type property gets its zero value from
        // Activator.CreateInstance (the zero-valued member for an enum such as this one), and a
        // reference-type property gets null.
        pi.SetValue(target, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
        return null;
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.WrapUpdater Instance = new global::Fabulous.Eto.FormattedText.WrapUpdater();
    }
    
    /// <summary>
    /// Comparer for trimming values, using the same enum equality rule as WrapComparer.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TrimmingComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Drawing.FormattedTextTrimming, global::Eto.Drawing.FormattedTextTrimming, global::Fabulous.ScalarAttributeComparison> {
      
      [DebuggerNonUserCode]
      internal TrimmingComparer() {
        return;
      }
      
      public override global::Fabulous.ScalarAttributeComparison Invoke(global::Eto.Drawing.FormattedTextTrimming a, global::Eto.Drawing.FormattedTextTrimming b) {
        if ((a == b)) {
          return global::Fabulous.ScalarAttributeComparison.Identical;
        }
        else {
          return global::Fabulous.ScalarAttributeComparison.Different;
        }
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.TrimmingComparer Instance = new global::Fabulous.Eto.FormattedText.TrimmingComparer();
    }
    
    /// <summary>
    /// Writes a new trimming value through TrimmingBinding, or resets the property when the value
    /// is ValueNone.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TrimmingUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.FormattedTextTrimming>, FSharpValueOption<global::Eto.Drawing.FormattedTextTrimming>, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal TrimmingUpdater() {
        return;
      }
      
      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<global::Eto.Drawing.FormattedTextTrimming> oldValueOpt, FSharpValueOption<global::Eto.Drawing.FormattedTextTrimming> newValueOpt, global::Fabulous.IViewNode node) {
        var target = node.Target;
        if ((newValueOpt.IsSome)) {
          global::Fabulous.Eto.FormattedText.TrimmingBinding.SetValue(target, newValueOpt.Item);
          return null;
        }
        // Same reset rule as in WrapUpdater: the DefaultValueAttribute value if one is found, else
        // the zero value for a value type or null.
        var pi = target.GetType().GetProperty(global::Fabulous.Eto.FormattedText.TrimmingBinding.Property);
        var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if ((value.Length > 0)) {
          pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
          return null;
        }
        pi.SetValue(target, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
        return null;
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.TrimmingUpdater Instance = new global::Fabulous.Eto.FormattedText.TrimmingUpdater();
    }
    
    /// <summary>
    /// Comparer for alignment values, using the same enum equality rule as the wrap and trimming
    /// comparers.
    /// </summary>
    [global::System.Serializable]
    internal sealed class AlignmentComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Drawing.FormattedTextAlignment, global::Eto.Drawing.FormattedTextAlignment, global::Fabulous.ScalarAttributeComparison> {
      
      [DebuggerNonUserCode]
      internal AlignmentComparer() {
        return;
      }
      
      public override global::Fabulous.ScalarAttributeComparison Invoke(global::Eto.Drawing.FormattedTextAlignment a, global::Eto.Drawing.FormattedTextAlignment b) {
        if ((a == b)) {
          return global::Fabulous.ScalarAttributeComparison.Identical;
        }
        else {
          return global::Fabulous.ScalarAttributeComparison.Different;
        }
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.AlignmentComparer Instance = new global::Fabulous.Eto.FormattedText.AlignmentComparer();
    }
    
    /// <summary>
    /// Writes a new alignment through AlignmentBinding, or resets the property when the value is
    /// ValueNone.
    /// </summary>
    [global::System.Serializable]
    internal sealed class AlignmentUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.FormattedTextAlignment>, FSharpValueOption<global::Eto.Drawing.FormattedTextAlignment>, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal AlignmentUpdater() {
        return;
      }
      
      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<global::Eto.Drawing.FormattedTextAlignment> oldValueOpt, FSharpValueOption<global::Eto.Drawing.FormattedTextAlignment> newValueOpt, global::Fabulous.IViewNode node) {
        var target = node.Target;
        if ((newValueOpt.IsSome)) {
          global::Fabulous.Eto.FormattedText.AlignmentBinding.SetValue(target, newValueOpt.Item);
          return null;
        }
        // Reset by reflection, following the same attribute-then-type-default order as the other
        // updaters.
        var pi = target.GetType().GetProperty(global::Fabulous.Eto.FormattedText.AlignmentBinding.Property);
        var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if ((value.Length > 0)) {
          pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
          return null;
        }
        pi.SetValue(target, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
        return null;
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.AlignmentUpdater Instance = new global::Fabulous.Eto.FormattedText.AlignmentUpdater();
    }
    
    /// <summary>
    /// Forwards a diff for the font attribute to the view node of the font object already stored on
    /// the target, instead of rebuilding it.
    /// </summary>
    [global::System.Serializable]
    internal sealed class FontDiffApplier : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Fabulous.WidgetDiff, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal FontDiffApplier() {
        return;
      }
      
      /// <summary>
      /// The diff is applied to the font object's own node, not to the node passed in, which only
      /// serves to reach the target and the tree context.
      /// </summary>
      public override Microsoft.FSharp.Core.Unit Invoke(global::Fabulous.WidgetDiff diff, global::Fabulous.IViewNode node) {
        // Reads the object FontUpdater stored earlier. If nothing was stored, this is whatever the
        // property currently holds.
        var target = global::Fabulous.Eto.FormattedText.FontBinding.GetValue(node.Target);
        var treeContext = node.TreeContext;
        // GetViewNode maps the stored object back to its view node. The diff is passed by ref
        // because that is the parameter form ApplyDiff takes.
        treeContext.GetViewNode.Invoke(target).ApplyDiff(ref diff);
        return null;
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.FontDiffApplier Instance = new global::Fabulous.Eto.FormattedText.FontDiffApplier();
    }
    
    /// <summary>
    /// Creates or removes the font object from a child widget. T only types the ignored old value,
    /// so the same logic serves any old-value shape.
    /// </summary>
    [global::System.Serializable]
    internal sealed class FontUpdater<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, FSharpValueOption<global::Fabulous.Widget>, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal FontUpdater() {
        return;
      }
      
      /// <summary>
      /// Unlike the scalar updaters, the new value is a widget description that has to be turned
      /// into a real object before it can be stored.
      /// </summary>
      public override Microsoft.FSharp.Core.Unit Invoke(T oldValue, FSharpValueOption<global::Fabulous.Widget> newValueOpt, global::Fabulous.IViewNode node) {
        // The child widget was removed, so the font property is reset with the same
        // DefaultValueAttribute-then-type-default rule as the scalar updaters.
        if ((newValueOpt.IsNone)) {
          var target = node.Target;
          var pi = target.GetType().GetProperty(global::Fabulous.Eto.FormattedText.FontBinding.Property);
          var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
          if ((value.Length > 0)) {
            pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
            return null;
          }
          pi.SetValue(target, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
          return null;
        }
        // Item is only read after the IsNone check, because a ValueNone has no item.
        var widget = newValueOpt.Item;
  
        // Looks up the widget's definition by its Key in WidgetDefinitionStore and asks it to
        // create a view. It passes the widget, this node's tree context, and this node wrapped in
        // ValueSome in the parent slot.
        var tupledArg = global::Fabulous.WidgetDefinitionStore.get(widget.Key).CreateView.Invoke(new System.Tuple<Fabulous.Widget, Fabulous.ViewTreeContext, FSharpValueOption<Fabulous.IViewNode>>(widget, node.TreeContext, FSharpValueOption<global::Fabulous.IViewNode>.NewValueSome(node)));
        // Only the second element of the returned tuple is used. That element is the object that
        // becomes the font value.
        var view = tupledArg.Item2;
  
        var parent = node.Target;
  
        // A null view leaves nothing to store, so the property is reset exactly as on removal
        // instead of being set to null through the binding.
        if ((System.Collections.Generic.EqualityComparer<object>.Default.Equals((view), (null)))) {
          var pi = parent.GetType().GetProperty(global::Fabulous.Eto.FormattedText.FontBinding.Property);
          var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
          if ((value.Length > 0)) {
            pi.SetValue(parent, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
            return null;
          }
          pi.SetValue(parent, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
          return null;
        }
        // Otherwise the view is stored on the target through FontBinding, where FontDiffApplier
        // will find it when later diffs arrive.
        global::Fabulous.Eto.FormattedText.FontBinding.SetValue(parent, view);
        return null;
      }
      
      /// <summary>
      /// One instance per closed FontUpdater&lt;T&gt; type, handed out by
      /// FontUpdateNodeClosure&lt;T&gt;.
      /// </summary>
      internal static readonly global::Fabulous.Eto.FormattedText.FontUpdater<T> Instance = new global::Fabulous.Eto.FormattedText.FontUpdater<T>();
    }
    
    /// <summary>
    /// Comparer for the text content, built on the static string.Equals.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TextComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<string, string, global::Fabulous.ScalarAttributeComparison> {
      
      [DebuggerNonUserCode]
      internal TextComparer() {
        return;
      }
      
      public override global::Fabulous.ScalarAttributeComparison Invoke(string a, string b) {
        // string.Equals(a, b) is ordinal and case-sensitive. Two nulls give Identical, and null
        // against any non-null string gives Different.
        if (string.Equals(a, b)) {
          return global::Fabulous.ScalarAttributeComparison.Identical;
        }
        else {
          return global::Fabulous.ScalarAttributeComparison.Different;
        }
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.TextComparer Instance = new global::Fabulous.Eto.FormattedText.TextComparer();
    }
    
    /// <summary>
    /// Writes new text through TextBinding, or resets the property when the text is ValueNone.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TextUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal TextUpdater() {
        return;
      }
      
      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, global::Fabulous.IViewNode node) {
        var target = node.Target;
        if ((newValueOpt.IsSome)) {
          global::Fabulous.Eto.FormattedText.TextBinding.SetValue(target, newValueOpt.Item);
          return null;
        }
        var pi = target.GetType().GetProperty(global::Fabulous.Eto.FormattedText.TextBinding.Property);
        var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if ((value.Length > 0)) {
          pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
          return null;
        }
        // For a string property with no DefaultValueAttribute, the fallback is null, because
        // string is a reference type.
        pi.SetValue(target, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
        return null;
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.TextUpdater Instance = new global::Fabulous.Eto.FormattedText.TextUpdater();
    }
    
    /// <summary>
    /// Comparer for the maximum width.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MaximumWidthComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<float, float, global::Fabulous.ScalarAttributeComparison> {
      
      [DebuggerNonUserCode]
      internal MaximumWidthComparer() {
        return;
      }
      
      /// <summary>
      /// Uses float ==. For example, 120f against 120f gives Identical and 120f against 120.5f
      /// gives Different, while NaN against NaN gives Different, so a NaN width is rewritten on
      /// every update.
      /// </summary>
      public override global::Fabulous.ScalarAttributeComparison Invoke(float a, float b) {
        if ((a == b)) {
          return global::Fabulous.ScalarAttributeComparison.Identical;
        }
        else {
          return global::Fabulous.ScalarAttributeComparison.Different;
        }
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.MaximumWidthComparer Instance = new global::Fabulous.Eto.FormattedText.MaximumWidthComparer();
    }
    
    /// <summary>
    /// Writes a new width through MaximumWidthBinding, or resets it when the value is ValueNone.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MaximumWidthUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<float>, FSharpValueOption<float>, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal MaximumWidthUpdater() {
        return;
      }
      
      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<float> oldValueOpt, FSharpValueOption<float> newValueOpt, global::Fabulous.IViewNode node) {
        var target = node.Target;
        if ((newValueOpt.IsSome)) {
          global::Fabulous.Eto.FormattedText.MaximumWidthBinding.SetValue(target, newValueOpt.Item);
          return null;
        }
        var pi = target.GetType().GetProperty(global::Fabulous.Eto.FormattedText.MaximumWidthBinding.Property);
        var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if ((value.Length > 0)) {
          pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
          return null;
        }
        // With no DefaultValueAttribute on the width property, it falls back to 0f.
        pi.SetValue(target, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
        return null;
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.MaximumWidthUpdater Instance = new global::Fabulous.Eto.FormattedText.MaximumWidthUpdater();
    }
    
    /// <summary>
    /// Comparer for the maximum height, using the same float == rule as the width comparer.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MaximumHeightComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<float, float, global::Fabulous.ScalarAttributeComparison> {
      
      [DebuggerNonUserCode]
      internal MaximumHeightComparer() {
        return;
      }
      
      public override global::Fabulous.ScalarAttributeComparison Invoke(float a, float b) {
        if ((a == b)) {
          return global::Fabulous.ScalarAttributeComparison.Identical;
        }
        else {
          return global::Fabulous.ScalarAttributeComparison.Different;
        }
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.MaximumHeightComparer Instance = new global::Fabulous.Eto.FormattedText.MaximumHeightComparer();
    }
    
    /// <summary>
    /// Writes a new height through MaximumHeightBinding, or resets it when the value is ValueNone.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MaximumHeightUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<float>, FSharpValueOption<float>, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal MaximumHeightUpdater() {
        return;
      }
      
      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<float> oldValueOpt, FSharpValueOption<float> newValueOpt, global::Fabulous.IViewNode node) {
        var target = node.Target;
        if ((newValueOpt.IsSome)) {
          global::Fabulous.Eto.FormattedText.MaximumHeightBinding.SetValue(target, newValueOpt.Item);
          return null;
        }
        var pi = target.GetType().GetProperty(global::Fabulous.Eto.FormattedText.MaximumHeightBinding.Property);
        var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if ((value.Length > 0)) {
          pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
          return null;
        }
        // A float property with no DefaultValueAttribute resets to 0f.
        pi.SetValue(target, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
        return null;
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.MaximumHeightUpdater Instance = new global::Fabulous.Eto.FormattedText.MaximumHeightUpdater();
    }
    
    /// <summary>
    /// Comparer for the maximum size as an Eto SizeF.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MaximumSizeComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Drawing.SizeF, global::Eto.Drawing.SizeF, global::Fabulous.ScalarAttributeComparison> {
      
      [DebuggerNonUserCode]
      internal MaximumSizeComparer() {
        return;
      }
      
      public override global::Fabulous.ScalarAttributeComparison Invoke(global::Eto.Drawing.SizeF a, global::Eto.Drawing.SizeF b) {
        // SizeF == matches when both width and height match. For example, (100, 50) against (100,
        // 50) gives Identical, and (100, 50) against (100, 60) gives Different.
        if ((a == b)) {
          return global::Fabulous.ScalarAttributeComparison.Identical;
        }
        else {
          return global::Fabulous.ScalarAttributeComparison.Different;
        }
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.MaximumSizeComparer Instance = new global::Fabulous.Eto.FormattedText.MaximumSizeComparer();
    }
    
    /// <summary>
    /// Writes a new size through MaximumSizeBinding, or resets it when the value is ValueNone.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MaximumSizeUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.SizeF>, FSharpValueOption<global::Eto.Drawing.SizeF>, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal MaximumSizeUpdater() {
        return;
      }
      
      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<global::Eto.Drawing.SizeF> oldValueOpt, FSharpValueOption<global::Eto.Drawing.SizeF> newValueOpt, global::Fabulous.IViewNode node) {
        var target = node.Target;
        if ((newValueOpt.IsSome)) {
          global::Fabulous.Eto.FormattedText.MaximumSizeBinding.SetValue(target, newValueOpt.Item);
          return null;
        }
        var pi = target.GetType().GetProperty(global::Fabulous.Eto.FormattedText.MaximumSizeBinding.Property);
        var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if ((value.Length > 0)) {
          pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
          return null;
        }
        // SizeF is a struct, so without a DefaultValueAttribute the reset value is a size with
        // zero width and zero height.
        pi.SetValue(target, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
        return null;
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.MaximumSizeUpdater Instance = new global::Fabulous.Eto.FormattedText.MaximumSizeUpdater();
    }
    
    /// <summary>
    /// Comparer for brushes.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ForegroundBrushComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Brush, Brush, global::Fabulous.ScalarAttributeComparison> {
      
      [DebuggerNonUserCode]
      internal ForegroundBrushComparer() {
        return;
      }
      
      public override global::Fabulous.ScalarAttributeComparison Invoke(Brush a, Brush b) {
        // object.Equals first treats two nulls as equal and a null against a non-null as unequal,
        // and otherwise calls a.Equals(b).
        if (object.Equals(a, b)) {
          return global::Fabulous.ScalarAttributeComparison.Identical;
        }
        else {
          return global::Fabulous.ScalarAttributeComparison.Different;
        }
      }
      
      internal static readonly global::Fabulous.Eto.FormattedText.ForegroundBrushComparer Instance = new global::Fabulous.Eto.FormattedText.ForegroundBrushComparer();
    }
    
    /// <summary>
    /// Writes a new brush through ForegroundBrushBinding, or resets it when the value is ValueNone.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ForegroundBrushUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<Brush>, FSharpValueOption<Brush>, global::Fabulous.IViewNode, Microsoft.FSharp.Core.Unit> {
      
      [DebuggerNonUserCode]
      internal ForegroundBrushUpdater() {
        return;
      }
      
      public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<Brush> oldValueOpt, FSharpValueOption<Brush> newValueOpt, global::Fabulous.IViewNode node) {
        var target = node.Target;
        if ((newValueOpt.IsSome)) {
          global::Fabulous.Eto.FormattedText.ForegroundBrushBinding.SetValue(target, newValueOpt.Item);
          return null;
        }
        var pi = target.GetType().GetProperty(global::Fabulous.Eto.FormattedText.ForegroundBrushBinding.Property);
        var value = Attribute.GetCustomAttributes(pi, typeof(System.ComponentModel.DefaultValueAttribute), true);
        if ((value.Length > 0)) {
          pi.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)value[0]).Value);
          return null;
        }
        // Brush is a reference type, so without a DefaultValueAttribute the brush is cleared to
        // null.
        pi.SetValue(target, (pi.PropertyType.IsValueType ? global::System.Activator.CreateInstance(pi.PropertyType) : null));
        return null;
      }
      
      /// <summary>
      /// Shared stateless instance, like every other comparer and updater here.
      /// </summary>
      internal static readonly global::Fabulous.Eto.FormattedText.ForegroundBrushUpdater Instance = new global::Fabulous.Eto.FormattedText.ForegroundBrushUpdater();
    }
  }
}
