using Eto.Forms;

namespace Fabulous.Eto
{
    public static class CommonControl
    {
        /// <summary>The control's font, a child made from <see cref="FontWidget.WidgetKey"/>.</summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Font { get; } = Panel.DefineChild("CommonControl_Font", new PropertyBinding<object>("Font"));
    }
}
