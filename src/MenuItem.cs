/*
 * Defines menu items, tool bars and tool bar buttons, and the builders that assemble them. Each
 * builder starts a WidgetBuilder with an empty scalar list and neither widget nor collection
 * attributes, adds Text, then adds an event scalar only for each callback that is given. Both
 * builders return IControl-marked builders, and the tool bar's Items collection attribute reads
 * the Eto ToolBar's own Items.
 */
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
        /// <summary>
        /// Registers the concrete ButtonMenuItem, while Click and Validate are typed on its base
        /// MenuItem, whose events the lambdas attach to.
        /// </summary>
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.ButtonMenuItem>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text { get; } = Definitions.Property<string>("MenuItem_Text", "Text");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoMenuItem, FSharpFunc<EventArgs, object>>> Click { get; } =
            Definitions.Event<EtoMenuItem, EventArgs>("MenuItem_Click", (item, handler) => item.Click += handler, (item, handler) => item.Click -= handler);

        /// <summary>
        /// Validate is a second event on the same item, wired like Click but with its own key.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoMenuItem, FSharpFunc<EventArgs, object>>> Validate { get; } =
            Definitions.Event<EtoMenuItem, EventArgs>("MenuItem_Validate", (item, handler) => item.Validate += handler, (item, handler) => item.Validate -= handler);
    }

    /// <summary>
    /// AutoOpen lets F# code that opens Fabulous.Eto call MenuItem(...) without naming this class.
    /// </summary>
    [AutoOpen]
    public static class MenuItemBuilders
    {
        public static WidgetBuilder<msg, IControl> MenuItem<msg>(
            string text,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoMenuItem, FSharpFunc<EventArgs, msg>>> onClick = null,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoMenuItem, FSharpFunc<EventArgs, msg>>> onValidate = null)
        {
            // Fabulous.Eto.MenuItem is spelled out because MenuItem alone here names the builder
            // method; each AddScalar result is assigned back to item, so later steps build on it.
            var item = new WidgetBuilder<msg, IControl>(Fabulous.Eto.MenuItem.WidgetKey, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone))
                .AddScalar(Fabulous.Eto.MenuItem.Text.WithValue(text));
            // F# None is null, so a missing onClick adds no Click scalar rather than an empty
            // handler.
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

        /// <summary>
        /// The getter casts its target to Eto's ToolBar, so it works only on widgets created from
        /// ToolBar.WidgetKey; any other target throws InvalidCastException.
        /// </summary>
        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Items { get; } =
            Attributes.defineWidgetCollection<EtoToolItem>("ToolBar_Items", FuncConvert.FromFunc<object, System.Collections.ObjectModel.Collection<EtoToolItem>>(target => ((global::Eto.Forms.ToolBar)target).Items));
    }

    /// <summary>A tool bar button (an Eto ButtonToolItem).</summary>
    public static class ToolItem
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.ButtonToolItem>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text { get; } = Definitions.Property<string>("ToolItem_Text", "Text");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoToolItem, FSharpFunc<EventArgs, object>>> Click { get; } =
            Definitions.Event<EtoToolItem, EventArgs>("ToolItem_Click", (item, handler) => item.Click += handler, (item, handler) => item.Click -= handler);
    }

    [AutoOpen]
    public static class ToolItemBuilders
    {
        /// <summary>
        /// Unlike MenuItem there is no validate callback: a tool item carries Text and at most one
        /// Click.
        /// </summary>
        public static WidgetBuilder<msg, IControl> ToolItem<msg>(string text, [OptionalArgument] FSharpOption<FSharpFunc<EtoToolItem, FSharpFunc<EventArgs, msg>>> onClick = null)
        {
            var item = new WidgetBuilder<msg, IControl>(Fabulous.Eto.ToolItem.WidgetKey, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone))
                .AddScalar(Fabulous.Eto.ToolItem.Text.WithValue(text));
            // With onClick None, the text-only builder is returned unchanged.
            return onClick == null ? item : item.AddScalar(Fabulous.Eto.ToolItem.Click.WithValue(new e.edz.ejp<msg>(onClick.Value)));
        }
    }
}
