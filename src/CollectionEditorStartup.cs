/*
 * Registers Eto's CollectionEditor as a widget and defines its ElementType attribute, a
 * System.Type value that is compared and written by the comparer and updater on CollectionEditor.
 */
using System;
using Eto.Forms;
using static Fabulous.ScalarAttributeDefinitions;

namespace Fabulous.Eto
{
    /// <summary>The store behind the CollectionEditor facade: its widget key and the element type definition.</summary>
    internal static class CollectionEditorStartup
    {
        internal static readonly int WidgetKey = Widgets.register<global::Eto.Forms.CollectionEditor>();
        internal static readonly PropertyBinding<Type> ElementTypeBinding = new PropertyBinding<Type>("ElementType");
        internal static readonly string ElementTypePropertyName = "CollectionEditor_ElementType";
        /// <summary>
        /// ElementTypePropertyName holds the attribute key, not the Eto property name, and must be
        /// initialized above this line.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<Type> ElementType = new SimpleScalarAttributeDefinition<Type>(ElementTypePropertyName, CollectionEditor.ElementTypeComparer.Instance, CollectionEditor.ElementTypeUpdater.Instance);
    }
}
