/*
 * Builds a themed collection editor widget from optional arguments. Scalar attributes are threaded
 * through a StackList. For each optional scalar, Option.map turns a present value into a step that
 * appends it, and Option.defaultValue substitutes an identity step when the value is absent. Each
 * child widget builder that is given is compiled and paired with an attribute key for extra
 * content, context menu, content or cursor, and the present ones are gathered into an array in
 * that fixed order. The small closure classes hold no state and are used as shared singletons.
 */
using System;
using System.Collections.Generic;
using Eto.Forms;
using Fabulous;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using StackAllocatedCollections.StackList;

namespace Fabulous.Eto
{
  [global::Microsoft.FSharp.Core.AutoOpenAttribute]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class ThemedCollectionEditorBuilders
  {
    /// <summary>
    /// Example: called with only dataStore and contentWidget, the scalar list holds one data-store
    /// attribute and the widget array holds one content attribute. Called with no arguments, the
    /// scalar list is empty and the widget array is present but has length 0. Collection attributes
    /// are not set, so ValueNone is passed.
    /// </summary>
    public static WidgetBuilder<msg, IThemedCollectionEditor> CreateThemedCollectionEditor<msg, extraContent, contextMenu, content, cursor>([OptionalArgument] FSharpOption<WidgetBuilder<msg, extraContent>> extraContentWidget, [OptionalArgument] FSharpOption<WidgetBuilder<msg, content>> contentWidget, [OptionalArgument] FSharpOption<IEnumerable<object>> dataStore, [OptionalArgument] FSharpOption<Type> elementType, [OptionalArgument] FSharpOption<WidgetBuilder<msg, contextMenu>> contextMenuWidget, [OptionalArgument] FSharpOption<WidgetBuilder<msg, cursor>> cursorWidget) where extraContent : global::Fabulous.Eto.IControl where contextMenu : global::Fabulous.Eto.IContextMenu where content : global::Fabulous.Eto.IControl where cursor : global::Fabulous.Eto.ICursor
    {
      int widgetKey = ThemedCollectionEditor.WidgetKey;
      StackList<ScalarAttribute> emptyScalars = StackList<ScalarAttribute>.empty();
      // Map partially applies AddDataStore to the value, yielding a one-argument step that still
      // waits for the list.
      FSharpOption<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>> addDataStore = OptionModule.Map<IEnumerable<object>, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ThemedCollectionEditorBuilders.AddDataStore.Instance, dataStore);
      // When no data store is given, the identity step leaves the list unchanged, so both cases go
      // through the same Invoke call.
      FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>> dataStoreStep = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ThemedCollectionEditorBuilders.KeepDataStoreScalars.Instance, addDataStore);
      StackList<ScalarAttribute> withDataStore = dataStoreStep.Invoke(emptyScalars);
      FSharpOption<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>> addElementType = OptionModule.Map<Type, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ThemedCollectionEditorBuilders.AddElementType.Instance, elementType);
      FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>> elementTypeStep = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(ThemedCollectionEditorBuilders.KeepElementTypeScalars.Instance, addElementType);
      // The element type is applied after the data store, so when both are given the data-store
      // attribute comes first in the list.
      StackList<ScalarAttribute> scalars = elementTypeStep.Invoke(withDataStore);
      FSharpOption<WidgetAttribute> extraContentAttribute = OptionModule.Map<WidgetBuilder<msg, extraContent>, WidgetAttribute>(ThemedCollectionEditorBuilders.MapExtraContent<msg, extraContent>.Instance, extraContentWidget);
      FSharpOption<WidgetAttribute> contextMenuAttribute = OptionModule.Map<WidgetBuilder<msg, contextMenu>, WidgetAttribute>(ThemedCollectionEditorBuilders.MapContextMenu<msg, contextMenu>.Instance, contextMenuWidget);
      FSharpOption<WidgetAttribute> contentAttribute = OptionModule.Map<WidgetBuilder<msg, content>, WidgetAttribute>(ThemedCollectionEditorBuilders.MapContent<msg, content>.Instance, contentWidget);
      FSharpOption<WidgetAttribute> cursorAttribute = OptionModule.Map<WidgetBuilder<msg, cursor>, WidgetAttribute>(ThemedCollectionEditorBuilders.MapCursor<msg, cursor>.Instance, cursorWidget);
      // The array order sets the attribute order: extra content, context menu, content, cursor.
      FSharpOption<WidgetAttribute>[] optionalWidgets = new FSharpOption<WidgetAttribute>[4]{ extraContentAttribute, contextMenuAttribute, contentAttribute, cursorAttribute };
      // Choose with the identity function SelectAttribute keeps only the Some entries and unwraps
      // them; for example [None; Some c; Some d; None] becomes [c; d]. The result is wrapped in
      // ValueSome even when it is empty.
      return new WidgetBuilder<msg, IThemedCollectionEditor>(widgetKey, new ValueTuple<StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(scalars, FSharpValueOption<WidgetAttribute[]>.NewValueSome(ArrayModule.Choose<FSharpOption<WidgetAttribute>, WidgetAttribute>(ThemedCollectionEditorBuilders.SelectAttribute.Instance, optionalWidgets)), FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
    }

    /// <summary>
    /// Identity step used when no data store is given.
    /// </summary>
    [Serializable]
    internal sealed class KeepDataStoreScalars : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal KeepDataStoreScalars()
      {
      }

      public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
      {
        return x;
      }

      internal static readonly ThemedCollectionEditorBuilders.KeepDataStoreScalars Instance = new ThemedCollectionEditorBuilders.KeepDataStoreScalars();
    }

    /// <summary>
    /// Curried as value then list, so Option.map can supply the data store before the list exists.
    /// </summary>
    [Serializable]
    internal sealed class AddDataStore : OptimizedClosures.FSharpFunc<IEnumerable<object>, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal AddDataStore()
      {
      }

      public override StackList<ScalarAttribute> Invoke(
        IEnumerable<object> dataStore,
        StackList<ScalarAttribute> stackList)
      {
        ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>> definition = Definition;
        // Appends a scalar under the cached definition's key with the data store as its value. The
        // list is passed to add by reference, and the list add returns is what the builder keeps.
        return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(definition.Key, dataStore, 0UL));
      }

      // DataStore registers a new definition at each call, so the builder asks for it once.
      private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>> Definition = ThemedCollectionEditor.DataStore<object>();

      internal static readonly ThemedCollectionEditorBuilders.AddDataStore Instance = new ThemedCollectionEditorBuilders.AddDataStore();
    }

    /// <summary>
    /// Identity step used when no element type is given.
    /// </summary>
    [Serializable]
    internal sealed class KeepElementTypeScalars : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal KeepElementTypeScalars()
      {
      }

      public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x)
      {
        return x;
      }

      internal static readonly ThemedCollectionEditorBuilders.KeepElementTypeScalars Instance = new ThemedCollectionEditorBuilders.KeepElementTypeScalars();
    }

    /// <summary>
    /// Same shape as AddDataStore, but it reads the ElementType definition on every call instead of
    /// caching one in a static field.
    /// </summary>
    [Serializable]
    internal sealed class AddElementType : OptimizedClosures.FSharpFunc<Type, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal AddElementType()
      {
      }

      public override StackList<ScalarAttribute> Invoke(Type elementType, StackList<ScalarAttribute> stackList)
      {
        ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Type> definition = ThemedCollectionEditor.ElementType;
        return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(definition.Key, elementType, 0UL));
      }

      internal static readonly ThemedCollectionEditorBuilders.AddElementType Instance = new ThemedCollectionEditorBuilders.AddElementType();
    }

    /// <summary>
    /// Identity over options, passed to Array.choose so that each Some attribute is kept and each
    /// None dropped.
    /// </summary>
    [Serializable]
    internal sealed class SelectAttribute : FSharpFunc<FSharpOption<WidgetAttribute>, FSharpOption<WidgetAttribute>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal SelectAttribute()
      {
      }

      public override FSharpOption<WidgetAttribute> Invoke(FSharpOption<WidgetAttribute> x)
      {
        return x;
      }

      internal static readonly ThemedCollectionEditorBuilders.SelectAttribute Instance = new ThemedCollectionEditorBuilders.SelectAttribute();
    }

    /// <summary>
    /// Compiles the extra-content builder into a Widget at build time and tags it with
    /// ThemedCollectionEditor's own ExtraContent key.
    /// </summary>
    [Serializable]
    internal sealed class MapExtraContent<msg, extraContent> : 
      FSharpFunc<WidgetBuilder<msg, extraContent>, WidgetAttribute>
      where extraContent : IControl
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal MapExtraContent()
      {
      }

      public override WidgetAttribute Invoke(WidgetBuilder<msg, extraContent> param)
      {
        WidgetAttributeDefinitions.WidgetAttributeDefinition definition = ThemedCollectionEditor.ExtraContent;
        return new WidgetAttribute(definition.Key, param.Compile());
      }

      internal static readonly ThemedCollectionEditorBuilders.MapExtraContent<msg, extraContent> Instance = new ThemedCollectionEditorBuilders.MapExtraContent<msg, extraContent>();
    }

    /// <summary>
    /// Reuses the key from Panel.ContextMenu rather than a key defined in ThemedCollectionEditor.
    /// </summary>
    [Serializable]
    internal sealed class MapContextMenu<msg, contextMenu> : 
      FSharpFunc<WidgetBuilder<msg, contextMenu>, WidgetAttribute>
      where contextMenu : IContextMenu
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal MapContextMenu()
      {
      }

      public override WidgetAttribute Invoke(WidgetBuilder<msg, contextMenu> param)
      {
        WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.ContextMenu;
        return new WidgetAttribute(definition.Key, param.Compile());
      }

      internal static readonly ThemedCollectionEditorBuilders.MapContextMenu<msg, contextMenu> Instance = new ThemedCollectionEditorBuilders.MapContextMenu<msg, contextMenu>();
    }

    /// <summary>
    /// Likewise takes the Panel.Content key for the main content child.
    /// </summary>
    [Serializable]
    internal sealed class MapContent<msg, content> : FSharpFunc<WidgetBuilder<msg, content>, WidgetAttribute> where content : IControl
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal MapContent()
      {
      }


      public override WidgetAttribute Invoke(WidgetBuilder<msg, content> param)
      {
        WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.Content;
        return new WidgetAttribute(definition.Key, param.Compile());
      }

      internal static readonly ThemedCollectionEditorBuilders.MapContent<msg, content> Instance = new ThemedCollectionEditorBuilders.MapContent<msg, content>();
    }

    /// <summary>
    /// Takes the Control.Cursor key. As with the other child builders, Compile runs inside
    /// CreateThemedCollectionEditor, not when the view is created.
    /// </summary>
    [Serializable]
    internal sealed class MapCursor<msg, cursor> : FSharpFunc<WidgetBuilder<msg, cursor>, WidgetAttribute> where cursor : ICursor
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal MapCursor()
      {
      }

      public override WidgetAttribute Invoke(WidgetBuilder<msg, cursor> param)
      {
        WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Control.Cursor;
        return new WidgetAttribute(definition.Key, param.Compile());
      }

      internal static readonly ThemedCollectionEditorBuilders.MapCursor<msg, cursor> Instance = new ThemedCollectionEditorBuilders.MapCursor<msg, cursor>();
    }
  }
}
