/*
 * Assembles the description of an Eto application widget for Fabulous from optional settings. Each
 * optional argument becomes a function on a stack of scalar attributes: a present value adds one
 * attribute, and an absent one leaves the stack as it was. These functions run one after another,
 * each on the result of the previous one, so attributes are stored in a fixed order and at most
 * nine scalars are stored. Event callbacks are wrapped into two-argument functions before storage,
 * and the optional main form is compiled into a single widget attribute. The result pairs the
 * application's widget key with these attributes and no widget collections.
 */
using System;
using System.ComponentModel;
using Fabulous;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using global::Eto.Forms;
using ScalarStack = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;
using EtoApplication = global::Eto.Forms.Application;

namespace Fabulous.Eto
{
    /// <summary>
    /// AutoOpen together with the Module mapping makes this class act as an F# module that opens
    /// along with its namespace, so F# callers can call jqm without qualifying it.
    /// </summary>
    [AutoOpen]
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class ApplicationBuilders
    {
        /// <summary>
        /// Every argument except the main form builder has a default, so callers pass only what
        /// they want set. The main form builder must target a type that implements IForm and must
        /// share the application's message type.
        /// </summary>
        public static WidgetBuilder<msg, IApplication> jqm<msg, mainForm>(
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, mainForm>> a,
            [OptionalArgument] FSharpOption<string> name = default,
            [OptionalArgument] FSharpOption<UIThreadCheckMode> uIThreadCheckMode = default,
            [OptionalArgument] FSharpOption<string> badgeLabel = default,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoApplication, FSharpFunc<LocalizeEventArgs, msg>>> onLocalizeString = default,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoApplication, FSharpFunc<EventArgs, msg>>> onInitialized = default,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoApplication, FSharpFunc<CancelEventArgs, msg>>> onTerminating = default,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoApplication, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, msg>>> onUnhandledException = default,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoApplication, FSharpFunc<NotificationEventArgs, msg>>> onNotificationActivated = default,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoApplication, FSharpFunc<EventArgs, msg>>> onIsActiveChanged = default)
            where mainForm : IForm
        {
            // The key names the kind of widget this builder describes; it is read once and placed
            // in the returned builder.
            var widgetKey = Application.WidgetKey;
            // This is the start of the chain below; if every option is None, the builder carries
            // this empty stack unchanged.
            var empty = ScalarStack.empty ();

            // Option.map yields Some of an adding function when name is given, and
            // Option.defaultValue substitutes the identity function when it is None. Calling the
            // chosen function on the previous stack gives the next stack. For example, with name =
            // Some "App" and every other option None, the final stack holds one attribute under
            // Application.Name's key with the value "App".
            var withName = OptionModule.DefaultValue (
                FuncConvert.FromFunc<ScalarStack, ScalarStack> (x => x),
                OptionModule.Map (FuncConvert.FromFunc<string, FSharpFunc<ScalarStack, ScalarStack>> (param => FuncConvert.FromFunc<ScalarStack, ScalarStack> (stackList => {
                    var scalarDefinition = Application.Name;
                    // The stack returned by add, not the one passed in, is what flows on to the
                    // next step of the chain.
                    return ScalarStack.add (ref stackList, new ScalarAttribute (scalarDefinition.Key, param, 0UL));
                })), name)).Invoke (empty);

            // The UI-thread check mode and the badge label follow the same pattern, each applied
            // to the stack from the step before it. Reordering these steps changes the order in
            // which the attributes are stored.
            var withUIThreadCheckMode = OptionModule.DefaultValue (
                FuncConvert.FromFunc<ScalarStack, ScalarStack> (x => x),
                OptionModule.Map (FuncConvert.FromFunc<UIThreadCheckMode, FSharpFunc<ScalarStack, ScalarStack>> (param => FuncConvert.FromFunc<ScalarStack, ScalarStack> (stackList => {
                    var scalarDefinition = Application.UIThreadCheckMode;
                    return ScalarStack.add (ref stackList, new ScalarAttribute (scalarDefinition.Key, param, 0UL));
                })), uIThreadCheckMode)).Invoke (withName);

            var withBadgeLabel = OptionModule.DefaultValue (
                FuncConvert.FromFunc<ScalarStack, ScalarStack> (x => x),
                OptionModule.Map (FuncConvert.FromFunc<string, FSharpFunc<ScalarStack, ScalarStack>> (param => FuncConvert.FromFunc<ScalarStack, ScalarStack> (stackList => {
                    var scalarDefinition = Application.BadgeLabel;
                    return ScalarStack.add (ref stackList, new ScalarAttribute (scalarDefinition.Key, param, 0UL));
                })), badgeLabel)).Invoke (withUIThreadCheckMode);

            // From here on, the values are event callbacks: curried functions that take the Eto
            // application, then the event arguments, and return a message.
            var withLocalizeString = OptionModule.DefaultValue (
                FuncConvert.FromFunc<ScalarStack, ScalarStack> (x => x),
                OptionModule.Map (FuncConvert.FromFunc<FSharpFunc<EtoApplication, FSharpFunc<LocalizeEventArgs, msg>>, FSharpFunc<ScalarStack, ScalarStack>> (param => FuncConvert.FromFunc<ScalarStack, ScalarStack> (stackList => {
                    var scalarDefinition = Application.LocalizeString;
                    // The curried callback is adapted to a two-argument function returning object,
                    // so every event handler is stored in the same shape whatever its
                    // event-argument type. InvokeFast applies both arguments in one call, so
                    // firing the handler with (app, args) yields the message param app args.
                    var handler = FuncConvert.FromFunc<EtoApplication, LocalizeEventArgs, object> ((sender, args) => FSharpFunc<EtoApplication, LocalizeEventArgs>.InvokeFast<msg> (param, sender, args));
                    return ScalarStack.add (ref stackList, new ScalarAttribute (scalarDefinition.Key, handler, 0UL));
                })), onLocalizeString)).Invoke (withBadgeLabel);

            // The initialized, terminating, unhandled-exception, notification-activated and
            // active-changed callbacks are wrapped and added in exactly the same way, each chained
            // onto the stack from the step above.
            var withInitialized = OptionModule.DefaultValue (
                FuncConvert.FromFunc<ScalarStack, ScalarStack> (x => x),
                OptionModule.Map (FuncConvert.FromFunc<FSharpFunc<EtoApplication, FSharpFunc<EventArgs, msg>>, FSharpFunc<ScalarStack, ScalarStack>> (param => FuncConvert.FromFunc<ScalarStack, ScalarStack> (stackList => {
                    var scalarDefinition = Application.Initialized;
                    var handler = FuncConvert.FromFunc<EtoApplication, EventArgs, object> ((sender, args) => FSharpFunc<EtoApplication, EventArgs>.InvokeFast<msg> (param, sender, args));
                    return ScalarStack.add (ref stackList, new ScalarAttribute (scalarDefinition.Key, handler, 0UL));
                })), onInitialized)).Invoke (withLocalizeString);

            var withTerminating = OptionModule.DefaultValue (
                FuncConvert.FromFunc<ScalarStack, ScalarStack> (x => x),
                OptionModule.Map (FuncConvert.FromFunc<FSharpFunc<EtoApplication, FSharpFunc<CancelEventArgs, msg>>, FSharpFunc<ScalarStack, ScalarStack>> (param => FuncConvert.FromFunc<ScalarStack, ScalarStack> (stackList => {
                    var scalarDefinition = Application.Terminating;
                    var handler = FuncConvert.FromFunc<EtoApplication, CancelEventArgs, object> ((sender, args) => FSharpFunc<EtoApplication, CancelEventArgs>.InvokeFast<msg> (param, sender, args));
                    return ScalarStack.add (ref stackList, new ScalarAttribute (scalarDefinition.Key, handler, 0UL));
                })), onTerminating)).Invoke (withInitialized);

            var withUnhandledException = OptionModule.DefaultValue (
                FuncConvert.FromFunc<ScalarStack, ScalarStack> (x => x),
                OptionModule.Map (FuncConvert.FromFunc<FSharpFunc<EtoApplication, FSharpFunc<global::Eto.UnhandledExceptionEventArgs, msg>>, FSharpFunc<ScalarStack, ScalarStack>> (param => FuncConvert.FromFunc<ScalarStack, ScalarStack> (stackList => {
                    var scalarDefinition = Application.UnhandledException;
                    var handler = FuncConvert.FromFunc<EtoApplication, global::Eto.UnhandledExceptionEventArgs, object> ((sender, args) => FSharpFunc<EtoApplication, global::Eto.UnhandledExceptionEventArgs>.InvokeFast<msg> (param, sender, args));
                    return ScalarStack.add (ref stackList, new ScalarAttribute (scalarDefinition.Key, handler, 0UL));
                })), onUnhandledException)).Invoke (withTerminating);

            var withNotificationActivated = OptionModule.DefaultValue (
                FuncConvert.FromFunc<ScalarStack, ScalarStack> (x => x),
                OptionModule.Map (FuncConvert.FromFunc<FSharpFunc<EtoApplication, FSharpFunc<NotificationEventArgs, msg>>, FSharpFunc<ScalarStack, ScalarStack>> (param => FuncConvert.FromFunc<ScalarStack, ScalarStack> (stackList => {
                    var scalarDefinition = Application.NotificationActivated;
                    var handler = FuncConvert.FromFunc<EtoApplication, NotificationEventArgs, object> ((sender, args) => FSharpFunc<EtoApplication, NotificationEventArgs>.InvokeFast<msg> (param, sender, args));
                    return ScalarStack.add (ref stackList, new ScalarAttribute (scalarDefinition.Key, handler, 0UL));
                })), onNotificationActivated)).Invoke (withUnhandledException);

            // This is the last link of the chain; its result is the complete scalar stack handed
            // to the builder.
            var withIsActiveChanged = OptionModule.DefaultValue (
                FuncConvert.FromFunc<ScalarStack, ScalarStack> (x => x),
                OptionModule.Map (FuncConvert.FromFunc<FSharpFunc<EtoApplication, FSharpFunc<EventArgs, msg>>, FSharpFunc<ScalarStack, ScalarStack>> (param => FuncConvert.FromFunc<ScalarStack, ScalarStack> (stackList => {
                    var scalarDefinition = Application.IsActiveChanged;
                    var handler = FuncConvert.FromFunc<EtoApplication, EventArgs, object> ((sender, args) => FSharpFunc<EtoApplication, EventArgs>.InvokeFast<msg> (param, sender, args));
                    return ScalarStack.add (ref stackList, new ScalarAttribute (scalarDefinition.Key, handler, 0UL));
                })), onIsActiveChanged)).Invoke (withNotificationActivated);

            // The builder holds three parts: the scalar stack, the widget attributes and the
            // widget collection attributes. The widget attributes are always present as an array.
            // Because Choose with identity drops None, that array is empty when no main form is
            // given and holds exactly one entry otherwise. No collection attributes are set, so
            // that part is ValueNone.
            return new WidgetBuilder<msg, IApplication> (
                widgetKey,
                new ValueTuple<ScalarStack, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>> (
                    withIsActiveChanged,
                    FSharpValueOption<WidgetAttribute[]>.NewValueSome (
                        ArrayModule.Choose (FuncConvert.FromFunc<FSharpOption<WidgetAttribute>, FSharpOption<WidgetAttribute>> (x => x), new FSharpOption<WidgetAttribute>[] {
                            OptionModule.Map (FuncConvert.FromFunc<WidgetBuilder<msg, mainForm>, WidgetAttribute> (param => {
                                    var widgetDefinition = Application.MainForm;
                                    // Compile turns the main form builder into a widget, which is
                                    // stored under the MainForm key as the application's single
                                    // child widget.
                                    return new WidgetAttribute (widgetDefinition.Key, param.Compile ()); }), a),
                        })),
                    FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
    }
}
