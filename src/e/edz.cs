/*
 * Builds, as static readonly fields, the Fabulous attribute definitions for a set of Eto.Forms
 * controls, and defines closure classes that adapt event handlers to them. Most control groups
 * start with a Widgets.register call for the control type. Each property then gets an Eto
 * PropertyBinding, a "Control_Property" name string, and a definition built from that name plus
 * one of three things: a comparer and updater, an updater alone, or a diff applier and update
 * function for child widgets. Initializers run once, in the order written, so each definition must
 * come after the fields it reads. The closure classes call a curried function with two arguments
 * at once and return its msg result as object.
 */
using System;
using System.Collections.Generic;
using Eto.Forms;
using Fabulous;

namespace e {
    internal static partial class edz {
        /// <summary>
        /// Registers Eto.Forms.Application with Fabulous.Eto.Widgets and keeps the int it returns.
        /// Because this is a static initializer, the call happens during edz's type initialization
        /// and not on each use. The same pattern opens the MenuBar, Notification, GroupBox,
        /// Splitter, ProgressBar, ThemedCollectionEditor and CheckBoxList groups below.
        /// </summary>
        internal static readonly int jtn = Fabulous.Eto.Widgets.register<Eto.Forms.Application>();
        /// <summary>
        /// Binding to the Application property named "MainForm". Properties that hold a child
        /// widget are bound as object, while scalar properties below are bound with their exact
        /// type (string, bool, int, an enum and so on).
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<object> jtp = new Eto.Forms.PropertyBinding<object>("MainForm");
        /// <summary>
        /// Attribute name in the "Control_Property" form that every name in this file follows. It
        /// is a separate field because jto reads it, so it must be declared above jto.
        /// </summary>
        internal static readonly string jtq = "Application_MainForm";
        /// <summary>
        /// The diff applier has the curried shape WidgetDiff to IViewNode to Unit. It returns
        /// nothing useful, so it acts only by changing the node it is given. It is paired with jts
        /// in jto.
        /// </summary>
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<WidgetDiff, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>> jtr = Fabulous.Eto.Application.MainFormDiffApplier.Instance;
        /// <summary>
        /// Update function for the MainForm child, instantiated at FSharpValueOption&lt;Widget&gt;
        /// to match its signature. It takes two optional widgets, either of which can be ValueNone,
        /// and then the IViewNode, and it returns Unit.
        /// </summary>
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> jts = Fabulous.Eto.Application.CreateMainFormUpdate<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>>();
        /// <summary>
        /// Combines name, diff applier and update function into the widget-valued attribute for
        /// MainForm. If this line moved above jtq, jtr or jts, it would read them before their
        /// initializers ran and get null.
        /// </summary>
        internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition jto = new WidgetAttributeDefinitions.WidgetAttributeDefinition(jtq, jtr, jts);
        /// <summary>
        /// String binding to the Application "Name" property.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<string> jtu = new Eto.Forms.PropertyBinding<string>("Name");
        internal static readonly string jtv = "Application_Name";
        /// <summary>
        /// Scalar attributes of this kind take a comparer and an updater. Every string, enum,
        /// Color, Size, Icon, Image, Palette and Type property in this file uses this form, and so
        /// does every event attribute.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> jtt = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(jtv, Fabulous.Eto.Application.NameComparer.Instance, Fabulous.Eto.Application.NameUpdater.Instance);
        /// <summary>
        /// Binding typed with the Eto.Forms.UIThreadCheckMode enum, so the bound value is the enum
        /// itself, not an int or a string.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Forms.UIThreadCheckMode> jtx = new Eto.Forms.PropertyBinding<Eto.Forms.UIThreadCheckMode>("UIThreadCheckMode");
        internal static readonly string jty = "Application_UIThreadCheckMode";
        /// <summary>
        /// Enum-valued scalar attribute. Its comparer and updater come from
        /// Fabulous.Eto.Application, like those of the other Application attributes.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.UIThreadCheckMode> jtw = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.UIThreadCheckMode>(jty, Fabulous.Eto.Application.UIThreadCheckModeComparer.Instance, Fabulous.Eto.Application.UIThreadCheckModeUpdater.Instance);
        /// <summary>
        /// Binding to the Application "BadgeLabel" property, typed string.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<string> jua = new Eto.Forms.PropertyBinding<string>("BadgeLabel");
        internal static readonly string jub = "Application_BadgeLabel";
        /// <summary>
        /// BadgeLabel attribute. Its name field jub is declared just above, which keeps the
        /// declare-before-use order.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> jtz = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(jub, Fabulous.Eto.Application.BadgeLabelComparer.Instance, Fabulous.Eto.Application.BadgeLabelUpdater.Instance);
        /// <summary>
        /// Event attribute for LocalizeString. Its value is a curried function from the Application
        /// and LocalizeEventArgs to object, which is exactly the base shape of the closure classes
        /// below. Event attributes pass the name as a literal and have no PropertyBinding field.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.LocalizeEventArgs, object>>> juc = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.LocalizeEventArgs, object>>>("Application_LocalizeString", Fabulous.Eto.Application.LocalizeStringComparer.Instance, Fabulous.Eto.Application.LocalizeStringUpdater.Instance);
        /// <summary>
        /// Initialized event attribute. The value receives the Application and plain EventArgs, and
        /// its result is object, so handlers of any message type can be stored after adapting.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>> jud = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>>("Application_Initialized", Fabulous.Eto.Application.InitializedComparer.Instance, Fabulous.Eto.Application.InitializedUpdater.Instance);
        /// <summary>
        /// Terminating event attribute. Its arguments are System.ComponentModel.CancelEventArgs, a
        /// reference type, so a handler sees the same args object the event raiser holds.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<System.ComponentModel.CancelEventArgs, object>>> jue = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<System.ComponentModel.CancelEventArgs, object>>>("Application_Terminating", Fabulous.Eto.Application.TerminatingComparer.Instance, Fabulous.Eto.Application.TerminatingUpdater.Instance);
        /// <summary>
        /// UnhandledException event attribute. Its argument type is Eto.UnhandledExceptionEventArgs
        /// from the Eto namespace, not the System one.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<Eto.UnhandledExceptionEventArgs, object>>> juf = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<Eto.UnhandledExceptionEventArgs, object>>>("Application_UnhandledException", Fabulous.Eto.Application.UnhandledExceptionComparer.Instance, Fabulous.Eto.Application.UnhandledExceptionUpdater.Instance);
        /// <summary>
        /// NotificationActivated event attribute, typed with Eto.Forms.NotificationEventArgs.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.NotificationEventArgs, object>>> jug = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.NotificationEventArgs, object>>>("Application_NotificationActivated", Fabulous.Eto.Application.NotificationActivatedComparer.Instance, Fabulous.Eto.Application.NotificationActivatedUpdater.Instance);
        /// <summary>
        /// IsActiveChanged event attribute. It has the same value type as Initialized and differs
        /// only in name, comparer and updater.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>> juh = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Application, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>>("Application_IsActiveChanged", Fabulous.Eto.Application.IsActiveChangedComparer.Instance, Fabulous.Eto.Application.IsActiveChangedUpdater.Instance);
        /// <summary>
        /// Registers Eto.Forms.MenuBar, opening the MenuBar attribute group.
        /// </summary>
        internal static readonly int lkj = Fabulous.Eto.Widgets.register<Eto.Forms.MenuBar>();
        /// <summary>
        /// Boolean binding to the MenuBar "Trim" property.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<bool> lkl = new Eto.Forms.PropertyBinding<bool>("Trim");
        internal static readonly string lkm = "MenuBar_Trim";
        /// <summary>
        /// The small scalar form is given a name and an updater but no comparer. In this file it is
        /// used for every bool, int and double property and for no other type.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> lkk = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(lkm, Fabulous.Eto.MenuBar.TrimUpdateNode.Instance);
        /// <summary>
        /// Binding typed with the MenuBarSystemItems enum for the "IncludeSystemItems" property.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Forms.MenuBarSystemItems> lko = new Eto.Forms.PropertyBinding<Eto.Forms.MenuBarSystemItems>("IncludeSystemItems");
        internal static readonly string lkp = "MenuBar_IncludeSystemItems";
        /// <summary>
        /// Enum attribute. Its comparer class is named IncludeSystemItemsCompare, not ...Comparer
        /// like most others, and is referenced exactly as it stands.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.MenuBarSystemItems> lkn = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.MenuBarSystemItems>(lkp, Fabulous.Eto.MenuBar.IncludeSystemItemsCompare.Instance, Fabulous.Eto.MenuBar.IncludeSystemItemsUpdateNode.Instance);
        /// <summary>
        /// Collection attribute whose children are constrained to Eto.Forms.MenuItem. Collection
        /// attributes get no PropertyBinding or separate name field. The GetItems instance is
        /// handed to defineWidgetCollection together with the literal name.
        /// </summary>
        internal static readonly WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition lkq = Attributes.defineWidgetCollection<Eto.Forms.MenuItem>("MenuBar_Items", Fabulous.Eto.MenuBar.GetItems.Instance);
        /// <summary>
        /// Object binding for "QuitItem", a property that holds a single child widget, not a
        /// scalar.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<object> lks = new Eto.Forms.PropertyBinding<object>("QuitItem");
        internal static readonly string lkt = "MenuBar_QuitItem";
        /// <summary>
        /// Diff applier for the QuitItem child, with the same curried WidgetDiff to IViewNode to
        /// Unit shape as jtr.
        /// </summary>
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<WidgetDiff, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>> lku = Fabulous.Eto.MenuBar.QuitItemApplyDiff.Instance;
        /// <summary>
        /// QuitItem update function, instantiated at FSharpValueOption&lt;Widget&gt; so it accepts
        /// ValueNone when a widget is absent.
        /// </summary>
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> lkv = Fabulous.Eto.MenuBar.QuitItem_UpdateWidget<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>>();
        /// <summary>
        /// Widget attribute for QuitItem. It reads lkt, lku and lkv, so all three must stay above
        /// it.
        /// </summary>
        internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition lkr = new WidgetAttributeDefinitions.WidgetAttributeDefinition(lkt, lku, lkv);
        /// <summary>
        /// Object binding for the MenuBar "AboutItem" child.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<object> lkx = new Eto.Forms.PropertyBinding<object>("AboutItem");
        internal static readonly string lky = "MenuBar_AboutItem";
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<WidgetDiff, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>> lkz = Fabulous.Eto.MenuBar.AboutItemApplyDiff.Instance;
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> lla = Fabulous.Eto.MenuBar.AboutItem_UpdateWidget<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>>();
        /// <summary>
        /// AboutItem widget attribute. It follows the same three-part recipe as lkr, with
        /// AboutItem-specific applier and updater.
        /// </summary>
        internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition lkw = new WidgetAttributeDefinitions.WidgetAttributeDefinition(lky, lkz, lla);
        /// <summary>
        /// Second MenuItem collection on MenuBar. It is kept separate from lkq and llc by its own
        /// name and getter, so each list is diffed on its own.
        /// </summary>
        internal static readonly WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition llb = Attributes.defineWidgetCollection<Eto.Forms.MenuItem>("MenuBar_ApplicationItems", Fabulous.Eto.MenuBar.GetApplicationItems.Instance);
        /// <summary>
        /// Third MenuItem collection, for help items, built the same way as lkq and llb.
        /// </summary>
        internal static readonly WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition llc = Attributes.defineWidgetCollection<Eto.Forms.MenuItem>("MenuBar_HelpItems", Fabulous.Eto.MenuBar.GetHelpItems.Instance);
        /// <summary>
        /// Registers Eto.Forms.Notification.
        /// </summary>
        internal static readonly int lzr = Fabulous.Eto.Widgets.register<Eto.Forms.Notification>();
        /// <summary>
        /// Binding typed with Eto.Drawing.Icon. Image-like values are held as objects and compared
        /// by the comparer given to lzs, not by the small-scalar path.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Drawing.Icon> lzt = new Eto.Forms.PropertyBinding<Eto.Drawing.Icon>("Icon");
        internal static readonly string lzu = "Notification_Icon";
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Icon> lzs = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Icon>(lzu, Fabulous.Eto.Notification.IconComparer.Instance, Fabulous.Eto.Notification.IconUpdater.Instance);
        /// <summary>
        /// ContentImage is bound as the broader Eto.Drawing.Image type, unlike Icon above.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Drawing.Image> lzw = new Eto.Forms.PropertyBinding<Eto.Drawing.Image>("ContentImage");
        internal static readonly string lzx = "Notification_ContentImage";
        /// <summary>
        /// ContentImage attribute. Its name field lzx comes from the line above.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Image> lzv = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Image>(lzx, Fabulous.Eto.Notification.ContentImageComparer.Instance, Fabulous.Eto.Notification.ContentImageUpdater.Instance);
        /// <summary>
        /// String binding to the Notification "Message" property.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<string> lzz = new Eto.Forms.PropertyBinding<string>("Message");
        internal static readonly string maa = "Notification_Message";
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> lzy = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(maa, Fabulous.Eto.Notification.MessageComparer.Instance, Fabulous.Eto.Notification.MessageUpdater.Instance);
        /// <summary>
        /// String binding to the Notification "Title" property.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<string> mac = new Eto.Forms.PropertyBinding<string>("Title");
        internal static readonly string mad = "Notification_Title";
        /// <summary>
        /// Title attribute. Like the other string attributes, it uses a comparer and updater pair,
        /// not the small form.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> mab = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(mad, Fabulous.Eto.Notification.TitleComparer.Instance, Fabulous.Eto.Notification.TitleUpdater.Instance);
        /// <summary>
        /// String binding for the Notification "UserData" property, so the bound value is a string
        /// here.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<string> maf = new Eto.Forms.PropertyBinding<string>("UserData");
        internal static readonly string mag = "Notification_UserData";
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> mae = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(mag, Fabulous.Eto.Notification.UserDataComparer.Instance, Fabulous.Eto.Notification.UserDataUpdater.Instance);
        /// <summary>
        /// Activated event attribute for Notification. Its value takes the Notification itself as
        /// the first argument.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Notification, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>> mah = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Notification, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>>("Notification_Activated", Fabulous.Eto.Notification.ActivatedComparer.Instance, Fabulous.Eto.Notification.ActivatedUpdater.Instance);
        /// <summary>
        /// Registers Eto.Forms.GroupBox.
        /// </summary>
        internal static readonly int krk = Fabulous.Eto.Widgets.register<Eto.Forms.GroupBox>();
        /// <summary>
        /// Object binding named "Font". It sits next to the widget-valued attribute krl, whose name
        /// string is "GroupBox_Font".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<object> krm = new Eto.Forms.PropertyBinding<object>("Font");
        internal static readonly string krn = "GroupBox_Font";
        /// <summary>
        /// Diff applier taken from Fabulous.Eto.GroupBox.ContentDiffApplier. It is combined with
        /// krn and krp into krl.
        /// </summary>
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<WidgetDiff, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>> kro = Fabulous.Eto.GroupBox.ContentDiffApplier.Instance;
        /// <summary>
        /// Update function from CreateContentUpdater, instantiated at
        /// FSharpValueOption&lt;Widget&gt;.
        /// </summary>
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> krp = Fabulous.Eto.GroupBox.CreateContentUpdater<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>>();
        /// <summary>
        /// Widget-valued attribute. It pairs the name "GroupBox_Font" with the Content applier and
        /// updater exactly as written.
        /// </summary>
        internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition krl = new WidgetAttributeDefinitions.WidgetAttributeDefinition(krn, kro, krp);
        /// <summary>
        /// String binding to the GroupBox "Text" property.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<string> krr = new Eto.Forms.PropertyBinding<string>("Text");
        internal static readonly string krs = "GroupBox_Text";
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> krq = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>(krs, Fabulous.Eto.GroupBox.TextComparer.Instance, Fabulous.Eto.GroupBox.TextUpdater.Instance);
        /// <summary>
        /// Binding typed with Eto.Drawing.Color, a struct, for "TextColor".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Drawing.Color> kru = new Eto.Forms.PropertyBinding<Eto.Drawing.Color>("TextColor");
        internal static readonly string krv = "GroupBox_TextColor";
        /// <summary>
        /// Color attribute. Although Color is a value type, it uses the comparer and updater form,
        /// not the small form reserved here for bool, int and double.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Color> krt = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Color>(krv, Fabulous.Eto.GroupBox.TextColorComparer.Instance, Fabulous.Eto.GroupBox.TextColorUpdater.Instance);
        /// <summary>
        /// Registers Eto.Forms.Splitter, the largest group in this file.
        /// </summary>
        internal static readonly int lad = Fabulous.Eto.Widgets.register<Eto.Forms.Splitter>();
        /// <summary>
        /// Binding to the Splitter "Orientation" property, typed with the Eto.Forms.Orientation
        /// enum.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Forms.Orientation> laf = new Eto.Forms.PropertyBinding<Eto.Forms.Orientation>("Orientation");
        internal static readonly string lag = "Splitter_Orientation";
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.Orientation> lae = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.Orientation>(lag, Fabulous.Eto.Splitter.OrientationComparer.Instance, Fabulous.Eto.Splitter.OrientationUpdater.Instance);
        /// <summary>
        /// Binding typed with the SplitterFixedPanel enum.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Forms.SplitterFixedPanel> lai = new Eto.Forms.PropertyBinding<Eto.Forms.SplitterFixedPanel>("FixedPanel");
        internal static readonly string laj = "Splitter_FixedPanel";
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.SplitterFixedPanel> lah = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.SplitterFixedPanel>(laj, Fabulous.Eto.Splitter.FixedPanelComparer.Instance, Fabulous.Eto.Splitter.FixedPanelUpdater.Instance);
        /// <summary>
        /// Int binding to "Position". lbn below passes this field on, so it must be initialized
        /// before lbn runs. Moving it below lbn would hand a null binding to
        /// defineBindableWithEvent.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<int> lal = new Eto.Forms.PropertyBinding<int>("Position");
        internal static readonly string lam = "Splitter_Position";
        /// <summary>
        /// Small int attribute for Position, built from a name and an updater only.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> lak = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(lam, Fabulous.Eto.Splitter.PositionUpdater.Instance);
        /// <summary>
        /// The only double-typed binding in this file.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<double> lao = new Eto.Forms.PropertyBinding<double>("RelativePosition");
        internal static readonly string lap = "Splitter_RelativePosition";
        /// <summary>
        /// Small double attribute for RelativePosition. It takes no comparer, matching the other
        /// numeric attributes.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<double> lan = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<double>(lap, Fabulous.Eto.Splitter.RelativePositionUpdater.Instance);
        /// <summary>
        /// Int binding to "SplitterWidth".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<int> lar = new Eto.Forms.PropertyBinding<int>("SplitterWidth");
        internal static readonly string las = "Splitter_SplitterWidth";
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> laq = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(las, Fabulous.Eto.Splitter.SplitterWidthUpdater.Instance);
        /// <summary>
        /// Object binding for "Panel1", a child-widget property like MainForm and QuitItem.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<object> lau = new Eto.Forms.PropertyBinding<object>("Panel1");
        internal static readonly string lav = "Splitter_Panel1";
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<WidgetDiff, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>> law = Fabulous.Eto.Splitter.Panel1DiffApplier.Instance;
        /// <summary>
        /// Panel1 update function, instantiated at FSharpValueOption&lt;Widget&gt;. An absent
        /// Panel1 arrives as ValueNone, not null.
        /// </summary>
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> lax = Fabulous.Eto.Splitter.CreatePanel1Updater<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>>();
        /// <summary>
        /// Panel1 widget attribute, built from lav, law and lax in that order.
        /// </summary>
        internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition lat = new WidgetAttributeDefinitions.WidgetAttributeDefinition(lav, law, lax);
        /// <summary>
        /// Int binding for "Panel1MinimumSize".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<int> laz = new Eto.Forms.PropertyBinding<int>("Panel1MinimumSize");
        internal static readonly string lba = "Splitter_Panel1MinimumSize";
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> lay = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(lba, Fabulous.Eto.Splitter.Panel1MinimumSizeUpdater.Instance);
        /// <summary>
        /// Object binding for "Panel2". It mirrors Panel1 with its own applier and updater.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<object> lbc = new Eto.Forms.PropertyBinding<object>("Panel2");
        internal static readonly string lbd = "Splitter_Panel2";
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<WidgetDiff, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>> lbe = Fabulous.Eto.Splitter.Panel2DiffApplier.Instance;
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> lbf = Fabulous.Eto.Splitter.CreatePanel2Updater<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>>();
        /// <summary>
        /// Panel2 widget attribute. Panel1 and Panel2 are separate attributes, so each is diffed on
        /// its own.
        /// </summary>
        internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition lbb = new WidgetAttributeDefinitions.WidgetAttributeDefinition(lbd, lbe, lbf);
        /// <summary>
        /// Int binding for "Panel2MinimumSize".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<int> lbh = new Eto.Forms.PropertyBinding<int>("Panel2MinimumSize");
        internal static readonly string lbi = "Splitter_Panel2MinimumSize";
        /// <summary>
        /// Small int attribute for Panel2MinimumSize.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> lbg = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(lbi, Fabulous.Eto.Splitter.Panel2MinimumSizeUpdater.Instance);
        /// <summary>
        /// PositionChanged event attribute. Its value receives the Splitter and plain EventArgs.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Splitter, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>> lbj = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Splitter, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>>("Splitter_PositionChanged", Fabulous.Eto.Splitter.PositionChangedComparer.Instance, Fabulous.Eto.Splitter.PositionChangedUpdater.Instance);
        /// <summary>
        /// PositionChanging event attribute. It is typed with SplitterPositionChangingEventArgs, a
        /// different args type from the other Splitter events.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Splitter, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.SplitterPositionChangingEventArgs, object>>> lbk = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Splitter, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.SplitterPositionChangingEventArgs, object>>>("Splitter_PositionChanging", Fabulous.Eto.Splitter.PositionChangingComparer.Instance, Fabulous.Eto.Splitter.PositionChangingUpdater.Instance);
        /// <summary>
        /// PositionChangeStarted event attribute, with the same value type as PositionChanged.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Splitter, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>> lbl = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Splitter, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>>("Splitter_PositionChangeStarted", Fabulous.Eto.Splitter.PositionChangeStartedComparer.Instance, Fabulous.Eto.Splitter.PositionChangeStartedUpdater.Instance);
        /// <summary>
        /// PositionChangeCompleted event attribute. It completes the four Splitter position events.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Splitter, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>> lbm = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Splitter, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>>("Splitter_PositionChangeCompleted", Fabulous.Eto.Splitter.PositionChangeCompletedComparer.Instance, Fabulous.Eto.Splitter.PositionChangeCompletedUpdater.Instance);
        /// <summary>
        /// Pairs an int value with an EventArgs event under one attribute whose value type is
        /// ValueEventData&lt;int, EventArgs&gt;. It reuses the Position binding lal rather than a
        /// new one, so it depends on lal being set already.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<int, EventArgs>> lbn = Attributes.defineBindableWithEvent<int, EventArgs>("Splitter_PositionWithEvent", lal, Fabulous.Eto.Splitter.PositionWithEventGetEvent.Instance);
        /// <summary>
        /// Binding typed with Eto.Drawing.Palette. This group has no Widgets.register call before
        /// it.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Drawing.Palette> lzp = new Eto.Forms.PropertyBinding<Eto.Drawing.Palette>("Palette");
        internal static readonly string lzq = "IndexedBitmap_Palette";
        /// <summary>
        /// Palette attribute, with comparer and updater from Fabulous.Eto.IndexedBitmap.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Palette> lzo = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Palette>(lzq, Fabulous.Eto.IndexedBitmap.PaletteComparer.Instance, Fabulous.Eto.IndexedBitmap.PaletteUpdater.Instance);
        /// <summary>
        /// Registers Eto.Forms.ProgressBar.
        /// </summary>
        internal static readonly int lfs = Fabulous.Eto.Widgets.register<Eto.Forms.ProgressBar>();
        /// <summary>
        /// Int binding to "MaxValue".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<int> lfu = new Eto.Forms.PropertyBinding<int>("MaxValue");
        internal static readonly string lfv = "ProgressBar_MaxValue";
        /// <summary>
        /// Small int attribute for MaxValue. Its updater class is named UpdateMaxValue, not
        /// ...Updater.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> lft = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(lfv, Fabulous.Eto.ProgressBar.UpdateMaxValue.Instance);
        /// <summary>
        /// Int binding to "MinValue".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<int> lfx = new Eto.Forms.PropertyBinding<int>("MinValue");
        internal static readonly string lfy = "ProgressBar_MinValue";
        /// <summary>
        /// MinValue attribute. Any check that MinValue does not exceed MaxValue is left to the
        /// updaters; nothing here compares the two.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> lfw = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(lfy, Fabulous.Eto.ProgressBar.UpdateMinValue.Instance);
        /// <summary>
        /// Int binding to "Value".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<int> lga = new Eto.Forms.PropertyBinding<int>("Value");
        internal static readonly string lgb = "ProgressBar_Value";
        /// <summary>
        /// Small int attribute for Value.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> lfz = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(lgb, Fabulous.Eto.ProgressBar.UpdateValue.Instance);
        /// <summary>
        /// Boolean binding to "Indeterminate".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<bool> lgd = new Eto.Forms.PropertyBinding<bool>("Indeterminate");
        internal static readonly string lge = "ProgressBar_Indeterminate";
        /// <summary>
        /// Small bool attribute for Indeterminate.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> lgc = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(lge, Fabulous.Eto.ProgressBar.UpdateIndeterminate.Instance);
        /// <summary>
        /// Registers Eto.Forms.ThemedControls.ThemedCollectionEditor, the only registered type here
        /// from the ThemedControls namespace.
        /// </summary>
        internal static readonly int kvk = Fabulous.Eto.Widgets.register<Eto.Forms.ThemedControls.ThemedCollectionEditor>();
        /// <summary>
        /// Binding typed with System.Type, so the bound value is a runtime type object.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Type> kvm = new Eto.Forms.PropertyBinding<Type>("ElementType");
        internal static readonly string kvn = "ThemedCollectionEditor_ElementType";
        /// <summary>
        /// ElementType attribute. A Type is compared through CompareElementType.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Type> kvl = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Type>(kvn, Fabulous.Eto.ThemedCollectionEditor.CompareElementType.Instance, Fabulous.Eto.ThemedCollectionEditor.UpdateElementType.Instance);
        /// <summary>
        /// Object binding for "ExtraContent", a child-widget property.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<object> kvp = new Eto.Forms.PropertyBinding<object>("ExtraContent");
        internal static readonly string kvq = "ThemedCollectionEditor_ExtraContent";
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<WidgetDiff, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>> kvr = Fabulous.Eto.ThemedCollectionEditor.ApplyExtraContentDiff.Instance;
        /// <summary>
        /// ExtraContent update function, instantiated at FSharpValueOption&lt;Widget&gt; like the
        /// other widget updaters.
        /// </summary>
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>, Microsoft.FSharp.Core.FSharpFunc<IViewNode, Microsoft.FSharp.Core.Unit>>> kvs = Fabulous.Eto.ThemedCollectionEditor.ExtraContentUpdater<Microsoft.FSharp.Core.FSharpValueOption<Fabulous.Widget>>();
        /// <summary>
        /// ExtraContent widget attribute, assembled from kvq, kvr and kvs.
        /// </summary>
        internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition kvo = new WidgetAttributeDefinitions.WidgetAttributeDefinition(kvq, kvr, kvs);
        /// <summary>
        /// Registers Eto.Forms.CheckBoxList.
        /// </summary>
        internal static readonly int kof = Fabulous.Eto.Widgets.register<Eto.Forms.CheckBoxList>();
        /// <summary>
        /// Boolean binding to "Enabled".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<bool> koh = new Eto.Forms.PropertyBinding<bool>("Enabled");
        internal static readonly string koi = "CheckBoxList_Enabled";
        /// <summary>
        /// Small bool attribute for Enabled.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> kog = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(koi, Fabulous.Eto.CheckBoxList.EnabledUpdater.Instance);
        /// <summary>
        /// Color binding for the CheckBoxList "TextColor". It is separate from the GroupBox
        /// TextColor binding kru even though the property name matches.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Drawing.Color> kok = new Eto.Forms.PropertyBinding<Eto.Drawing.Color>("TextColor");
        internal static readonly string kol = "CheckBoxList_TextColor";
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Color> koj = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Color>(kol, Fabulous.Eto.CheckBoxList.TextColorComparer.Instance, Fabulous.Eto.CheckBoxList.TextColorUpdater.Instance);
        /// <summary>
        /// Orientation binding for CheckBoxList. It has the same enum as the Splitter one but is
        /// its own field.
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Forms.Orientation> kon = new Eto.Forms.PropertyBinding<Eto.Forms.Orientation>("Orientation");
        internal static readonly string koo = "CheckBoxList_Orientation";
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.Orientation> kom = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Forms.Orientation>(koo, Fabulous.Eto.CheckBoxList.OrientationComparer.Instance, Fabulous.Eto.CheckBoxList.OrientationUpdater.Instance);
        /// <summary>
        /// Binding typed with Eto.Drawing.Size for "Spacing".
        /// </summary>
        internal static readonly Eto.Forms.PropertyBinding<Eto.Drawing.Size> koq = new Eto.Forms.PropertyBinding<Eto.Drawing.Size>("Spacing");
        internal static readonly string kor = "CheckBoxList_Spacing";
        /// <summary>
        /// Size attribute. Size is a struct but uses the comparer and updater form.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Size> kop = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Eto.Drawing.Size>(kor, Fabulous.Eto.CheckBoxList.SpacingComparer.Instance, Fabulous.Eto.CheckBoxList.SpacingUpdater.Instance);
        /// <summary>
        /// SelectedValuesChanged event attribute. Its value receives the CheckBoxList and plain
        /// EventArgs.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.CheckBoxList, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>> kos = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.CheckBoxList, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>>("CheckBoxList_SelectedValuesChanged", Fabulous.Eto.CheckBoxList.SelectedValuesChangedComparer.Instance, Fabulous.Eto.CheckBoxList.SelectedValuesChangedUpdater.Instance);
        /// <summary>
        /// SelectedKeysChanged event attribute, shaped like SelectedValuesChanged.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.CheckBoxList, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>> kot = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.CheckBoxList, Microsoft.FSharp.Core.FSharpFunc<EventArgs, object>>>("CheckBoxList_SelectedKeysChanged", Fabulous.Eto.CheckBoxList.SelectedKeysChangedComparer.Instance, Fabulous.Eto.CheckBoxList.SelectedKeysChangedUpdater.Instance);
        /// <summary>
        /// Value-and-event attribute for the selected keys, a sequence of string. Unlike lbn,
        /// defineValueEvent gets no PropertyBinding, only a name and the event getter.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<IEnumerable<string>, EventArgs>> kou = Attributes.defineValueEvent<IEnumerable<string>, EventArgs>("CheckBoxList_SelectedKeysWithEvent", Fabulous.Eto.CheckBoxList.SelectedKeysEventGetter.Instance);
        /// <summary>
        /// Value-and-event attribute for the selected values, typed as a sequence of object instead
        /// of string.
        /// </summary>
        internal static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<IEnumerable<object>, EventArgs>> kov = Attributes.defineValueEvent<IEnumerable<object>, EventArgs>("CheckBoxList_SelectedValuesWithEvent", Fabulous.Eto.CheckBoxList.SelectedValuesEventGetter.Instance);
        /// <summary>
        /// Turns a curried handler from SegmentedButton and EventArgs to msg into a two-argument
        /// closure that returns object. OptimizedClosures.FSharpFunc&lt;A, B, object&gt; derives
        /// from FSharpFunc&lt;A, FSharpFunc&lt;B, object&gt;&gt;, so an instance fits wherever such
        /// a curried event function is expected. That includes the event attribute value types
        /// above.
        /// </summary>
        [System.Serializable]
        internal sealed class SegmentedButtonSelectedItemChangedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.SegmentedButton, System.EventArgs, object> {
            /// <summary>
            /// The wrapped handler. The field is public and not readonly, and Invoke reads it on
            /// every call, so replacing it changes what later events produce. Nothing checks it for
            /// null.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.SegmentedButton, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onSelectedItemChanged;
            /// <summary>
            /// The constructor only stores the handler. DebuggerNonUserCode makes debuggers treat
            /// this constructor as non-user code.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal SegmentedButtonSelectedItemChangedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.SegmentedButton, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onSelectedItemChanged) {
                this.onSelectedItemChanged = onSelectedItemChanged; }
            /// <summary>
            /// Passes sender and args in one InvokeFast call. InvokeFast calls the handler's
            /// two-argument Invoke directly when the handler is itself an optimized closure, and
            /// otherwise applies the arguments one at a time. The msg result becomes object, so a
            /// value-type msg is boxed: a handler returning the int 3 yields a boxed 3.
            /// </summary>
            public override object Invoke(Eto.Forms.SegmentedButton a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.SegmentedButton, System.EventArgs>.InvokeFast<msg>(onSelectedItemChanged, a, b);
        }
        /// <summary>
        /// Unlike the handler classes, this captures nothing: the function to call arrives as the
        /// first of three arguments, followed by a SegmentedItem sequence and the EventArgs. Having
        /// no state, one shared Instance serves every call for a given msg type.
        /// </summary>
        [System.Serializable]
        internal sealed class SegmentedItemsEventInvoker<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Eto.Forms.SegmentedItem>, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>>, System.Collections.Generic.IEnumerable<Eto.Forms.SegmentedItem>, System.EventArgs, object> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal SegmentedItemsEventInvoker() { }
            /// <summary>
            /// Calls f with the sequence and args in one InvokeFast step. The sequence is passed on
            /// as given, without being copied or enumerated here, so an empty sequence reaches f
            /// unchanged.
            /// </summary>
            public override object Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Eto.Forms.SegmentedItem>, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> f, System.Collections.Generic.IEnumerable<Eto.Forms.SegmentedItem> a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Eto.Forms.SegmentedItem>, System.EventArgs>.InvokeFast<msg>(f, a, b);
            /// <summary>
            /// Static fields of a generic class exist once per closed type. The Instance for one
            /// msg type is therefore a different object from the Instance for another, and each is
            /// created with its own closed type.
            /// </summary>
            internal static readonly SegmentedItemsEventInvoker<msg> Instance = new SegmentedItemsEventInvoker<msg>();
        }
        /// <summary>
        /// Same stateless three-argument shape as SegmentedItemsEventInvoker, for a sequence of int
        /// indexes with EventArgs.
        /// </summary>
        [System.Serializable]
        internal sealed class IndexesEventInvoker<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<int>, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>>, System.Collections.Generic.IEnumerable<int>, System.EventArgs, object> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal IndexesEventInvoker() { }
            /// <summary>
            /// Forwards the index sequence and args to f unchanged. The result is returned as
            /// object.
            /// </summary>
            public override object Invoke(Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<int>, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> f, System.Collections.Generic.IEnumerable<int> a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<int>, System.EventArgs>.InvokeFast<msg>(f, a, b);
            /// <summary>
            /// Shared instance for this msg type. It is safe to reuse because the class holds no
            /// fields.
            /// </summary>
            internal static readonly IndexesEventInvoker<msg> Instance = new IndexesEventInvoker<msg>();
        }
        /// <summary>
        /// Stateless invoker for a single int value plus EventArgs. The int is passed by value, so
        /// f gets its own copy.
        /// </summary>
        [System.Serializable]
        internal sealed class IntEventInvoker<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>>, int, System.EventArgs, object> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal IntEventInvoker() { }
            /// <summary>
            /// One InvokeFast call with the int and args. For a function returning msg 7 from value
            /// 7, this returns a boxed 7 when msg is int.
            /// </summary>
            public override object Invoke(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> f, int a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<int, System.EventArgs>.InvokeFast<msg>(f, a, b);
            /// <summary>
            /// Per-msg-type singleton, created when the closed type is first initialized.
            /// </summary>
            internal static readonly IntEventInvoker<msg> Instance = new IntEventInvoker<msg>();
        }
        /// <summary>
        /// Has the same base type and body as IntEventInvoker but is a distinct class. Its Instance
        /// is therefore a different object from IntEventInvoker's Instance.
        /// </summary>
        [System.Serializable]
        internal sealed class OtherIntEventInvoker<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>>, int, System.EventArgs, object> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal OtherIntEventInvoker() { }
            /// <summary>
            /// Same forwarding as IntEventInvoker: f is applied to the int and the args, and the
            /// msg result is returned as object.
            /// </summary>
            public override object Invoke(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> f, int a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<int, System.EventArgs>.InvokeFast<msg>(f, a, b);
            /// <summary>
            /// Singleton of this separate class, with one per msg type.
            /// </summary>
            internal static readonly OtherIntEventInvoker<msg> Instance = new OtherIntEventInvoker<msg>();
        }
        /// <summary>
        /// Handler adapter for Stepper events carrying StepperEventArgs. It has the same
        /// construction and Invoke pattern as the SegmentedButton adapter.
        /// </summary>
        [System.Serializable]
        internal sealed class StepperStepHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.Stepper, Eto.Forms.StepperEventArgs, object> {
            /// <summary>
            /// Handler from Stepper and StepperEventArgs to msg. It is public and mutable, and it
            /// is read at each Invoke.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Stepper, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.StepperEventArgs, msg>> onStep;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal StepperStepHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Stepper, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.StepperEventArgs, msg>> onStep) {
                this.onStep = onStep; }
            /// <summary>
            /// Forwards the Stepper and its StepperEventArgs together. The handler sees the same
            /// args object the event raised.
            /// </summary>
            public override object Invoke(Eto.Forms.Stepper a, Eto.Forms.StepperEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.Stepper, Eto.Forms.StepperEventArgs>.InvokeFast<msg>(onStep, a, b);
        }
        /// <summary>
        /// Adapter for TreeView events with TreeViewItemEventArgs. Expanded, Collapsed and
        /// NodeMouseClick below use the same args type, but each is its own class.
        /// </summary>
        [System.Serializable]
        internal sealed class TreeViewActivatedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEventArgs, object> {
            /// <summary>
            /// Stored handler from TreeView and TreeViewItemEventArgs to msg.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEventArgs, msg>> onActivated;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TreeViewActivatedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEventArgs, msg>> onActivated) {
                this.onActivated = onActivated; }
            /// <summary>
            /// Calls the handler with the tree and item args in one step and returns the boxed msg.
            /// </summary>
            public override object Invoke(Eto.Forms.TreeView a, Eto.Forms.TreeViewItemEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEventArgs>.InvokeFast<msg>(onActivated, a, b);
        }
        /// <summary>
        /// Adapter for a TreeView event that carries plain EventArgs, not item args.
        /// </summary>
        [System.Serializable]
        internal sealed class TreeViewSelectionChangedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.TreeView, System.EventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onSelectionChanged;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TreeViewSelectionChangedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onSelectionChanged) {
                this.onSelectionChanged = onSelectionChanged; }
            /// <summary>
            /// Forwards the TreeView and EventArgs. The msg result is converted to object.
            /// </summary>
            public override object Invoke(Eto.Forms.TreeView a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, System.EventArgs>.InvokeFast<msg>(onSelectionChanged, a, b);
        }
        /// <summary>
        /// Adapter for a TreeView event carrying TreeViewItemCancelEventArgs. The args are a
        /// reference type passed as is, so anything the handler sets on them is visible to whoever
        /// raised the event.
        /// </summary>
        [System.Serializable]
        internal sealed class TreeViewExpandingHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemCancelEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemCancelEventArgs, msg>> onExpanding;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TreeViewExpandingHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemCancelEventArgs, msg>> onExpanding) {
                this.onExpanding = onExpanding; }
            /// <summary>
            /// Single InvokeFast call with the cancel args. The handler's msg result is returned as
            /// object.
            /// </summary>
            public override object Invoke(Eto.Forms.TreeView a, Eto.Forms.TreeViewItemCancelEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemCancelEventArgs>.InvokeFast<msg>(onExpanding, a, b);
        }
        /// <summary>
        /// Adapter with the same item-args shape as TreeViewActivatedHandler, holding its own
        /// onExpanded handler.
        /// </summary>
        [System.Serializable]
        internal sealed class TreeViewExpandedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEventArgs, msg>> onExpanded;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TreeViewExpandedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEventArgs, msg>> onExpanded) {
                this.onExpanded = onExpanded; }
            /// <summary>
            /// Forwards the TreeView and item args to onExpanded.
            /// </summary>
            public override object Invoke(Eto.Forms.TreeView a, Eto.Forms.TreeViewItemEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEventArgs>.InvokeFast<msg>(onExpanded, a, b);
        }
        /// <summary>
        /// Adapter for another TreeView event with TreeViewItemCancelEventArgs, like
        /// TreeViewExpandingHandler.
        /// </summary>
        [System.Serializable]
        internal sealed class TreeViewCollapsingHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemCancelEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemCancelEventArgs, msg>> onCollapsing;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TreeViewCollapsingHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemCancelEventArgs, msg>> onCollapsing) {
                this.onCollapsing = onCollapsing; }
            /// <summary>
            /// Forwards the cancel args unchanged to onCollapsing.
            /// </summary>
            public override object Invoke(Eto.Forms.TreeView a, Eto.Forms.TreeViewItemCancelEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemCancelEventArgs>.InvokeFast<msg>(onCollapsing, a, b);
        }
        /// <summary>
        /// Adapter with TreeViewItemEventArgs holding onCollapsed.
        /// </summary>
        [System.Serializable]
        internal sealed class TreeViewCollapsedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEventArgs, msg>> onCollapsed;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TreeViewCollapsedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEventArgs, msg>> onCollapsed) {
                this.onCollapsed = onCollapsed; }
            public override object Invoke(Eto.Forms.TreeView a, Eto.Forms.TreeViewItemEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEventArgs>.InvokeFast<msg>(onCollapsed, a, b);
        }
        /// <summary>
        /// Adapter for TreeViewItemEditEventArgs. It is the only TreeView adapter here with edit
        /// args.
        /// </summary>
        [System.Serializable]
        internal sealed class TreeViewLabelEditedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEditEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEditEventArgs, msg>> onLabelEdited;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TreeViewLabelEditedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEditEventArgs, msg>> onLabelEdited) {
                this.onLabelEdited = onLabelEdited; }
            /// <summary>
            /// Passes the edit args through unchanged. Any value the handler reads from them comes
            /// from the event raiser.
            /// </summary>
            public override object Invoke(Eto.Forms.TreeView a, Eto.Forms.TreeViewItemEditEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEditEventArgs>.InvokeFast<msg>(onLabelEdited, a, b);
        }
        /// <summary>
        /// Adapter whose handler receives TreeViewItemCancelEventArgs for label editing.
        /// </summary>
        [System.Serializable]
        internal sealed class TreeViewLabelEditingHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemCancelEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemCancelEventArgs, msg>> onLabelEditing;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TreeViewLabelEditingHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemCancelEventArgs, msg>> onLabelEditing) {
                this.onLabelEditing = onLabelEditing; }
            public override object Invoke(Eto.Forms.TreeView a, Eto.Forms.TreeViewItemCancelEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemCancelEventArgs>.InvokeFast<msg>(onLabelEditing, a, b);
        }
        /// <summary>
        /// Adapter carrying TreeViewItemEventArgs for node mouse clicks.
        /// </summary>
        [System.Serializable]
        internal sealed class TreeViewNodeMouseClickHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEventArgs, msg>> onNodeMouseClick;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TreeViewNodeMouseClickHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeViewItemEventArgs, msg>> onNodeMouseClick) {
                this.onNodeMouseClick = onNodeMouseClick; }
            public override object Invoke(Eto.Forms.TreeView a, Eto.Forms.TreeViewItemEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.TreeView, Eto.Forms.TreeViewItemEventArgs>.InvokeFast<msg>(onNodeMouseClick, a, b);
        }
        /// <summary>
        /// Adapter for WebView events with WebViewLoadedEventArgs. WebViewDocumentLoadedHandler
        /// uses the same args type as a separate class.
        /// </summary>
        [System.Serializable]
        internal sealed class WebViewNavigatedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewLoadedEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewLoadedEventArgs, msg>> onNavigated;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal WebViewNavigatedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewLoadedEventArgs, msg>> onNavigated) {
                this.onNavigated = onNavigated; }
            /// <summary>
            /// Forwards the WebView and loaded args in one call and returns the boxed msg.
            /// </summary>
            public override object Invoke(Eto.Forms.WebView a, Eto.Forms.WebViewLoadedEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewLoadedEventArgs>.InvokeFast<msg>(onNavigated, a, b);
        }
        /// <summary>
        /// Second adapter typed with WebViewLoadedEventArgs, holding onDocumentLoaded.
        /// </summary>
        [System.Serializable]
        internal sealed class WebViewDocumentLoadedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewLoadedEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewLoadedEventArgs, msg>> onDocumentLoaded;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal WebViewDocumentLoadedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewLoadedEventArgs, msg>> onDocumentLoaded) {
                this.onDocumentLoaded = onDocumentLoaded; }
            public override object Invoke(Eto.Forms.WebView a, Eto.Forms.WebViewLoadedEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewLoadedEventArgs>.InvokeFast<msg>(onDocumentLoaded, a, b);
        }
        /// <summary>
        /// Adapter for WebViewLoadingEventArgs, passed through as the event supplied it.
        /// </summary>
        [System.Serializable]
        internal sealed class WebViewDocumentLoadingHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewLoadingEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewLoadingEventArgs, msg>> onDocumentLoading;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal WebViewDocumentLoadingHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewLoadingEventArgs, msg>> onDocumentLoading) {
                this.onDocumentLoading = onDocumentLoading; }
            public override object Invoke(Eto.Forms.WebView a, Eto.Forms.WebViewLoadingEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewLoadingEventArgs>.InvokeFast<msg>(onDocumentLoading, a, b);
        }
        /// <summary>
        /// Adapter for WebViewNewWindowEventArgs, passed to the handler as is.
        /// </summary>
        [System.Serializable]
        internal sealed class WebViewOpenNewWindowHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewNewWindowEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewNewWindowEventArgs, msg>> onOpenNewWindow;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal WebViewOpenNewWindowHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewNewWindowEventArgs, msg>> onOpenNewWindow) {
                this.onOpenNewWindow = onOpenNewWindow; }
            public override object Invoke(Eto.Forms.WebView a, Eto.Forms.WebViewNewWindowEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewNewWindowEventArgs>.InvokeFast<msg>(onOpenNewWindow, a, b);
        }
        /// <summary>
        /// Adapter for WebViewTitleEventArgs.
        /// </summary>
        [System.Serializable]
        internal sealed class WebViewDocumentTitleChangedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewTitleEventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewTitleEventArgs, msg>> onDocumentTitleChanged;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal WebViewDocumentTitleChangedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebViewTitleEventArgs, msg>> onDocumentTitleChanged) {
                this.onDocumentTitleChanged = onDocumentTitleChanged; }
            public override object Invoke(Eto.Forms.WebView a, Eto.Forms.WebViewTitleEventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.WebView, Eto.Forms.WebViewTitleEventArgs>.InvokeFast<msg>(onDocumentTitleChanged, a, b);
        }
        /// <summary>
        /// Adapter for ContextMenu events with plain EventArgs. The Closed and Closing adapters
        /// below share this exact base type but remain separate classes.
        /// </summary>
        [System.Serializable]
        internal sealed class ContextMenuOpeningHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.ContextMenu, System.EventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ContextMenu, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onOpening;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ContextMenuOpeningHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ContextMenu, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onOpening) {
                this.onOpening = onOpening; }
            /// <summary>
            /// Forwards the ContextMenu and args. The msg result is boxed when it is a value type.
            /// </summary>
            public override object Invoke(Eto.Forms.ContextMenu a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ContextMenu, System.EventArgs>.InvokeFast<msg>(onOpening, a, b);
        }
        /// <summary>
        /// ContextMenu adapter holding onClosed. It is identical in shape to
        /// ContextMenuOpeningHandler.
        /// </summary>
        [System.Serializable]
        internal sealed class ContextMenuClosedHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.ContextMenu, System.EventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ContextMenu, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClosed;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ContextMenuClosedHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ContextMenu, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClosed) {
                this.onClosed = onClosed; }
            public override object Invoke(Eto.Forms.ContextMenu a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ContextMenu, System.EventArgs>.InvokeFast<msg>(onClosed, a, b);
        }
        /// <summary>
        /// ContextMenu adapter holding onClosing, with the same plain EventArgs.
        /// </summary>
        [System.Serializable]
        internal sealed class ContextMenuClosingHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.ContextMenu, System.EventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ContextMenu, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClosing;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ContextMenuClosingHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ContextMenu, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClosing) {
                this.onClosing = onClosing; }
            public override object Invoke(Eto.Forms.ContextMenu a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ContextMenu, System.EventArgs>.InvokeFast<msg>(onClosing, a, b);
        }
        /// <summary>
        /// Adapter for MenuItem events with plain EventArgs, holding onClick.
        /// </summary>
        [System.Serializable]
        internal sealed class MenuItemClickHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.MenuItem, System.EventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.MenuItem, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClick;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal MenuItemClickHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.MenuItem, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClick) {
                this.onClick = onClick; }
            /// <summary>
            /// Calls onClick with the MenuItem and args in one InvokeFast step.
            /// </summary>
            public override object Invoke(Eto.Forms.MenuItem a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.MenuItem, System.EventArgs>.InvokeFast<msg>(onClick, a, b);
        }
        /// <summary>
        /// MenuItem adapter holding onValidate. It has the same base type as MenuItemClickHandler.
        /// </summary>
        [System.Serializable]
        internal sealed class MenuItemValidateHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.MenuItem, System.EventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.MenuItem, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onValidate;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal MenuItemValidateHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.MenuItem, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onValidate) {
                this.onValidate = onValidate; }
            public override object Invoke(Eto.Forms.MenuItem a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.MenuItem, System.EventArgs>.InvokeFast<msg>(onValidate, a, b);
        }
        /// <summary>
        /// Adapter for SegmentedItem events. Its handler field is named onClick, like the MenuItem
        /// one, but is typed for SegmentedItem.
        /// </summary>
        [System.Serializable]
        internal sealed class SegmentedItemClickHandler<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.SegmentedItem, System.EventArgs, object> {
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.SegmentedItem, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClick;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal SegmentedItemClickHandler(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.SegmentedItem, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClick) {
                this.onClick = onClick; }
            public override object Invoke(Eto.Forms.SegmentedItem a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.SegmentedItem, System.EventArgs>.InvokeFast<msg>(onClick, a, b);
        }
        /// <summary>
        /// Stateless three-argument invoker for a bool value plus EventArgs, built like
        /// IntEventInvoker.
        /// </summary>
        [System.Serializable]
        internal sealed class BoolEventInvoker<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>>, bool, System.EventArgs, object> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal BoolEventInvoker() { }
            /// <summary>
            /// Applies f to the bool and the args. A bool msg result comes back boxed as object.
            /// </summary>
            public override object Invoke(Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> f, bool a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<bool, System.EventArgs>.InvokeFast<msg>(f, a, b);
            /// <summary>
            /// Shared singleton per msg type. The class holds no fields, so one instance serves
            /// every call.
            /// </summary>
            internal static readonly BoolEventInvoker<msg> Instance = new BoolEventInvoker<msg>();
        }
        [System.Serializable]
        internal sealed partial class ejp<msg> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Eto.Forms.ToolItem, System.EventArgs, object> {
            /// <summary>
            /// ejp is a partial adapter for ToolItem events with plain EventArgs. It stores a
            /// handler from ToolItem and EventArgs to msg in this public, mutable field, which
            /// Invoke reads on every call.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ToolItem, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClick;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ejp(Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ToolItem, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, msg>> onClick) {
                this.onClick = onClick; }
            /// <summary>
            /// Forwards the ToolItem and args in one InvokeFast call and returns the msg result as
            /// object.
            /// </summary>
            public override object Invoke(Eto.Forms.ToolItem a, System.EventArgs b)
             => Microsoft.FSharp.Core.FSharpFunc<Eto.Forms.ToolItem, System.EventArgs>.InvokeFast<msg>(onClick, a, b);
        }
    }
}
