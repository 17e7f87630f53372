/*
 * Builds a widget description for an Eto custom cell from up to eight optional settings: cell
 * creation, identifier, preferred width, configuration, and the begin-edit, cancel-edit,
 * commit-edit and paint handlers. Each setting that is supplied is turned into a step that pushes
 * one scalar attribute onto a stack list. Each setting left out becomes a step that returns the
 * list unchanged. The public builder runs all eight steps in a fixed order, starting from an empty
 * list. The four event settings are first wrapped in handler closures that take two arguments and
 * return the produced message as object.
 */
using Fabulous;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using Eto.Forms;
using EtoCustomCell = Eto.Forms.CustomCell;
using EtoControl = Eto.Forms.Control;

namespace Fabulous.Eto {
  /// <summary>
  /// Static module holder for the custom-cell builder. Because of AutoOpen, F# code that opens the
  /// namespace sees its public member without qualifying it. All nested closure classes are
  /// internal steps used only by the builder.
  /// </summary>
  [AutoOpen]
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class CustomCellBuilders {
    /// <summary>
    /// Every parameter is an F# option, so callers can pass any subset. The attribute list grows by
    /// one entry for each Some and stays the same for each None.
    /// </summary>
    public static WidgetBuilder<msg, ICustomCell> fos<msg>([OptionalArgument] FSharpOption<Func<CellEventArgs, EtoControl>> createCell, [OptionalArgument] FSharpOption<Func<CellEventArgs, string>> getIdentifier, [OptionalArgument] FSharpOption<Func<CellEventArgs, float>> getPreferredWidth, [OptionalArgument] FSharpOption<Action<CellEventArgs, EtoControl>> configureCell, [OptionalArgument] FSharpOption<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>>> onBeginEdit, [OptionalArgument] FSharpOption<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>>> onCancelEdit, [OptionalArgument] FSharpOption<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>>> onCommitEdit, [OptionalArgument] FSharpOption<FSharpFunc<EtoCustomCell, FSharpFunc<CellPaintEventArgs, msg>>> onPaint) {
      // The widget key identifies the custom-cell widget type that the resulting builder
      // describes.
      var key = CustomCell.WidgetKey;
      // OptionModule.Map applies the two-argument adder to the user's value only. That partial
      // application yields a one-argument list-to-list step inside Some, while None stays None.
      var addCreateCell = OptionModule.Map<Func<CellEventArgs, EtoControl>, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(AddCreateCell.Instance, createCell);
      var addGetIdentifier = OptionModule.Map<Func<CellEventArgs, string>, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(AddGetIdentifier.Instance, getIdentifier);
      var addGetPreferredWidth = OptionModule.Map<Func<CellEventArgs, float>, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(AddGetPreferredWidth.Instance, getPreferredWidth);
      var addConfigureCell = OptionModule.Map<Action<CellEventArgs, EtoControl>, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(AddConfigureCell.Instance, configureCell);
      // The event options go through generic adders, so the message type parameter reaches the
      // handler wrapper that each adder creates.
      var addBeginEdit = OptionModule.Map<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>>, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(AddBeginEdit<msg>.Instance, onBeginEdit);
      var addCancelEdit = OptionModule.Map<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>>, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(AddCancelEdit<msg>.Instance, onCancelEdit);
      var addCommitEdit = OptionModule.Map<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>>, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(AddCommitEdit<msg>.Instance, onCommitEdit);
      var addPaint = OptionModule.Map<FSharpFunc<EtoCustomCell, FSharpFunc<CellPaintEventArgs, msg>>, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(AddPaint<msg>.Instance, onPaint);
      // Each DefaultValue picks the supplied step or the matching identity step, and the nesting
      // sets the push order. createCell runs first on the empty list, then getIdentifier,
      // getPreferredWidth, configureCell, beginEdit, cancelEdit, commitEdit, and paint runs last.
      // For example, with only createCell and onPaint given, the list goes from empty to one
      // entry, six identity steps leave it unchanged, and the paint step brings it to two entries.
      var scalars = OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(IdentityPaint.Instance, addPaint).Invoke(OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(IdentityCommitEdit.Instance, addCommitEdit).Invoke(OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(IdentityCancelEdit.Instance, addCancelEdit).Invoke(OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(IdentityBeginEdit.Instance, addBeginEdit).Invoke(OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(IdentityConfigureCell.Instance, addConfigureCell).Invoke(OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(IdentityGetPreferredWidth.Instance, addGetPreferredWidth).Invoke(OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(IdentityGetIdentifier.Instance, addGetIdentifier).Invoke(OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(IdentityCreateCell.Instance, addCreateCell).Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute>.empty()))))))));
      // The builder carries only scalar attributes. Both the widget-attribute and the
      // widget-collection-attribute slots are ValueNone, so this cell has no child widgets or
      // collections at this point.
      return new WidgetBuilder<msg, ICustomCell>(key, new ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(scalars, FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
    }
    /// <summary>
    /// Step used when createCell is None: it returns the list it receives unchanged.
    /// </summary>
    [Serializable]
    internal sealed class IdentityCreateCell : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal IdentityCreateCell() {
      }
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x) {
        return x;
      }
      /// <summary>
      /// The step holds no state, so one shared instance serves every call.
      /// </summary>
      internal static readonly IdentityCreateCell Instance = new IdentityCreateCell();
    }
    /// <summary>
    /// Step used when createCell is Some: given the user's function and a list, it returns the list
    /// with one more attribute.
    /// </summary>
    [Serializable]
    internal sealed class AddCreateCell : OptimizedClosures.FSharpFunc<Func<CellEventArgs, EtoControl>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal AddCreateCell() {
      }
      /// <summary>
      /// Only the Key of the attribute definition is read. The user's function is stored as the
      /// attribute value as it is, with no wrapping.
      /// </summary>
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(Func<CellEventArgs, EtoControl> param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList) {
        var createCell = CustomCell.CreateCell<object>();
        // The new ScalarAttribute pairs the create-cell key with the delegate and is pushed
        // through add, which takes the list by reference.
        return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(createCell.Key, param, 0uL));
      }
      internal static readonly AddCreateCell Instance = new AddCreateCell();
    }
    /// <summary>
    /// Step used when getIdentifier is None: it returns its input list as it is.
    /// </summary>
    [Serializable]
    internal sealed class IdentityGetIdentifier : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal IdentityGetIdentifier() {
      }
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x) {
        return x;
      }
      internal static readonly IdentityGetIdentifier Instance = new IdentityGetIdentifier();
    }
    /// <summary>
    /// Step used when getIdentifier is Some: it pushes the identifier delegate under the
    /// get-identifier key.
    /// </summary>
    [Serializable]
    internal sealed class AddGetIdentifier : OptimizedClosures.FSharpFunc<Func<CellEventArgs, string>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal AddGetIdentifier() {
      }
      /// <summary>
      /// The delegate is stored with no wrapping, the same way as in the create-cell adder.
      /// </summary>
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(Func<CellEventArgs, string> param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList) {
        var getIdentifier = CustomCell.GetIdentifier<object>();
        return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(getIdentifier.Key, param, 0uL));
      }
      internal static readonly AddGetIdentifier Instance = new AddGetIdentifier();
    }
    /// <summary>
    /// Step used when getPreferredWidth is None: it returns the list unchanged.
    /// </summary>
    [Serializable]
    internal sealed class IdentityGetPreferredWidth : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal IdentityGetPreferredWidth() {
      }
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x) {
        return x;
      }
      internal static readonly IdentityGetPreferredWidth Instance = new IdentityGetPreferredWidth();
    }
    /// <summary>
    /// Step used when getPreferredWidth is Some: it stores the width delegate under its attribute
    /// key.
    /// </summary>
    [Serializable]
    internal sealed class AddGetPreferredWidth : OptimizedClosures.FSharpFunc<Func<CellEventArgs, float>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal AddGetPreferredWidth() {
      }
      /// <summary>
      /// The key comes from the preferred-width attribute definition, and the user's delegate is
      /// stored as the value.
      /// </summary>
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(Func<CellEventArgs, float> param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList) {
        var getPreferredWidth = CustomCell.GetPreferredWidth<object>();
        return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(getPreferredWidth.Key, param, 0uL));
      }
      internal static readonly AddGetPreferredWidth Instance = new AddGetPreferredWidth();
    }
    /// <summary>
    /// Step used when configureCell is None: it leaves the list as it was.
    /// </summary>
    [Serializable]
    internal sealed class IdentityConfigureCell : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal IdentityConfigureCell() {
      }
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x) {
        return x;
      }
      internal static readonly IdentityConfigureCell Instance = new IdentityConfigureCell();
    }
    /// <summary>
    /// Step used when configureCell is Some: it pushes the configure action under the
    /// configure-cell key.
    /// </summary>
    [Serializable]
    internal sealed class AddConfigureCell : OptimizedClosures.FSharpFunc<Action<CellEventArgs, EtoControl>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal AddConfigureCell() {
      }
      /// <summary>
      /// The action is stored as it is. It returns nothing, so no message wrapping is needed,
      /// unlike the edit and paint steps.
      /// </summary>
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(Action<CellEventArgs, EtoControl> param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList) {
        var configureCell = CustomCell.ConfigureCell<object>();
        return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(configureCell.Key, param, 0uL));
      }
      internal static readonly AddConfigureCell Instance = new AddConfigureCell();
    }
    /// <summary>
    /// Step used when onBeginEdit is None: it returns the list unchanged.
    /// </summary>
    [Serializable]
    internal sealed class IdentityBeginEdit : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal IdentityBeginEdit() {
      }
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x) {
        return x;
      }
      internal static readonly IdentityBeginEdit Instance = new IdentityBeginEdit();
    }
    /// <summary>
    /// Turns the user's curried begin-edit function into a two-argument closure that returns
    /// object. The stored attribute value then has one shape, whatever the message type.
    /// </summary>
    [Serializable]
    internal sealed class BeginEditHandler<msg> : OptimizedClosures.FSharpFunc<EtoCustomCell, CellEventArgs, object> {
      /// <summary>
      /// The user's curried function, kept so that each event call can apply it.
      /// </summary>
      public FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>> param;
      [DebuggerNonUserCode]
      internal BeginEditHandler(FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>> param) {
        this.param = param;
      }
      /// <summary>
      /// InvokeFast applies the curried function to the cell and the event arguments in one call,
      /// and the resulting msg is returned as object.
      /// </summary>
      public override object Invoke(EtoCustomCell a, CellEventArgs b) {
        return FSharpFunc<EtoCustomCell, CellEventArgs>.InvokeFast<msg>(param, a, b);
      }
    }
    /// <summary>
    /// Step used when onBeginEdit is Some: it wraps the function in a BeginEditHandler and pushes
    /// that wrapper as the attribute value.
    /// </summary>
    [Serializable]
    internal sealed class AddBeginEdit<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal AddBeginEdit() {
      }
      /// <summary>
      /// A new handler is created on each call, so each built widget keeps its own captured
      /// function.
      /// </summary>
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>> param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList) {
        var beginEdit = CustomCell.BeginEdit;
        var handler = new BeginEditHandler<msg>(param);
        // The wrapper, not the raw curried function, is stored under the begin-edit key.
        return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(beginEdit.Key, handler, 0uL));
      }
      /// <summary>
      /// Because the class is generic, a separate static instance exists for each message type
      /// used.
      /// </summary>
      internal static readonly AddBeginEdit<msg> Instance = new AddBeginEdit<msg>();
    }
    /// <summary>
    /// Step used when onCancelEdit is None: it returns its input as it is.
    /// </summary>
    [Serializable]
    internal sealed class IdentityCancelEdit : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal IdentityCancelEdit() {
      }
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x) {
        return x;
      }
      internal static readonly IdentityCancelEdit Instance = new IdentityCancelEdit();
    }
    /// <summary>
    /// Same wrapping as BeginEditHandler, for the cancel-edit event: it applies the curried
    /// function to both arguments and returns the message as object.
    /// </summary>
    [Serializable]
    internal sealed class CancelEditHandler<msg> : OptimizedClosures.FSharpFunc<EtoCustomCell, CellEventArgs, object> {
      public FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>> param;
      [DebuggerNonUserCode]
      internal CancelEditHandler(FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>> param) {
        this.param = param;
      }
      /// <summary>
      /// The cell and the event arguments go to the user's function in that order. Its result is
      /// passed on without being checked.
      /// </summary>
      public override object Invoke(EtoCustomCell a, CellEventArgs b) {
        return FSharpFunc<EtoCustomCell, CellEventArgs>.InvokeFast<msg>(param, a, b);
      }
    }
    /// <summary>
    /// Step used when onCancelEdit is Some: it stores a CancelEditHandler under the cancel-edit
    /// attribute key.
    /// </summary>
    [Serializable]
    internal sealed class AddCancelEdit<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal AddCancelEdit() {
      }
      /// <summary>
      /// The handler captures the user's function, and the list comes back one entry longer.
      /// </summary>
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>> param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList) {
        var cancelEdit = CustomCell.CancelEdit;
        var handler = new CancelEditHandler<msg>(param);
        return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(cancelEdit.Key, handler, 0uL));
      }
      internal static readonly AddCancelEdit<msg> Instance = new AddCancelEdit<msg>();
    }
    /// <summary>
    /// Step used when onCommitEdit is None: it passes the list through.
    /// </summary>
    [Serializable]
    internal sealed class IdentityCommitEdit : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal IdentityCommitEdit() {
      }
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x) {
        return x;
      }
      internal static readonly IdentityCommitEdit Instance = new IdentityCommitEdit();
    }
    /// <summary>
    /// Same wrapping for the commit-edit event: two-argument invocation, with the message returned
    /// as object.
    /// </summary>
    [Serializable]
    internal sealed class CommitEditHandler<msg> : OptimizedClosures.FSharpFunc<EtoCustomCell, CellEventArgs, object> {
      public FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>> param;
      [DebuggerNonUserCode]
      internal CommitEditHandler(FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>> param) {
        this.param = param;
      }
      /// <summary>
      /// The curried function is applied to the cell and the event arguments in one InvokeFast
      /// call.
      /// </summary>
      public override object Invoke(EtoCustomCell a, CellEventArgs b) {
        return FSharpFunc<EtoCustomCell, CellEventArgs>.InvokeFast<msg>(param, a, b);
      }
    }
    /// <summary>
    /// Step used when onCommitEdit is Some: it pushes a CommitEditHandler under the commit-edit
    /// key.
    /// </summary>
    [Serializable]
    internal sealed class AddCommitEdit<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal AddCommitEdit() {
      }
      /// <summary>
      /// A new handler wraps the function on every call before it is pushed.
      /// </summary>
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, msg>> param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList) {
        var commitEdit = CustomCell.CommitEdit;
        var handler = new CommitEditHandler<msg>(param);
        return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(commitEdit.Key, handler, 0uL));
      }
      internal static readonly AddCommitEdit<msg> Instance = new AddCommitEdit<msg>();
    }
    /// <summary>
    /// Step used when onPaint is None. It is the outermost default in the builder's chain, so it
    /// sees the list after every other step has run.
    /// </summary>
    [Serializable]
    internal sealed class IdentityPaint : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal IdentityPaint() {
      }
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x) {
        return x;
      }
      internal static readonly IdentityPaint Instance = new IdentityPaint();
    }
    /// <summary>
    /// Wraps the paint function, which takes CellPaintEventArgs rather than CellEventArgs, into a
    /// two-argument closure that returns object.
    /// </summary>
    [Serializable]
    internal sealed class PaintHandler<msg> : OptimizedClosures.FSharpFunc<EtoCustomCell, CellPaintEventArgs, object> {
      public FSharpFunc<EtoCustomCell, FSharpFunc<CellPaintEventArgs, msg>> param;
      [DebuggerNonUserCode]
      internal PaintHandler(FSharpFunc<EtoCustomCell, FSharpFunc<CellPaintEventArgs, msg>> param) {
        this.param = param;
      }
      /// <summary>
      /// It applies the user's function to the cell and the paint arguments and returns the
      /// resulting message as object.
      /// </summary>
      public override object Invoke(EtoCustomCell a, CellPaintEventArgs b) {
        return FSharpFunc<EtoCustomCell, CellPaintEventArgs>.InvokeFast<msg>(param, a, b);
      }
    }
    /// <summary>
    /// Step used when onPaint is Some. It runs last in the builder, so the paint attribute is the
    /// final entry pushed.
    /// </summary>
    [Serializable]
    internal sealed class AddPaint<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<EtoCustomCell, FSharpFunc<CellPaintEventArgs, msg>>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>> {
      [DebuggerNonUserCode]
      internal AddPaint() {
      }
      /// <summary>
      /// The paint key is read from its attribute definition, and the wrapped handler becomes the
      /// stored value.
      /// </summary>
      public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(FSharpFunc<EtoCustomCell, FSharpFunc<CellPaintEventArgs, msg>> param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList) {
        var paint = CustomCell.Paint;
        var handler = new PaintHandler<msg>(param);
        return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(paint.Key, handler, 0uL));
      }
      /// <summary>
      /// As with the other generic adders, the static instance is separate for each closed message
      /// type.
      /// </summary>
      internal static readonly AddPaint<msg> Instance = new AddPaint<msg>();
    }
  }
}
