/*
 * Builds the TreeView values in a nested class: a widget key for Eto's TreeView, three typed
 * properties and a bool, a context-menu widget attribute and nine events. Two helpers remove the
 * repetition. Property pairs a name with TreeView.ValueEquality and a binding update, and Event
 * pairs a name with TreeView.AlwaysDifferent and an event update. The alias EtoTreeView names
 * Eto's control, because the bare name TreeView is the type that supplies those updates and
 * comparers.
 */
using System;
using Eto.Forms;
using Microsoft.FSharp.Core;
using EtoTreeView = Eto.Forms.TreeView;

namespace Fabulous.Eto
{
    /// <summary>The values behind the TreeView facade (Fabulous.Eto.Generated.cs), built from its update functions.</summary>
    internal static class __WidgetBuilders
    {
        /// <summary>
        /// Reading any field here runs the class's static initializers top to bottom. Each name is
        /// declared just above the definition that reads it; moving a name below its definition
        /// would give that definition a null name.
        /// </summary>
        internal static class treeView
        {
            /// <summary>
            /// Registered under the short type name TreeView and made with new.
            /// </summary>
            internal static readonly int widgetKey = Widgets.register<EtoTreeView>();

            internal static readonly string selectedItemName = "TreeView_SelectedItem";
            /// <summary>
            /// Eto's binding to the property named SelectedItem, typed ITreeItem. DataStore and
            /// TextColor below follow the same pattern.
            /// </summary>
            internal static readonly PropertyBinding<ITreeItem> selectedItemProperty = new PropertyBinding<ITreeItem>("SelectedItem");
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ITreeItem> selectedItem = Property(selectedItemName, TreeView.SelectedItemUpdate);

            internal static readonly string dataStoreName = "TreeView_DataStore";
            internal static readonly PropertyBinding<ITreeStore> dataStoreProperty = new PropertyBinding<ITreeStore>("DataStore");
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ITreeStore> dataStore = Property(dataStoreName, TreeView.DataStoreUpdate);

            internal static readonly string textColorName = "TreeView_TextColor";
            internal static readonly PropertyBinding<global::Eto.Drawing.Color> textColorProperty = new PropertyBinding<global::Eto.Drawing.Color>("TextColor");
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Color> textColor = Property(textColorName, TreeView.TextColorUpdate);

            internal static readonly string labelEditName = "TreeView_LabelEdit";
            internal static readonly PropertyBinding<bool> labelEditProperty = new PropertyBinding<bool>("LabelEdit");
            /// <summary>
            /// LabelEdit is a bool, so it skips the Property helper and is built as a small scalar,
            /// with an updater instance and no comparer.
            /// </summary>
            internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> labelEdit = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(labelEditName, TreeView.LabelEditUpdate.Instance);

            internal static readonly string contextMenuName = "TreeView_ContextMenu";
            /// <summary>
            /// Typed object because ContextMenu is defined below as a widget attribute, not a typed
            /// scalar.
            /// </summary>
            internal static readonly PropertyBinding<object> contextMenuProperty = new PropertyBinding<object>("ContextMenu");
            internal static readonly FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> ContextMenu_ApplyDiff = TreeView.ContextMenuApplyDiff.Instance;
            /// <summary>
            /// Made by calling the generic treeView_contextMenu_UpdateNode with
            /// FSharpValueOption&lt;Widget&gt; as its type argument. The result is a curried
            /// function of the old and new optional widget, then the node.
            /// </summary>
            internal static readonly FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> ContextMenu_UpdateIncremental = TreeView.treeView_contextMenu_UpdateNode<FSharpValueOption<global::Fabulous.Widget>>();
            /// <summary>
            /// Both functions above must be initialized before this line reads them.
            /// </summary>
            internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition contextMenu = new WidgetAttributeDefinitions.WidgetAttributeDefinition(contextMenuName, ContextMenu_ApplyDiff, ContextMenu_UpdateIncremental);

            /// <summary>
            /// Each event uses its own argument type: TreeViewItemEventArgs,
            /// TreeViewItemCancelEventArgs, TreeViewItemEditEventArgs, or plain EventArgs for
            /// SelectionChanged.
            /// </summary>
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TreeViewItemEventArgs, object>>> activated = Event("TreeView_Activated", TreeView.ActivatedUpdate);
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<EventArgs, object>>> selectionChanged = Event("TreeView_SelectionChanged", TreeView.SelectionChangedUpdate);
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TreeViewItemCancelEventArgs, object>>> expanding = Event("TreeView_Expanding", TreeView.ExpandingUpdate);
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TreeViewItemEventArgs, object>>> expanded = Event("TreeView_Expanded", TreeView.ExpandedUpdate);
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TreeViewItemCancelEventArgs, object>>> collapsing = Event("TreeView_Collapsing", TreeView.CollapsingUpdate);
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TreeViewItemEventArgs, object>>> collapsed = Event("TreeView_Collapsed", TreeView.CollapsedUpdate);
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TreeViewItemEditEventArgs, object>>> labelEdited = Event("TreeView_LabelEdited", TreeView.LabelEditedUpdate);
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TreeViewItemCancelEventArgs, object>>> labelEditing = Event("TreeView_LabelEditing", TreeView.LabelEditingUpdate);
            internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TreeViewItemEventArgs, object>>> nodeMouseClick = Event("TreeView_NodeMouseClick", TreeView.NodeMouseClickUpdate);

            /// <summary>
            /// Wraps a binding update as a simple scalar definition compared with
            /// TreeView.ValueEquality&lt;T&gt;; the update object is passed straight in as the
            /// updater.
            /// </summary>
            private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> Property<T>(string name, TreeView.BindingUpdate<T> update) =>
                new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T>(name, TreeView.ValueEquality<T>.Instance, update);

            /// <summary>
            /// Like Property, but the value is a curried function from the tree view and TArgs to a
            /// message object, and the comparer is TreeView.AlwaysDifferent instead of
            /// ValueEquality.
            /// </summary>
            private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TArgs, object>>> Event<TArgs>(string name, TreeView.EventUpdate<TArgs> update) =>
                new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoTreeView, FSharpFunc<TArgs, object>>>(name, TreeView.AlwaysDifferent<FSharpFunc<EtoTreeView, FSharpFunc<TArgs, object>>>.Instance, update);
        }
    }
}
