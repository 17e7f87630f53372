using System;
using System.Collections.Generic;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// The print settings that PrintSettingsBuilders makes: a removed attribute resets its property
    /// to the type's default, as the other definitions do.
    /// </summary>
    public static class PrintSettings
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.PrintSettings>();

        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Copies { get; } = Small("Copies", value => (int)value);

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<PageOrientation> Orientation { get; } = Simple<PageOrientation>("Orientation");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.PrintSelection> PrintSelection { get; } = Simple<global::Eto.Forms.PrintSelection>("PrintSelection");

        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Collate { get; } = Small("Collate", value => value == 1UL);

        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Reverse { get; } = Small("Reverse", value => value == 1UL);

        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>> maximumPageRange = Simple<Range<int>>("MaximumPageRange");

        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>> selectedPageRange = Simple<Range<int>>("SelectedPageRange");

        /// <summary>One definition whatever the type argument, so that every caller shares its key.</summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>> MaximumPageRange<T>() => maximumPageRange;

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>> SelectedPageRange<T>() => selectedPageRange;

        private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> Simple<T>(string property)
        {
            var binding = new PropertyBinding<T>(property);
            return Attributes.defineSimpleScalar<T>(
                "PrintSettings_" + property,
                FuncConvert.FromFunc<T, T, ScalarAttributeComparison>((a, b) => EqualityComparer<T>.Default.Equals(a, b) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different),
                FuncConvert.FromAction<FSharpValueOption<T>, FSharpValueOption<T>, IViewNode>((_, value, node) => binding.SetValue(node.Target, value.IsSome ? value.Item : default)));
        }

        private static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<T> Small<T>(string property, Func<ulong, T> decode)
        {
            var binding = new PropertyBinding<T>(property);
            return Attributes.defineSmallScalar<T>(
                "PrintSettings_" + property,
                FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((_, value, node) => binding.SetValue(node.Target, value.IsSome ? decode(value.Item) : default)));
        }
    }
}
