/*
 * Adds modifiers to widget builders whose marker implements IListControl for item bindings, the
 * data store, text colour and selection; each modifier appends one scalar attribute through
 * AddScalar. Selection modifiers pair an optional current value with an optional change handler.
 * Before the pair is handed to ValueEventData.create, BoxHandler and BoxMsg change the handler's
 * message type to object.
 */
using System;
using System.Collections.Generic;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public class ListControlModifiers
    {
        /// <summary>
        /// Boxes the result the same way as the drop-down event helper, but the first argument is
        /// the changed value (index, value or key) instead of the sender. The inner function is
        /// obtained once per value, and its TMsg result is returned as object.
        /// </summary>
        private static FSharpFunc<TValue, FSharpFunc<EventArgs, object>> BoxMsg<TValue, TMsg>(FSharpFunc<TValue, FSharpFunc<EventArgs, TMsg>> fn)
        {
            return FSharpFunc<TValue, FSharpFunc<EventArgs, object>>.FromConverter(value =>
            {
                FSharpFunc<EventArgs, TMsg> inner = fn.Invoke(value);
                return FSharpFunc<EventArgs, object>.FromConverter(args => inner.Invoke(args));
            });
        }

        /// <summary>
        /// Maps over the option: a None handler, which is null in the F# representation, stays None
        /// and nothing is boxed, while Some fn becomes Some of the boxed function.
        /// </summary>
        private static FSharpOption<FSharpFunc<TValue, FSharpFunc<EventArgs, object>>> BoxHandler<TValue, TMsg>(FSharpOption<FSharpFunc<TValue, FSharpFunc<EventArgs, TMsg>>> handler)
        {
            return OptionModule.Map(
                FSharpFunc<FSharpFunc<TValue, FSharpFunc<EventArgs, TMsg>>, FSharpFunc<TValue, FSharpFunc<EventArgs, object>>>.FromConverter(fn => BoxMsg(fn)),
                handler);
        }

        /// <summary>
        /// Each binding modifier takes the attribute accessor instantiated at object, so the
        /// binding goes under the same object-typed attribute whatever TMsg and TMarker are.
        /// </summary>
        public static WidgetBuilder<TMsg, TMarker> itemTextBinding<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, IIndirectBinding<string> itemTextBinding) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.ItemTextBinding<object>().WithValue(itemTextBinding));
        }

        public static WidgetBuilder<TMsg, TMarker> itemKeyBinding<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, IIndirectBinding<string> itemKeyBinding) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.ItemKeyBinding<object>().WithValue(itemKeyBinding));
        }

        public static WidgetBuilder<TMsg, TMarker> textBinding<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, IIndirectBinding<string> textBinding) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.TextBinding<object>().WithValue(textBinding));
        }

        public static WidgetBuilder<TMsg, TMarker> keyBinding<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, IIndirectBinding<string> keyBinding) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.KeyBinding<object>().WithValue(keyBinding));
        }

        public static WidgetBuilder<TMsg, TMarker> dataStore<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, IEnumerable<object> dataStore) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.DataStore<object>().WithValue(dataStore));
        }

        public static WidgetBuilder<TMsg, TMarker> textColor<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, global::Eto.Drawing.Color textColor) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.TextColor.WithValue(textColor));
        }

        /// <summary>
        /// Builds the colour from four float components before wrapping it; the other overloads
        /// differ only in which Color constructor they call.
        /// </summary>
        public static WidgetBuilder<TMsg, TMarker> textColor<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, float red, float green, float blue, float alpha) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.TextColor.WithValue(new global::Eto.Drawing.Color(red, green, blue, alpha)));
        }

        public static WidgetBuilder<TMsg, TMarker> textColor<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, global::Eto.Drawing.Color color, float? alpha) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.TextColor.WithValue(new global::Eto.Drawing.Color(color, alpha)));
        }

        public static WidgetBuilder<TMsg, TMarker> textColor<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, object controlObject, float red, float green, float blue, float alpha) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.TextColor.WithValue(new global::Eto.Drawing.Color(controlObject, red, green, blue, alpha)));
        }

        /// <summary>
        /// Both parameters default to null, which F# reads as None, so a caller may set the index,
        /// the handler, both or neither. For example, passing only Some 2 gives a value of Some 2
        /// with a None handler.
        /// </summary>
        public static WidgetBuilder<TMsg, TMarker> selectedIndex<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, [OptionalArgument] FSharpOption<int> selectedIndex = null, [OptionalArgument] FSharpOption<FSharpFunc<int, FSharpFunc<EventArgs, TMsg>>> onSelectedIndexChanged = null) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.SelectedIndexWithEvent.WithValue(ValueEventData.create(selectedIndex, BoxHandler(onSelectedIndexChanged))));
        }

        /// <summary>
        /// Works like selectedIndex, but the value and the handler's first argument are typed
        /// object.
        /// </summary>
        public static WidgetBuilder<TMsg, TMarker> selectedValue<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, [OptionalArgument] FSharpOption<object> selectedValue = null, [OptionalArgument] FSharpOption<FSharpFunc<object, FSharpFunc<EventArgs, TMsg>>> onSelectedValueChanged = null) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.SelectedValueWithEvent.WithValue(ValueEventData.create(selectedValue, BoxHandler(onSelectedValueChanged))));
        }

        /// <summary>
        /// Works like selectedIndex, with a string key in place of the index.
        /// </summary>
        public static WidgetBuilder<TMsg, TMarker> selectedKey<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, [OptionalArgument] FSharpOption<string> selectedKey = null, [OptionalArgument] FSharpOption<FSharpFunc<string, FSharpFunc<EventArgs, TMsg>>> onSelectedKeyChanged = null) where TMarker : IListControl
        {
            return @this.AddScalar(ListControl.SelectedKeyWithEvent.WithValue(ValueEventData.create(selectedKey, BoxHandler(onSelectedKeyChanged))));
        }
    }
}
