/*
 * Adds check box attributes to a widget builder in the same way as the button modifiers, storing
 * each as a scalar keyed by a CheckBox attribute key. The checked state and its change handler are
 * stored together under one key. The handler's message type is boxed to object so that it fits a
 * single shared value type.
 */
using System;
using Fabulous;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public class CheckBoxModifiers
	{
        private static WidgetBuilder<msg, a> AddScalarAttribute<msg, a>(WidgetBuilder<msg, a> @this, ScalarAttribute attribute)
        {
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.@add(ref scalars, attribute), widgets, widgetCollections));
        }

        private static FSharpFunc<bool?, FSharpFunc<EventArgs, object>> BoxMessage<msg>(FSharpFunc<bool?, FSharpFunc<EventArgs, msg>> onCheckedChanged) =>
            FuncConvert.FromFunc<bool?, EventArgs, object>((value, args) => onCheckedChanged.Invoke(value).Invoke(args));

        /// <summary>
        /// Applies the single-handler boxing inside the option, so None stays None and Some handler
        /// becomes Some of the boxed handler.
        /// </summary>
        private static FSharpOption<FSharpFunc<bool?, FSharpFunc<EventArgs, object>>> BoxMessage<msg>(FSharpOption<FSharpFunc<bool?, FSharpFunc<EventArgs, msg>>> onCheckedChanged) =>
            OptionModule.Map(FuncConvert.FromFunc<FSharpFunc<bool?, FSharpFunc<EventArgs, msg>>, FSharpFunc<bool?, FSharpFunc<EventArgs, object>>>(BoxMessage<msg>), onCheckedChanged);

        /// <summary>
        /// Encodes the flag in the numeric slot as 1 for true and 0 for false, with no boxed value.
        /// </summary>
        public static WidgetBuilder<msg, a> threeState<msg,a>(WidgetBuilder<msg, a> @this, bool threeState) where a:ICheckBox => AddScalarAttribute(@this, new ScalarAttribute(CheckBox.ThreeState.Key, null, threeState ? 1ul : 0ul));
        public static WidgetBuilder<msg, a> @checked<msg,a>(WidgetBuilder<msg, a> @this, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute] FSharpOption<bool?> @checked, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute] FSharpOption<FSharpFunc<bool?, FSharpFunc<global::System.EventArgs, msg>>> onCheckedChanged) where a:ICheckBox => AddScalarAttribute(@this, new ScalarAttribute(CheckBox.CheckedWithEvent.Key, ValueEventData.create<bool?, EventArgs>(@checked, BoxMessage(onCheckedChanged)), 0ul));
        /// <summary>
        /// Wraps the plain bool as Some of a nullable bool, so checked(builder, true, handler)
        /// stores the same data as the optional overload given Some true.
        /// </summary>
        public static WidgetBuilder<msg, a> @checked<msg,a>(WidgetBuilder<msg, a> @this, bool value, [global::Microsoft.FSharp.Core.OptionalArgumentAttribute] FSharpOption<FSharpFunc<bool?, FSharpFunc<global::System.EventArgs, msg>>> onCheckedChanged) where a:ICheckBox => AddScalarAttribute(@this, new ScalarAttribute(CheckBox.CheckedWithEvent.Key, ValueEventData.create<bool?, EventArgs>(FSharpOption<bool?>.Some(new bool?(value)), BoxMessage(onCheckedChanged)), 0ul));
    }
}
