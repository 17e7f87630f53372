/*
 * Holds the Calendar's definitions as private static fields: the widget key; for the minimum,
 * maximum and selected dates and the display mode, a binding, a string key and a definition built
 * from comparison and update objects; two event definitions; and two value-with-event definitions.
 * The event definitions take a curried function from the Calendar and the EventArgs to a message
 * boxed as object, the type that CalendarEventFn names.
 */
using System;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    using CalendarEventFn = FSharpFunc<global::Eto.Forms.Calendar, FSharpFunc<EventArgs, object>>;

    /// <summary>The store behind the Calendar definitions in Calendar.fs.cs.</summary>
    public static partial class Calendar
    {
        /// <summary>
        /// Private, so only code inside the partial class Calendar reads this key.
        /// </summary>
        private static readonly int widgetKey = Widgets.register<global::Eto.Forms.Calendar>();

        /// <summary>
        /// The binding finds the property by its name string, which the compiler does not check.
        /// </summary>
        private static readonly PropertyBinding<DateTime> minDateValue = new PropertyBinding<DateTime>("MinDate");
        private static readonly string minDateKey = "Calendar_MinDate";
        /// <summary>
        /// Built from minDateKey, so that key must stay declared above; static initializers in this
        /// file run top to bottom, and a key declared later would still be null here.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime> minDate = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime>(minDateKey, MinDateComparison.Instance, MinDateUpdate.Instance);

        private static readonly PropertyBinding<DateTime> maxDateValue = new PropertyBinding<DateTime>("MaxDate");
        private static readonly string maxDateKey = "Calendar_MaxDate";
        /// <summary>
        /// MinDate and MaxDate are separate attributes, each with its own key, comparison and
        /// update object.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime> maxDate = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime>(maxDateKey, MaxDateComparison.Instance, MaxDateUpdate.Instance);

        private static readonly PropertyBinding<DateTime> selectedDateValue = new PropertyBinding<DateTime>("SelectedDate");
        private static readonly string selectedDateKey = "Calendar_SelectedDate";
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime> selectedDate = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime>(selectedDateKey, SelectedDateComparison.Instance, SelectedDateUpdate.Instance);

        private static readonly PropertyBinding<CalendarMode> modeValue = new PropertyBinding<CalendarMode>("Mode");
        private static readonly string modeKey = "Calendar_Mode";
        /// <summary>
        /// CalendarMode is held as a simple scalar, so it is given both a comparison and an
        /// updater.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<CalendarMode> mode = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<CalendarMode>(modeKey, ModeComparison.Instance, ModeUpdate.Instance);

        /// <summary>
        /// The keys of the two event definitions are written inline rather than kept in fields of
        /// their own.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<CalendarEventFn> selectedDateChanged = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<CalendarEventFn>("Calendar_SelectedDateChanged", SelectedDateChangedComparison.Instance, SelectedDateChangedUpdate.Instance);
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<CalendarEventFn> selectedRangeChanged = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<CalendarEventFn>("Calendar_SelectedRangeChanged", SelectedRangeChangedComparison.Instance, SelectedRangeChangedUpdate.Instance);

        /// <summary>
        /// Combines the DateTime value and the event supplied by SelectedDateEventGetter into one
        /// attribute of type ValueEventData.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<DateTime, EventArgs>> selectedDateWithEvent = Attributes.defineValueEvent<DateTime, EventArgs>("Calendar_SelectedDateWithEvent", SelectedDateEventGetter.Instance);
        /// <summary>
        /// The range form carries an Eto Range&lt;DateTime&gt;, which has a start date and an end
        /// date, rather than a single date.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<Range<DateTime>, EventArgs>> selectedRangeWithEvent = Attributes.defineValueEvent<Range<DateTime>, EventArgs>("Calendar_SelectedRangeWithEvent", SelectedRangeEventGetter.Instance);
    }
}
