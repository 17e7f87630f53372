using System;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public static class Panel
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.Panel>();

        /// <summary>
        /// The panel's single child. The same child is diffed in place through its view node; a new
        /// one is created and set, and a removed one resets the property.
        /// </summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Content { get; } = Definitions.Child("Panel_Content", "Content");

        public static WidgetAttributeDefinitions.WidgetAttributeDefinition ContextMenu { get; } = Definitions.Child("Panel_ContextMenu", "ContextMenu");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Padding> Padding { get; } = Definitions.Property<global::Eto.Drawing.Padding>("Panel_Padding", "Padding");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Size> MinimumSize { get; } = Definitions.Property<global::Eto.Drawing.Size>("Panel_MinimumSize", "MinimumSize");
    }
}
