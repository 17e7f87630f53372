/*
 * Builds a Fabulous widget description for Eto print settings from optional F# arguments. Each
 * supplied argument becomes one scalar attribute, keyed by the matching PrintSettings definition
 * and appended to a stack-allocated list, while omitted arguments add nothing. The list is then
 * wrapped in a WidgetBuilder under the PrintSettings widget key, with no widget or collection
 * attributes.
 */
using Eto.Forms;
using Microsoft.FSharp.Core;
using ScalarAttributeList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

namespace Fabulous.Eto
{
    [AutoOpen]
    public static class PrintSettingsBuilders
    {
        /// <summary>
        /// F# callers may omit any argument, and an omitted option arrives as null, so each branch
        /// below tests for null.
        /// </summary>
        public static WidgetBuilder<msg, IPrintSettings> PrintSettings<msg>(
            [OptionalArgument] FSharpOption<int> copies,
            [OptionalArgument] FSharpOption<Range<int>> maximumPageRange,
            [OptionalArgument] FSharpOption<Range<int>> selectedPageRange,
            [OptionalArgument] FSharpOption<PageOrientation> orientation,
            [OptionalArgument] FSharpOption<PrintSelection> printSelection,
            [OptionalArgument] FSharpOption<bool> collate,
            [OptionalArgument] FSharpOption<bool> reverse)
        {
            int key = global::Fabulous.Eto.PrintSettings.WidgetKey;
            // Starts empty, and each add call returns the extended list, which is reassigned so
            // attributes accumulate in argument order.
            ScalarAttributeList attribs = ScalarAttributeList.empty();

            if (copies != null)
            {
                var definition = global::Fabulous.Eto.PrintSettings.Copies;
                // Copies goes in the numeric slot with no boxed value, so a count of 2 is stored
                // as 2UL.
                attribs = ScalarAttributeList.add(ref attribs, new ScalarAttribute(definition.Key, null, (ulong)copies.Value));
            }

            if (maximumPageRange != null)
            {
                // Only the definition's Key is read, so the generic argument does not change the
                // stored attribute. The range itself is boxed into the object slot, and the
                // numeric slot stays 0UL.
                var definition = global::Fabulous.Eto.PrintSettings.MaximumPageRange<object>();
                attribs = ScalarAttributeList.add(ref attribs, new ScalarAttribute(definition.Key, maximumPageRange.Value, 0UL));
            }

            if (selectedPageRange != null)
            {
                var definition = global::Fabulous.Eto.PrintSettings.SelectedPageRange<object>();
                attribs = ScalarAttributeList.add(ref attribs, new ScalarAttribute(definition.Key, selectedPageRange.Value, 0UL));
            }

            if (orientation != null)
            {
                var definition = global::Fabulous.Eto.PrintSettings.Orientation;
                attribs = ScalarAttributeList.add(ref attribs, new ScalarAttribute(definition.Key, orientation.Value, 0UL));
            }

            if (printSelection != null)
            {
                var definition = global::Fabulous.Eto.PrintSettings.PrintSelection;
                attribs = ScalarAttributeList.add(ref attribs, new ScalarAttribute(definition.Key, printSelection.Value, 0UL));
            }

            if (collate != null)
            {
                var definition = global::Fabulous.Eto.PrintSettings.Collate;
                // Booleans use the numeric slot, with true stored as 1UL and false as 0UL.
                attribs = ScalarAttributeList.add(ref attribs, new ScalarAttribute(definition.Key, null, collate.Value ? 1UL : 0UL));
            }

            if (reverse != null)
            {
                var definition = global::Fabulous.Eto.PrintSettings.Reverse;
                attribs = ScalarAttributeList.add(ref attribs, new ScalarAttribute(definition.Key, null, reverse.Value ? 1UL : 0UL));
            }

            return new WidgetBuilder<msg, IPrintSettings>(
                key,
                (attribs,
                 FSharpValueOption<WidgetAttribute[]>.ValueNone,
                 FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
    }
}
