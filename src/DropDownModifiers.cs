/*
 * Adds modifiers to widget builders whose marker implements IDropDown; each modifier appends one
 * scalar attribute through AddScalar and returns the builder that call produces. Event modifiers
 * first pass the caller's curried handler through BoxMsg, so the stored attribute holds a function
 * whose message result is typed object rather than TMsg, and one attribute definition serves every
 * message type.
 */
using System;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public class DropDownModifiers
    {
        /// <summary>
        /// Builds a new curried function: applied to a sender, it invokes fn once to get the
        /// per-sender function, then for each args it invokes that function and returns the TMsg
        /// result boxed as object. fn is invoked again for every new sender.
        /// </summary>
        private static FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<TArgs, object>> BoxMsg<TArgs, TMsg>(FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<TArgs, TMsg>> fn)
        {
            return FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<TArgs, object>>.FromConverter(sender =>
            {
                FSharpFunc<TArgs, TMsg> inner = fn.Invoke(sender);
                return FSharpFunc<TArgs, object>.FromConverter(args => inner.Invoke(args));
            });
        }

        public static WidgetBuilder<TMsg, TMarker> itemImageBinding<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, IIndirectBinding<global::Eto.Drawing.Image> itemImageBinding) where TMarker : IDropDown
        {
            return @this.AddScalar(DropDown.ItemImageBinding<object>().WithValue(itemImageBinding));
        }

        public static WidgetBuilder<TMsg, TMarker> showBorder<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, bool showBorder) where TMarker : IDropDown
        {
            // The bool is stored directly as the attribute's numeric value under the ShowBorder
            // key, true as 1UL and false as 0UL, with null as the second constructor argument.
            return @this.AddScalar(new ScalarAttribute(DropDown.ShowBorder.Key, null, showBorder ? 1UL : 0UL));
        }

        public static WidgetBuilder<TMsg, TMarker> onDropDownOpening<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, TMsg>> onDropDownOpening) where TMarker : IDropDown
        {
            return @this.AddScalar(DropDown.DropDownOpening.WithValue(BoxMsg(onDropDownOpening)));
        }

        public static WidgetBuilder<TMsg, TMarker> onDropDownClosed<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, TMsg>> onDropDownClosed) where TMarker : IDropDown
        {
            return @this.AddScalar(DropDown.DropDownClosed.WithValue(BoxMsg(onDropDownClosed)));
        }

        public static WidgetBuilder<TMsg, TMarker> onFormatItem<TMsg, TMarker>(WidgetBuilder<TMsg, TMarker> @this, FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<DropDownFormatEventArgs, TMsg>> onFormatItem) where TMarker : IDropDown
        {
            return @this.AddScalar(DropDown.FormatItem.WithValue(BoxMsg(onFormatItem)));
        }
    }
}
