/*
 * Builds a declarative description of a context-menu widget. CreateContextMenu starts from an
 * empty stack-allocated attribute list and passes it through four optional steps in turn: trim,
 * opening, closed and closing. When an option is None, its step is an identity function. When an
 * option has a value, its step appends one ScalarAttribute keyed by the matching ContextMenu
 * definition. The trim flag goes into the attribute's numeric data slot, while each event handler
 * is wrapped so its message comes back typed as object. The finished list is handed to a
 * CollectionBuilder together with ContextMenu.WidgetKey and ContextMenu.Items.
 */
using System;
using Microsoft.FSharp.Core;
using StackAllocatedCollections.StackList;
using EtoContextMenu = Eto.Forms.ContextMenu;
namespace Fabulous.Eto;

[AutoOpen]
[CompilationMapping(SourceConstructFlags.Module)]
public static class ContextMenuBuilders
{
  /// <summary>
  /// Each omitted argument leaves the list unchanged. For example, passing only trim = true and
  /// onClosing yields a two-entry list holding the trim attribute followed by the closing
  /// attribute.
  /// </summary>
  public static CollectionBuilder<msg, IContextMenu, IControl> CreateContextMenu<msg>([OptionalArgument] FSharpOption<bool> trim, [OptionalArgument] FSharpOption<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>>> onOpening, [OptionalArgument] FSharpOption<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>>> onClosed, [OptionalArgument] FSharpOption<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>>> onClosing)
  {
    int widgetKey = ContextMenu.WidgetKey;
    StackList<ScalarAttribute> withClosed;
    StackList<ScalarAttribute> withOpening;
    StackList<ScalarAttribute> withTrim;
    // Each later step takes the previous step's result as input. So the order trim, opening,
    // closed, closing is also the order of entries in the final list.
    StackList<ScalarAttribute> initial = StackList<ScalarAttribute>.empty();
    // Map turns Some value into the two-argument adder already given that value, so it still waits
    // for the list. DefaultValue substitutes the identity function for None. Whichever function
    // results is then invoked on the list built so far.
    withTrim = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ContextMenuBuilders.TrimIdentity.Instance, OptionModule.Map<bool, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ContextMenuBuilders.AddTrim.Instance, trim)).Invoke(initial);
    withOpening = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ContextMenuBuilders.OpeningIdentity.Instance, OptionModule.Map<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>>, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ContextMenuBuilders.AddOpening<msg>.Instance, onOpening)).Invoke(withTrim);
    withClosed = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ContextMenuBuilders.ClosedIdentity.Instance, OptionModule.Map<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>>, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ContextMenuBuilders.AddClosed<msg>.Instance, onClosed)).Invoke(withOpening);
    StackList<ScalarAttribute> attributes = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ContextMenuBuilders.ClosingIdentity.Instance, OptionModule.Map<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>>, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ContextMenuBuilders.AddClosing<msg>.Instance, onClosing)).Invoke(withClosed);
    // ContextMenu.Items is the collection definition under which the menu's child controls are
    // gathered when the builder receives them.
    return new CollectionBuilder<msg, IContextMenu, IControl>(widgetKey, attributes, ContextMenu.Items);
  }

  /// <summary>
  /// Chosen when trim is None, it returns its input list untouched and adds no attribute.
  /// </summary>
  [Serializable]
  internal sealed class TrimIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
  {
    internal static readonly TrimIdentity Instance = new();

    [System.Diagnostics.DebuggerNonUserCode]
    internal TrimIdentity()
    {
    }

    public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
    {
      return x;
    }
  }

  /// <summary>
  /// Applying this two-argument function to just the bool, as Map does, leaves a one-argument
  /// function that still expects the list.
  /// </summary>
  [Serializable]
  internal sealed class AddTrim : OptimizedClosures.FSharpFunc<bool, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
  {
    internal static readonly AddTrim Instance = new();

    [System.Diagnostics.DebuggerNonUserCode]
    internal AddTrim()
    {
    }

    public override StackList<ScalarAttribute> Invoke(bool param, StackList<ScalarAttribute> stackList)
    {
      ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> trim = ContextMenu.Trim;
      int key = trim.Key;
      // The flag is stored only as a number, with the object slot left null: true becomes 1UL and
      // false becomes 0UL.
      ulong data = param ? 1UL : 0UL;
      // The list is passed by reference, and the returned list, which includes the new entry, is
      // what flows into the next step.
      return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(key, null, data));
    }
  }

  /// <summary>
  /// Chosen when onOpening is None, it passes the list through unchanged.
  /// </summary>
  [Serializable]
  internal sealed class OpeningIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
  {
    internal static readonly OpeningIdentity Instance = new();

    [System.Diagnostics.DebuggerNonUserCode]
    internal OpeningIdentity()
    {
    }

    public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
    {
      return x;
    }
  }

  /// <summary>
  /// Adapts a handler that returns msg into one that returns object, which is the value type the
  /// Opening definition stores. InvokeFast applies the curried handler to both arguments in a
  /// single call.
  /// </summary>
  [Serializable]
  internal sealed class OpeningCallback<msg> : OptimizedClosures.FSharpFunc<EtoContextMenu, EventArgs, object>
  {
    /// <summary>
    /// The caller's curried handler, which is kept for as long as this callback object lives.
    /// </summary>
    public FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>> param;

    [System.Diagnostics.DebuggerNonUserCode]
    internal OpeningCallback(FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>> param)
    {
      this.param = param;
    }

    public override object Invoke(EtoContextMenu a, EventArgs b)
    {
      return FSharpFunc<EtoContextMenu, EventArgs>.InvokeFast<msg>(param, a, b);
    }
  }

  [Serializable]
  internal sealed class AddOpening<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>>, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
  {
    internal static readonly AddOpening<msg> Instance = new();

    [System.Diagnostics.DebuggerNonUserCode]
    internal AddOpening()
    {
    }

    public override StackList<ScalarAttribute> Invoke(FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>> param, StackList<ScalarAttribute> stackList)
    {
      ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, object>>> opening = ContextMenu.Opening;
      // The handler is wrapped before storing so its msg result is seen as object.
      FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, object>> callback = new ContextMenuBuilders.OpeningCallback<msg>(param);
      // Handlers travel in the object slot with the numeric data set to zero, which is the reverse
      // of how trim is stored.
      return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(opening.Key, callback, 0UL));
    }
  }

  /// <summary>
  /// Chosen when onClosed is None, it returns the list as given.
  /// </summary>
  [Serializable]
  internal sealed class ClosedIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
  {
    internal static readonly ClosedIdentity Instance = new();

    [System.Diagnostics.DebuggerNonUserCode]
    internal ClosedIdentity()
    {
    }

    public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
    {
      return x;
    }
  }

  /// <summary>
  /// Converts the caller's closed handler so it returns object, in the same way OpeningCallback
  /// does for opening.
  /// </summary>
  [Serializable]
  internal sealed class ClosedCallback<msg> : OptimizedClosures.FSharpFunc<EtoContextMenu, EventArgs, object>
  {
    public FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>> param;

    [System.Diagnostics.DebuggerNonUserCode]
    internal ClosedCallback(FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>> param)
    {
      this.param = param;
    }

    public override object Invoke(EtoContextMenu a, EventArgs b)
    {
      return FSharpFunc<EtoContextMenu, EventArgs>.InvokeFast<msg>(param, a, b);
    }
  }

  /// <summary>
  /// Appends the closed-event attribute, keyed by ContextMenu.Closed, when onClosed is Some.
  /// </summary>
  [Serializable]
  internal sealed class AddClosed<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>>, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
  {
    internal static readonly AddClosed<msg> Instance = new();

    [System.Diagnostics.DebuggerNonUserCode]
    internal AddClosed()
    {
    }

    public override StackList<ScalarAttribute> Invoke(FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>> param, StackList<ScalarAttribute> stackList)
    {
      ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, object>>> closed = ContextMenu.Closed;
      // This wrap lets one attribute definition hold handlers for any message type.
      FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, object>> callback = new ContextMenuBuilders.ClosedCallback<msg>(param);
      return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(closed.Key, callback, 0UL));
    }
  }

  /// <summary>
  /// Chosen when onClosing is None, so no closing attribute is added.
  /// </summary>
  [Serializable]
  internal sealed class ClosingIdentity : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
  {
    internal static readonly ClosingIdentity Instance = new();

    [System.Diagnostics.DebuggerNonUserCode]
    internal ClosingIdentity()
    {
    }

    public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
    {
      return x;
    }
  }

  /// <summary>
  /// Forwards both event arguments to the caller's closing handler and returns its message as
  /// object.
  /// </summary>
  [Serializable]
  internal sealed class ClosingCallback<msg> : OptimizedClosures.FSharpFunc<EtoContextMenu, EventArgs, object>
  {
    public FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>> param;

    [System.Diagnostics.DebuggerNonUserCode]
    internal ClosingCallback(FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>> param)
    {
      this.param = param;
    }

    public override object Invoke(EtoContextMenu a, EventArgs b)
    {
      return FSharpFunc<EtoContextMenu, EventArgs>.InvokeFast<msg>(param, a, b);
    }
  }

  /// <summary>
  /// Runs last in the chain, so its attribute, when present, is always the final entry in the list.
  /// </summary>
  [Serializable]
  internal sealed class AddClosing<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>>, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
  {
    internal static readonly AddClosing<msg> Instance = new();

    [System.Diagnostics.DebuggerNonUserCode]
    internal AddClosing()
    {
    }

    public override StackList<ScalarAttribute> Invoke(FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, msg>> param, StackList<ScalarAttribute> stackList)
    {
      ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, object>>> closing = ContextMenu.Closing;
      FSharpFunc<EtoContextMenu, FSharpFunc<EventArgs, object>> callback = new ContextMenuBuilders.ClosingCallback<msg>(param);
      // The key comes from ContextMenu.Closing, the closing attribute definition, and the data
      // slot is left at zero.
      return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(closing.Key, callback, 0UL));
    }
  }
}
