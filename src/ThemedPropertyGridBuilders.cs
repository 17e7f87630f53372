/*
 * Builds a declarative widget description for a themed property grid from optional arguments, in
 * the shape F# callers use. Each supplied option becomes a scalar attribute under the grid
 * widget's attribute keys, while child builders for content, context menu and cursor are compiled
 * into widget attributes. Message-producing handlers are wrapped so they return object instead of
 * the generic message type. The scalars, the widget attributes and an empty collection slot are
 * packed into one WidgetBuilder tuple under the grid's widget key.
 */
using System;
using System.Collections.Generic;
using Eto.Forms;
using Microsoft.FSharp.Core;
using EtoThemedPropertyGrid = Eto.Forms.ThemedControls.ThemedPropertyGrid;
using ThemedPropertyGridWidget = Fabulous.Eto.ThemedPropertyGrid;
using ScalarAttributeList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

namespace Fabulous.Eto
{
    [AutoOpen]
    public static class ThemedPropertyGridBuilders
    {
        /// <summary>
        /// Every argument is an F# option, and a None argument adds nothing, except showCategories,
        /// whose attribute is added in every case.
        /// </summary>
        public static WidgetBuilder<msg, IThemedPropertyGrid> ThemedPropertyGrid<msg, contextMenu, content, cursor>(
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, content>> contentWidget,
            [OptionalArgument] FSharpOption<IEnumerable<object>> selectedObjects,
            [OptionalArgument] FSharpOption<bool> useValueTypeDefaults,
            [OptionalArgument] FSharpOption<object> selectedObject,
            [OptionalArgument] FSharpOption<bool> showCategories,
            [OptionalArgument] FSharpOption<bool> showDescription,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, msg>>> onPropertyValueChanged,
            [OptionalArgument] FSharpOption<FSharpFunc<bool, FSharpFunc<EventArgs, msg>>> onShowCategoriesChanged,
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, contextMenu>> contextMenuWidget,
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, cursor>> cursorWidget)
            where contextMenu : IContextMenu
            where content : IControl
            where cursor : ICursor
        {
            int widgetKey = ThemedPropertyGridWidget.WidgetKey;

            ScalarAttributeList scalars = ScalarAttributeList.empty();

            // Reference-valued options go in the object slot with 0 in the numeric slot; booleans
            // below use the numeric slot instead, with a null object.
            if (OptionModule.IsSome(selectedObjects))
            {
                // The result of add is assigned back to scalars, so each step builds on the list
                // produced by the previous one.
                scalars = ScalarAttributeList.add(ref scalars,
                    new ScalarAttribute(ThemedPropertyGridWidget.SelectedObjects<object>().Key, selectedObjects.Value, 0ul));
            }

            if (OptionModule.IsSome(useValueTypeDefaults))
            {
                // Example: useValueTypeDefaults = Some true stores 1ul, and Some false stores 0ul.
                scalars = ScalarAttributeList.add(ref scalars,
                    new ScalarAttribute(ThemedPropertyGridWidget.UseValueTypeDefaults.Key, null, useValueTypeDefaults.Value ? 1ul : 0ul));
            }

            if (OptionModule.IsSome(selectedObject))
            {
                scalars = ScalarAttributeList.add(ref scalars,
                    new ScalarAttribute(ThemedPropertyGridWidget.SelectedObject.Key, selectedObject.Value, 0ul));
            }

            if (OptionModule.IsSome(showDescription))
            {
                scalars = ScalarAttributeList.add(ref scalars,
                    new ScalarAttribute(ThemedPropertyGridWidget.ShowDescription.Key, null, showDescription.Value ? 1ul : 0ul));
            }

            if (OptionModule.IsSome(onPropertyValueChanged))
            {
                FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, msg>> handler = onPropertyValueChanged.Value;
                // The handler's result is returned as object so the stored attribute does not
                // depend on msg; InvokeFast applies both curried arguments in one call.
                FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>> boxedHandler =
                    FuncConvert.FromFunc<EtoThemedPropertyGrid, PropertyValueChangedEventArgs, object>(
                        (grid, args) => FSharpFunc<EtoThemedPropertyGrid, PropertyValueChangedEventArgs>.InvokeFast<msg>(handler, grid, args));
                scalars = ScalarAttributeList.add(ref scalars,
                    new ScalarAttribute(ThemedPropertyGridWidget.PropertyValueChanged.Key, boxedHandler, 0ul));
            }

            // The lambda reads onShowCategoriesChanged.Value only when it runs, and it is created
            // only in the Some branch, so the None case never reads Value.
            FSharpOption<FSharpFunc<bool, FSharpFunc<EventArgs, object>>> showCategoriesChangedHandler =
                OptionModule.IsSome(onShowCategoriesChanged)
                    ? FSharpOption<FSharpFunc<bool, FSharpFunc<EventArgs, object>>>.Some(
                        FuncConvert.FromFunc<bool, EventArgs, object>(
                            (value, args) => FSharpFunc<bool, EventArgs>.InvokeFast<msg>(onShowCategoriesChanged.Value, value, args)))
                    : FSharpOption<FSharpFunc<bool, FSharpFunc<EventArgs, object>>>.None;

            // The current value and the optional change handler travel together in one attribute,
            // so even when both are None an attribute is still produced.
            ValueEventData<bool, EventArgs> showCategoriesData =
                ValueEventData.create<bool, EventArgs>(showCategories, showCategoriesChangedHandler);

            scalars = ScalarAttributeList.add(ref scalars,
                new ScalarAttribute(ThemedPropertyGridWidget.ShowCategoriesWithEvent.Key, showCategoriesData, 0ul));

            // Child builders are compiled now, while this builder is being created.
            var widgetAttributes = new List<WidgetAttribute>();

            if (OptionModule.IsSome(contextMenuWidget))
            {
                // Context menu and content are stored under Panel attribute keys, the cursor under
                // a Control key.
                widgetAttributes.Add(new WidgetAttribute(Panel.ContextMenu.Key, contextMenuWidget.Value.Compile()));
            }

            if (OptionModule.IsSome(contentWidget))
            {
                widgetAttributes.Add(new WidgetAttribute(Panel.Content.Key, contentWidget.Value.Compile()));
            }

            if (OptionModule.IsSome(cursorWidget))
            {
                widgetAttributes.Add(new WidgetAttribute(Control.Cursor.Key, cursorWidget.Value.Compile()));
            }

            // No collection attributes are set, so that slot is ValueNone; the widget attributes
            // are always ValueSome, even when the array is empty.
            return new WidgetBuilder<msg, IThemedPropertyGrid>(
                widgetKey,
                (scalars,
                 FSharpValueOption<WidgetAttribute[]>.NewValueSome(widgetAttributes.ToArray()),
                 FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
    }
}
