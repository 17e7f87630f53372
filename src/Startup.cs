/*
 * Holds the registration key and attribute definitions of a segmented item in SegmentedItemFields,
 * nested in Startup. Each plain property gets a PropertyBinding on its Eto name, a key string and
 * a definition. Strings and the image use simple definitions with comparer and updater singletons
 * from SegmentedItem, while flags and the width use small-scalar definitions with an updater only.
 * Click and SelectedChanged follow the simple pattern, and SelectedWithEvent pairs the Selected
 * value with an event through a getter singleton.
 */
using System;
using Eto.Forms;
using Microsoft.FSharp.Core;
using static Fabulous.ScalarAttributeDefinitions;

namespace Fabulous.Eto
{
    /// <summary>
    /// SegmentedItemFields is public but its definitions are internal, so other assemblies see only
    /// WidgetKey.
    /// </summary>
    public static class Startup
    {
        /// <summary>
        /// The store behind SegmentedItem's definitions, built from its closures, and the key of a
        /// concrete segmented item (Eto's SegmentedItem is abstract): a button segmented item.
        /// </summary>
        public static class SegmentedItemFields
        {
            /// <summary>
            /// A static readonly field, so registration runs once, no later than the first access
            /// to any field of SegmentedItemFields.
            /// </summary>
            public static readonly int WidgetKey = Widgets.register<ButtonSegmentedItem>();
            internal static readonly PropertyBinding<string> TextBinding = new PropertyBinding<string>("Text");
            internal static readonly string TextName = "SegmentedItem_Text";
            /// <summary>
            /// C# runs static field initializers top to bottom, so TextName is set before this line
            /// reads it; placed above TextName, Text would get a null key.
            /// </summary>
            internal static readonly SimpleScalarAttributeDefinition<string> Text = new SimpleScalarAttributeDefinition<string>(TextName, SegmentedItem.TextComparer.Instance, SegmentedItem.TextUpdater.Instance);
            internal static readonly PropertyBinding<string> ToolTipBinding = new PropertyBinding<string>("ToolTip");
            internal static readonly string ToolTipName = "SegmentedItem_ToolTip";
            internal static readonly SimpleScalarAttributeDefinition<string> ToolTip = new SimpleScalarAttributeDefinition<string>(ToolTipName, SegmentedItem.ToolTipComparer.Instance, SegmentedItem.ToolTipUpdater.Instance);
            internal static readonly PropertyBinding<global::Eto.Drawing.Image> ImageBinding = new PropertyBinding<global::Eto.Drawing.Image>("Image");
            internal static readonly string ImageName = "SegmentedItem_Image";
            internal static readonly SimpleScalarAttributeDefinition<global::Eto.Drawing.Image> Image = new SimpleScalarAttributeDefinition<global::Eto.Drawing.Image>(ImageName, SegmentedItem.ImageComparer.Instance, SegmentedItem.ImageUpdater.Instance);
            internal static readonly PropertyBinding<bool> EnabledBinding = new PropertyBinding<bool>("Enabled");
            internal static readonly string EnabledName = "SegmentedItem_Enabled";
            /// <summary>
            /// Small definitions take an updater but no comparer, unlike the simple ones above.
            /// </summary>
            internal static readonly SmallScalarAttributeDefinition<bool> Enabled = new SmallScalarAttributeDefinition<bool>(EnabledName, SegmentedItem.EnabledUpdater.Instance);
            internal static readonly PropertyBinding<bool> VisibleBinding = new PropertyBinding<bool>("Visible");
            internal static readonly string VisibleName = "SegmentedItem_Visible";
            internal static readonly SmallScalarAttributeDefinition<bool> Visible = new SmallScalarAttributeDefinition<bool>(VisibleName, SegmentedItem.VisibleUpdater.Instance);
            internal static readonly PropertyBinding<bool> SelectedBinding = new PropertyBinding<bool>("Selected");
            internal static readonly string SelectedName = "SegmentedItem_Selected";
            internal static readonly SmallScalarAttributeDefinition<bool> Selected = new SmallScalarAttributeDefinition<bool>(SelectedName, SegmentedItem.SelectedUpdater.Instance);
            internal static readonly PropertyBinding<int> WidthBinding = new PropertyBinding<int>("Width");
            internal static readonly string WidthName = "SegmentedItem_Width";
            internal static readonly SmallScalarAttributeDefinition<int> Width = new SmallScalarAttributeDefinition<int>(WidthName, SegmentedItem.WidthUpdater.Instance);
            /// <summary>
            /// The event value is a curried function from the item and its event args to a message
            /// object.
            /// </summary>
            internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>> Click =
                new SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>>("SegmentedItem_Click", SegmentedItem.ClickComparer.Instance, SegmentedItem.ClickUpdater.Instance);
            internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>> SelectedChanged =
                new SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>>("SegmentedItem_SelectedChanged", SegmentedItem.SelectedChangedComparer.Instance, SegmentedItem.SelectedChangedUpdater.Instance);
            /// <summary>
            /// Built by Attributes.defineValueEvent rather than a constructor; the getter singleton
            /// supplies the event that carries the bool.
            /// </summary>
            internal static readonly SimpleScalarAttributeDefinition<ValueEventData<bool, EventArgs>> SelectedWithEvent =
                Attributes.defineValueEvent<bool, EventArgs>("SegmentedItem_SelectedWithEvent", SegmentedItem.SelectedWithEventGetter.Instance);
        }
    }
}
