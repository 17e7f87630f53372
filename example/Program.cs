// An application whose main form's title shows the model. Its Initialized event sends a message
// that changes the model, so the title changes.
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
        FormBuilders.Form<string, IControl>(title: "Hello from " + model),
        onInitialized: FuncConvert.FromFunc<Eto.Forms.Application, EventArgs, string>((application, args) => "Initialized")));

var application = (Eto.Forms.Application)program.Start();
Console.WriteLine($"Title before Run: {application.MainForm.Title}");
application.Run();
Console.WriteLine($"Title after Run: {application.MainForm.Title}");
