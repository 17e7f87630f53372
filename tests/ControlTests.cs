/*
 * Checks attributes that every control shares: tool tip, cursor, key and mouse events, enabled,
 * visible, tab index and background colour. The tests check how raw scalar values turn into
 * properties and that a removed attribute restores its property or detaches its handler. They also
 * check that a cursor child is kept across renders while its key stays the same.
 */
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using Control = Fabulous.Eto.Control;
using EtoControl = Eto.Forms.Control;
using Form = Eto.Forms.Form;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

public class ControlTests : Views
{
    /// <summary>
    /// A cursor child with the given ID in the control's Cursor slot, compiled with an object
    /// message type before it is attached.
    /// </summary>
    static WidgetAttribute Cursor(string id) =>
        new WidgetAttribute(Control.Cursor.Key, new WidgetBuilder<object, ICursor>(CursorWidget.WidgetKey, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone))
            .AddScalar(Fabulous.Eto.Widget.ID.WithValue(id)).Compile());

    [Fact]
    public void A_form_takes_a_tool_tip_and_a_cursor_and_a_key_press_sends_the_program_s_message()
    {
        var (program, form) = Start<string, IForm, Form>("a", model =>
        {
            // Key down sends the form title plus the key name, and the next render shows that
            // message as the tool tip.
            var form = FormBuilders.Form<string, IControl>()
                .AddScalar(Control.KeyDown.WithValue(Fn<EtoControl, KeyEventArgs>((control, args) => ((Form)control).Title + args.Key)))
                .AddWidget(Cursor("cursor"));
            // A null model leaves out the tool tip attribute, which clears ToolTip.
            return model == null ? form : form.AddScalar(Control.ToolTip.WithValue(model));
        });
        Assert.Equal("a", form.ToolTip);
        Assert.IsType<Cursor>(form.Cursor);

        form.Title = "key ";
        Callback<EtoControl.ICallback>(form).OnKeyDown(form, new KeyEventArgs(Keys.B, KeyEventType.KeyDown));
        Assert.Equal("key B", form.ToolTip);

        program.Dispatch(null);
        Assert.Null(form.ToolTip);
    }

    [Fact]
    public void Small_scalars_take_only_1_as_true_and_keep_an_int_s_sign()
    {
        // Raw values are used here: 2 for Enabled and 0 for Visible both read back false, and the
        // all-ones 64-bit value read back as TabIndex gives -1.
        var (_, form) = Start<int, IForm, Form>(0, model => FormBuilders.Form<int, IControl>()
            .AddScalar(new ScalarAttribute(Control.Enabled.Key, null, 2UL))
            .AddScalar(new ScalarAttribute(Control.Visible.Key, null, 0UL))
            .AddScalar(new ScalarAttribute(Control.TabIndex.Key, null, unchecked((ulong)-1L)))
            .AddScalar(Control.BackgroundColor.WithValue(Colors.Red)));

        Assert.Equal((false, false, -1, Colors.Red), (form.Enabled, form.Visible, form.TabIndex, form.BackgroundColor));
    }

    [Fact]
    public void A_control_that_drops_enabled_false_and_visible_false_is_enabled_and_visible_again()
    {
        var (program, panel) = Start<bool, IControl, Eto.Forms.Panel>(true, set =>
        {
            // A plain panel that sets Enabled and Visible to false while the model is true.
            var panel = new WidgetBuilder<bool, IControl>(Fabulous.Eto.Panel.WidgetKey, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
            return set ? panel.AddScalar(new ScalarAttribute(Control.Enabled.Key, null, 0UL)).AddScalar(new ScalarAttribute(Control.Visible.Key, null, 0UL)) : panel;
        });
        Assert.Equal((false, false), (panel.Enabled, panel.Visible));

        // Both attributes disappear from the view, and both properties go back to true.
        program.Dispatch(false);

        Assert.Equal((true, true), (panel.Enabled, panel.Visible));
    }

    [Fact]
    public void An_event_handler_is_replaced_on_each_render_and_detached_when_removed()
    {
        // Counts the messages; the double click handler goes away at 2.
        var program = new Program<int, string, IForm>(() => 0, (message, count) => count + 1, count =>
        {
            var form = FormBuilders.Form<string, IControl>(title: count.ToString());
            // Below 2 each render attaches the double-click handler again; from 2 on it is not
            // added.
            return count < 2 ? form.AddScalar(Control.MouseDoubleClick.WithValue(Fn<EtoControl, MouseEventArgs>((control, args) => "clicked"))) : form;
        });
        var form = (Form)program.Start();
        var args = new MouseEventArgs(MouseButtons.Primary, Keys.None, PointF.Empty);

        // Two double clicks bring the count to 2, and that render has no handler.
        Callback<EtoControl.ICallback>(form).OnMouseDoubleClick(form, args);
        Callback<EtoControl.ICallback>(form).OnMouseDoubleClick(form, args);
        Assert.Equal("2", form.Title);

        // A third double click sends nothing, so the model stays at 2.
        Callback<EtoControl.ICallback>(form).OnMouseDoubleClick(form, args);
        Assert.Equal(2, program.Model);
    }

    [Fact]
    public void The_cursor_child_is_diffed_in_place_and_reset_when_removed()
    {
        var (program, form) = Start<int, IForm, Form>(0, model =>
        {
            var form = FormBuilders.Form<int, IControl>();
            // The cursor's ID follows the model until 2, when the cursor is dropped.
            return model < 2 ? form.AddWidget(Cursor("cursor " + model)) : form;
        });
        var cursor = form.Cursor;

        // The cursor key is the same, so the Cursor object is kept and takes the new ID.
        program.Dispatch(1);
        Assert.Same(cursor, form.Cursor);
        Assert.Equal("cursor 1", cursor.ID);

        // Without the cursor attribute the form's Cursor is null.
        program.Dispatch(2);
        Assert.Null(form.Cursor);
    }
}
