/*
 * Publishes the TreeView widget's attribute definitions and supplies the closures that apply their
 * changes to an Eto TreeView. Every static property forwards to a field of
 * @__WidgetBuilders.treeView, so the values are defined there and only read here. Scalar updates
 * go through BindingUpdate or LabelEditUpdate into SetOrReset. SetOrReset writes a present value
 * through a PropertyBinding and otherwise falls back to ResetProperty, which resets the property
 * by reflection. The context menu is created from the store of widget definitions and later diffed
 * through its own view node. Event attributes go through EventUpdate, which keeps a handler per
 * event name on the node so that a replaced handler can be detached first.
 */
using System;
using System.Reflection;

using Microsoft.FSharp.Core;
using Fabulous;
using EtoTreeView = Eto.Forms.TreeView;
using TreeViewItemEventArgs = Eto.Forms.TreeViewItemEventArgs;
using TreeViewItemCancelEventArgs = Eto.Forms.TreeViewItemCancelEventArgs;
using TreeViewItemEditEventArgs = Eto.Forms.TreeViewItemEditEventArgs;


namespace Fabulous.Eto {
    // WIDGET DEFINITION 
    
    /// <summary>Helpers for creating TreeView-related UI.</summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class TreeView {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static int WidgetKey {
            get {
                return @__WidgetBuilders.treeView.widgetKey;
            }
        }
    
        // SCALAR PROPERTY AND SETTER: T="ITREEITEM" P="SELECTEDITEM"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.ITreeItem> SelectedItem {
            // Definition used in view code to set the selected tree item; SelectedItemUpdate
            // applies it through treeView_selectedItem.
            get {
                return @__WidgetBuilders.treeView.selectedItem;
            }
        }
    
        /// <summary>
        /// Binding that SelectedItemUpdate writes through. When the attribute is removed,
        /// ResetProperty uses this binding's Property name to find the property.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Forms.ITreeItem> treeView_selectedItem {
            get {
                return @__WidgetBuilders.treeView.selectedItemProperty;
            }
        }
    
        /// <summary>
        /// Name string for the SelectedItem attribute, kept alongside its definition and binding.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string _Fabulous_Eto_TreeView_SelectedItem_Name {
            get {
                return @__WidgetBuilders.treeView.selectedItemName;
            }
        }
    
        // SCALAR PROPERTY AND SETTER: T="ITREESTORE" P="DATASTORE"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.ITreeStore> DataStore {
            // Definition for the tree's ITreeStore. DataStoreUpdate applies it, and removing it
            // resets the property to its DefaultValue, or to null if the property is a reference
            // type and has none.
            get {
                return @__WidgetBuilders.treeView.dataStore;
            }
        }
    
        /// <summary>
        /// Binding that DataStoreUpdate fetches through its lambda each time it runs.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Forms.ITreeStore> treeView_dataStore {
            get {
                return @__WidgetBuilders.treeView.dataStoreProperty;
            }
        }
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string _Fabulous_Eto_TreeView_DataStore_Name {
            get {
                return @__WidgetBuilders.treeView.dataStoreName;
            }
        }
    
        // SCALAR PROPERTY AND SETTER: T="COLOR" P="TEXTCOLOR"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Color> TextColor {
            // When this value is removed, ResetProperty assigns the property's DefaultValue.
            // Lacking one, it assigns a fresh instance if the property is a value type, or null
            // otherwise.
            get {
                return @__WidgetBuilders.treeView.textColor;
            }
        }
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Color> treeView_textColor {
            get {
                return @__WidgetBuilders.treeView.textColorProperty;
            }
        }
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string _Fabulous_Eto_TreeView_TextColor_Name {
            get {
                return @__WidgetBuilders.treeView.textColorName;
            }
        }
    
        // SCALAR PROPERTY AND SETTER: T="BOOL" P="LABELEDIT"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> LabelEdit {
            // Stored as a small scalar. LabelEditUpdate receives it as a ulong and treats only 1
            // as true.
            get {
                return @__WidgetBuilders.treeView.labelEdit;
            }
        }
    
        /// <summary>
        /// Bool binding that LabelEditUpdate writes after decoding the ulong value.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> treeView_labelEdit {
            get {
                return @__WidgetBuilders.treeView.labelEditProperty;
            }
        }
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string _Fabulous_Eto_TreeView_LabelEdit_Name {
            get {
                return @__WidgetBuilders.treeView.labelEditName;
            }
        }
    
        // SCALAR PROPERTY AND SETTER: T="WIDGET" P="CONTEXTMENU"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition ContextMenu {
            // Widget-valued attribute: its value is a child widget rather than a scalar. It is
            // applied by creating a view and later diffing it, not by assigning a value.
            get {
                return @__WidgetBuilders.treeView.contextMenu;
            }
        }
    
        /// <summary>
        /// Typed as object because the menu view comes back from CreateView untyped.
        /// ContextMenuApplyDiff reads the current menu through it, and ContextMenuUpdate writes the
        /// new one.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<object> treeView_contextMenu {
            get {
                return @__WidgetBuilders.treeView.contextMenuProperty;
            }
        }
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string _Fabulous_Eto_TreeView_ContextMenu_Name {
            get {
                return @__WidgetBuilders.treeView.contextMenuName;
            }
        }
    
        /// <summary>
        /// Curried diff applier: given a WidgetDiff and the tree view's node, it forwards the diff
        /// to the menu's own view node.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Microsoft.FSharp.Core.FSharpFunc<WidgetDiff, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>> treeView_contextMenu_ApplyDiff {
            get {
                return @__WidgetBuilders.treeView.ContextMenu_ApplyDiff;
            }
        }
    
        /// <summary>
        /// Returns the cached ContextMenuUpdate&lt;T&gt;.Instance, one per T. The old-value
        /// argument is ignored, so T only shapes the signature.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal static Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> treeView_contextMenu_UpdateNode<T>() {
            return ContextMenuUpdate<T>.Instance;
        }
    
        /// <summary>
        /// Curried incremental update that takes the old optional widget, the new optional widget
        /// and the node.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> treeView_contextMenu_UpdateIncremental {
            get {
                return @__WidgetBuilders.treeView.ContextMenu_UpdateIncremental;
            }
        }
    
        // EVENT: T="EVENTHANDLER<TREEVIEWITEMEVENTARGS>" P="ACTIVATED"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<EtoTreeView, Microsoft.FSharp.Core.FSharpFunc<TreeViewItemEventArgs, object>>> Activated {
            // Event attributes hold a curried function from the TreeView and the event args to a
            // message object. EventUpdate wraps it in an EventHandler and dispatches whatever
            // message it returns.
            get {
                return @__WidgetBuilders.treeView.activated;
            }
        }
    
        // EVENT: T="EVENTHANDLER" P="SELECTIONCHANGED"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<EtoTreeView, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>> SelectionChanged {
            get {
                return @__WidgetBuilders.treeView.selectionChanged;
            }
        }
    
        // EVENT: T="EVENTHANDLER<TREEVIEWITEMCANCELEVENTARGS>" P="EXPANDING"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<EtoTreeView, Microsoft.FSharp.Core.FSharpFunc<TreeViewItemCancelEventArgs, object>>> Expanding {
            // Args are passed to the function unchanged, so a function for this cancel-args event
            // can modify the args object before returning its message.
            get {
                return @__WidgetBuilders.treeView.expanding;
            }
        }
    
        // EVENT: T="EVENTHANDLER<TREEVIEWITEMEVENTARGS>" P="EXPANDED"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<EtoTreeView, Microsoft.FSharp.Core.FSharpFunc<TreeViewItemEventArgs, object>>> Expanded {
            get {
                return @__WidgetBuilders.treeView.expanded;
            }
        }
    
        // EVENT: T="EVENTHANDLER<TREEVIEWITEMCANCELEVENTARGS>" P="COLLAPSING"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<EtoTreeView, Microsoft.FSharp.Core.FSharpFunc<TreeViewItemCancelEventArgs, object>>> Collapsing {
            get {
                return @__WidgetBuilders.treeView.collapsing;
            }
        }
    
        // EVENT: T="EVENTHANDLER<TREEVIEWITEMEVENTARGS>" P="COLLAPSED"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<EtoTreeView, Microsoft.FSharp.Core.FSharpFunc<TreeViewItemEventArgs, object>>> Collapsed {
            get {
                return @__WidgetBuilders.treeView.collapsed;
            }
        }
    
        // EVENT: T="EVENTHANDLER<TREEVIEWITEMEDITEVENTARGS>" P="LABELEDITED"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<EtoTreeView, Microsoft.FSharp.Core.FSharpFunc<TreeViewItemEditEventArgs, object>>> LabelEdited {
            get {
                return @__WidgetBuilders.treeView.labelEdited;
            }
        }
    
        // EVENT: T="EVENTHANDLER<TREEVIEWITEMCANCELEVENTARGS>" P="LABELEDITING"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<EtoTreeView, Microsoft.FSharp.Core.FSharpFunc<TreeViewItemCancelEventArgs, object>>> LabelEditing {
            get {
                return @__WidgetBuilders.treeView.labelEditing;
            }
        }
    
        // EVENT: T="EVENTHANDLER<TREEVIEWITEMEVENTARGS>" P="NODEMOUSECLICK"
    
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<EtoTreeView, Microsoft.FSharp.Core.FSharpFunc<TreeViewItemEventArgs, object>>> NodeMouseClick {
            get {
                return @__WidgetBuilders.treeView.nodeMouseClick;
            }
        }
    
        // UPDATE FUNCTIONS
    
        internal static readonly BindingUpdate<global::Eto.Forms.ITreeItem> SelectedItemUpdate =
            new BindingUpdate<global::Eto.Forms.ITreeItem>(() => treeView_selectedItem);
    
        internal static readonly BindingUpdate<global::Eto.Forms.ITreeStore> DataStoreUpdate =
            new BindingUpdate<global::Eto.Forms.ITreeStore>(() => treeView_dataStore);
    
        internal static readonly BindingUpdate<global::Eto.Drawing.Color> TextColorUpdate =
            new BindingUpdate<global::Eto.Drawing.Color>(() => treeView_textColor);
    
        /// <summary>
        /// Each event update pairs the event's name, which keys the handler stored on the node,
        /// with lambdas that add and remove a handler on the Eto event. Names must differ per
        /// event, or two events would overwrite each other's stored handler.
        /// </summary>
        internal static readonly EventUpdate<TreeViewItemEventArgs> ActivatedUpdate =
            new EventUpdate<TreeViewItemEventArgs>("Activated", (target, handler) => target.Activated += handler, (target, handler) => target.Activated -= handler);
    
        internal static readonly EventUpdate<EventArgs> SelectionChangedUpdate =
            new EventUpdate<EventArgs>("SelectionChanged", (target, handler) => target.SelectionChanged += handler, (target, handler) => target.SelectionChanged -= handler);
    
        internal static readonly EventUpdate<TreeViewItemCancelEventArgs> ExpandingUpdate =
            new EventUpdate<TreeViewItemCancelEventArgs>("Expanding", (target, handler) => target.Expanding += handler, (target, handler) => target.Expanding -= handler);
    
        internal static readonly EventUpdate<TreeViewItemEventArgs> ExpandedUpdate =
            new EventUpdate<TreeViewItemEventArgs>("Expanded", (target, handler) => target.Expanded += handler, (target, handler) => target.Expanded -= handler);
    
        internal static readonly EventUpdate<TreeViewItemCancelEventArgs> CollapsingUpdate =
            new EventUpdate<TreeViewItemCancelEventArgs>("Collapsing", (target, handler) => target.Collapsing += handler, (target, handler) => target.Collapsing -= handler);
    
        internal static readonly EventUpdate<TreeViewItemEventArgs> CollapsedUpdate =
            new EventUpdate<TreeViewItemEventArgs>("Collapsed", (target, handler) => target.Collapsed += handler, (target, handler) => target.Collapsed -= handler);
    
        internal static readonly EventUpdate<TreeViewItemEditEventArgs> LabelEditedUpdate =
            new EventUpdate<TreeViewItemEditEventArgs>("LabelEdited", (target, handler) => target.LabelEdited += handler, (target, handler) => target.LabelEdited -= handler);
    
        internal static readonly EventUpdate<TreeViewItemCancelEventArgs> LabelEditingUpdate =
            new EventUpdate<TreeViewItemCancelEventArgs>("LabelEditing", (target, handler) => target.LabelEditing += handler, (target, handler) => target.LabelEditing -= handler);
    
        internal static readonly EventUpdate<TreeViewItemEventArgs> NodeMouseClickUpdate =
            new EventUpdate<TreeViewItemEventArgs>("NodeMouseClick", (target, handler) => target.NodeMouseClick += handler, (target, handler) => target.NodeMouseClick -= handler);
    
        /// <summary>Resets a property of the target to its declared default, or to the type's default value.</summary>
        private static void ResetProperty(object target, string propertyName) {
            // propertyName must name a single public property on the target's runtime type.
            // Otherwise GetProperty returns null, and the attribute lookup below throws.
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            // The DefaultValue attribute is looked for, inherited declarations included; the value
            // it carries is what gets assigned.
            object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            // Only the first DefaultValue attribute is used. Its value is assigned as is, without
            // conversion, so it must already fit the property type or SetValue throws.
            if (defaults.Length > 0) {
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                return;
            }
            // With no attribute, value types get their zero instance (false for a bool, for
            // example) and reference types get null.
            object value = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
            property.SetValue(target, value);
        }
    
        /// <summary>
        /// Writes the value when present. When it is absent, the property is reset instead, and the
        /// binding's Property name is used to locate it by reflection.
        /// </summary>
        private static void SetOrReset<T>(global::Eto.Forms.PropertyBinding<T> binding, object target, FSharpValueOption<T> valueOpt) {
            if (valueOpt.IsSome) {
                binding.SetValue(target, valueOpt.Item);
            } else {
                ResetProperty(target, binding.Property);
            }
        }
    
        /// <summary>
        /// Comparer that reports Identical when F# generic equality holds for the two values, and
        /// Different otherwise.
        /// </summary>
        internal sealed class ValueEquality<T> : OptimizedClosures.FSharpFunc<T, T, ScalarAttributeComparison> {
            internal static readonly ValueEquality<T> Instance = new ValueEquality<T>();
    
            public override ScalarAttributeComparison Invoke(T a, T b) {
                return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)
                    ? ScalarAttributeComparison.Identical
                    : ScalarAttributeComparison.Different;
            }
        }
    
        /// <summary>
        /// Comparer that ignores both values and always reports Different.
        /// </summary>
        internal sealed class AlwaysDifferent<T> : OptimizedClosures.FSharpFunc<T, T, ScalarAttributeComparison> {
            internal static readonly AlwaysDifferent<T> Instance = new AlwaysDifferent<T>();
    
            public override ScalarAttributeComparison Invoke(T a, T b) {
                return ScalarAttributeComparison.Different;
            }
        }
    
        /// <summary>
        /// Generic scalar update: the old value is ignored, and the target is brought to the new
        /// value, or reset when the new value is ValueNone.
        /// </summary>
        internal sealed class BindingUpdate<T> : OptimizedClosures.FSharpFunc<FSharpValueOption<T>, FSharpValueOption<T>, IViewNode, Unit> {
            private readonly Func<global::Eto.Forms.PropertyBinding<T>> binding;
    
            internal BindingUpdate(Func<global::Eto.Forms.PropertyBinding<T>> binding) {
                this.binding = binding;
            }
    
            public override Unit Invoke(FSharpValueOption<T> oldValueOpt, FSharpValueOption<T> newValueOpt, IViewNode node) {
                object target = node.Target;
                // The binding is fetched from the lambda on every call rather than being cached in
                // a field.
                SetOrReset(binding(), target, newValueOpt);
                // Unit is represented as null here and in the other closures.
                return null;
            }
        }
    
        /// <summary>
        /// LabelEdit arrives encoded as a ulong. Only 1 decodes to true; 0 or any other number,
        /// such as 2, decodes to false, and ValueNone resets the property.
        /// </summary>
        internal sealed class LabelEditUpdate : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit> {
            internal static readonly LabelEditUpdate Instance = new LabelEditUpdate();
    
            public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node) {
                FSharpValueOption<bool> value = newValueOpt.IsSome
                    ? FSharpValueOption<bool>.NewValueSome(newValueOpt.Item == 1UL)
                    : FSharpValueOption<bool>.ValueNone;
                SetOrReset(treeView_labelEdit, node.Target, value);
                return null;
            }
        }
    
        /// <summary>
        /// Updates the existing menu in place: it reads the menu object from the TreeView, asks the
        /// tree context for that object's view node and applies the diff there. A menu must
        /// therefore already have been set by ContextMenuUpdate.
        /// </summary>
        internal sealed class ContextMenuApplyDiff : OptimizedClosures.FSharpFunc<WidgetDiff, IViewNode, Unit> {
            internal static readonly ContextMenuApplyDiff Instance = new ContextMenuApplyDiff();
    
            public override Unit Invoke(WidgetDiff diff, IViewNode node) {
                object menu = treeView_contextMenu.GetValue(node.Target);
                ViewTreeContext context = node.TreeContext;
                context.GetViewNode.Invoke(menu).ApplyDiff(in diff);
                return null;
            }
        }
    
        /// <summary>
        /// Replaces the menu. The old value is ignored, ValueNone resets the property, and
        /// otherwise a new view is built from the widget's definition and assigned.
        /// </summary>
        internal sealed class ContextMenuUpdate<T> : OptimizedClosures.FSharpFunc<T, FSharpValueOption<Fabulous.Widget>, IViewNode, Unit> {
            internal static readonly ContextMenuUpdate<T> Instance = new ContextMenuUpdate<T>();
    
            public override Unit Invoke(T oldValue, FSharpValueOption<Fabulous.Widget> newValueOpt, IViewNode node) {
                if (newValueOpt.IsNone) {
                    ResetProperty(node.Target, treeView_contextMenu.Property);
                    return null;
                }
                Fabulous.Widget widget = newValueOpt.Item;
                // The widget's Key selects its definition from WidgetDefinitionStore.
                WidgetDefinition definition = WidgetDefinitionStore.get(widget.Key);
                // CreateView receives the widget, the tree context and this node as parent,
                // wrapped in ValueSome. It returns a pair whose second item is the view object.
                object view = definition.CreateView.Invoke(Tuple.Create(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node))).Item2;
                object target = node.Target;
                // A null view resets the property instead of assigning null through the binding.
                if (view == null) {
                    ResetProperty(target, treeView_contextMenu.Property);
                } else {
                    treeView_contextMenu.SetValue(target, view);
                }
                return null;
            }
        }
    
        /// <summary>
        /// Event update that detaches the handler stored under its event name before attaching a
        /// new one or clearing the slot. The node's handler store is the only record of what is
        /// attached.
        /// </summary>
        internal sealed class EventUpdate<TArgs> : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<EtoTreeView, FSharpFunc<TArgs, object>>>, FSharpValueOption<FSharpFunc<EtoTreeView, FSharpFunc<TArgs, object>>>, IViewNode, Unit> {
            private readonly string eventName;
            private readonly Action<EtoTreeView, EventHandler<TArgs>> subscribe;
            private readonly Action<EtoTreeView, EventHandler<TArgs>> unsubscribe;
    
            internal EventUpdate(string eventName, Action<EtoTreeView, EventHandler<TArgs>> subscribe, Action<EtoTreeView, EventHandler<TArgs>> unsubscribe) {
                this.eventName = eventName;
                this.subscribe = subscribe;
                this.unsubscribe = unsubscribe;
            }
    
            public override Unit Invoke(FSharpValueOption<FSharpFunc<EtoTreeView, FSharpFunc<TArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<EtoTreeView, FSharpFunc<TArgs, object>>> newValueOpt, IViewNode node) {
                // The cast requires the node's target to be an Eto TreeView.
                EtoTreeView target = (EtoTreeView)node.Target;
                FSharpValueOption<EventHandler<TArgs>> existing = node.TryGetHandler<EventHandler<TArgs>>(eventName);
                // Unsubscribing first stops handlers from stacking up. For example, without it,
                // two updates with different functions would leave both handlers attached and each
                // firing.
                if (existing.IsSome) {
                    unsubscribe(target, existing.Item);
                }
                if (newValueOpt.IsNone) {
                    // Clearing the stored handler keeps a later update from unsubscribing a
                    // handler that has already been detached.
                    node.SetHandler<object>(eventName, FSharpValueOption<object>.ValueNone);
                    return null;
                }
                FSharpFunc<EtoTreeView, FSharpFunc<TArgs, object>> fn = newValueOpt.Item;
                // The handler ignores sender and reads node.Target when the event fires. It calls
                // fn with the TreeView and the args, then hands the returned message to
                // Dispatcher.dispatch.
                EventHandler<TArgs> handler = (sender, args) =>
                    Dispatcher.dispatch<object>(node, FSharpFunc<EtoTreeView, TArgs>.InvokeFast<object>(fn, (EtoTreeView)node.Target, args));
                // The handler is stored before subscribing, so the next update can find and detach
                // it.
                node.SetHandler<EventHandler<TArgs>>(eventName, FSharpValueOption<EventHandler<TArgs>>.NewValueSome(handler));
                subscribe(target, handler);
                return null;
            }
        }
    }
}
