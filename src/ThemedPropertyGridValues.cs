/*
 * Builds the values behind the ThemedPropertyGrid facade: a widget key for Eto's themed property
 * grid, three bool properties, the selected object and three event attributes. The alias names
 * Eto's control because, inside Fabulous.Eto, the bare name ThemedPropertyGrid is the type that
 * supplies the comparers, updaters and event factory used here. Static initializers run top to
 * bottom, so each name field must stay above the definition that reads it.
 */
using System;
using Eto.Forms;
using Microsoft.FSharp.Core;
using static Fabulous.ScalarAttributeDefinitions;
using EtoThemedPropertyGrid = Eto.Forms.ThemedControls.ThemedPropertyGrid;

namespace Fabulous.Eto
{
    /// <summary>The store behind the ThemedPropertyGrid facade: its widget key, bindings and attribute definitions.</summary>
    internal static class ThemedPropertyGridValues
    {
        internal static readonly int WidgetKey = Widgets.register<EtoThemedPropertyGrid>();
        internal static readonly PropertyBinding<bool> UseValueTypeDefaultsBinding = new PropertyBinding<bool>("UseValueTypeDefaults");
        internal static readonly string UseValueTypeDefaultsName = "ThemedPropertyGrid_UseValueTypeDefaults";
        /// <summary>
        /// A small scalar gets an updater but no comparer, because its bool travels as the encoded
        /// ulong NumericValue of a ScalarAttribute.
        /// </summary>
        internal static readonly SmallScalarAttributeDefinition<bool> UseValueTypeDefaults = new SmallScalarAttributeDefinition<bool>(UseValueTypeDefaultsName, ThemedPropertyGrid.UseValueTypeDefaultsUpdater.Instance);
        internal static readonly PropertyBinding<object> SelectedObjectBinding = new PropertyBinding<object>("SelectedObject");
        internal static readonly string SelectedObjectName = "ThemedPropertyGrid_SelectedObject";
        /// <summary>
        /// SelectedObject can be any object, so it is a simple scalar with its own comparer rather
        /// than a small one.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<object> SelectedObject = new SimpleScalarAttributeDefinition<object>(SelectedObjectName, ThemedPropertyGrid.SelectedObjectComparer.Instance, ThemedPropertyGrid.SelectedObjectUpdater.Instance);
        internal static readonly PropertyBinding<bool> ShowCategoriesBinding = new PropertyBinding<bool>("ShowCategories");
        internal static readonly string ShowCategoriesName = "ThemedPropertyGrid_ShowCategories";
        internal static readonly SmallScalarAttributeDefinition<bool> ShowCategories = new SmallScalarAttributeDefinition<bool>(ShowCategoriesName, ThemedPropertyGrid.ShowCategoriesUpdater.Instance);
        internal static readonly PropertyBinding<bool> ShowDescriptionBinding = new PropertyBinding<bool>("ShowDescription");
        internal static readonly string ShowDescriptionName = "ThemedPropertyGrid_ShowDescription";
        internal static readonly SmallScalarAttributeDefinition<bool> ShowDescription = new SmallScalarAttributeDefinition<bool>(ShowDescriptionName, ThemedPropertyGrid.ShowDescriptionUpdater.Instance);
        /// <summary>
        /// Events have no property binding. The value is a curried function from the grid and the
        /// event arguments to a message object.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>>> PropertyValueChanged = new SimpleScalarAttributeDefinition<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<PropertyValueChangedEventArgs, object>>>("ThemedPropertyGrid_PropertyValueChanged", ThemedPropertyGrid.PropertyValueChangedComparer.Instance, ThemedPropertyGrid.PropertyValueChangedUpdater.Instance);
        internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>>> ShowCategoriesChanged = new SimpleScalarAttributeDefinition<FSharpFunc<EtoThemedPropertyGrid, FSharpFunc<EventArgs, object>>>("ThemedPropertyGrid_ShowCategoriesChanged", ThemedPropertyGrid.ShowCategoriesChangedComparer.Instance, ThemedPropertyGrid.ShowCategoriesChangedUpdater.Instance);
        /// <summary>
        /// Carries the ShowCategories bool and a handler for an EventArgs event together in one
        /// ValueEventData, under a name of its own, apart from ShowCategories and
        /// ShowCategoriesChanged.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<ValueEventData<bool, EventArgs>> ShowCategoriesWithEvent = Attributes.defineValueEvent<bool, EventArgs>("ThemedPropertyGrid_ShowCategoriesWithEvent", ThemedPropertyGrid.ShowCategoriesEventFactory.Instance);
    }
}
