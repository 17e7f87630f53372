/*
 * Defines the attributes of Eto's Button and CheckBox through the shared Definitions helpers and
 * Attributes.defineValueEvent. Each one is a static property whose initializer registers the
 * widget type or builds the definition once.
 */
using System;
using Eto.Drawing;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>A push button (ButtonModifiers).</summary>
    public static class Button
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.Button>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Image> Image { get; } = Definitions.Property<Image>("Button_Image", "Image");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ButtonImagePosition> ImagePosition { get; } = Definitions.Property<ButtonImagePosition>("Button_ImagePosition", "ImagePosition");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Size> MinimumSize { get; } = Definitions.Property<Size>("Button_MinimumSize", "MinimumSize");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Size> Size { get; } = Definitions.Property<Size>("Button_Size", "Size");
        /// <summary>
        /// Small values arrive as a ulong that the decode casts to int, so 200UL becomes a Width of
        /// 200; a removed value falls back to the DefaultValue that Eto declares for Width, or to
        /// 0.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Width { get; } = Definitions.Small("Button_Width", "Width", value => (int)value);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Height { get; } = Definitions.Small("Button_Height", "Height", value => (int)value);

        /// <summary>
        /// Its comparer always reports Different, so every diff takes the previous handler, which
        /// is kept on the node under "Button_Click", off Click and then adds a fresh one that
        /// dispatches the function's message.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Button, FSharpFunc<EventArgs, object>>> Click { get; } =
            Definitions.Event<global::Eto.Forms.Button, EventArgs>("Button_Click", (button, handler) => button.Click += handler, (button, handler) => button.Click -= handler);
    }

    /// <summary>A check box (CheckBoxModifiers); its Checked is null when a three-state box is indeterminate.</summary>
    public static class CheckBox
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.CheckBox>();

        /// <summary>
        /// Only 1UL decodes to true; 0 and every other number give false.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> ThreeState { get; } = Definitions.Small("CheckBox_ThreeState", "ThreeState", value => value == 1UL);

        /// <summary>
        /// GetEvent casts the target to a CheckBox and adds or removes handlers on its
        /// CheckedChanged, which is the event shape defineValueEvent takes.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<bool?, EventArgs>> CheckedWithEvent { get; } =
            Attributes.defineValueEvent<bool?, EventArgs>("CheckBox_CheckedWithEvent",
                Definitions.GetEvent<global::Eto.Forms.CheckBox>((checkBox, handler) => checkBox.CheckedChanged += handler, (checkBox, handler) => checkBox.CheckedChanged -= handler));
    }
}
