/*
 * Tests for widgets outside ordinary layout: a UI timer, a notification, an about dialog, a print
 * document with its print settings, and a web view. Views start from New, which holds only a
 * widget key, and gain attributes one at a time. Count builds a program whose model sums its
 * messages, so a handler that fires twice shows in the total. Start replaces the model with each
 * message. Events are raised through each widget's platform callback, or for the notification
 * through reflection, and each test checks what was dispatched and what was reset.
 */
using System;
using System.Reflection;
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using AboutDialog = Fabulous.Eto.AboutDialog;
using EtoAboutDialog = Eto.Forms.AboutDialog;
using EtoNotification = Eto.Forms.Notification;
using EtoPrintDocument = Eto.Forms.PrintDocument;
using EtoTimer = Eto.Forms.UITimer;
using EtoWebView = Eto.Forms.WebView;
using Notification = Fabulous.Eto.Notification;
using PrintDocument = Fabulous.Eto.PrintDocument;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;
using WebView = Fabulous.Eto.WebView;

public class SystemTests : Views
{
    /// <summary>
    /// The builder holds only the widget key, an empty scalar list and no widget or collection
    /// attributes.
    /// </summary>
    static WidgetBuilder<M, X> New<M, X>(int key) =>
        new WidgetBuilder<M, X>(key, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));

    /// <summary>
    /// Wraps a value as an F# Some; where these option parameters are passed null instead, they
    /// mean None.
    /// </summary>
    static FSharpOption<T> Some<T>(T value) => FSharpOption<T>.Some(value);

    /// <summary>A program whose messages add up, so that a message dispatched twice shows.</summary>
    static (Program<int, int, X> program, T root) Count<X, T>(Func<int, WidgetBuilder<int, X>> view)
    {
        // Each message is added to the count, so three messages of 1 give a model of 3.
        var program = new Program<int, int, X>(() => 0, (message, count) => count + message, view);
        return (program, (T)program.Start());
    }

    /// <summary>
    /// A null onElapsed passes no handler at all. Otherwise the handler ignores the timer and its
    /// args and returns onElapsed's message.
    /// </summary>
    static WidgetBuilder<int, IUITimer> Timer(FSharpOption<double> interval, Func<int> onElapsed) =>
        UITimerBuilders.UITimer<int>(interval, onElapsed == null ? null : Some(FuncConvert.FromFunc<EtoTimer, EventArgs, int>((timer, args) => onElapsed())));

    [Fact]
    public void A_timer_runs_once_created_and_each_tick_dispatches_once()
    {
        var (program, timer) = Count<IUITimer, EtoTimer>(count => Timer(Some(0.25), () => 1));
        Assert.True(timer.Started);
        Assert.Equal(0.25, timer.Interval);

        // Each of the three ticks dispatches 1, so the model must end at exactly 3.
        for (var i = 0; i < 3; i++)
            Callback<EtoTimer.ICallback>(timer).OnElapsed(timer, EventArgs.Empty);

        Assert.Equal(3, program.Model);
    }

    [Fact]
    public void A_timer_without_interval_or_elapsed_handler_resets_the_interval_and_dispatches_nothing()
    {
        // At model 0 the timer has a 2.0 interval and a handler returning 5. Any other model gives
        // it neither.
        var (program, timer) = Start<int, IUITimer, EtoTimer>(0, model => model == 0 ? Timer(Some(2.0), () => 5) : Timer(null, null));

        // Model 1 removes both attributes, so the tick that follows must dispatch nothing.
        program.Dispatch(1);
        Callback<EtoTimer.ICallback>(timer).OnElapsed(timer, EventArgs.Empty);

        // The model stays 1 rather than 5, and the interval falls back to 1.0.
        Assert.Equal((1, 1.0), (program.Model, timer.Interval));
    }

    /// <summary>Eto 2.13 gives Notification.Activated no platform callback: only the notification's own OnActivated raises it.</summary>
    static void Activate(EtoNotification notification) =>
        typeof(EtoNotification).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(notification, new object[] { EventArgs.Empty });

    [Fact]
    public void A_notification_shows_its_title_and_message_and_activation_dispatches_once()
    {
        // The title and message include the count, so each activation shows up in the rendered
        // text.
        var (program, notification) = Count<INotification, EtoNotification>(count =>
        {
            var view = NotificationModifiers.message(NotificationModifiers.title(New<int, INotification>(Notification.WidgetKey), "Title " + count), "Message " + count);
            return NotificationModifiers.onActivated(view, FuncConvert.FromFunc<EtoNotification, EventArgs, int>((n, args) => 1));
        });
        Assert.Equal(("Title 0", "Message 0"), (notification.Title, notification.Message));

        // Two activations of 1 each take the count from 0 to 2, giving "Title 2" and "Message 2".
        Activate(notification);
        Activate(notification);

        Assert.Equal(("Title 2", "Message 2"), (notification.Title, notification.Message));
    }

    [Fact]
    public void Removed_notification_attributes_reset_and_activation_then_dispatches_nothing()
    {
        // The "set" model gives a title, user data and an activation handler returning "set". Any
        // other model gives a bare notification.
        var (program, notification) = Start<string, INotification, EtoNotification>("set", model => model != "set"
            ? New<string, INotification>(Notification.WidgetKey)
            : NotificationModifiers.onActivated(NotificationModifiers.userData(NotificationModifiers.title(New<string, INotification>(Notification.WidgetKey), "Title"), "data"),
                FuncConvert.FromFunc<EtoNotification, EventArgs, string>((n, args) => "set")));

        // After "cleared" removes the handler, an activation would turn the model back to "set" if
        // the handler were still attached.
        program.Dispatch("cleared");
        Activate(notification);

        Assert.Equal(("cleared", null, null), (program.Model, notification.Title, notification.UserData));
    }

    /// <summary>Eto's about dialog reads the running application, which a program creates first.</summary>
    static void Application()
    {
        // The application instance is process-wide and outlives each test, so one is created only
        // when none exists yet.
        if (Eto.Forms.Application.Instance == null)
            new Eto.Forms.Application();
    }

    [Fact]
    public void An_about_dialog_shows_its_fields()
    {
        // The about dialog needs the application to exist before it is created.
        Application();
        var website = new Uri("https://example.org/");
        var (_, dialog) = Start<int, IControl, EtoAboutDialog>(0, model => New<int, IControl>(AboutDialog.WidgetKey)
            .AddScalar(AboutDialog.Title.WithValue("About"))
            .AddScalar(AboutDialog.ProgramName.WithValue("Program"))
            .AddScalar(AboutDialog.Version.WithValue("1.2"))
            .AddScalar(AboutDialog.Developers.WithValue(new[] { "Ann", "Bo" }))
            .AddScalar(AboutDialog.Website.WithValue(website))
            .AddScalar(AboutDialog.License.WithValue("MIT")));

        Assert.Equal(("About", "Program", "1.2", "MIT"), (dialog.Title, dialog.ProgramName, dialog.Version, dialog.License));
        Assert.Equal(new[] { "Ann", "Bo" }, dialog.Developers);
        Assert.Equal(website, dialog.Website);
    }

    [Fact]
    public void About_dialog_names_are_compared_by_contents_and_a_removed_field_resets()
    {
        Application();
        // Designers is the model split on commas. A null model leaves the attribute out.
        var (program, dialog) = Start<string, IControl, EtoAboutDialog>("Ann,Bo", model =>
        {
            var view = New<string, IControl>(AboutDialog.WidgetKey);
            return model == null ? view : view.AddScalar(AboutDialog.Designers.WithValue(model.Split(',')));
        });
        // Change the designers outside the program, to see whether the next render overwrites
        // them.
        dialog.Designers = new[] { "changed elsewhere" };

        // Split builds a new array, but its contents equal the previous one, so nothing is written
        // and the outside value stays.
        program.Dispatch("Ann,Bo");
        Assert.Equal(new[] { "changed elsewhere" }, dialog.Designers);

        // The contents now differ, so the new array is written.
        program.Dispatch("Ann,Cy");
        Assert.Equal(new[] { "Ann", "Cy" }, dialog.Designers);

        // Removing the attribute resets Designers to null.
        program.Dispatch((string)null);
        Assert.Null(dialog.Designers);
    }

    /// <summary>
    /// When settings are given, they are compiled and attached as a child widget under the
    /// PrintSettings key. Null leaves that attribute out, which removes the settings.
    /// </summary>
    static WidgetBuilder<M, IControl> Document<M>(WidgetBuilder<M, IPrintSettings>? settings)
    {
        var document = New<M, IControl>(PrintDocument.WidgetKey);
        return settings == null ? document : document.AddWidget(new WidgetAttribute(PrintDocument.PrintSettings.Key, settings.Value.Compile()));
    }

    [Fact]
    public void A_print_document_holds_its_settings_and_its_printing_events_dispatch()
    {
        // The settings, in order, are copies, maximum page range, selected page range,
        // orientation, selection, collate and reverse, as the asserts below confirm. PageCount is
        // passed inline as 3UL.
        var (program, document) = Start<string, IControl, EtoPrintDocument>("", model => Document<string>(
                PrintSettingsBuilders.PrintSettings<string>(Some(2), null, Some(new Range<int>(1, 3)), Some(PageOrientation.Landscape), Some(PrintSelection.SelectedPages), Some(true), null))
            .AddScalar(PrintDocument.Name.WithValue("Report"))
            .AddScalar(new ScalarAttribute(PrintDocument.PageCount.Key, null, 3UL))
            .AddScalar(PrintDocument.Printing.WithValue(Fn<EtoPrintDocument, EventArgs>((d, args) => "printing " + d.Name)))
            .AddScalar(PrintDocument.PrintPage.WithValue(Fn<EtoPrintDocument, PrintPageEventArgs>((d, args) => "page " + args.CurrentPage)))
            .AddScalar(PrintDocument.Printed.WithValue(Fn<EtoPrintDocument, EventArgs>((d, args) => "printed"))));
        var settings = document.PrintSettings;
        Assert.Equal(("Report", 3), (document.Name, document.PageCount));
        // Reverse was never given and reads false.
        Assert.Equal((2, new Range<int>(1, 3), PageOrientation.Landscape, PrintSelection.SelectedPages, true, false),
            (settings.Copies, settings.SelectedPageRange, settings.Orientation, settings.PrintSelection, settings.Collate, settings.Reverse));

        var callback = Callback<EtoPrintDocument.ICallback>(document);
        // Each callback replaces the model with its handler's message. The printing message reads
        // the document's Name.
        callback.OnPrinting(document, EventArgs.Empty);
        Assert.Equal("printing Report", program.Model);
        // Page 2 is the third argument of the event args and reaches the model as "page 2".
        callback.OnPrintPage(document, new PrintPageEventArgs(null, SizeF.Empty, 2));
        Assert.Equal("page 2", program.Model);
        callback.OnPrinted(document, EventArgs.Empty);
        Assert.Equal("printed", program.Model);
    }

    [Fact]
    public void Print_settings_change_in_place_reset_removed_values_and_go_when_removed()
    {
        // Model 0 gives full settings, model 1 only five copies, and any other model no settings
        // child at all.
        var (program, document) = Start<int, IControl, EtoPrintDocument>(0, model => Document<int>(model switch
        {
            0 => PrintSettingsBuilders.PrintSettings<int>(Some(-2), Some(new Range<int>(1, 9)), null, null, null, Some(true), Some(true)),
            1 => PrintSettingsBuilders.PrintSettings<int>(Some(5), null, null, null, null, null, null),
            _ => null,
        }));
        var settings = document.PrintSettings;
        // A negative copy count is passed through as given.
        Assert.Equal((-2, new Range<int>(1, 9), true, true), (settings.Copies, settings.MaximumPageRange, settings.Collate, settings.Reverse));

        program.Dispatch(1);
        // The settings object is updated in place, not replaced.
        Assert.Same(settings, document.PrintSettings);
        // Copies becomes 5, the removed maximum page range returns to its default and the removed
        // reverse flag to false.
        Assert.Equal((5, default(Range<int>), true, false), (settings.Copies, settings.MaximumPageRange, settings.Collate, settings.Reverse));

        program.Dispatch(2);
        // Once the child is gone, the document no longer has any print settings.
        Assert.Null(document.PrintSettings);
    }

    [Fact]
    public void A_web_view_shows_its_url_and_its_navigation_events_dispatch()
    {
        // Navigated dispatches the new address as the model, which then becomes the Url.
        // DocumentLoading cancels the load and keeps the model. A title change dispatches the base
        // address followed by the title.
        var (program, webView) = Start<string, IControl, EtoWebView>("https://example.org/", model => New<string, IControl>(WebView.WidgetKey)
            .AddScalar(WebView.Url.WithValue(new Uri(model)))
            .AddScalar(WebView.Navigated.WithValue(Fn<EtoWebView, WebViewLoadedEventArgs>((w, args) => args.Uri.ToString())))
            .AddScalar(WebView.DocumentLoading.WithValue(Fn<EtoWebView, WebViewLoadingEventArgs>((w, args) => { args.Cancel = true; return model; })))
            .AddScalar(WebView.DocumentTitleChanged.WithValue(Fn<EtoWebView, WebViewTitleEventArgs>((w, args) => "https://example.org/" + args.Title))));
        Assert.Equal(new Uri("https://example.org/"), webView.Url);

        var callback = Callback<EtoWebView.ICallback>(webView);
        callback.OnNavigated(webView, new WebViewLoadedEventArgs(new Uri("https://example.org/next")));
        // The Url follows the navigated address through the model.
        Assert.Equal(new Uri("https://example.org/next"), webView.Url);

        var loading = new WebViewLoadingEventArgs(new Uri("https://example.org/elsewhere"), true);
        callback.OnDocumentLoading(webView, loading);
        // The handler sets Cancel on the very args object the callback raised.
        Assert.True(loading.Cancel);

        callback.OnDocumentTitleChanged(webView, new WebViewTitleEventArgs("titled"));
        Assert.Equal("https://example.org/titled", program.Model);
    }

    [Fact]
    public void Web_view_context_menu_flag_is_set_and_removed_attributes_reset_and_detach()
    {
        // BrowserContextMenuEnabled is given inline as 1UL, meaning true.
        var (program, webView) = Start<string, IControl, EtoWebView>("set", model => model != "set"
            ? New<string, IControl>(WebView.WidgetKey)
            : New<string, IControl>(WebView.WidgetKey)
                .AddScalar(WebView.Url.WithValue(new Uri("https://example.org/")))
                .AddScalar(new ScalarAttribute(WebView.BrowserContextMenuEnabled.Key, null, 1UL))
                .AddScalar(WebView.Navigated.WithValue(Fn<EtoWebView, WebViewLoadedEventArgs>((w, args) => "set"))));
        Assert.True(webView.BrowserContextMenuEnabled);

        program.Dispatch("cleared");
        // After "cleared", Navigated must dispatch nothing; otherwise the model would turn back to
        // "set".
        Callback<EtoWebView.ICallback>(webView).OnNavigated(webView, new WebViewLoadedEventArgs(new Uri("https://example.org/")));

        // Url resets to null and the context menu flag to false.
        Assert.Equal(("cleared", null, false), (program.Model, webView.Url, webView.BrowserContextMenuEnabled));
    }
}
