/*
 * Defines the Fabulous attributes for an Eto themed collection editor: two scalar attributes (a
 * data-store sequence and an element Type) and one widget attribute for extra content. Each scalar
 * pairs a comparer closure with an updater closure. The comparer reports Identical or Different
 * using F# generic equality. The updater writes a present value through an Eto PropertyBinding.
 * When the value is absent, the updater resets the target property by reflection to its
 * DefaultValueAttribute value, to null, or to a default struct instance. The extra-content updater
 * builds the child view from its widget definition before storing it, and the diff applier later
 * finds that child's view node through the tree context to pass diffs down.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Eto.Forms;
using Fabulous;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class ThemedCollectionEditor
  {
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static int WidgetKey
        => e.edz.kvk;

    /// <summary>
    /// The binding is built first so that its Property name serves two roles: it names the target
    /// property the updater writes, and it is the name the scalar is registered under. The comparer
    /// is a shared singleton, while the updater captures this particular binding. The returned
    /// definition holds only the key that registerScalar hands back.
    /// </summary>
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>> DataStore<a>()
    {
      global::Eto.Forms.PropertyBinding<IEnumerable<object>> bindableProperty = new global::Eto.Forms.PropertyBinding<IEnumerable<object>>(nameof (DataStore), true);
      string property = bindableProperty.Property;
      var attrData = ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>>.CreateAttributeData(ThemedCollectionEditor.CompareDataStore.Instance, new ThemedCollectionEditor.UpdateDataStore(bindableProperty));
      var attributeKey = AttributeDefinitionStore.registerScalar(attrData, property);
      return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>>(attributeKey);
    }

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Type> ElementType
        => e.edz.kvl;

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<Type> ElementTypeBinding
        => e.edz.kvm;

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string ElementTypeName
        => e.edz.kvn;

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static WidgetAttributeDefinitions.WidgetAttributeDefinition ExtraContent
        => e.edz.kvo;

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<object> ExtraContentBinding
        => e.edz.kvp;

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string ExtraContentName
        => e.edz.kvq;

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> ExtraContentDiffApplier
        => e.edz.kvr;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal static FSharpFunc<a, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> ExtraContentUpdater<a>()
    {
      // Returns the single cached UpdateExtraContent instance for a, cast to its curried form so
      // callers can apply it one argument at a time. The OptimizedClosures base class supplies the
      // currying.
      return (FSharpFunc<a, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>>) ThemedCollectionEditor.UpdateExtraContent<a>.Instance;
    }

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> ExtraContentWidgetUpdater
        => e.edz.kvs;

    /// <summary>
    /// Uses F# generic equality. Arrays are compared element by element, while other collections
    /// fall back to their own Equals. For example, the same List&lt;object&gt; instance passed
    /// twice gives Identical, but a new list with the same items gives Different.
    /// </summary>
    [Serializable]
    internal sealed class CompareDataStore : OptimizedClosures.FSharpFunc<IEnumerable<object>, IEnumerable<object>, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal CompareDataStore()
      {
      }

      public override ScalarAttributeComparison Invoke(
        IEnumerable<object> a,
        IEnumerable<object> b)
      {
        return !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<IEnumerable<object>>(a, b) ? ScalarAttributeComparison.Different : ScalarAttributeComparison.Identical;
      }

      /// <summary>
      /// The comparer holds no state, so one shared instance serves every registration.
      /// </summary>
      internal static readonly ThemedCollectionEditor.CompareDataStore Instance = new ThemedCollectionEditor.CompareDataStore();
    }

    /// <summary>
    /// Updater for the data-store scalar. Unlike the element-type updater, it carries its binding
    /// in a field that DataStore sets once, rather than reading a static binding.
    /// </summary>
    [Serializable]
    internal sealed class UpdateDataStore : OptimizedClosures.FSharpFunc<FSharpValueOption<IEnumerable<object>>, FSharpValueOption<IEnumerable<object>>, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Eto.Forms.PropertyBinding<IEnumerable<object>> bindableProperty;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal UpdateDataStore(global::Eto.Forms.PropertyBinding<IEnumerable<object>> bindableProperty)
      {
        this.bindableProperty = bindableProperty;
      }

      public override Unit Invoke(
        FSharpValueOption<IEnumerable<object>> oldValueOpt,
        FSharpValueOption<IEnumerable<object>> newValueOpt,
        IViewNode node)
      {
        object target = node.Target;
        // Tag 1 is ValueSome, so the value goes through the binding. Any other tag is ValueNone,
        // meaning the attribute was removed, so the property is reset instead of keeping its last
        // value.
        switch (newValueOpt.Tag)
        {
          case 1:
            ((global::Eto.Forms.IndirectBinding<IEnumerable<object>>) this.bindableProperty).SetValue(target, newValueOpt.Value);
            break;
          default:
            // The reset path looks up the property on the target's runtime type by the binding's
            // name. Inherited DefaultValueAttribute declarations count, because the inherit flag
            // is true.
            PropertyInfo property = target.GetType().GetProperty(this.bindableProperty.Property);
            object[] customAttributes = Attribute.GetCustomAttributes(((MemberInfo) property), typeof(System.ComponentModel.DefaultValueAttribute), true);
            // If several DefaultValueAttribute entries are returned, only the first one's value is
            // applied.
            if (customAttributes.Length != 0)
            {
              property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
              break;
            }
            // Without a declared default, a reference-typed property such as IEnumerable<object>
            // is set to null. A value-typed property gets Activator.CreateInstance, for example 0
            // for an int or false for a bool.
            property.SetValue(target, !property.PropertyType.IsValueType ? (object) null : Activator.CreateInstance(property.PropertyType));
            break;
        }
        // F# unit is represented as null, so this is the normal return.
        return (Unit) null;
      }
    }

    /// <summary>
    /// Applies the same equality rule to Type objects, so passing typeof(string) as both old and
    /// new values yields Identical.
    /// </summary>
    [Serializable]
    internal sealed class CompareElementType : OptimizedClosures.FSharpFunc<Type, Type, ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal CompareElementType()
      {
      }

      public override ScalarAttributeComparison Invoke(Type a, Type b)
      {
        return !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(a, b) ? ScalarAttributeComparison.Different : ScalarAttributeComparison.Identical;
      }

      internal static readonly ThemedCollectionEditor.CompareElementType Instance = new ThemedCollectionEditor.CompareElementType();
    }

    /// <summary>
    /// Writes through the static ElementTypeBinding rather than a captured field, so it needs no
    /// constructor argument and can be a singleton. Its ValueNone branch follows the same
    /// default-reset order as the data-store updater.
    /// </summary>
    [Serializable]
    internal sealed class UpdateElementType : 
      OptimizedClosures.FSharpFunc<FSharpValueOption<Type>, FSharpValueOption<Type>, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal UpdateElementType()
      {
      }

      public override Unit Invoke(
        FSharpValueOption<Type> oldValueOpt,
        FSharpValueOption<Type> newValueOpt,
        IViewNode node)
      {
        object target = node.Target;
        switch (newValueOpt.Tag)
        {
          case 1:
            ((global::Eto.Forms.IndirectBinding<Type>) ThemedCollectionEditor.ElementTypeBinding).SetValue(target, newValueOpt.Value);
            break;
          default:
            PropertyInfo property = target.GetType().GetProperty(ThemedCollectionEditor.ElementTypeBinding.Property);
            object[] customAttributes = Attribute.GetCustomAttributes(((MemberInfo) property), typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (customAttributes.Length != 0)
            {
              property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
              break;
            }
            property.SetValue(target, !property.PropertyType.IsValueType ? (object) null : Activator.CreateInstance(property.PropertyType));
            break;
        }
        return (Unit) null;
      }

      internal static readonly ThemedCollectionEditor.UpdateElementType Instance = new ThemedCollectionEditor.UpdateElementType();
    }

    /// <summary>
    /// Forwards a diff to the extra-content child. It reads the child object currently stored on
    /// the target through the binding, asks the tree context for that object's view node, and
    /// applies the diff there. It therefore relies on UpdateExtraContent having stored the created
    /// view object in that property.
    /// </summary>
    [Serializable]
    internal sealed class ApplyExtraContentDiff : OptimizedClosures.FSharpFunc<WidgetDiff, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal ApplyExtraContentDiff()
      {
      }

      public override Unit Invoke(WidgetDiff diff, IViewNode node)
      {
        object obj = ((global::Eto.Forms.IndirectBinding<object>) ThemedCollectionEditor.ExtraContentBinding).GetValue(node.Target);
        ViewTreeContext treeContext = node.TreeContext;
        treeContext.GetViewNode.Invoke(obj).ApplyDiff(ref diff);
        return (Unit) null;
      }

      internal static readonly ThemedCollectionEditor.ApplyExtraContentDiff Instance = new ThemedCollectionEditor.ApplyExtraContentDiff();
    }

    /// <summary>
    /// The old value is ignored; only the new widget decides what is stored.
    /// </summary>
    [Serializable]
    internal sealed class UpdateExtraContent<a> : OptimizedClosures.FSharpFunc<a, FSharpValueOption<global::Fabulous.Widget>, IViewNode, Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal UpdateExtraContent()
      {
      }

      public override Unit Invoke(
        a oldValue,
        FSharpValueOption<global::Fabulous.Widget> newValueOpt,
        IViewNode node)
      {
        // view stays null when no widget is given, which sends control to the reflection reset
        // below.
        object view = null;
        if (newValueOpt.IsSome)
        {
          global::Fabulous.Widget widget = newValueOpt.Value;
          // The widget's key selects its registered definition. CreateView builds the child with
          // this node passed as its parent (ValueSome node), so the child joins the same view
          // tree. Only the created view object in Item2 is kept; the view node in Item1 is not
          // stored here.
          WidgetDefinition definition = WidgetDefinitionStore.get(widget.Key);
          ValueTuple<IViewNode, object> tuple = definition.CreateView.Invoke(new Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
          view = tuple.Item2;
        }
        object target = node.Target;
        // A non-null view is stored through the binding and the method returns early. A null view,
        // whether from a missing widget or from CreateView, falls through to the reset.
        if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(view, null))
        {
          ((global::Eto.Forms.IndirectBinding<object>) ThemedCollectionEditor.ExtraContentBinding).SetValue(target, view);
          return (Unit) null;
        }
        // Same reset order as the scalar updaters: the DefaultValueAttribute value first, then
        // null for reference types or a default instance for value types.
        PropertyInfo property = target.GetType().GetProperty(ThemedCollectionEditor.ExtraContentBinding.Property);
        object[] customAttributes = Attribute.GetCustomAttributes(((MemberInfo) property), typeof(System.ComponentModel.DefaultValueAttribute), true);
        if (customAttributes.Length != 0)
        {
          property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
          return (Unit) null;
        }
        property.SetValue(target, !property.PropertyType.IsValueType ? (object) null : Activator.CreateInstance(property.PropertyType));
        return (Unit) null;
      }

      internal static readonly ThemedCollectionEditor.UpdateExtraContent<a> Instance = new ThemedCollectionEditor.UpdateExtraContent<a>();
    }
  }
}
