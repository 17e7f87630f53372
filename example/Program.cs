// An application whose main form's title shows the model. Its Initialized event sends a message
// that changes the model, so the title changes; so does a click on the form's link button.
using System;
using EtoPlatform;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;

StandInPlatform.Start();

var program = new Program<string, string, IApplication>(
    () => "Starting",
    (message, model) => message,
    model => ApplicationBuilders.jqm<string, IForm>(
        FormBuilders.Form<string, ILinkButton>(
            LinkButtonBuilders.LinkButton<string, IFont, ICursor>("Say hello", null, FuncConvert.FromFunc<Eto.Forms.LinkButton, EventArgs, string>((link, args) => "the link"), null, null),
            title: "Hello from " + model),
        onInitialized: FuncConvert.FromFunc<Eto.Forms.Application, EventArgs, string>((application, args) => "Initialized")));

var application = (Eto.Forms.Application)program.Start();
Console.WriteLine($"Title before Run: {application.MainForm.Title}");
application.Run();
Console.WriteLine($"Title after Run: {application.MainForm.Title}");

// The user's part: a click on the link, raised as a platform raises it.
var link = (Eto.Forms.LinkButton)application.MainForm.Content;
((Eto.Forms.LinkButton.ICallback)((Eto.ICallbackSource)link).Callback).OnClick(link, EventArgs.Empty);
Console.WriteLine($"Title after a click on \"{link.Text}\": {application.MainForm.Title}");
