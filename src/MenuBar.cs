/*
 * Defines the attribute definitions for an Eto MenuBar widget and the closures that move attribute
 * changes onto the native control. Scalar update nodes decode the incoming value and write it
 * through a PropertyBinding. When an attribute is removed, they use reflection to reset the
 * property to its DefaultValueAttribute value or to the type default. The QuitItem and AboutItem
 * closures either build a fresh child view through WidgetDefinitionStore and assign it, or forward
 * a diff to the child already on the control. The collection getters expose the MenuBar's Items,
 * ApplicationItems and HelpItems lists. Every closure class is stateless and is reached through
 * its static Instance.
 */
using Eto.Forms;
using Fabulous;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using StackAllocatedCollections.StackList;
using StackAllocatedCollections;
using System.Collections.ObjectModel;
using System.Reflection;
namespace Fabulous.Eto
{
  /// <summary>
  /// Each property below only returns a member of e.edz. The public ones are what MenuBarBuilders
  /// and widget code reference, and the internal bindings, names and closures feed the nested
  /// update classes further down.
  /// </summary>
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class MenuBar
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static int WidgetKey
    {
      get
      {
        return e.edz.lkj;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Trim
    {
      get
      {
        return e.edz.lkk;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<bool> Trim_PropertyBinding
    {
      get
      {
        return e.edz.lkl;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string Trim_PropertyName
    {
      get
      {
        return e.edz.lkm;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.MenuBarSystemItems> IncludeSystemItems
    {
      get
      {
        return e.edz.lkn;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<global::Eto.Forms.MenuBarSystemItems> IncludeSystemItems_PropertyBinding
    {
      get
      {
        return e.edz.lko;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string IncludeSystemItems_PropertyName
    {
      get
      {
        return e.edz.lkp;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Items
    {
      get
      {
        return e.edz.lkq;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.WidgetAttributeDefinitions.WidgetAttributeDefinition QuitItem
    {
      get
      {
        return e.edz.lkr;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<object> QuitItem_PropertyBinding
    {
      get
      {
        return e.edz.lks;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string QuitItem_PropertyName
    {
      get
      {
        return e.edz.lkt;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.WidgetDiff, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>> QuitItem_ApplyDiff
    {
      get
      {
        return e.edz.lku;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>>> QuitItem_UpdateWidget<T>()
    {
      return global::Fabulous.Eto.MenuBar.QuitItemUpdateNode<T>.Instance;
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>>> QuitItem_ManageItem
    {
      get
      {
        return e.edz.lkv;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.WidgetAttributeDefinitions.WidgetAttributeDefinition AboutItem
    {
      get
      {
        return e.edz.lkw;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Eto.Forms.PropertyBinding<object> AboutItem_PropertyBinding
    {
      get
      {
        return e.edz.lkx;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static string AboutItem_PropertyName
    {
      get
      {
        return e.edz.lky;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.WidgetDiff, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>> AboutItem_ApplyDiff
    {
      get
      {
        return e.edz.lkz;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>>> AboutItem_UpdateWidget<T>()
    {
      return global::Fabulous.Eto.MenuBar.AboutItemUpdateNode<T>.Instance;
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Microsoft.FSharp.Core.FSharpFunc<global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>>> AboutItem_ManageItem
    {
      get
      {
        return e.edz.lla;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition ApplicationItems
    {
      get
      {
        return e.edz.llb;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static global::Fabulous.WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition HelpItems
    {
      get
      {
        return e.edz.llc;
      }
    }
    [global::System.Serializable]
    internal sealed class TrimUpdateNode : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Microsoft.FSharp.Core.FSharpValueOption<ulong>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal TrimUpdateNode()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<ulong> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<ulong> newValueOpt, global::Fabulous.IViewNode node)
      {
        global::Microsoft.FSharp.Core.FSharpValueOption<bool> converted;
        // Decoding is exact: only a payload of 1 becomes true. Any other value, including 0,
        // becomes false.
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<ulong>.Tags.ValueSome)
        {
          ulong encoded = newValueOpt.Value;
          converted = global::Microsoft.FSharp.Core.FSharpValueOption<bool>.NewValueSome(encoded == 1UL);
        }
        else
        {
          converted = global::Microsoft.FSharp.Core.FSharpValueOption<bool>.ValueNone;
        }
        object target = node.Target;
        
        // ValueNone means the attribute was removed. The property is reset instead of keeping its
        // last value.
        if (converted.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<bool>.Tags.ValueNone)
        {
          // The property is looked up by name on the target's runtime type each time a reset
          // happens. If no property matches, GetProperty returns null and the following calls
          // fail.
          PropertyInfo property = target.GetType().GetProperty(global::Fabulous.Eto.MenuBar.Trim_PropertyBinding.Property);
          object[] customAttributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          // A DefaultValueAttribute on the property, including one found through inheritance,
          // takes priority over the type default.
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
            return (global::Microsoft.FSharp.Core.Unit)null;
          }
          // With no DefaultValueAttribute, a value type gets its zero value (false for bool) and a
          // reference type gets null.
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : (object)null);
          return (global::Microsoft.FSharp.Core.Unit)null;
        }
        // Normal path: the decoded bool goes straight through the binding.
        global::Fabulous.Eto.MenuBar.Trim_PropertyBinding.SetValue(target, converted.Value);
        return (global::Microsoft.FSharp.Core.Unit)null;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.TrimUpdateNode Instance = new global::Fabulous.Eto.MenuBar.TrimUpdateNode();
    }
    [global::System.Serializable]
    internal sealed class IncludeSystemItemsCompare : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Forms.MenuBarSystemItems, global::Eto.Forms.MenuBarSystemItems, global::Fabulous.ScalarAttributeComparison>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal IncludeSystemItemsCompare()
      {
      }
      public override global::Fabulous.ScalarAttributeComparison Invoke(global::Eto.Forms.MenuBarSystemItems a, global::Eto.Forms.MenuBarSystemItems b)
      {
        return a == b ? global::Fabulous.ScalarAttributeComparison.Identical : global::Fabulous.ScalarAttributeComparison.Different;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.IncludeSystemItemsCompare Instance = new global::Fabulous.Eto.MenuBar.IncludeSystemItemsCompare();
    }
    [global::System.Serializable]
    internal sealed class IncludeSystemItemsUpdateNode : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.MenuBarSystemItems>, global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.MenuBarSystemItems>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal IncludeSystemItemsUpdateNode()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.MenuBarSystemItems> oldValueOpt, global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.MenuBarSystemItems> newValueOpt, global::Fabulous.IViewNode node)
      {
        object target = node.Target;
        
        // On removal, the reset follows the same order as Trim: DefaultValueAttribute first, then
        // the zero value of the enum type.
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<global::Eto.Forms.MenuBarSystemItems>.Tags.ValueNone)
        {
          PropertyInfo property = target.GetType().GetProperty(global::Fabulous.Eto.MenuBar.IncludeSystemItems_PropertyBinding.Property);
          object[] customAttributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
            return (global::Microsoft.FSharp.Core.Unit)null;
          }
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : (object)null);
          return (global::Microsoft.FSharp.Core.Unit)null;
        }
        global::Fabulous.Eto.MenuBar.IncludeSystemItems_PropertyBinding.SetValue(target, newValueOpt.Value);
        return (global::Microsoft.FSharp.Core.Unit)null;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.IncludeSystemItemsUpdateNode Instance = new global::Fabulous.Eto.MenuBar.IncludeSystemItemsUpdateNode();
    }
    [global::System.Serializable]
    internal sealed class GetItems : global::Microsoft.FSharp.Core.FSharpFunc<object, Collection<global::Eto.Forms.MenuItem>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal GetItems()
      {
      }
      public override Collection<global::Eto.Forms.MenuItem> Invoke(object t)
      {
        return ((global::Eto.Forms.MenuBar)t).Items;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.GetItems Instance = new global::Fabulous.Eto.MenuBar.GetItems();
    }
    [global::System.Serializable]
    internal sealed class QuitItemApplyDiff : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Fabulous.WidgetDiff, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal QuitItemApplyDiff()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Fabulous.WidgetDiff diff, global::Fabulous.IViewNode node)
      {
        object item = global::Fabulous.Eto.MenuBar.QuitItem_PropertyBinding.GetValue(node.Target);
        global::Fabulous.ViewTreeContext treeContext = node.TreeContext;
        // GetViewNode maps the native object back to its view node. This relies on the item
        // currently on the control having been created through this tree.
        treeContext.GetViewNode.Invoke(item).ApplyDiff(in diff);
        return (global::Microsoft.FSharp.Core.Unit)null;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.QuitItemApplyDiff Instance = new global::Fabulous.Eto.MenuBar.QuitItemApplyDiff();
    }
    [global::System.Serializable]
    internal sealed class QuitItemUpdateNode<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal QuitItemUpdateNode()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(T oldValue, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget> newValueOpt, global::Fabulous.IViewNode node)
      {
        PropertyInfo property;
        object[] customAttributes;
        // Removal resets the property through reflection, as in TrimUpdateNode.
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>.Tags.ValueNone)
        {
          object target = node.Target;
          property = target.GetType().GetProperty(global::Fabulous.Eto.MenuBar.QuitItem_PropertyBinding.Property);
          customAttributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
            return (global::Microsoft.FSharp.Core.Unit)null;
          }
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : (object)null);
          return (global::Microsoft.FSharp.Core.Unit)null;
        }
        global::Fabulous.Widget widget = newValueOpt.Value;
        // The widget key selects its definition. CreateView receives this node as parent, so the
        // new child joins the same tree context.
        global::Fabulous.WidgetDefinition definition = global::Fabulous.WidgetDefinitionStore.get(widget.Key);
        global::System.ValueTuple<global::Fabulous.IViewNode, object> created = definition.CreateView.Invoke(new global::System.Tuple<global::Fabulous.Widget, global::Fabulous.ViewTreeContext, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.IViewNode>>(widget, node.TreeContext, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.IViewNode>.NewValueSome(node)));
        // Only the native object (Item2) is kept here. The child view node in Item1 is not stored
        // by this method.
        object view = created.Item2;
        object target1 = node.Target;
        // A null view takes the reset path. A DefaultValueAttribute on the property, if present,
        // is then applied instead of assigning null directly.
        if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(view, null))
        {
          property = target1.GetType().GetProperty(global::Fabulous.Eto.MenuBar.QuitItem_PropertyBinding.Property);
          customAttributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (customAttributes.Length > 0)
          {
            property.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
            return (global::Microsoft.FSharp.Core.Unit)null;
          }
          property.SetValue(target1, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : (object)null);
          return (global::Microsoft.FSharp.Core.Unit)null;
        }
        // Non-null view: it is assigned as the new quit item through the binding.
        global::Fabulous.Eto.MenuBar.QuitItem_PropertyBinding.SetValue(target1, view);
        return (global::Microsoft.FSharp.Core.Unit)null;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.QuitItemUpdateNode<T> Instance = new global::Fabulous.Eto.MenuBar.QuitItemUpdateNode<T>();
    }
    [global::System.Serializable]
    internal sealed class AboutItemApplyDiff : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Fabulous.WidgetDiff, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal AboutItemApplyDiff()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Fabulous.WidgetDiff diff, global::Fabulous.IViewNode node)
      {
        object item = global::Fabulous.Eto.MenuBar.AboutItem_PropertyBinding.GetValue(node.Target);
        global::Fabulous.ViewTreeContext treeContext = node.TreeContext;
        treeContext.GetViewNode.Invoke(item).ApplyDiff(in diff);
        return (global::Microsoft.FSharp.Core.Unit)null;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.AboutItemApplyDiff Instance = new global::Fabulous.Eto.MenuBar.AboutItemApplyDiff();
    }
    [global::System.Serializable]
    internal sealed class AboutItemUpdateNode<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>, global::Fabulous.IViewNode, global::Microsoft.FSharp.Core.Unit>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal AboutItemUpdateNode()
      {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(T oldValue, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget> newValueOpt, global::Fabulous.IViewNode node)
      {
        PropertyInfo property;
        object[] customAttributes;
        if (newValueOpt.Tag == global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.Widget>.Tags.ValueNone)
        {
          object target = node.Target;
          property = target.GetType().GetProperty(global::Fabulous.Eto.MenuBar.AboutItem_PropertyBinding.Property);
          customAttributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
            return (global::Microsoft.FSharp.Core.Unit)null;
          }
          property.SetValue(target, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : (object)null);
          return (global::Microsoft.FSharp.Core.Unit)null;
        }
        global::Fabulous.Widget widget = newValueOpt.Value;
        global::Fabulous.WidgetDefinition definition = global::Fabulous.WidgetDefinitionStore.get(widget.Key);
        // Creates the child with this node as parent, exactly as for the quit item.
        global::System.ValueTuple<global::Fabulous.IViewNode, object> created = definition.CreateView.Invoke(new global::System.Tuple<global::Fabulous.Widget, global::Fabulous.ViewTreeContext, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.IViewNode>>(widget, node.TreeContext, global::Microsoft.FSharp.Core.FSharpValueOption<global::Fabulous.IViewNode>.NewValueSome(node)));
        object view = created.Item2;
        object target1 = node.Target;
        if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(view, null))
        {
          property = target1.GetType().GetProperty(global::Fabulous.Eto.MenuBar.AboutItem_PropertyBinding.Property);
          customAttributes = global::System.Attribute.GetCustomAttributes(property, typeof(global::System.ComponentModel.DefaultValueAttribute), true);
          
          if (customAttributes.Length > 0)
          {
            property.SetValue(target1, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
            return (global::Microsoft.FSharp.Core.Unit)null;
          }
          property.SetValue(target1, property.PropertyType.IsValueType ? global::System.Activator.CreateInstance(property.PropertyType) : (object)null);
          return (global::Microsoft.FSharp.Core.Unit)null;
        }
        global::Fabulous.Eto.MenuBar.AboutItem_PropertyBinding.SetValue(target1, view);
        return (global::Microsoft.FSharp.Core.Unit)null;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.AboutItemUpdateNode<T> Instance = new global::Fabulous.Eto.MenuBar.AboutItemUpdateNode<T>();
    }
    [global::System.Serializable]
    internal sealed class GetApplicationItems : global::Microsoft.FSharp.Core.FSharpFunc<object, Collection<global::Eto.Forms.MenuItem>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal GetApplicationItems()
      {
      }
      public override Collection<global::Eto.Forms.MenuItem> Invoke(object t)
      {
        return ((global::Eto.Forms.MenuBar)t).ApplicationItems;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.GetApplicationItems Instance = new global::Fabulous.Eto.MenuBar.GetApplicationItems();
    }
    [global::System.Serializable]
    internal sealed class GetHelpItems : global::Microsoft.FSharp.Core.FSharpFunc<object, Collection<global::Eto.Forms.MenuItem>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal GetHelpItems()
      {
      }
      public override Collection<global::Eto.Forms.MenuItem> Invoke(object t)
      {
        return ((global::Eto.Forms.MenuBar)t).HelpItems;
      }
      internal static readonly global::Fabulous.Eto.MenuBar.GetHelpItems Instance = new global::Fabulous.Eto.MenuBar.GetHelpItems();
    }
  }
}
