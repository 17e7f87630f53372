/*
 * Tests for text and value-entry controls: a text box, a rich text area with font and cursor
 * children, a masked text stepper, a date and time picker, a calendar and a progress bar. The
 * tests first check that each control takes its attributes and that a user change dispatches the
 * value the handler returns. The tests after the rules comment check re-rendering: handlers
 * dispatch once per event and stop when removed, removed attributes reset, and child widgets are
 * diffed in place. Edit raises a text change through the text box's platform callback, and Count
 * sums its messages so that duplicate dispatches show.
 */
using System;
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using Calendar = Fabulous.Eto.Calendar;
using DateTimePicker = Fabulous.Eto.DateTimePicker;
using EtoCalendar = Eto.Forms.Calendar;
using EtoDateTimePicker = Eto.Forms.DateTimePicker;
using EtoProgressBar = Eto.Forms.ProgressBar;
using EtoRichTextArea = Eto.Forms.RichTextArea;
using EtoTextBox = Eto.Forms.TextBox;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;
using IntStepper = Eto.Forms.MaskedTextStepper<int>;
using TextBox = Fabulous.Eto.TextBox;

public class TextTests : Views
{
    /// <summary>
    /// The builder holds only the widget key, an empty scalar list and no widget or collection
    /// attributes.
    /// </summary>
    static WidgetBuilder<M, X> New<M, X>(int key) =>
        new WidgetBuilder<M, X>(key, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));

    static FSharpOption<T> Some<T>(T value) => FSharpOption<T>.Some(value);

    /// <summary>
    /// Builds a scalar whose value is stored inline as a ulong with no object, as used here for
    /// flags (1UL is true) and small integers.
    /// </summary>
    static ScalarAttribute Small(int key, ulong value) => new ScalarAttribute(key, null, value);

    /// <summary>A program whose messages add up, so that a message dispatched twice shows.</summary>
    static (Program<int, int, X> program, T root) Count<X, T>(Func<int, WidgetBuilder<int, X>> view)
    {
        // Each message is added to the count, so any extra dispatch changes the total.
        var program = new Program<int, int, X>(() => 0, (message, count) => count + message, view);
        return (program, (T)program.Start());
    }

    /// <summary>
    /// Passes the box's current text as the old text and newText as the new one, through the same
    /// callback a platform would use.
    /// </summary>
    static void Edit(EtoTextBox textBox, string newText) =>
        Callback<EtoTextBox.ICallback>(textBox).OnTextChanging(textBox, new TextChangingEventArgs(textBox.Text, newText, true));

    [Fact]
    public void A_text_box_takes_its_attributes_and_an_edit_dispatches_the_program_s_message()
    {
        // ReadOnly is 1UL and MaxLength 5, both inline. The placeholder follows the model, and the
        // handler returns the new text as the message.
        var (program, textBox) = Start<string, IControl, EtoTextBox>("type here", model => New<string, IControl>(TextBox.WidgetKey)
            .AddScalar(Small(TextBox.ReadOnly.Key, 1UL))
            .AddScalar(Small(TextBox.MaxLength.Key, 5UL))
            .AddScalar(TextBox.PlaceholderText.WithValue(model))
            .AddScalar(TextBox.TextAlignment.WithValue(TextAlignment.Center))
            .AddScalar(TextBox.TextChanging.WithValue(Fn<EtoTextBox, TextChangingEventArgs>((box, args) => args.NewText))));
        Assert.Equal((true, 5, "type here", TextAlignment.Center), (textBox.ReadOnly, textBox.MaxLength, textBox.PlaceholderText, textBox.TextAlignment));

        Edit(textBox, "hello");

        // "hello" becomes the model and is rendered back as the placeholder.
        Assert.Equal(("hello", "hello"), (program.Model, textBox.PlaceholderText));
    }

    static WidgetBuilder<int, X> Child<X>(int key) => New<int, X>(key);

    /// <summary>
    /// Red and yellow set the selection colours. Then come bold true, italic false and underline
    /// true. The font flag decides whether the selection font child is given. The family, typeface,
    /// control font and cursor children are always given.
    /// </summary>
    static WidgetBuilder<int, IRichTextArea> Area(string text, bool font) =>
        RichTextAreaBuilders.CreateRichTextArea<int, IFont, IFontFamily, IFontTypeface, IFont, ICursor>(
            Some(text), Some(Colors.Red), Some(Colors.Yellow), Some(true), Some(false), Some(true), null, null,
            font ? Some(Child<IFont>(FontWidget.WidgetKey)) : null,
            Some(Child<IFontFamily>(FontFamilyWidget.WidgetKey)),
            Some(Child<IFontTypeface>(FontTypefaceWidget.WidgetKey)),
            Some(Child<IFont>(FontWidget.WidgetKey)),
            Some(Child<ICursor>(CursorWidget.WidgetKey)));

    [Fact]
    public void A_rich_text_area_shows_its_text_and_selection_attributes()
    {
        var (_, area) = Start<int, IRichTextArea, EtoRichTextArea>(0, model => Area("Hello", true));

        Assert.Equal(("Hello", Colors.Red, Colors.Yellow), (area.Text, area.SelectionForeground, area.SelectionBackground));
        Assert.Equal((true, false, true, false), (area.SelectionBold, area.SelectionItalic, area.SelectionUnderline, area.SelectionStrikethrough));
        Assert.NotNull(area.SelectionFont);
        Assert.NotNull(area.SelectionFamily);
        Assert.NotNull(area.SelectionTypeface.Family);
        Assert.NotNull(area.Font);
        Assert.NotNull(area.Cursor);
    }

    [Fact]
    public void A_masked_text_stepper_shows_the_model_s_value_and_an_edit_dispatches_the_new_value()
    {
        var provider = MaskedTextStepper1.Provider<int>();
        var valueWithEvent = MaskedTextStepper1.ValueWithEvent<int>();
        var numbers = new NumericMaskedTextProvider<int>();
        // The value is passed boxed as an object, and the handler returns the stepper's new value
        // as the message.
        var (program, stepper) = Start<int, IControl, IntStepper>(3, model => New<int, IControl>(MaskedTextStepper1.WidgetKey)
            .AddScalar(provider.WithValue(numbers))
            .AddScalar(valueWithEvent.WithValue(ValueEventData.create<object, EventArgs>(Some<object>(model), Some(Fn<object, EventArgs>((value, args) => value))))));
        Assert.Equal(3, stepper.Value);

        // Setting the text makes the stepper's value 42, and that change is dispatched, so the
        // model and the value both read 42.
        stepper.Text = "42";

        Assert.Equal((42, 42), (program.Model, stepper.Value));
    }

    static readonly DateTime May1 = new DateTime(2026, 5, 1), May31 = new DateTime(2026, 5, 31);

    /// <summary>
    /// Bounds the picker between May1 and May31, and dispatches each picked value unchanged.
    /// </summary>
    static WidgetBuilder<DateTime?, IDateTimePicker> Picker(FSharpOption<DateTime?> value) =>
        New<DateTime?, IDateTimePicker>(DateTimePicker.WidgetKey)
            .minDate(May1)
            .maxDate(May31)
            .value(value, Some(FuncConvert.FromFunc<DateTime?, EventArgs, DateTime?>((picked, args) => picked)));

    [Fact]
    public void A_date_time_picker_takes_its_value_and_range_and_a_pick_dispatches_the_picked_date()
    {
        var (program, picker) = Start<DateTime?, IDateTimePicker, EtoDateTimePicker>(May1.AddDays(1), model => Picker(Some(model)));
        Assert.Equal((May1, May31, May1.AddDays(1)), (picker.MinDate, picker.MaxDate, picker.Value));

        // A pick inside the range is dispatched as the new model.
        picker.Value = May1.AddDays(9);

        Assert.Equal(May1.AddDays(9), program.Model);
    }

    [Fact]
    public void A_calendar_shows_the_selected_date_and_a_new_selection_dispatches_it()
    {
        var (program, calendar) = Start<DateTime, IControl, EtoCalendar>(May1, model => New<DateTime, IControl>(Calendar.WidgetKey)
            .AddScalar(Calendar.MaxDate.WithValue(May31))
            .AddScalar(Calendar.SelectedDateWithEvent.WithValue(ValueEventData.create<DateTime, EventArgs>(Some(model), Some(Fn<DateTime, EventArgs>((date, args) => date))))));
        Assert.Equal((May1, May31), (calendar.SelectedDate, calendar.MaxDate));

        // Change the selection and then raise the callback, as a platform would after a user picks
        // a date.
        calendar.SelectedDate = May31;
        Callback<EtoCalendar.ICallback>(calendar).OnSelectedDateChanged(calendar, EventArgs.Empty);

        Assert.Equal(May31, program.Model);
    }

    [Fact]
    public void A_progress_bar_shows_its_value_within_its_range_and_a_negative_minimum_keeps_its_sign()
    {
        // The arguments give a maximum of 10 and a minimum of -10, so the range spans zero.
        var (program, bar) = Start<int, IProgressBar, EtoProgressBar>(5, model =>
            ProgressBarBuilders.CreateProgressBar<int, ICursor>(Some(10), Some(-10), Some(model), Some(true), null));
        Assert.Equal((-10, 10, 5, true), (bar.MinValue, bar.MaxValue, bar.Value, bar.Indeterminate));

        // A negative value inside the range is rendered as it is.
        program.Dispatch(-7);

        Assert.Equal(-7, bar.Value);
    }

    // The rules the jobs rest on.

    [Fact]
    public void A_text_box_edit_dispatches_once_after_re_renders_and_nothing_once_its_handler_is_removed()
    {
        // The handler is kept only while the count is below 2. Edits 0 and 1 each dispatch 1. The
        // second re-render then drops the handler, so the third edit dispatches nothing and the
        // model stays at 2.
        var (program, textBox) = Count<IControl, EtoTextBox>(count =>
        {
            var view = New<int, IControl>(TextBox.WidgetKey);
            return count < 2 ? view.AddScalar(TextBox.TextChanging.WithValue(Fn<EtoTextBox, TextChangingEventArgs>((box, args) => 1))) : view;
        });

        for (var i = 0; i < 3; i++)
            Edit(textBox, "edit " + i);

        Assert.Equal(2, program.Model);
    }

    [Fact]
    public void Removed_text_box_and_progress_bar_attributes_reset_their_properties()
    {
        var (textProgram, textBox) = Start<bool, IControl, EtoTextBox>(true, set => set
            ? New<bool, IControl>(TextBox.WidgetKey)
                .AddScalar(Small(TextBox.ReadOnly.Key, 1UL))
                .AddScalar(Small(TextBox.MaxLength.Key, 5UL))
                .AddScalar(TextBox.PlaceholderText.WithValue("hint"))
                .AddScalar(TextBox.TextAlignment.WithValue(TextAlignment.Right))
            : New<bool, IControl>(TextBox.WidgetKey));
        // When set, the bar has a maximum of 10, a value of 4 and is indeterminate. Otherwise
        // every option is None.
        var (barProgram, bar) = Start<bool, IProgressBar, EtoProgressBar>(true, set =>
            ProgressBarBuilders.CreateProgressBar<bool, ICursor>(set ? Some(10) : null, null, set ? Some(4) : null, set ? Some(true) : null, null));

        textProgram.Dispatch(false);
        barProgram.Dispatch(false);

        // The text box returns to false, 0, null and left alignment, and the bar to a maximum of
        // 100, a value of 0 and not indeterminate.
        Assert.Equal((false, 0, null, TextAlignment.Left), (textBox.ReadOnly, textBox.MaxLength, textBox.PlaceholderText, textBox.TextAlignment));
        Assert.Equal((100, 0, false), (bar.MaxValue, bar.Value, bar.Indeterminate));
    }

    [Fact]
    public void Selection_font_children_are_diffed_in_place_and_a_removed_one_is_cleared()
    {
        // Model 0 gives the selection font child. Model 1 leaves it out and changes the text.
        var (program, area) = Start<int, IRichTextArea, EtoRichTextArea>(0, model => Area(model == 0 ? "with font" : "without", model == 0));
        var family = area.SelectionFamily;

        program.Dispatch(1);

        Assert.Equal("without", area.Text);
        // The family child is kept, so it is updated rather than rebuilt.
        Assert.Same(family, area.SelectionFamily);
        // The selection font child was removed, so the property is cleared.
        Assert.Null(area.SelectionFont);
    }

    [Fact]
    public void A_date_time_picker_given_no_value_keeps_the_picked_one_and_given_an_empty_one_clears_it()
    {
        var (program, picker) = Start<int, IDateTimePicker, EtoDateTimePicker>(0, model =>
        {
            var view = New<int, IDateTimePicker>(DateTimePicker.WidgetKey);
            // Model 1 gives no value option at all. Model 2 gives Some holding a null date.
            return model == 0 ? view.value(May1, null) : view.value(model == 1 ? null : Some<DateTime?>(null), null);
        });

        // Pick a date outside the program before the value attribute is dropped.
        picker.Value = May31;
        program.Dispatch(1);
        var kept = picker.Value;
        program.Dispatch(2);

        // With no value attribute the pick stays. An empty value clears it.
        Assert.Equal((May31, null), (kept, picker.Value));
    }

    [Fact]
    public void A_calendar_s_date_and_range_handlers_dispatch_once_each_after_re_renders()
    {
        var (program, calendar) = Count<IControl, EtoCalendar>(count => New<int, IControl>(Calendar.WidgetKey)
            .AddScalar(Calendar.SelectedDateChanged.WithValue(Fn<EtoCalendar, EventArgs>((c, args) => 1)))
            .AddScalar(Calendar.SelectedRangeChanged.WithValue(Fn<EtoCalendar, EventArgs>((c, args) => 10))));
        var callback = Callback<EtoCalendar.ICallback>(calendar);

        // Two date changes of 1 and one range change of 10 give 12. Any duplicate dispatch after a
        // re-render would push the total higher.
        callback.OnSelectedDateChanged(calendar, EventArgs.Empty);
        callback.OnSelectedRangeChanged(calendar, EventArgs.Empty);
        callback.OnSelectedDateChanged(calendar, EventArgs.Empty);

        Assert.Equal(12, program.Model);
    }

    [Fact]
    public void A_calendar_without_its_selected_date_attribute_resets_the_date_and_dispatches_no_more()
    {
        var (program, calendar) = Start<int, IControl, EtoCalendar>(0, model =>
        {
            var view = New<int, IControl>(Calendar.WidgetKey);
            return model == 0 ? view.AddScalar(Calendar.SelectedDateWithEvent.WithValue(ValueEventData.create<DateTime, EventArgs>(Some(May1), Some(Fn<DateTime, EventArgs>((date, args) => 1))))) : view;
        });

        // Model 2 removes the attribute, so the date resets to its default and the callback
        // dispatches nothing, leaving the model at 2.
        program.Dispatch(2);
        Callback<EtoCalendar.ICallback>(calendar).OnSelectedDateChanged(calendar, EventArgs.Empty);

        Assert.Equal((2, default(DateTime)), (program.Model, calendar.SelectedDate));
    }
}
