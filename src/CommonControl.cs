namespace Fabulous.Eto
{
    /// <summary>The attributes of Eto's CommonControl.</summary>
    public static class CommonControl
    {
        /// <summary>The control's font, a child made with <see cref="FontWidget.WidgetKey"/>.</summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Font { get; } = Definitions.Child("CommonControl_Font", "Font");
    }
}
