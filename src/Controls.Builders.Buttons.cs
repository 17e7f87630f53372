/*
 * Builds the widget description for an Eto segmented button from optional F# arguments, for use in
 * Fabulous views. Scalar settings and event handlers go into a stack-allocated attribute list,
 * nested builders for the selected item and cursor are compiled into widget attributes, and both
 * are packed into one `WidgetBuilder`. The three selection values are each paired with their
 * change handler, so one attribute carries both. Two private helpers turn a curried two-argument
 * handler that returns a typed message into one that returns a boxed object, keeping the option
 * wrapper.
 */
using System;
using System.Collections.Generic;
using Eto.Forms;
using Microsoft.FSharp.Core;
using StackAllocatedCollections.StackList;
using EtoSegmentedButton = Eto.Forms.SegmentedButton;
using EtoSegmentedItem = Eto.Forms.SegmentedItem;

// --------------------------------------------------------------------------------------
// This file defines builder methods for controls in the Fabulous.Eto library.
// --------------------------------------------------------------------------------------

namespace Fabulous.Eto {
    using SegmentedButtonWidget = global::Fabulous.Eto.SegmentedButton;

    /// <summary>
    /// `AutoOpen` is the F# attribute that makes these builders reachable without qualifying the
    /// class name once the namespace is opened.
    /// </summary>
    [AutoOpen]
    public static class SegmentedButtonBuilders {
        /// <summary>
        /// Every argument is optional, so F# callers can name only the ones they need; each `Some`
        /// becomes an attribute and `None` leaves its slot out or empty.
        /// </summary>
        public static WidgetBuilder<TMsg, ISegmentedButton> SegmentedButton<TMsg, TSelectedItem, TCursor>(
            [OptionalArgument] FSharpOption<SegmentedSelectionMode> selectionMode,
            [OptionalArgument] FSharpOption<IEnumerable<EtoSegmentedItem>> selectedItems,
            [OptionalArgument] FSharpOption<IEnumerable<int>> selectedIndexes,
            [OptionalArgument] FSharpOption<int> selectedIndex,

            [OptionalArgument] FSharpOption<FSharpFunc<IEnumerable<EtoSegmentedItem>, FSharpFunc<EventArgs, TMsg>>> onSelectedItemsChanged,
            [OptionalArgument] FSharpOption<FSharpFunc<IEnumerable<int>, FSharpFunc<EventArgs, TMsg>>> onSelectedIndexesChanged,

            [OptionalArgument] FSharpOption<FSharpFunc<EtoSegmentedButton, FSharpFunc<SegmentedItemClickEventArgs, TMsg>>> onItemClick,
            [OptionalArgument] FSharpOption<FSharpFunc<int, FSharpFunc<EventArgs, TMsg>>> onSelectedIndexChanged,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoSegmentedButton, FSharpFunc<EventArgs, TMsg>>> onSelectedItemChanged,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TSelectedItem>> selectedItem,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TCursor>> cursor)
            where TSelectedItem : ISegmentedItem
            where TCursor : ICursor {
            // `add` takes the list by reference and returns the extended list, so each result must
            // be assigned back or the added attribute is lost.
            StackList<ScalarAttribute> stackList = StackList<ScalarAttribute>.empty();

            // The selection mode and the two handlers below are written only when given, so an
            // unset one adds no attribute at all.
            if (OptionModule.IsSome(selectionMode))
                stackList = StackList<ScalarAttribute>.add(ref stackList,
                    new ScalarAttribute(SegmentedButtonWidget.SelectionMode.Key, selectionMode.Value, 0ul));

            if (OptionModule.IsSome(onItemClick))
                stackList = StackList<ScalarAttribute>.add(ref stackList,
                    new ScalarAttribute(SegmentedButtonWidget.ItemClick.Key, new EventClosures.ItemClickInvoke<TMsg>(onItemClick.Value), 0ul));

            if (OptionModule.IsSome(onSelectedItemChanged))
                stackList = StackList<ScalarAttribute>.add(ref stackList,
                    new ScalarAttribute(SegmentedButtonWidget.SelectedItemChanged.Key, new e.edz.SegmentedButtonSelectedItemChangedHandler<TMsg>(onSelectedItemChanged.Value), 0ul));

            // The value and its mapped handler travel together; this attribute is added even when
            // both are `None`, so every built button carries all three selection attributes.
            ValueEventData<IEnumerable<EtoSegmentedItem>, EventArgs> selectedItemsData =
                ValueEventData.create<IEnumerable<EtoSegmentedItem>, EventArgs>(selectedItems, OptionModule.Map(e.edz.SegmentedItemsEventInvoker<TMsg>.Instance, onSelectedItemsChanged));
            stackList = StackList<ScalarAttribute>.add(ref stackList,
                new ScalarAttribute(SegmentedButtonWidget.SelectedItemsWithEvent.Key, selectedItemsData, 0ul));

            ValueEventData<IEnumerable<int>, EventArgs> selectedIndexesData =
                ValueEventData.create<IEnumerable<int>, EventArgs>(selectedIndexes, OptionModule.Map(e.edz.IndexesEventInvoker<TMsg>.Instance, onSelectedIndexesChanged));
            stackList = StackList<ScalarAttribute>.add(ref stackList,
                new ScalarAttribute(SegmentedButtonWidget.SelectedIndexesWithEvent.Key, selectedIndexesData, 0ul));

            // For example, `selectedIndex = Some 2` with no handler gives data holding `Some 2`
            // and a `None` handler, because `Map` over `None` stays `None`.
            ValueEventData<int, EventArgs> selectedIndexData =
                ValueEventData.create<int, EventArgs>(selectedIndex, OptionModule.Map(e.edz.IntEventInvoker<TMsg>.Instance, onSelectedIndexChanged));
            stackList = StackList<ScalarAttribute>.add(ref stackList,
                new ScalarAttribute(SegmentedButtonWidget.SelectedIndexWithEvent.Key, selectedIndexData, 0ul));

            // `Compile` turns each nested builder into a widget, which is stored under its own key
            // rather than in the scalar list.
            var widgetAttributes = new List<WidgetAttribute>();
            if (OptionModule.IsSome(selectedItem))
                widgetAttributes.Add(new WidgetAttribute(SegmentedButtonWidget.SelectedItem.Key, selectedItem.Value.Compile()));
            if (OptionModule.IsSome(cursor))
                widgetAttributes.Add(new WidgetAttribute(Control.Cursor.Key, cursor.Value.Compile()));

            // The widget-attribute slot is always `ValueSome`, even as an empty array when neither
            // child is given; this control has no collection attributes.
            return new WidgetBuilder<TMsg, ISegmentedButton>(
                SegmentedButtonWidget.WidgetKey,
                new ValueTuple<StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                    stackList,
                    FSharpValueOption<WidgetAttribute[]>.NewValueSome(widgetAttributes.ToArray()),
                    FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }

        /// <summary>
        /// Returns a curried function that, once given both arguments, calls the original handler
        /// with them through `InvokeFast` and boxes its message. For example, `fun i e -&gt; Msg i`
        /// called with 3 and some args yields `Msg 3` typed as `object`.
        /// </summary>
        private static FSharpFunc<TFirst, FSharpFunc<TSecond, object>> BoxMessage<TFirst, TSecond, TMsg>(
            FSharpFunc<TFirst, FSharpFunc<TSecond, TMsg>> handler) {
            return FSharpFunc<TFirst, FSharpFunc<TSecond, object>>.FromConverter(
                first => FSharpFunc<TSecond, object>.FromConverter(
                    second => (object)FSharpFunc<TFirst, TSecond>.InvokeFast<TMsg>(handler, first, second)));
        }

        /// <summary>
        /// Applies `BoxMessage` inside the option: `Some` handler gives `Some` wrapped handler, and
        /// `None` gives `None`.
        /// </summary>
        private static FSharpOption<FSharpFunc<TFirst, FSharpFunc<TSecond, object>>> BoxMessageOption<TFirst, TSecond, TMsg>(
            FSharpOption<FSharpFunc<TFirst, FSharpFunc<TSecond, TMsg>>> handler) {
            return OptionModule.IsSome(handler)
                ? FSharpOption<FSharpFunc<TFirst, FSharpFunc<TSecond, object>>>.Some(BoxMessage(handler.Value))
                : FSharpOption<FSharpFunc<TFirst, FSharpFunc<TSecond, object>>>.None;
        }
    }
}
