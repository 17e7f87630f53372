/*
 * Tests that starting a program builds its root Eto object from the view, and that later messages
 * update that same object. Each test builds a program, either through the inherited Start helper,
 * where each message replaces the model, or through a Program whose update is written inline. It
 * then raises an event by calling the widget's platform callback, setting a property or
 * dispatching a message directly, and checks the widget's properties or program.Model.
 */
using System;
using System.ComponentModel;
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using EtoApplication = Eto.Forms.Application;
using WidgetAttributes = Fabulous.Eto.Widget;
using Window = Eto.Forms.Window;
using Form = Eto.Forms.Form;

public class StartTests : Views
{
    [Fact]
    public void An_application_event_re_renders_the_main_form_title()
    {
        // The model starts as "Starting", and the application's initialized handler returns
        // "Ready" as the next message, which becomes the form's title.
        var (program, application) = Start<string, IApplication, EtoApplication>("Starting", model =>
            ApplicationBuilders.jqm<string, IForm>(
                FormBuilders.Form<string, IControl>(title: model),
                onInitialized: FuncConvert.FromFunc<EtoApplication, EventArgs, string>((app, args) => "Ready")));
        var form = application.MainForm;
        Assert.Equal("Starting", form.Title);

        // Running raises the initialized event, so "Ready" replaces the model and the view is
        // rendered again.
        application.Run();

        Assert.Equal("Ready", application.MainForm.Title);
        // The re-render changes the existing main form instead of building a new one.
        Assert.Same(form, application.MainForm);
    }

    [Fact]
    public void Closing_dispatches_once_per_close_attempt_and_its_message_sees_the_event_args()
    {
        // The Closing handler returns its own CancelEventArgs as the message, so update can set
        // Cancel on the args it receives and add one to the count.
        var program = new Program<int, CancelEventArgs, IForm>(() => 0, (args, count) => { args.Cancel = true; return count + 1; }, count =>
            FormBuilders.Form<CancelEventArgs, IControl>(title: count.ToString())
                .AddScalar(Fabulous.Eto.Window.Closing.WithValue(Fn<Window, CancelEventArgs>((window, args) => args))));
        var form = (Form)program.Start();

        var first = new CancelEventArgs();
        // Two close attempts through the callback should raise the count from 0 to 1 and then to
        // 2, once per attempt.
        Callback<Window.ICallback>(form).OnClosing(form, first);
        Callback<Window.ICallback>(form).OnClosing(form, new CancelEventArgs());

        // Cancel being set shows that update received the same args object the event raised.
        Assert.True(first.Cancel);
        Assert.Equal("2", form.Title);
    }

    [Fact]
    public void An_owner_set_while_the_form_is_created_dispatches_its_owner_changed_message_once_the_form_exists()
    {
        // The owner is a child form attached while this form is built; its OwnerChanged message
        // "owned" must still reach the program and re-render the title.
        var (program, form) = Start<string, IForm, Form>("none", model =>
            FormBuilders.Form<string, IControl>(title: model)
                .AddScalar(Fabulous.Eto.Window.OwnerChanged.WithValue(Fn<Window, EventArgs>((window, args) => "owned")))
                .AddWidget(new WidgetAttribute(Fabulous.Eto.Window.Owner.Key, FormBuilders.Form<string, IControl>().Compile())));

        Assert.Equal("owned", form.Title);
        Assert.IsType<Form>(form.Owner);
    }

    [Fact]
    public void Location_with_event_sets_the_location_and_dispatches_where_the_window_moved()
    {
        var (program, form) = Start<Point, IForm, Form>(new Point(1, 2), model =>
            FormBuilders.Form<Point, IControl>()
                .AddScalar(Fabulous.Eto.Window.LocationWithEvent.WithValue(ValueEventData.create(model, FSharpOption<FSharpFunc<Point, FSharpFunc<EventArgs, object>>>.Some(Fn<Point, EventArgs>((point, args) => point))))));
        Assert.Equal(new Point(1, 2), form.Location);

        // Moving the window and then raising the callback makes the handler dispatch the window's
        // new point, which becomes the model.
        form.Location = new Point(5, 6);
        Callback<Window.ICallback>(form).OnLocationChanged(form, EventArgs.Empty);

        Assert.Equal(new Point(5, 6), program.Model);
    }

    [Fact]
    public void Removed_window_attributes_reset_their_properties()
    {
        var (program, form) = Start<bool, IForm, Form>(true, set =>
        {
            var form = FormBuilders.Form<bool, IControl>(title: set ? "Title" : null);
            // The opacity is stored inline as a ulong holding the bit pattern of the double 0.5.
            // With set false, both the title and the opacity are left out.
            return set ? form.AddScalar(new ScalarAttribute(Fabulous.Eto.Window.Opacity.Key, null, (ulong)BitConverter.DoubleToInt64Bits(0.5))) : form;
        });
        Assert.Equal(("Title", 0.5), (form.Title, form.Opacity));

        // Both attributes disappear from the view, so the diff resets Title to null and Opacity to
        // 0.0.
        program.Dispatch(false);

        Assert.Equal((null, 0.0), (form.Title, form.Opacity));
    }

    [Fact]
    public void Widget_id_and_style_are_set_changed_and_removed()
    {
        var (program, form) = Start<string, IForm, Form>("a", model =>
        {
            var form = FormBuilders.Form<string, IControl>(title: model);
            // A null model leaves ID and Style out, which must clear them.
            return model == null ? form : form.AddScalar(WidgetAttributes.ID.WithValue(model)).AddScalar(WidgetAttributes.Style.WithValue("style-" + model));
        });
        Assert.Equal(("a", "style-a"), (form.ID, form.Style));

        program.Dispatch("b");
        Assert.Equal(("b", "style-b"), (form.ID, form.Style));

        program.Dispatch((string)null);
        Assert.Equal((null, null), (form.ID, form.Style));
    }
}
