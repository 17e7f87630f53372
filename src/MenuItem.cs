using System;
using Microsoft.FSharp.Core;
using EtoMenuItem = global::Eto.Forms.MenuItem;
using EtoToolItem = global::Eto.Forms.ToolItem;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

namespace Fabulous.Eto
{
    /// <summary>
    /// A menu item (an Eto ButtonMenuItem), as menus, MenuBar.QuitItem and MenuBar.AboutItem hold
    /// it. Menu items carry the IControl marker, as the menus' item slots do.
    /// </summary>
    public static class MenuItem
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.ButtonMenuItem>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text { get; } = DefineText("MenuItem_Text");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoMenuItem, FSharpFunc<EventArgs, object>>> Click { get; } =
            DefineEvent<EtoMenuItem>("MenuItem_Click", (item, handler) => item.Click += handler, (item, handler) => item.Click -= handler);

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoMenuItem, FSharpFunc<EventArgs, object>>> Validate { get; } =
            DefineEvent<EtoMenuItem>("MenuItem_Validate", (item, handler) => item.Validate += handler, (item, handler) => item.Validate -= handler);

        /// <summary>The item's Text: set, or reset to null when removed.</summary>
        internal static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> DefineText(string name)
        {
            var binding = new global::Eto.Forms.PropertyBinding<string>("Text");
            return Attributes.defineSimpleScalar<string>(
                name,
                FuncConvert.FromFunc<string, string, ScalarAttributeComparison>((a, b) => a == b ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different),
                FuncConvert.FromAction<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode>((_, newValueOpt, node) =>
                    binding.SetValue(node.Target, newValueOpt.IsSome ? newValueOpt.Item : null)));
        }

        /// <summary>
        /// An event that dispatches the message its function returns for the sender and the args.
        /// Each update replaces the handler attached by the one before.
        /// </summary>
        internal static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<T, FSharpFunc<EventArgs, object>>> DefineEvent<T>(
            string name, Action<T, EventHandler<EventArgs>> subscribe, Action<T, EventHandler<EventArgs>> unsubscribe)
        {
            return Attributes.defineSimpleScalar<FSharpFunc<T, FSharpFunc<EventArgs, object>>>(
                name,
                FuncConvert.FromFunc<FSharpFunc<T, FSharpFunc<EventArgs, object>>, FSharpFunc<T, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different),
                FuncConvert.FromAction<FSharpValueOption<FSharpFunc<T, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<T, FSharpFunc<EventArgs, object>>>, IViewNode>((_, newValueOpt, node) =>
                {
                    var target = (T)node.Target;
                    var previous = node.TryGetHandler<EventHandler<EventArgs>>(name);
                    if (previous.IsSome)
                        unsubscribe(target, previous.Item);
                    node.SetHandler<object>(name, FSharpValueOption<object>.ValueNone);
                    if (newValueOpt.IsNone)
                        return;
                    var fn = newValueOpt.Item;
                    EventHandler<EventArgs> handler = (sender, args) => Dispatcher.dispatch(node, FSharpFunc<T, EventArgs>.InvokeFast(fn, target, args));
                    node.SetHandler(name, FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                    subscribe(target, handler);
                }));
        }
    }

    [AutoOpen]
    public static class MenuItemBuilders
    {
        public static WidgetBuilder<msg, IControl> MenuItem<msg>(
            string text,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoMenuItem, FSharpFunc<EventArgs, msg>>> onClick = null,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoMenuItem, FSharpFunc<EventArgs, msg>>> onValidate = null)
        {
            var item = new WidgetBuilder<msg, IControl>(Fabulous.Eto.MenuItem.WidgetKey, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone))
                .AddScalar(Fabulous.Eto.MenuItem.Text.WithValue(text));
            if (onClick != null)
                item = item.AddScalar(Fabulous.Eto.MenuItem.Click.WithValue(new e.edz.MenuItemClickHandler<msg>(onClick.Value)));
            if (onValidate != null)
                item = item.AddScalar(Fabulous.Eto.MenuItem.Validate.WithValue(new e.edz.MenuItemValidateHandler<msg>(onValidate.Value)));
            return item;
        }
    }

    /// <summary>A window's tool bar (Window.ToolBar); its items go in Items.</summary>
    public static class ToolBar
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.ToolBar>();

        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Items { get; } =
            Attributes.defineWidgetCollection<EtoToolItem>("ToolBar_Items", FuncConvert.FromFunc<object, System.Collections.ObjectModel.Collection<EtoToolItem>>(target => ((global::Eto.Forms.ToolBar)target).Items));
    }

    /// <summary>A tool bar button (an Eto ButtonToolItem).</summary>
    public static class ToolItem
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.ButtonToolItem>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text { get; } = MenuItem.DefineText("ToolItem_Text");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoToolItem, FSharpFunc<EventArgs, object>>> Click { get; } =
            MenuItem.DefineEvent<EtoToolItem>("ToolItem_Click", (item, handler) => item.Click += handler, (item, handler) => item.Click -= handler);
    }

    [AutoOpen]
    public static class ToolItemBuilders
    {
        public static WidgetBuilder<msg, IControl> ToolItem<msg>(string text, [OptionalArgument] FSharpOption<FSharpFunc<EtoToolItem, FSharpFunc<EventArgs, msg>>> onClick = null)
        {
            var item = new WidgetBuilder<msg, IControl>(Fabulous.Eto.ToolItem.WidgetKey, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone))
                .AddScalar(Fabulous.Eto.ToolItem.Text.WithValue(text));
            return onClick == null ? item : item.AddScalar(Fabulous.Eto.ToolItem.Click.WithValue(new e.edz.ejp<msg>(onClick.Value)));
        }
    }
}
