/*
 * Builds MenuBar widgets from optional arguments. Each optional argument is turned into a function
 * over a stack list of scalar attributes: an adding function when the argument is given, or an
 * identity function when it is omitted, so omitted arguments add nothing. The resulting list goes
 * into a CollectionBuilder keyed by MenuBar.WidgetKey, whose children target MenuBar.Items.
 */
using Eto.Forms;
using Fabulous;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using StackAllocatedCollections.StackList;
using StackAllocatedCollections;
namespace Fabulous.Eto
{
  [global::Microsoft.FSharp.Core.AutoOpen]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class MenuBarBuilders
  {
    /// <summary>
    /// Trim is applied first and includeSystemItems second. For example, trim = Some true with
    /// includeSystemItems omitted yields one attribute: the Trim key with payload 1 and no boxed
    /// value.
    /// </summary>
    public static CollectionBuilder<msg, IMenuBar, IControl> MenuBar<msg>([global::Microsoft.FSharp.Core.OptionalArgument] FSharpOption<bool> trim, [global::Microsoft.FSharp.Core.OptionalArgument] FSharpOption<global::Eto.Forms.MenuBarSystemItems> includeSystemItems)
    {
      int widgetKey = global::Fabulous.Eto.MenuBar.WidgetKey;
      global::StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> empty = global::StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>.empty();
      // OptionModule.Map partially applies AddTrim to the bool, giving a list-to-list function,
      // and DefaultValue falls back to TrimIdentity when trim is None. The chosen function then
      // runs on the empty list.
      global::StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> scalars = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(global::Fabulous.Eto.MenuBarBuilders.TrimIdentity.Instance, OptionModule.Map<bool, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(global::Fabulous.Eto.MenuBarBuilders.AddTrim.Instance, trim)).Invoke(empty);
      // Same pattern for includeSystemItems, applied to the list produced by the Trim step.
      return new CollectionBuilder<msg, IMenuBar, IControl>(widgetKey, OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(global::Fabulous.Eto.MenuBarBuilders.IncludeSystemItemsIdentity.Instance, OptionModule.Map<global::Eto.Forms.MenuBarSystemItems, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(global::Fabulous.Eto.MenuBarBuilders.AddIncludeSystemItems.Instance, includeSystemItems)).Invoke(scalars), global::Fabulous.Eto.MenuBar.Items);
    }
    [global::System.Serializable]
    internal sealed class TrimIdentity : global::Microsoft.FSharp.Core.FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal TrimIdentity()
      {
      }
      public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
      {
        return x;
      }
      internal static readonly global::Fabulous.Eto.MenuBarBuilders.TrimIdentity Instance = new global::Fabulous.Eto.MenuBarBuilders.TrimIdentity();
    }
    [global::System.Serializable]
    internal sealed class AddTrim : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<bool, global::StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>, global::StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal AddTrim()
      {
      }
      public override global::StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> Invoke(bool param, global::StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute> stackList)
      {
        ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> trim = global::Fabulous.Eto.MenuBar.Trim;
        int key = trim.Key;
        ulong payload;
        
        if (param)
        {
          payload = 1UL;
        }
        else
        {
          payload = 0UL;
        }
        // add receives the list by reference, and the returned list is what the builder carries
        // forward.
        return global::StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>.add(ref stackList, new global::Fabulous.ScalarAttribute(key, null, payload));
      }
      internal static readonly global::Fabulous.Eto.MenuBarBuilders.AddTrim Instance = new global::Fabulous.Eto.MenuBarBuilders.AddTrim();
    }
    [global::System.Serializable]
    internal sealed class IncludeSystemItemsIdentity : global::Microsoft.FSharp.Core.FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal IncludeSystemItemsIdentity()
      {
      }
      public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
      {
        return x;
      }
      internal static readonly global::Fabulous.Eto.MenuBarBuilders.IncludeSystemItemsIdentity Instance = new global::Fabulous.Eto.MenuBarBuilders.IncludeSystemItemsIdentity();
    }
    [global::System.Serializable]
    internal sealed class AddIncludeSystemItems : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Forms.MenuBarSystemItems, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal AddIncludeSystemItems()
      {
      }
      public override StackList<ScalarAttribute> Invoke(global::Eto.Forms.MenuBarSystemItems param, StackList<ScalarAttribute> stackList)
      {
        ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.MenuBarSystemItems> includeSystemItems = global::Fabulous.Eto.MenuBar.IncludeSystemItems;
        return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(includeSystemItems.Key, param, 0UL));
      }
      internal static readonly global::Fabulous.Eto.MenuBarBuilders.AddIncludeSystemItems Instance = new global::Fabulous.Eto.MenuBarBuilders.AddIncludeSystemItems();
    }
  }
}
