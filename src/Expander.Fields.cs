/*
 * Holds the Expander's private definitions: the widget key, the Expanded flag as a small scalar,
 * the Header as a child-widget definition with its own diff applier and node updater, the
 * ExpandedChanged event, and an Expanded value-with-event built on the same binding. Several
 * initializers read fields declared above them, so their order matters.
 */
using System;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public static partial class Expander
    {
        private static readonly int widgetKey = Widgets.register<global::Eto.Forms.Expander>();
        private static readonly global::Eto.Forms.PropertyBinding<bool> expandedBinding = new global::Eto.Forms.PropertyBinding<bool>("Expanded");
        private static readonly string expandedName = "Expander_Expanded";
        /// <summary>
        /// Built from expandedName, which must already be set when this initializer runs.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> expanded = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(expandedName, ExpandedUpdater.Instance);
        private static readonly global::Eto.Forms.PropertyBinding<object> headerBinding = new global::Eto.Forms.PropertyBinding<object>("Header");
        private static readonly string headerName = "Expander_Header";
        private static readonly FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> headerApplyDiff = HeaderDiffApplier.Instance;
        /// <summary>
        /// UpdateHeader is a generic method, instantiated here on the optional widget type.
        /// </summary>
        private static readonly FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> headerUpdateNode = UpdateHeader<FSharpValueOption<global::Fabulous.Widget>>();
        /// <summary>
        /// Reads headerApplyDiff and headerUpdateNode, so they must stay above this line; if they
        /// were moved below, they would still be null when the definition is built.
        /// </summary>
        private static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition header = new WidgetAttributeDefinitions.WidgetAttributeDefinition(headerName, headerApplyDiff, headerUpdateNode);
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>>> expandedChanged = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Expander, FSharpFunc<EventArgs, object>>>("Expander_ExpandedChanged", ExpandedChangedComparer.Instance, ExpandedChangedUpdater.Instance);
        /// <summary>
        /// Reuses expandedBinding, declared above, together with the getter for the
        /// expanded-changed event, so the flag's binding and this attribute name the same Eto
        /// property.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<bool, EventArgs>> expandedWithEvent = Attributes.defineBindableWithEvent<bool, EventArgs>("Expander_ExpandedWithEvent", expandedBinding, ExpandedChangedEventGetter.Instance);
    }
}
