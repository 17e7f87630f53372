using System;
using EtoPlatform;
using Fabulous;
using Microsoft.FSharp.Core;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts programs on the stand-in platform, as an application would.</summary>
public abstract class Views
{
    protected Views() => StandInPlatform.Start();

    /// <summary>A program whose model is replaced by each message; returns it and its root object.</summary>
    protected static (Program<M, M, X> program, T root) Start<M, X, T>(M init, Func<M, WidgetBuilder<M, X>> view) where T : class
    {
        var program = new Program<M, M, X>(() => init, (message, model) => message, view);
        return (program, (T)program.Start());
    }

    protected static FSharpFunc<A, FSharpFunc<B, object>> Fn<A, B>(Func<A, B, object> fn) => FuncConvert.FromFunc(fn);

    /// <summary>The platform's callbacks, through which a real platform raises a widget's events.</summary>
    protected static C Callback<C>(Eto.Widget widget) => (C)((Eto.ICallbackSource)widget).Callback;
}
