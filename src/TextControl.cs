/*
 * Defines one string attribute, TextControl_Text, which sets the Eto property named Text.
 */
namespace Fabulous.Eto
{
    /// <summary>The attributes of Eto's TextControl.</summary>
    public static class TextControl
    {
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text { get; } = Definitions.Property<string>("TextControl_Text", "Text");
    }
}
