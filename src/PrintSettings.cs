/*
 * Declares the attribute definitions of Eto print settings and registers its widget key. Counts
 * and flags are small scalars decoded from a ulong, while orientation, selection and page ranges
 * are simple scalars, the two ranges held in private fields behind generic accessors.
 */
using System;
using System.Collections.Generic;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// The print settings that PrintSettingsBuilders makes: a removed attribute resets its property
    /// to its declared default, as the other definitions do.
    /// </summary>
    public static class PrintSettings
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.PrintSettings>();

        /// <summary>
        /// Casts the stored ulong to int: a stored 2 reads as 2 copies, and above int.MaxValue the
        /// default unchecked cast wraps to a negative count.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Copies { get; } = Definitions.Small("PrintSettings_Copies", "Copies", value => (int)value);

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<PageOrientation> Orientation { get; } = Definitions.Property<PageOrientation>("PrintSettings_Orientation", "Orientation");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.PrintSelection> PrintSelection { get; } = Definitions.Property<global::Eto.Forms.PrintSelection>("PrintSettings_PrintSelection", "PrintSelection");

        /// <summary>
        /// True only for a stored 1; Reverse below decodes the same way.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Collate { get; } = Definitions.Small("PrintSettings_Collate", "Collate", value => value == 1UL);

        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Reverse { get; } = Definitions.Small("PrintSettings_Reverse", "Reverse", value => value == 1UL);

        /// <summary>
        /// Initialized once with the class, so MaximumPageRange&lt;T&gt;() hands back this one
        /// instance.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>> maximumPageRange = Definitions.Property<Range<int>>("PrintSettings_MaximumPageRange", "MaximumPageRange");

        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>> selectedPageRange = Definitions.Property<Range<int>>("PrintSettings_SelectedPageRange", "SelectedPageRange");

        /// <summary>One definition whatever the type argument, so that every caller shares its key.</summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>> MaximumPageRange<T>() => maximumPageRange;

        /// <summary>
        /// T is unused: SelectedPageRange&lt;int&gt;() and SelectedPageRange&lt;object&gt;() return
        /// the same selectedPageRange.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Range<int>> SelectedPageRange<T>() => selectedPageRange;
    }
}
