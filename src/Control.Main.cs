/*
 * Declares the attributes that every Eto control shares: bindings for seven properties; scalar
 * definitions for enabled state, visibility, colour, tooltip and tab order; a child-widget
 * definition for the cursor; and event definitions for size, keys, text input, mouse, focus,
 * showing and pre-loading. The event definitions take curried F# functions from the control and
 * its event args to a message, and the four aliases at the top name their types. The nested
 * classes are F# function objects: given a handler, they add it to or remove it from an event of
 * the control they hold, or they keep a callback.
 */
using System;
using Microsoft.FSharp.Core;
using static Fabulous.ScalarAttributeDefinitions;
using static Fabulous.WidgetAttributeDefinitions;
using ControlEventFn = Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Control, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>;
using KeyEventFn = Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Control, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.KeyEventArgs, object>>;
using TextInputEventFn = Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Control, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TextInputEventArgs, object>>;
using MouseEventFn = Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Control, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.MouseEventArgs, object>>;

namespace Fabulous.Eto
{
    /// <summary>The attributes and events every Eto control has.</summary>
    public static partial class Control
    {
        /// <summary>
        /// Like all seven bindings, this one finds its property by the name string when it is used;
        /// global:: keeps Eto from resolving to Fabulous.Eto inside this namespace.
        /// </summary>
        internal static readonly global::Eto.Forms.PropertyBinding<bool> nll = new global::Eto.Forms.PropertyBinding<bool>("Enabled");
        internal static readonly global::Eto.Forms.PropertyBinding<bool> nln = new global::Eto.Forms.PropertyBinding<bool>("Visible");
        internal static readonly global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Color> nlp = new global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Color>("BackgroundColor");
        internal static readonly global::Eto.Forms.PropertyBinding<object> nlr = new global::Eto.Forms.PropertyBinding<object>("Cursor");
        internal static readonly global::Eto.Forms.PropertyBinding<string> nlv = new global::Eto.Forms.PropertyBinding<string>("ToolTip");
        internal static readonly global::Eto.Forms.PropertyBinding<int> nlx = new global::Eto.Forms.PropertyBinding<int>("TabIndex");
        internal static readonly global::Eto.Forms.PropertyBinding<bool> nlz = new global::Eto.Forms.PropertyBinding<bool>("TabStop");

        /// <summary>
        /// Small scalars take only an updater and no comparer; the updater receives the value
        /// packed as a number, as Definitions.Small shows for the shared helpers.
        /// </summary>
        public static readonly SmallScalarAttributeDefinition<bool> Enabled = new SmallScalarAttributeDefinition<bool>("Control_Enabled", dsx.jmv);
        public static readonly SmallScalarAttributeDefinition<bool> Visible = new SmallScalarAttributeDefinition<bool>("Control_Visible", dsy.jmw);
        /// <summary>
        /// BackgroundColor, like ToolTip, is a simple scalar, so it is given both a comparer and an
        /// updater.
        /// </summary>
        public static readonly SimpleScalarAttributeDefinition<global::Eto.Drawing.Color> BackgroundColor = new SimpleScalarAttributeDefinition<global::Eto.Drawing.Color>("Control_BackgroundColor", dsz.jmx, dta.jmy);
        /// <summary>The control's cursor, a child made from <see cref="CursorWidget.WidgetKey"/>.</summary>
        public static readonly WidgetAttributeDefinition Cursor = new WidgetAttributeDefinition("Control_Cursor", dtb.jmz, dtc<FSharpValueOption<global::Fabulous.Widget>>.jna);
        public static readonly SimpleScalarAttributeDefinition<string> ToolTip = new SimpleScalarAttributeDefinition<string>("Control_ToolTip", dtd.jnb, dte.jnc);
        /// <summary>
        /// TabIndex is an int held as a small scalar, like the two bool flags.
        /// </summary>
        public static readonly SmallScalarAttributeDefinition<int> TabIndex = new SmallScalarAttributeDefinition<int>("Control_TabIndex", dtf.jnd);
        public static readonly SmallScalarAttributeDefinition<bool> TabStop = new SmallScalarAttributeDefinition<bool>("Control_TabStop", dtg.jne);

