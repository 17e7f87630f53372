namespace Fabulous.Eto
{
  using System;
  using Fabulous;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Reflection;
  using LanguagePrimitives = Microsoft.FSharp.Core.LanguagePrimitives;
  using Operators = Microsoft.FSharp.Core.Operators;
  
  
  /// <summary>
  /// The Module flag makes F# callers see this static class as a module, so the members below read
  /// as module values rather than as static properties.
  /// </summary>
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class AboutDialog {
    
    /// <summary>
    /// Integer key for this widget kind; like every member here it stores nothing itself and
    /// returns whatever AboutDialogModule.widgetKey currently holds.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static int WidgetKey {
      get {
        return Fabulous.Eto.AboutDialogModule.widgetKey;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Copyright {
      get {
        return Fabulous.Eto.AboutDialogModule.Copyright;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string> CopyrightBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.CopyrightBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string CopyrightKey {
      get {
        return Fabulous.Eto.AboutDialogModule.CopyrightKey;
      }
    }
    
    /// <summary>
    /// Attribute definition whose value is a whole string array. DesignersComparer compares the
    /// arrays element by element, so a fresh array with equal contents counts as unchanged.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string[]> Designers {
      get {
        return Fabulous.Eto.AboutDialogModule.Designers;
      }
    }
    
    /// <summary>
    /// Binding for the designers list; DesignersUpdater resolves the target property by this
    /// binding's Property name when the value is removed.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string[]> DesignersBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.DesignersBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string DesignersKey {
      get {
        return Fabulous.Eto.AboutDialogModule.DesignersKey;
      }
    }
    
    /// <summary>
    /// Developers list definition, typed string[] like Designers and Documenters, so the same
    /// structural comparison and reset rules apply.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string[]> Developers {
      get {
        return Fabulous.Eto.AboutDialogModule.Developers;
      }
    }
    
    /// <summary>
    /// Binding consulted by DevelopersUpdater for both the write path and the reset path.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string[]> DevelopersBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.DevelopersBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string DevelopersKey {
      get {
        return Fabulous.Eto.AboutDialogModule.DevelopersKey;
      }
    }
    
    /// <summary>
    /// Documenters list definition; its comparer and updater mirror the designers pair exactly,
    /// differing only in the binding they use.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string[]> Documenters {
      get {
        return Fabulous.Eto.AboutDialogModule.Documenters;
      }
    }
    
    /// <summary>
    /// Binding consulted by DocumentersUpdater; its Property must name a public property on the
    /// node's Target runtime type.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string[]> DocumentersBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.DocumentersBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string DocumentersKey {
      get {
        return Fabulous.Eto.AboutDialogModule.DocumentersKey;
      }
    }
    
    /// <summary>
    /// Plain string attribute for the license text, compared by ordinal string equality in
    /// LicenseComparer.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> License {
      get {
        return Fabulous.Eto.AboutDialogModule.License;
      }
    }
    
    /// <summary>
    /// Binding through which LicenseUpdater writes the license text or resets it.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string> LicenseBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.LicenseBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string LicenseKey {
      get {
        return Fabulous.Eto.AboutDialogModule.LicenseKey;
      }
    }
    
    /// <summary>
    /// Attribute definition holding an Eto.Drawing.Image. Equality for it falls to the image type's
    /// own Equals, through the generic F# equality helper in LogoComparer.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Image> Logo {
      get {
        return Fabulous.Eto.AboutDialogModule.Logo;
      }
    }
    
    /// <summary>
    /// Binding for the logo; LogoUpdater reads its Property name to find the property to reset.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Image> LogoBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.LogoBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string LogoKey {
      get {
        return Fabulous.Eto.AboutDialogModule.LogoKey;
      }
    }
    
    /// <summary>
    /// String attribute for the program description, compared ordinally by
    /// ProgramDescriptionComparer.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> ProgramDescription {
      get {
        return Fabulous.Eto.AboutDialogModule.ProgramDescription;
      }
    }
    
    /// <summary>
    /// Binding used by ProgramDescriptionUpdater for writes and reflection resets.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string> ProgramDescriptionBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.ProgramDescriptionBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string ProgramDescriptionKey {
      get {
        return Fabulous.Eto.AboutDialogModule.ProgramDescriptionKey;
      }
    }
    
    /// <summary>
    /// String attribute for the program name, compared ordinally by ProgramNameComparer.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> ProgramName {
      get {
        return Fabulous.Eto.AboutDialogModule.ProgramName;
      }
    }
    
    /// <summary>
    /// Binding used by ProgramNameUpdater for writes and reflection resets.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string> ProgramNameBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.ProgramNameBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string ProgramNameKey {
      get {
        return Fabulous.Eto.AboutDialogModule.ProgramNameKey;
      }
    }
    
    /// <summary>
    /// String attribute for the dialog title, compared ordinally by TitleComparer.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Title {
      get {
        return Fabulous.Eto.AboutDialogModule.Title;
      }
    }
    
    /// <summary>
    /// Binding used by TitleUpdater for writes and reflection resets.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string> TitleBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.TitleBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string TitleKey {
      get {
        return Fabulous.Eto.AboutDialogModule.TitleKey;
      }
    }
    
    /// <summary>
    /// String attribute for the version text. It is compared as an ordinal string, so "1.0" and
    /// "1.0.0" count as Different.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Version {
      get {
        return Fabulous.Eto.AboutDialogModule.Version;
      }
    }
    
    /// <summary>
    /// Binding used by VersionUpdater for writes and reflection resets.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string> VersionBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.VersionBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string VersionKey {
      get {
        return Fabulous.Eto.AboutDialogModule.VersionKey;
      }
    }
    
    /// <summary>
    /// Attribute definition carrying a System.Uri. WebsiteComparer compares Uri values with the
    /// generic F# equality helper, which defers to Uri's own Equals.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Uri> Website {
      get {
        return Fabulous.Eto.AboutDialogModule.Website;
      }
    }
    
    /// <summary>
    /// Binding through which WebsiteUpdater assigns the Uri or resets the property.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<Uri> WebsiteBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.WebsiteBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string WebsiteKey {
      get {
        return Fabulous.Eto.AboutDialogModule.WebsiteKey;
      }
    }
    
    /// <summary>
    /// String attribute for the text shown for the website, separate from the Uri itself, so each
    /// can change without the other.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> WebsiteLabel {
      get {
        return Fabulous.Eto.AboutDialogModule.WebsiteLabel;
      }
    }
    
    /// <summary>
    /// Binding used by WebsiteLabelUpdater for writes and reflection resets.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<string> WebsiteLabelBinding {
      get {
        return Fabulous.Eto.AboutDialogModule.WebsiteLabelBinding;
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string WebsiteLabelKey {
      get {
        return Fabulous.Eto.AboutDialogModule.WebsiteLabelKey;
      }
    }

    /// <summary>
    /// Stateless two-argument closure deriving from OptimizedClosures, so both strings arrive in
    /// one Invoke call rather than through curried application.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class CopyrightComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal CopyrightComparer() {
      }
      /// <summary>
      /// The static string.Equals is ordinal and case-sensitive and accepts nulls. (null, null)
      /// gives Identical, ("a", null) gives Different, and ("Foo", "foo") gives Different.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string a, string b) {
        if (string.Equals(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Single shared instance; the class holds no fields, so reusing it across every comparison
      /// is sufficient.
      /// </summary>
      internal static readonly CopyrightComparer Instance = new CopyrightComparer();
    }

    /// <summary>
    /// Three-argument closure taking the previous value, the new value and the view node, and
    /// returning F# unit.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class CopyrightUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal CopyrightUpdater() {
      }
      /// <summary>
      /// The two values are FSharpValueOption, so "no value" is its own case, distinct from a
      /// present value that happens to be null.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
        // The node's Target is the object the binding's property lives on. Every later reflection
        // call uses its runtime type, not a static type.
        object target1 = node.Target;
        // A None new value means the attribute no longer has a value, so the property is reset
        // instead of being written through the binding.
        if (newValueOpt.IsNone) {
          // The target's runtime type must expose exactly one public property with the binding's
          // Property name. GetProperty returns null when none exists and throws
          // AmbiguousMatchException when the name matches more than one.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.CopyrightBinding.Property);
          // The System.ComponentModel DefaultValueAttribute is looked for, inherited declarations
          // included.
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          // Only the first DefaultValueAttribute found is used, and its Value must be assignable
          // to the property type, or SetValue throws ArgumentException.
          if ((defaults1.Length > 0)) {
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // With no declared default, a value-type property gets a freshly created instance,
            // which is its zeroed default: 0 for an int, false for a bool.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // The present value goes through the binding's SetValue rather than the reflected
          // PropertyInfo. A present null string is therefore still written as null.
          AboutDialog.CopyrightBinding.SetValue(target1, newValueOpt.Value);
        }
        // F# represents the unit value as null at runtime, so returning null completes the
        // unit-typed closure.
        return null;
      }
      /// <summary>
      /// Shared singleton of the stateless updater, used in place of creating a new closure for
      /// each update.
      /// </summary>
      internal static readonly CopyrightUpdater Instance = new CopyrightUpdater();
    }

    /// <summary>
    /// Comparer for string arrays built on F# generic equality, which compares arrays by length and
    /// then element by element rather than by reference.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class DesignersComparer : OptimizedClosures.FSharpFunc<string[], string[], ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal DesignersComparer() {
      }
      /// <summary>
      /// Given a = ["Ann", "Bo"] and b = a new array with the same two strings, the result is
      /// Identical. With b = ["Ann"], the lengths differ and the result is Different.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string[] a, string[] b) {
        // GenericEqualityIntrinsic also treats two null arrays as equal and a null against a
        // non-null array as unequal.
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Single shared comparer instance; nothing in it depends on the arrays passed.
      /// </summary>
      internal static readonly DesignersComparer Instance = new DesignersComparer();
    }

    [global::System.Serializable()]
    internal sealed class DesignersUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string[]>, FSharpValueOption<string[]>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal DesignersUpdater() {
      }
      /// <summary>
      /// Only the new value and the node decide what is written; the new array is handed to the
      /// binding as-is.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<string[]> oldValueOpt, FSharpValueOption<string[]> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.DesignersBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // A declared default on the designers property wins over the type-based fallbacks
            // below.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Reached only if the target declares the property as a value type; for an array-typed
            // property the null branch applies instead.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // An array-typed property with no declared default is reset to null, not to an empty
            // array. Code reading it afterwards must therefore handle null.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // The new array, possibly empty, is written through the binding. An empty array stays an
          // empty array, distinct from the null left by a reset.
          AboutDialog.DesignersBinding.SetValue(target1, newValueOpt.Value);
        }
        // Unit result of the closure, represented as null.
        return null;
      }
      internal static readonly DesignersUpdater Instance = new DesignersUpdater();
    }

    /// <summary>
    /// Developers comparer; identical in behaviour to DesignersComparer, using element-wise F#
    /// array equality.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class DevelopersComparer : OptimizedClosures.FSharpFunc<string[], string[], ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal DevelopersComparer() {
      }
      /// <summary>
      /// Two arrays with equal strings in the same order give Identical. The same strings in
      /// another order, such as ["B", "A"] against ["A", "B"], give Different.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string[] a, string[] b) {
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly DevelopersComparer Instance = new DevelopersComparer();
    }

    /// <summary>
    /// Updater for the developers list; on removal it resets the property by reflection, otherwise
    /// it writes the array through DevelopersBinding.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class DevelopersUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string[]>, FSharpValueOption<string[]>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal DevelopersUpdater() {
      }
      /// <summary>
      /// The reset path below depends only on property metadata, never on the value being removed.
      /// </summary>
      public override Unit Invoke(FSharpValueOption<string[]> oldValueOpt, FSharpValueOption<string[]> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // Precondition: DevelopersBinding.Property must name exactly one public property on the
          // target's runtime type, or this lookup yields null or throws.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.DevelopersBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // The declared default, if any, is assigned boxed as it is stored on the attribute.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Value-type fallback: Activator creates the zeroed instance of the property's type.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // Reference-type fallback: the property is cleared to null.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // Normal path: the new developers array is assigned through the binding.
          AboutDialog.DevelopersBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      internal static readonly DevelopersUpdater Instance = new DevelopersUpdater();
    }

    /// <summary>
    /// Documenters comparer, again using element-wise F# equality for string arrays.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class DocumentersComparer : OptimizedClosures.FSharpFunc<string[], string[], ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal DocumentersComparer() {
      }
      /// <summary>
      /// Example: comparing null with an empty array yields Different, because only one side is
      /// null.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string[] a, string[] b) {
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly DocumentersComparer Instance = new DocumentersComparer();
    }

    /// <summary>
    /// Updater for the documenters list, following the same three-way reset order: declared
    /// default, then zeroed value type, then null.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class DocumentersUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string[]>, FSharpValueOption<string[]>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal DocumentersUpdater() {
      }
      public override Unit Invoke(FSharpValueOption<string[]> oldValueOpt, FSharpValueOption<string[]> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // The property lookup runs again on every reset; no PropertyInfo is cached between
          // calls.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.DocumentersBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // The declared default takes priority even over the type-based reset.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Value-type branch, reached only if the reflected property type is a struct.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // The property is set to null when it is a reference type with no declared default.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // A present value is written through DocumentersBinding.
          AboutDialog.DocumentersBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      internal static readonly DocumentersUpdater Instance = new DocumentersUpdater();
    }

    /// <summary>
    /// License comparer using ordinal, case-sensitive string equality; trailing whitespace or
    /// differing line endings make two license texts Different.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class LicenseComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal LicenseComparer() {
      }
      /// <summary>
      /// Returns Identical only when both strings are null or both have identical characters.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string a, string b) {
        if (string.Equals(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly LicenseComparer Instance = new LicenseComparer();
    }

    /// <summary>
    /// Updater for the license text, with the same reset-or-write steps as the other string
    /// updaters.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class LicenseUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal LicenseUpdater() {
      }
      public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // The license property is looked up by name on the runtime type, so a subclass's public
          // property of that name is the one found.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.LicenseBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // The declared default for the license property is applied when present.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Zeroed value for a struct-typed property.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // Null for a reference-typed property without a declared default.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // A present license string is written through LicenseBinding.
          AboutDialog.LicenseBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      internal static readonly LicenseUpdater Instance = new LicenseUpdater();
    }

    /// <summary>
    /// Comparer for images. GenericEqualityIntrinsic has no array or structural case for them, so
    /// it falls to the image type's own Equals after the null checks.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class LogoComparer : OptimizedClosures.FSharpFunc<global::Eto.Drawing.Image, global::Eto.Drawing.Image, ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal LogoComparer() {
      }
      /// <summary>
      /// Two null images give Identical; a null and a non-null image give Different.
      /// </summary>
      public override ScalarAttributeComparison Invoke(global::Eto.Drawing.Image a, global::Eto.Drawing.Image b) {
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly LogoComparer Instance = new LogoComparer();
    }

    /// <summary>
    /// Updater for the logo image, applying or resetting it on the node's Target.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class LogoUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.Image>, FSharpValueOption<global::Eto.Drawing.Image>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal LogoUpdater() {
      }
      public override Unit Invoke(FSharpValueOption<global::Eto.Drawing.Image> oldValueOpt, FSharpValueOption<global::Eto.Drawing.Image> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // The logo property is found by the name held in LogoBinding.Property.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.LogoBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // A declared default for the logo property is applied as stored on the attribute.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Value-type fallback, reached only for a struct-typed property.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // A reference-typed logo property with no declared default ends up null, leaving no
            // image set.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // A present image is assigned through LogoBinding; the same Image object is passed on,
          // not a copy made here.
          AboutDialog.LogoBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      internal static readonly LogoUpdater Instance = new LogoUpdater();
    }

    /// <summary>
    /// Ordinal string comparer for the program description.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class ProgramDescriptionComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ProgramDescriptionComparer() {
      }
      /// <summary>
      /// Example: "Tool" against "Tool " gives Different because of the trailing space.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string a, string b) {
        if (string.Equals(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly ProgramDescriptionComparer Instance = new ProgramDescriptionComparer();
    }

    /// <summary>
    /// Updater for the program description, with the same three-way reset when no value is present.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class ProgramDescriptionUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ProgramDescriptionUpdater() {
      }
      public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // The property is resolved by ProgramDescriptionBinding.Property on the target's runtime
          // type.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.ProgramDescriptionBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // The declared default is used when present.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Zeroed value-type instance as the fallback for a struct property.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // Null for a reference property without a declared default.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // A present description is written through its binding.
          AboutDialog.ProgramDescriptionBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      internal static readonly ProgramDescriptionUpdater Instance = new ProgramDescriptionUpdater();
    }

    /// <summary>
    /// Ordinal string comparer for the program name.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class ProgramNameComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ProgramNameComparer() {
      }
      /// <summary>
      /// Only exact, case-sensitive matches, or two nulls, count as Identical.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string a, string b) {
        if (string.Equals(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly ProgramNameComparer Instance = new ProgramNameComparer();
    }

    /// <summary>
    /// Updater for the program name.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class ProgramNameUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ProgramNameUpdater() {
      }
      public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // The property is resolved by ProgramNameBinding.Property; the lookup must find exactly
          // one public property.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.ProgramNameBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // The declared default wins when present.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Zeroed value-type fallback.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // Null fallback for reference types.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // A present program name is written through its binding.
          AboutDialog.ProgramNameBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      internal static readonly ProgramNameUpdater Instance = new ProgramNameUpdater();
    }

    /// <summary>
    /// Ordinal string comparer for the dialog title.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class TitleComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal TitleComparer() {
      }
      /// <summary>
      /// Example: "About" against "about" gives Different, since the comparison is case-sensitive.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string a, string b) {
        if (string.Equals(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly TitleComparer Instance = new TitleComparer();
    }

    /// <summary>
    /// Updater for the dialog title.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class TitleUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal TitleUpdater() {
      }
      public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // The property is resolved by TitleBinding.Property on the target's runtime type.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.TitleBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // The declared default is applied when present.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Zeroed value-type fallback.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // Null fallback, which clears the title when no default is declared.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // A present title is written through TitleBinding.
          AboutDialog.TitleBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      internal static readonly TitleUpdater Instance = new TitleUpdater();
    }

    /// <summary>
    /// Ordinal string comparer for the version text.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class VersionComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal VersionComparer() {
      }
      /// <summary>
      /// No version parsing happens here: "2.0" and "2.00" are Different strings.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string a, string b) {
        if (string.Equals(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly VersionComparer Instance = new VersionComparer();
    }

    /// <summary>
    /// Updater for the version text.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class VersionUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal VersionUpdater() {
      }
      public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // The property is resolved by VersionBinding.Property.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.VersionBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // The declared default is applied when present.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Zeroed value-type fallback.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // Null fallback for reference types.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // A present version string is written through VersionBinding.
          AboutDialog.VersionBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      internal static readonly VersionUpdater Instance = new VersionUpdater();
    }

    /// <summary>
    /// Uri comparer built on F# generic equality, which reaches Uri's own Equals override for two
    /// non-null values.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class WebsiteComparer : OptimizedClosures.FSharpFunc<Uri, Uri, ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal WebsiteComparer() {
      }
      /// <summary>
      /// Two null Uris give Identical; a null against a non-null Uri gives Different.
      /// </summary>
      public override ScalarAttributeComparison Invoke(Uri a, Uri b) {
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly WebsiteComparer Instance = new WebsiteComparer();
    }

    /// <summary>
    /// Updater for the website Uri.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class WebsiteUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<Uri>, FSharpValueOption<Uri>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal WebsiteUpdater() {
      }
      public override Unit Invoke(FSharpValueOption<Uri> oldValueOpt, FSharpValueOption<Uri> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // The property is resolved by WebsiteBinding.Property on the target's runtime type.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.WebsiteBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // The declared default is applied when present; it must be assignable to the
            // property's type.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Zeroed value-type fallback.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // Null fallback, leaving no Uri set.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // A present Uri is assigned through WebsiteBinding.
          AboutDialog.WebsiteBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      internal static readonly WebsiteUpdater Instance = new WebsiteUpdater();
    }

    /// <summary>
    /// Ordinal string comparer for the website label text.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class WebsiteLabelComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal WebsiteLabelComparer() {
      }
      /// <summary>
      /// Returns Identical for two nulls or two equal strings, and Different otherwise.
      /// </summary>
      public override ScalarAttributeComparison Invoke(string a, string b) {
        if (string.Equals(a, b)) {
          return ScalarAttributeComparison.Identical;
        }
        else {
          return ScalarAttributeComparison.Different;
        }
      }
      /// <summary>
      /// Shared stateless instance.
      /// </summary>
      internal static readonly WebsiteLabelComparer Instance = new WebsiteLabelComparer();
    }

    /// <summary>
    /// Updater for the website label, independent of the Uri updater above.
    /// </summary>
    [global::System.Serializable()]
    internal sealed class WebsiteLabelUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit> {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal WebsiteLabelUpdater() {
      }
      public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
        object target1 = node.Target;
        if (newValueOpt.IsNone) {
          // The property is resolved by WebsiteLabelBinding.Property.
          global::System.Reflection.PropertyInfo copySource1 = target1.GetType().GetProperty(AboutDialog.WebsiteLabelBinding.Property);
          object[] defaults1 = global::System.Attribute.GetCustomAttributes(((global::System.Reflection.MemberInfo)(copySource1)), typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          if ((defaults1.Length > 0)) {
            // The declared default is applied when present.
            copySource1.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)defaults1[0]).Value);
          }
          else if (copySource1.PropertyType.IsValueType) {
            // Zeroed value-type fallback.
            copySource1.SetValue(target1, Activator.CreateInstance(copySource1.PropertyType));
          }
          else {
            // Null fallback for reference types.
            copySource1.SetValue(target1, default(object));
          }
        }
        else {
          // A present label is written through WebsiteLabelBinding.
          AboutDialog.WebsiteLabelBinding.SetValue(target1, newValueOpt.Value);
        }
        return null;
      }
      /// <summary>
      /// Shared singleton, like every other closure in this module.
      /// </summary>
      internal static readonly WebsiteLabelUpdater Instance = new WebsiteLabelUpdater();
    }
  }
}
