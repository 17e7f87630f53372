/*
 * Adapts curried event handlers, each taking a value and then the event arguments and producing a
 * msg, to the two- or three-argument closure form defined by OptimizedClosures.FSharpFunc, and
 * returns the msg as object. The classes come in two shapes. Stateless classes expose one shared
 * Instance whose Invoke receives the handler itself along with both arguments. Capturing classes
 * store one handler in a public field at construction, and their Invoke receives only the control
 * and its event arguments. Every Invoke delegates to FSharpFunc.InvokeFast, and no class keeps
 * state beyond its stored handler, so no call order is required.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Eto.Drawing;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto {
    // -------------------------------------------------------------------------------------------
    // Events
    // -------------------------------------------------------------------------------------------
    internal static partial class EventClosures {
        /// <summary>
        /// Stateless three-argument closure for handlers keyed by a Point. The handler arrives as
        /// the first argument of Invoke rather than being captured, so one object per msg type
        /// serves every such handler.
        /// </summary>
        [Serializable]
        internal sealed class PointEventInvoke1<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<Point, FSharpFunc<EventArgs, msg>>, Point, EventArgs, object> {
            /// <summary>
            /// Holds nothing, so construction does no work; being internal, instances can only be
            /// made inside this assembly, as the shared Instance below is.
            /// </summary>
            [DebuggerNonUserCode]
            internal PointEventInvoke1() {
            }
            /// <summary>
            /// Applies f to the point and then to the event arguments. For a point (3, 4): if f is
            /// itself an optimized two-argument closure, InvokeFast makes one Invoke call with both
            /// values. Otherwise it calls f.Invoke with (3, 4) and then Invoke on the returned
            /// function with b. The msg is returned as object, so a value-type msg is boxed.
            /// </summary>
            public override object Invoke(FSharpFunc<Point, FSharpFunc<EventArgs, msg>> f, Point a, EventArgs b) {
                return FSharpFunc<Point, EventArgs>.InvokeFast<msg>(f, a, b);
            }
            /// <summary>
            /// Static fields exist once per closed generic type, so each msg type gets its own
            /// single instance, created when that type is first initialized.
            /// </summary>
            internal static readonly PointEventInvoke1<msg> Instance = new PointEventInvoke1<msg>();
        }

        /// <summary>
        /// Same shape and body as PointEventInvoke1: a Point-keyed handler passed in with its
        /// arguments, applied through InvokeFast, with the result returned as object.
        /// </summary>
        [Serializable]
        internal sealed class PointEventInvoke2<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<Point, FSharpFunc<EventArgs, msg>>, Point, EventArgs, object> {
            [DebuggerNonUserCode]
            internal PointEventInvoke2() {
            }
            public override object Invoke(FSharpFunc<Point, FSharpFunc<EventArgs, msg>> f, Point a, EventArgs b) {
                return FSharpFunc<Point, EventArgs>.InvokeFast<msg>(f, a, b);
            }
            /// <summary>
            /// A separate shared instance per msg type, distinct from PointEventInvoke1.Instance
            /// even though both apply handlers the same way.
            /// </summary>
            internal static readonly PointEventInvoke2<msg> Instance = new PointEventInvoke2<msg>();
        }

        /// <summary>
        /// Stateless closure for handlers that receive a WindowState before the event arguments;
        /// otherwise it follows the same path as the Point variants.
        /// </summary>
        [Serializable]
        internal sealed class WindowStateEventInvoke<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<WindowState, FSharpFunc<EventArgs, msg>>, WindowState, EventArgs, object> {
            [DebuggerNonUserCode]
            internal WindowStateEventInvoke() {
            }
            public override object Invoke(FSharpFunc<WindowState, FSharpFunc<EventArgs, msg>> f, WindowState a, EventArgs b) {
                // WindowState is an Eto enum, so a is passed by value; only the returned msg is
                // boxed, and only when msg is a value type.
                return FSharpFunc<WindowState, EventArgs>.InvokeFast<msg>(f, a, b);
            }
            internal static readonly WindowStateEventInvoke<msg> Instance = new WindowStateEventInvoke<msg>();
        }

        /// <summary>
        /// Capturing closure for a splitter's position-changing event. The handler is stored once
        /// at construction, and Invoke receives only the splitter and its arguments.
        /// </summary>
        [Serializable]
        internal sealed class SplitterPositionChangingInvoke<msg> : OptimizedClosures.FSharpFunc<global::Eto.Forms.Splitter, SplitterPositionChangingEventArgs, object> {
            /// <summary>
            /// Public and writable, and Invoke reads it at call time, so assigning a new handler
            /// after construction changes what later calls produce.
            /// </summary>
            public FSharpFunc<global::Eto.Forms.Splitter, FSharpFunc<SplitterPositionChangingEventArgs, msg>> onPositionChanging;
            [DebuggerNonUserCode]
            internal SplitterPositionChangingInvoke(FSharpFunc<global::Eto.Forms.Splitter, FSharpFunc<SplitterPositionChangingEventArgs, msg>> onPositionChanging) {
                this.onPositionChanging = onPositionChanging;
            }
            public override object Invoke(global::Eto.Forms.Splitter a, SplitterPositionChangingEventArgs b) {
                // Passes the splitter first and the event arguments second, matching the handler's
                // curried order; the two types differ, so swapping them would not type-check.
                return FSharpFunc<global::Eto.Forms.Splitter, SplitterPositionChangingEventArgs>.InvokeFast<msg>(onPositionChanging, a, b);
            }
        }

        /// <summary>
        /// Same capturing pattern for the start of a splitter position change, with plain EventArgs
        /// as the second argument.
        /// </summary>
        [Serializable]
        internal sealed class SplitterPositionChangeStartedInvoke<msg> : OptimizedClosures.FSharpFunc<global::Eto.Forms.Splitter, EventArgs, object> {
            public FSharpFunc<global::Eto.Forms.Splitter, FSharpFunc<EventArgs, msg>> onPositionChangeStarted;
            [DebuggerNonUserCode]
            internal SplitterPositionChangeStartedInvoke(FSharpFunc<global::Eto.Forms.Splitter, FSharpFunc<EventArgs, msg>> onPositionChangeStarted) {
                this.onPositionChangeStarted = onPositionChangeStarted;
            }
            public override object Invoke(global::Eto.Forms.Splitter a, EventArgs b) {
                return FSharpFunc<global::Eto.Forms.Splitter, EventArgs>.InvokeFast<msg>(onPositionChangeStarted, a, b);
            }
        }

        /// <summary>
        /// Counterpart for the completion of a position change; it mirrors
        /// SplitterPositionChangeStartedInvoke and differs only in which stored handler it calls.
        /// </summary>
        [Serializable]
        internal sealed class SplitterPositionChangeCompletedInvoke<msg> : OptimizedClosures.FSharpFunc<global::Eto.Forms.Splitter, EventArgs, object> {
            public FSharpFunc<global::Eto.Forms.Splitter, FSharpFunc<EventArgs, msg>> onPositionChangeCompleted;
            [DebuggerNonUserCode]
            internal SplitterPositionChangeCompletedInvoke(FSharpFunc<global::Eto.Forms.Splitter, FSharpFunc<EventArgs, msg>> onPositionChangeCompleted) {
                this.onPositionChangeCompleted = onPositionChangeCompleted;
            }
            public override object Invoke(global::Eto.Forms.Splitter a, EventArgs b) {
                return FSharpFunc<global::Eto.Forms.Splitter, EventArgs>.InvokeFast<msg>(onPositionChangeCompleted, a, b);
            }
        }

        /// <summary>
        /// Stateless closure for handlers keyed by an int index. The int is passed straight through
        /// with no range check, so any bounds rule, such as rejecting -1, is up to the handler.
        /// </summary>
        [Serializable]
        internal sealed class IndexEventInvoke1<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<int, FSharpFunc<EventArgs, msg>>, int, EventArgs, object> {
            [DebuggerNonUserCode]
            internal IndexEventInvoke1() {
            }
            public override object Invoke(FSharpFunc<int, FSharpFunc<EventArgs, msg>> f, int a, EventArgs b) {
                return FSharpFunc<int, EventArgs>.InvokeFast<msg>(f, a, b);
            }
            internal static readonly IndexEventInvoke1<msg> Instance = new IndexEventInvoke1<msg>();
        }

        /// <summary>
        /// Same as IndexEventInvoke1, with its own shared Instance per msg type.
        /// </summary>
        [Serializable]
        internal sealed class IndexEventInvoke2<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<int, FSharpFunc<EventArgs, msg>>, int, EventArgs, object> {
            [DebuggerNonUserCode]
            internal IndexEventInvoke2() {
            }
            public override object Invoke(FSharpFunc<int, FSharpFunc<EventArgs, msg>> f, int a, EventArgs b) {
                return FSharpFunc<int, EventArgs>.InvokeFast<msg>(f, a, b);
            }
            internal static readonly IndexEventInvoke2<msg> Instance = new IndexEventInvoke2<msg>();
        }

        /// <summary>
        /// Stateless closure for handlers keyed by a string; the string reference is forwarded to
        /// the handler without any check or change.
        /// </summary>
        [Serializable]
        internal sealed class TextEventInvoke<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<string, FSharpFunc<EventArgs, msg>>, string, EventArgs, object> {
            [DebuggerNonUserCode]
            internal TextEventInvoke() {
            }
            public override object Invoke(FSharpFunc<string, FSharpFunc<EventArgs, msg>> f, string a, EventArgs b) {
                return FSharpFunc<string, EventArgs>.InvokeFast<msg>(f, a, b);
            }
            internal static readonly TextEventInvoke<msg> Instance = new TextEventInvoke<msg>();
        }

        /// <summary>
        /// Capturing closure for grid cell editing events; the stored handler takes the grid and
        /// then the GridViewCellEventArgs.
        /// </summary>
        [Serializable]
        internal sealed class CellEditingInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, GridViewCellEventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<GridViewCellEventArgs, msg>> onCellEditing;
            [DebuggerNonUserCode]
            internal CellEditingInvoke(FSharpFunc<Grid, FSharpFunc<GridViewCellEventArgs, msg>> onCellEditing) {
                this.onCellEditing = onCellEditing;
            }
            public override object Invoke(Grid a, GridViewCellEventArgs b) {
                // The same arguments object is handed on, so anything the handler sets on it is
                // seen by whoever raised the event.
                return FSharpFunc<Grid, GridViewCellEventArgs>.InvokeFast<msg>(onCellEditing, a, b);
            }
        }

        /// <summary>
        /// Takes the same argument types as CellEditingInvoke but is bound to a separate stored
        /// handler.
        /// </summary>
        [Serializable]
        internal sealed class CellEditedInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, GridViewCellEventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<GridViewCellEventArgs, msg>> onCellEdited;
            [DebuggerNonUserCode]
            internal CellEditedInvoke(FSharpFunc<Grid, FSharpFunc<GridViewCellEventArgs, msg>> onCellEdited) {
                this.onCellEdited = onCellEdited;
            }
            public override object Invoke(Grid a, GridViewCellEventArgs b) {
                return FSharpFunc<Grid, GridViewCellEventArgs>.InvokeFast<msg>(onCellEdited, a, b);
            }
        }

        /// <summary>
        /// Capturing closure for cell clicks; the GridCellMouseEventArgs is forwarded exactly as
        /// received.
        /// </summary>
        [Serializable]
        internal sealed class CellClickInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, GridCellMouseEventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<GridCellMouseEventArgs, msg>> onCellClick;
            [DebuggerNonUserCode]
            internal CellClickInvoke(FSharpFunc<Grid, FSharpFunc<GridCellMouseEventArgs, msg>> onCellClick) {
                this.onCellClick = onCellClick;
            }
            public override object Invoke(Grid a, GridCellMouseEventArgs b) {
                return FSharpFunc<Grid, GridCellMouseEventArgs>.InvokeFast<msg>(onCellClick, a, b);
            }
        }

        /// <summary>
        /// Same wiring as CellClickInvoke for double clicks, with its own handler field.
        /// </summary>
        [Serializable]
        internal sealed class CellDoubleClickInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, GridCellMouseEventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<GridCellMouseEventArgs, msg>> onCellDoubleClick;
            [DebuggerNonUserCode]
            internal CellDoubleClickInvoke(FSharpFunc<Grid, FSharpFunc<GridCellMouseEventArgs, msg>> onCellDoubleClick) {
                this.onCellDoubleClick = onCellDoubleClick;
            }
            public override object Invoke(Grid a, GridCellMouseEventArgs b) {
                return FSharpFunc<Grid, GridCellMouseEventArgs>.InvokeFast<msg>(onCellDoubleClick, a, b);
            }
        }

        /// <summary>
        /// Capturing closure whose second argument is typed as plain EventArgs, so any selection
        /// details the handler needs must come from the grid argument.
        /// </summary>
        [Serializable]
        internal sealed class SelectionChangedInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, EventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<EventArgs, msg>> onSelectionChanged;
            [DebuggerNonUserCode]
            internal SelectionChangedInvoke(FSharpFunc<Grid, FSharpFunc<EventArgs, msg>> onSelectionChanged) {
                this.onSelectionChanged = onSelectionChanged;
            }
            public override object Invoke(Grid a, EventArgs b) {
                return FSharpFunc<Grid, EventArgs>.InvokeFast<msg>(onSelectionChanged, a, b);
            }
        }

        /// <summary>
        /// Capturing closure for column header clicks, forwarding the grid and its
        /// GridColumnEventArgs in that order.
        /// </summary>
        [Serializable]
        internal sealed class ColumnHeaderClickInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, GridColumnEventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<GridColumnEventArgs, msg>> onColumnHeaderClick;
            [DebuggerNonUserCode]
            internal ColumnHeaderClickInvoke(FSharpFunc<Grid, FSharpFunc<GridColumnEventArgs, msg>> onColumnHeaderClick) {
                this.onColumnHeaderClick = onColumnHeaderClick;
            }
            public override object Invoke(Grid a, GridColumnEventArgs b) {
                return FSharpFunc<Grid, GridColumnEventArgs>.InvokeFast<msg>(onColumnHeaderClick, a, b);
            }
        }

        /// <summary>
        /// Capturing closure for cell formatting. The GridCellFormatEventArgs reference reaches the
        /// handler unchanged, so the handler works on the same object the grid raised.
        /// </summary>
        [Serializable]
        internal sealed class CellFormattingInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, GridCellFormatEventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<GridCellFormatEventArgs, msg>> onCellFormatting;
            [DebuggerNonUserCode]
            internal CellFormattingInvoke(FSharpFunc<Grid, FSharpFunc<GridCellFormatEventArgs, msg>> onCellFormatting) {
                this.onCellFormatting = onCellFormatting;
            }
            public override object Invoke(Grid a, GridCellFormatEventArgs b) {
                return FSharpFunc<Grid, GridCellFormatEventArgs>.InvokeFast<msg>(onCellFormatting, a, b);
            }
        }

        /// <summary>
        /// Same shape as SelectionChangedInvoke: the grid plus plain EventArgs, bound to its own
        /// stored handler.
        /// </summary>
        [Serializable]
        internal sealed class SelectedItemsChangedInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, EventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<EventArgs, msg>> onSelectedItemsChanged;
            [DebuggerNonUserCode]
            internal SelectedItemsChangedInvoke(FSharpFunc<Grid, FSharpFunc<EventArgs, msg>> onSelectedItemsChanged) {
                this.onSelectedItemsChanged = onSelectedItemsChanged;
            }
            public override object Invoke(Grid a, EventArgs b) {
                return FSharpFunc<Grid, EventArgs>.InvokeFast<msg>(onSelectedItemsChanged, a, b);
            }
        }

        /// <summary>
        /// Capturing closure over a GridColumnEventArgs handler, identical in wiring to
        /// ColumnHeaderClickInvoke.
        /// </summary>
        [Serializable]
        internal sealed class ColumnOrderChangedInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, GridColumnEventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<GridColumnEventArgs, msg>> onColumnOrderChanged;
            [DebuggerNonUserCode]
            internal ColumnOrderChangedInvoke(FSharpFunc<Grid, FSharpFunc<GridColumnEventArgs, msg>> onColumnOrderChanged) {
                this.onColumnOrderChanged = onColumnOrderChanged;
            }
            public override object Invoke(Grid a, GridColumnEventArgs b) {
                return FSharpFunc<Grid, GridColumnEventArgs>.InvokeFast<msg>(onColumnOrderChanged, a, b);
            }
        }

        /// <summary>
        /// Third GridColumnEventArgs closure; only the stored handler differs from the other two.
        /// </summary>
        [Serializable]
        internal sealed class ColumnWidthChangedInvoke<msg> : OptimizedClosures.FSharpFunc<Grid, GridColumnEventArgs, object> {
            public FSharpFunc<Grid, FSharpFunc<GridColumnEventArgs, msg>> onColumnWidthChanged;
            [DebuggerNonUserCode]
            internal ColumnWidthChangedInvoke(FSharpFunc<Grid, FSharpFunc<GridColumnEventArgs, msg>> onColumnWidthChanged) {
                this.onColumnWidthChanged = onColumnWidthChanged;
            }
            public override object Invoke(Grid a, GridColumnEventArgs b) {
                return FSharpFunc<Grid, GridColumnEventArgs>.InvokeFast<msg>(onColumnWidthChanged, a, b);
            }
        }

        /// <summary>
        /// Stateless closure for handlers keyed by a sequence of row indices. The sequence is
        /// neither enumerated nor copied here, so an empty sequence reaches the handler as it is,
        /// and a lazy one is evaluated only if the handler walks it.
        /// </summary>
        [Serializable]
        internal sealed class SelectedRowsEventInvoke<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<IEnumerable<int>, FSharpFunc<EventArgs, msg>>, IEnumerable<int>, EventArgs, object> {
            [DebuggerNonUserCode]
            internal SelectedRowsEventInvoke() {
            }
            public override object Invoke(FSharpFunc<IEnumerable<int>, FSharpFunc<EventArgs, msg>> f, IEnumerable<int> a, EventArgs b) {
                return FSharpFunc<IEnumerable<int>, EventArgs>.InvokeFast<msg>(f, a, b);
            }
            /// <summary>
            /// One shared instance per msg type, as with the other stateless closures.
            /// </summary>
            internal static readonly SelectedRowsEventInvoke<msg> Instance = new SelectedRowsEventInvoke<msg>();
        }

        /// <summary>
        /// Capturing closure that forwards a TreeGridView and its TreeGridViewItemEventArgs to the
        /// stored handler.
        /// </summary>
        [Serializable]
        internal sealed class ActivatedInvoke<msg> : OptimizedClosures.FSharpFunc<TreeGridView, TreeGridViewItemEventArgs, object> {
            public FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemEventArgs, msg>> onActivated;
            [DebuggerNonUserCode]
            internal ActivatedInvoke(FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemEventArgs, msg>> onActivated) {
                this.onActivated = onActivated;
            }
            public override object Invoke(TreeGridView a, TreeGridViewItemEventArgs b) {
                return FSharpFunc<TreeGridView, TreeGridViewItemEventArgs>.InvokeFast<msg>(onActivated, a, b);
            }
        }

        /// <summary>
        /// Capturing closure whose arguments use the cancellable item event type. That reference
        /// goes to the handler unchanged, so settings the handler makes on it stay on the object
        /// the caller holds.
        /// </summary>
        [Serializable]
        internal sealed class ExpandingInvoke<msg> : OptimizedClosures.FSharpFunc<TreeGridView, TreeGridViewItemCancelEventArgs, object> {
            public FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemCancelEventArgs, msg>> onExpanding;
            [DebuggerNonUserCode]
            internal ExpandingInvoke(FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemCancelEventArgs, msg>> onExpanding) {
                this.onExpanding = onExpanding;
            }
            public override object Invoke(TreeGridView a, TreeGridViewItemCancelEventArgs b) {
                return FSharpFunc<TreeGridView, TreeGridViewItemCancelEventArgs>.InvokeFast<msg>(onExpanding, a, b);
            }
        }

        /// <summary>
        /// Same arguments as ActivatedInvoke, bound to a separate stored handler.
        /// </summary>
        [Serializable]
        internal sealed class ExpandedInvoke<msg> : OptimizedClosures.FSharpFunc<TreeGridView, TreeGridViewItemEventArgs, object> {
            public FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemEventArgs, msg>> onExpanded;
            [DebuggerNonUserCode]
            internal ExpandedInvoke(FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemEventArgs, msg>> onExpanded) {
                this.onExpanded = onExpanded;
            }
            public override object Invoke(TreeGridView a, TreeGridViewItemEventArgs b) {
                return FSharpFunc<TreeGridView, TreeGridViewItemEventArgs>.InvokeFast<msg>(onExpanded, a, b);
            }
        }

        /// <summary>
        /// Mirrors ExpandingInvoke: cancellable item arguments passed through, stored handler
        /// applied in tree-then-arguments order.
        /// </summary>
        [Serializable]
        internal sealed class CollapsingInvoke<msg> : OptimizedClosures.FSharpFunc<TreeGridView, TreeGridViewItemCancelEventArgs, object> {
            public FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemCancelEventArgs, msg>> onCollapsing;
            [DebuggerNonUserCode]
            internal CollapsingInvoke(FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemCancelEventArgs, msg>> onCollapsing) {
                this.onCollapsing = onCollapsing;
            }
            public override object Invoke(TreeGridView a, TreeGridViewItemCancelEventArgs b) {
                return FSharpFunc<TreeGridView, TreeGridViewItemCancelEventArgs>.InvokeFast<msg>(onCollapsing, a, b);
            }
        }

        /// <summary>
        /// Mirrors ExpandedInvoke, with its own stored handler.
        /// </summary>
        [Serializable]
        internal sealed class CollapsedInvoke<msg> : OptimizedClosures.FSharpFunc<TreeGridView, TreeGridViewItemEventArgs, object> {
            public FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemEventArgs, msg>> onCollapsed;
            [DebuggerNonUserCode]
            internal CollapsedInvoke(FSharpFunc<TreeGridView, FSharpFunc<TreeGridViewItemEventArgs, msg>> onCollapsed) {
                this.onCollapsed = onCollapsed;
            }
            public override object Invoke(TreeGridView a, TreeGridViewItemEventArgs b) {
                return FSharpFunc<TreeGridView, TreeGridViewItemEventArgs>.InvokeFast<msg>(onCollapsed, a, b);
            }
        }

        /// <summary>
        /// Stateless closure for handlers keyed by a tree item. The item is passed as the
        /// ITreeGridItem interface, so the handler sees only that type unless it casts.
        /// </summary>
        [Serializable]
        internal sealed class TreeItemEventInvoke<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<ITreeGridItem, FSharpFunc<EventArgs, msg>>, ITreeGridItem, EventArgs, object> {
            [DebuggerNonUserCode]
            internal TreeItemEventInvoke() {
            }
            public override object Invoke(FSharpFunc<ITreeGridItem, FSharpFunc<EventArgs, msg>> f, ITreeGridItem a, EventArgs b) {
                return FSharpFunc<ITreeGridItem, EventArgs>.InvokeFast<msg>(f, a, b);
            }
            internal static readonly TreeItemEventInvoke<msg> Instance = new TreeItemEventInvoke<msg>();
        }

        /// <summary>
        /// Capturing closure that applies the stored handler to a PropertyGrid and then its
        /// PropertyValueChangedEventArgs.
        /// </summary>
        [Serializable]
        internal sealed class PropertyValueChangedInvoke<msg> : OptimizedClosures.FSharpFunc<PropertyGrid, PropertyValueChangedEventArgs, object> {
            public FSharpFunc<PropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, msg>> onPropertyValueChanged;
            [DebuggerNonUserCode]
            internal PropertyValueChangedInvoke(FSharpFunc<PropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, msg>> onPropertyValueChanged) {
                this.onPropertyValueChanged = onPropertyValueChanged;
            }
            public override object Invoke(PropertyGrid a, PropertyValueChangedEventArgs b) {
                return FSharpFunc<PropertyGrid, PropertyValueChangedEventArgs>.InvokeFast<msg>(onPropertyValueChanged, a, b);
            }
        }

        [Serializable]
        internal sealed partial class ItemClickInvoke<msg> : OptimizedClosures.FSharpFunc<global::Eto.Forms.SegmentedButton, SegmentedItemClickEventArgs, object> {
            /// <summary>
            /// Stored handler for segmented button item clicks, public and writable like the other
            /// captured handler fields, and read on each Invoke.
            /// </summary>
            public FSharpFunc<global::Eto.Forms.SegmentedButton, FSharpFunc<SegmentedItemClickEventArgs, msg>> onItemClick;
            [DebuggerNonUserCode]
            internal ItemClickInvoke(FSharpFunc<global::Eto.Forms.SegmentedButton, FSharpFunc<SegmentedItemClickEventArgs, msg>> onItemClick) {
                this.onItemClick = onItemClick;
            }
            /// <summary>
            /// Expression-bodied but equivalent to the block form above: it applies the stored
            /// handler to the button and then the click arguments, and returns the msg as object.
            /// </summary>
            public override object Invoke(global::Eto.Forms.SegmentedButton a, SegmentedItemClickEventArgs b)
             => FSharpFunc<global::Eto.Forms.SegmentedButton, SegmentedItemClickEventArgs>.InvokeFast<msg>(onItemClick, a, b);
        }
    }
}