        /// <summary>
        /// From here on, each definition holds the function that builds the message for an event,
        /// paired with its own comparer and updater objects.
        /// </summary>
        public static readonly SimpleScalarAttributeDefinition<ControlEventFn> SizeChanged = new SimpleScalarAttributeDefinition<ControlEventFn>("Control_SizeChanged", dth.jnf, dtn.jnh);
        /// <summary>
        /// KeyDown's comparer is dto.jni, while KeyUp uses KeyEventComparer.Instance; both hold the
        /// same KeyEventFn type.
        /// </summary>
        public static readonly SimpleScalarAttributeDefinition<KeyEventFn> KeyDown = new SimpleScalarAttributeDefinition<KeyEventFn>("Control_KeyDown", dto.jni, KeyDownUpdater.Instance);
        public static readonly SimpleScalarAttributeDefinition<KeyEventFn> KeyUp = new SimpleScalarAttributeDefinition<KeyEventFn>("Control_KeyUp", KeyEventComparer.Instance, KeyUpUpdater.Instance);
        public static readonly SimpleScalarAttributeDefinition<TextInputEventFn> TextInput = new SimpleScalarAttributeDefinition<TextInputEventFn>("Control_TextInput", TextInputComparer.Instance, TextInputUpdater.Instance);
        public static readonly SimpleScalarAttributeDefinition<MouseEventFn> MouseDoubleClick = new SimpleScalarAttributeDefinition<MouseEventFn>("Control_MouseDoubleClick", MouseDoubleClickCompare.Instance, MouseDoubleClickUpdate.Instance);
        public static readonly SimpleScalarAttributeDefinition<MouseEventFn> MouseWheel = new SimpleScalarAttributeDefinition<MouseEventFn>("Control_MouseWheel", MouseWheelCompare.Instance, MouseWheelUpdate.Instance);
        public static readonly SimpleScalarAttributeDefinition<ControlEventFn> GotFocus = new SimpleScalarAttributeDefinition<ControlEventFn>("Control_GotFocus", GotFocusCompare.Instance, GotFocusUpdate.Instance);
        public static readonly SimpleScalarAttributeDefinition<ControlEventFn> LostFocus = new SimpleScalarAttributeDefinition<ControlEventFn>("Control_LostFocus", dwu.jos, dwt.jor);
        public static readonly SimpleScalarAttributeDefinition<ControlEventFn> Shown = new SimpleScalarAttributeDefinition<ControlEventFn>("Control_Shown", dxb.jov, dxa.jou);
        public static readonly SimpleScalarAttributeDefinition<ControlEventFn> PreLoad = new SimpleScalarAttributeDefinition<ControlEventFn>("Control_PreLoad", dxi.joy, dxh.jox);

        /// <summary>
        /// An F# function from a mouse handler to unit that adds the handler to MouseDoubleClick on
        /// the stored control.
        /// </summary>
        internal sealed class dvt : FSharpFunc<EventHandler<global::Eto.Forms.MouseEventArgs>, Unit>
        {
            public global::Eto.Forms.Control eventTarget;

            internal dvt(global::Eto.Forms.Control eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            /// <summary>
            /// Each call adds the handler again, so passing the same delegate twice makes
            /// MouseDoubleClick raise it twice.
            /// </summary>
            public override Unit Invoke(EventHandler<global::Eto.Forms.MouseEventArgs> eventDelegate)
            {
                eventTarget.MouseDoubleClick += eventDelegate;
                // F# represents the unit value as null.
                return null;
            }
        }

        /// <summary>
        /// The counterpart of dvt: it takes the handler off MouseDoubleClick, and .NET removes only
        /// a delegate equal to one that was added, so the caller must pass the same delegate it
        /// subscribed.
        /// </summary>
        internal sealed class dvu : FSharpFunc<EventHandler<global::Eto.Forms.MouseEventArgs>, Unit>
        {
            public global::Eto.Forms.Control eventTarget;

            internal dvu(global::Eto.Forms.Control eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<global::Eto.Forms.MouseEventArgs> eventDelegate)
            {
                eventTarget.MouseDoubleClick -= eventDelegate;
                return null;
            }
        }

        internal sealed partial class dvv
        {
            /// <summary>
            /// A curried callback from the sender object and MouseEventArgs to unit; the
            /// constructor stores it as given without a null check.
            /// </summary>
            public FSharpFunc<object, FSharpFunc<global::Eto.Forms.MouseEventArgs, Unit>> callback;

            public dvv(FSharpFunc<object, FSharpFunc<global::Eto.Forms.MouseEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
        }

        internal sealed partial class dxj
        {
            /// <summary>
            /// Stores the control whose Load event Invoke subscribes to.
            /// </summary>
            internal dxj(global::Eto.Forms.Control eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                // Each call adds the handler again, so subscribing one delegate twice makes Load
                // raise it twice.
                eventTarget.Load += eventDelegate;
                return null;
            }
        }
    }
}
