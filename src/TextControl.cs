namespace Fabulous.Eto
{
    /// <summary>The attributes of Eto's TextControl.</summary>
    public static class TextControl
    {
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text { get; } = GridColumn.Property<string>("TextControl", "Text");
    }
}
