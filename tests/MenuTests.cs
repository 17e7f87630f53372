/*
 * Tests for menus and tool bars: a form's menu bar with its items and quit item, a context menu's
 * three lifecycle events, and a tool bar item's click. FormWith places a compiled child widget
 * under a form slot such as the menu or tool bar, and On turns a C# function into the optional
 * curried F# event handler the builders take. The tests raise events through the Eto items
 * themselves and check the model and whether items keep their instances across renders.
 */
using System;
using System.Linq;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using EtoContextMenu = Eto.Forms.ContextMenu;
using EtoForm = Eto.Forms.Form;
using EtoMenuItem = Eto.Forms.MenuItem;
using EtoToolItem = Eto.Forms.ToolItem;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;
using Window = Fabulous.Eto.Window;

public class MenuTests : Views
{
    /// <summary>
    /// Converts a two-argument function to a curried F# function wrapped in Some.
    /// </summary>
    static FSharpOption<FSharpFunc<A, FSharpFunc<EventArgs, M>>> On<A, M>(Func<A, EventArgs, M> fn) =>
        FSharpOption<FSharpFunc<A, FSharpFunc<EventArgs, M>>>.Some(FuncConvert.FromFunc(fn));

    /// <summary>
    /// The form has no other attributes; the child is stored under the slot's key.
    /// </summary>
    static WidgetBuilder<M, IForm> FormWith<M>(WidgetAttributeDefinitions.WidgetAttributeDefinition slot, global::Fabulous.Widget child) =>
        FormBuilders.Form<M, IControl>().AddWidget(new WidgetAttribute(slot.Key, child));

    [Fact]
    public void A_menu_bar_item_click_and_validate_dispatch_once_each_and_the_quit_item_is_set()
    {
        // The update adds the message to the model, so each event's message value shows in the
        // total.
        var program = new Program<int, int, IForm>(() => 0, (message, count) => count + message, count =>
            FormWith<int>(Window.Menu, MenuBarBuilders.MenuBar<int>(null, null)
                .Add(MenuItemBuilders.MenuItem<int>("Count " + count, On<EtoMenuItem, int>((item, args) => 1), On<EtoMenuItem, int>((item, args) => 10)))
                .Build()
                .AddWidget(new WidgetAttribute(MenuBar.QuitItem.Key, MenuItemBuilders.MenuItem<int>("Quit", On<EtoMenuItem, int>((item, args) => 100)).Compile()))
                .Compile()));
        var form = (EtoForm)program.Start();
        var item = form.Menu.Items[0];

        item.PerformClick();
        item.PerformClick();
        item.PerformValidate();
        // Two clicks and one validate give 1 + 1 + 10 = 12; each event is counted once.
        Assert.Equal(12, program.Model);
        Assert.Same(item, form.Menu.Items[0]);
        Assert.Equal("Count 12", item.Text);

        Assert.Equal("Quit", form.Menu.QuitItem.Text);
        form.Menu.QuitItem.PerformClick();
        // The quit item dispatches 100, bringing 12 to 112.
        Assert.Equal(112, program.Model);
    }

    [Fact]
    public void A_context_menu_holds_its_items_and_dispatches_opening_closing_and_closed_to_their_own_handlers()
    {
        var (program, menu) = Start<string, IContextMenu, EtoContextMenu>("", model =>
            ContextMenuBuilders.CreateContextMenu<string>(
                    null,
                    On<EtoContextMenu, string>((m, args) => "opening"),
                    On<EtoContextMenu, string>((m, args) => "closed"),
                    On<EtoContextMenu, string>((m, args) => "closing"))
                .Add(MenuItemBuilders.MenuItem<string>("Cut"))
                .Add(MenuItemBuilders.MenuItem<string>("Copy"))
                .Build());
        Assert.Equal(new[] { "Cut", "Copy" }, menu.Items.Select(item => item.Text));

        var callback = Callback<EtoContextMenu.ICallback>(menu);
        callback.OnOpening(menu, EventArgs.Empty);
        Assert.Equal("opening", program.Model);
        callback.OnClosing(menu, EventArgs.Empty);
        Assert.Equal("closing", program.Model);
        callback.OnClosed(menu, EventArgs.Empty);
        Assert.Equal("closed", program.Model);
    }

    [Fact]
    public void A_tool_bar_item_click_dispatches()
    {
        var (program, form) = Start<string, IForm, EtoForm>("", model =>
            FormWith<string>(Window.ToolBar, new CollectionBuilder<string, IControl, IControl>(ToolBar.WidgetKey, ScalarList.empty(), ToolBar.Items)
                .Add(ToolItemBuilders.ToolItem<string>("Save", On<EtoToolItem, string>((item, args) => "clicked " + item.Text)))
                .Build()
                .Compile()));
        var item = form.ToolBar.Items.Single();
        Assert.Equal("Save", item.Text);

        item.OnClick(EventArgs.Empty);

        // The message includes the item's text, so the handler got the Eto tool item as its first
        // argument.
        Assert.Equal("clicked Save", program.Model);
    }

    [Fact]
    public void The_quit_item_and_trim_change_in_place_and_reset_when_removed()
    {
        var (program, form) = Start<int, IForm, EtoForm>(0, stage =>
        {
            // Trim is set only at stage 0; the quit item is "Quit" with a handler at stage 0,
            // "Exit" without one otherwise, and absent at stage 2.
            var bar = MenuBarBuilders.MenuBar<int>(stage == 0 ? FSharpOption<bool>.Some(true) : null, null).Build();
            var quit = stage == 0
                ? MenuItemBuilders.MenuItem<int>("Quit", On<EtoMenuItem, int>((item, args) => 1))
                : MenuItemBuilders.MenuItem<int>("Exit");
            return FormWith<int>(Window.Menu, (stage != 2 ? bar.AddWidget(new WidgetAttribute(MenuBar.QuitItem.Key, quit.Compile())) : bar).Compile());
        });
        var quitItem = form.Menu.QuitItem;
        Assert.True(form.Menu.Trim);

        quitItem.PerformClick();
        Assert.Equal(1, program.Model);
        // The click moved the model to stage 1, where the same quit item is updated in place.
        Assert.Same(quitItem, form.Menu.QuitItem);
        Assert.Equal("Exit", quitItem.Text);
        Assert.False(form.Menu.Trim);

        program.Dispatch(3);
        quitItem.PerformClick();
        // Stage 3 builds the same view as stage 1, so the quit item has no handler and the model
        // stays 3.
        Assert.Equal(3, program.Model);

        program.Dispatch(2);
        Assert.Null(form.Menu.QuitItem);
    }
}
