/*
 * Checks that button-like Eto controls built through Fabulous.Eto builders and modifiers get the
 * configured properties, and that their events send messages to a Program, which then runs update
 * and view again. Each test builds a Program, either directly or through Start, and starts it to
 * get the root Eto object. It then raises events on the control or on its platform callback and
 * checks the model or the re-rendered properties. The helpers New, On, Font and Link build widget
 * builders and F# option and function values so the tests can be written in C#.
 */
using System;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using EtoButton = Eto.Forms.Button;
using EtoLinkButton = Eto.Forms.LinkButton;
using EtoSegmentedButton = Eto.Forms.SegmentedButton;
using EtoSegmentedItem = Eto.Forms.SegmentedItem;
using Form = Eto.Forms.Form;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;
using SegmentedButton = Fabulous.Eto.SegmentedButton;
using SegmentedItem = Fabulous.Eto.SegmentedItem;

public class ButtonTests : Views
{
    /// <summary>
    /// Builds a bare builder for a registered widget key with no scalars and no widget or
    /// collection attributes, so every property comes from what the test adds.
    /// </summary>
    static WidgetBuilder<M, X> New<M, X>(int key) =>
        new WidgetBuilder<M, X>(key, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));

    /// <summary>
    /// Wraps a C# two-argument func as a curried F# function in Some, which is the form the
    /// builders take for optional event handlers.
    /// </summary>
    static FSharpOption<FSharpFunc<A, FSharpFunc<B, M>>> On<A, B, M>(Func<A, B, M> fn) =>
        FSharpOption<FSharpFunc<A, FSharpFunc<B, M>>>.Some(FuncConvert.FromFunc(fn));

    /// <summary>
    /// A font child that carries only an ID, so a test can tell which render produced the live Font
    /// by reading that ID.
    /// </summary>
    static WidgetBuilder<M, IFont> Font<M>(string id) => New<M, IFont>(FontWidget.WidgetKey).AddScalar(Fabulous.Eto.Widget.ID.WithValue(id));

    /// <summary>
    /// A null onClick or font becomes None, so the link gets no click handler or no font child; the
    /// other optional arguments stay None.
    /// </summary>
    static WidgetBuilder<M, ILinkButton> Link<M>(string text, WidgetBuilder<M, IFont>? font, Func<EtoLinkButton, EventArgs, M> onClick) =>
        LinkButtonBuilders.LinkButton<M, IFont, ICursor>(text, null, onClick == null ? null : On(onClick), font == null ? null : FSharpOption<WidgetBuilder<M, IFont>>.Some(font.Value), null);

    [Fact]
    public void A_button_takes_its_modifiers_and_each_click_dispatches_once()
    {
        // A 1x1 bitmap; the test compares it by identity with button.Image after start.
        var image = new Bitmap(1, 1, PixelFormat.Format32bppRgba);
        // The model counts clicks: each message adds its value, and the view writes the count into
        // the form title.
        var program = new Program<int, int, IForm>(() => 0, (message, count) => count + message, count =>
        {
            var button = New<int, IButton>(Fabulous.Eto.Button.WidgetKey);
            button = ButtonModifiers.image(button, image);
            button = ButtonModifiers.imagePosition(button, ButtonImagePosition.Above);
            // The minimum size is given as 10.5 by 20.5, and the assertion expects Size(10, 20),
            // with the fractions dropped.
            button = ButtonModifiers.minimumSize(button, new SizeF(10.5f, 20.5f));
            button = ButtonModifiers.size(button, 80, 30);
            // Width and height are set after size(80, 30), so the assertion expects -1 and 40
            // rather than 80 and 30.
            button = ButtonModifiers.width(button, -1);
            button = ButtonModifiers.height(button, 40);
            button = ButtonModifiers.onClick(button, FuncConvert.FromFunc<EtoButton, EventArgs, int>((b, args) => 1));
            return FormBuilders.Form<int, IButton>(button, count.ToString());
        });
        var form = (Form)program.Start();
        var button = (EtoButton)form.Content;
        Assert.Equal((image, ButtonImagePosition.Above, new Size(10, 20), -1, 40), (button.Image, button.ImagePosition, button.MinimumSize, button.Width, button.Height));

        // Each click dispatches 1, so two clicks give 0 + 1 + 1 = 2, and the re-rendered title
        // reads "2".
        button.PerformClick();
        button.PerformClick();

        Assert.Equal("2", form.Title);
    }

    [Fact]
    public void A_check_box_dispatches_its_new_value_and_the_value_the_view_sets_is_not_echoed()
    {
        // The model counts the messages; the platform raises CheckedChanged for every change of Checked.
        var program = new Program<(bool? Checked, int Count), bool?, IForm>(() => (false, 0), (message, model) => (message, model.Count + 1), model =>
            FormBuilders.Form<bool?, ICheckBox>(
                CheckBoxModifiers.@checked(
                    CheckBoxModifiers.threeState(New<bool?, ICheckBox>(Fabulous.Eto.CheckBox.WidgetKey), true),
                    FSharpOption<bool?>.Some(model.Checked),
                    On<bool?, EventArgs, bool?>((value, args) => value))));
        var checkBox = (Eto.Forms.CheckBox)((Form)program.Start()).Content;
        Assert.Equal((true, false), (checkBox.ThreeState, checkBox.Checked));

        // Setting Checked sends true, so the model becomes (true, 1); the re-render sets Checked
        // to the value it already holds, and the count of 1 shows that no second message was
        // counted.
        checkBox.Checked = true;
        Assert.Equal((true, 1), program.Model);

        // A null message is stored as Checked, and the re-render puts the three-state box in its
        // indeterminate state; the count of 2 shows that only this message was counted.
        program.Dispatch(null);
        Assert.Null(checkBox.Checked);
        Assert.Equal(((bool?)null, 2), program.Model);
    }

    [Fact]
    public void A_link_button_shows_its_text_and_font_and_each_click_dispatches_once()
    {
        var program = new Program<int, int, IForm>(() => 0, (message, count) => count + message, count =>
            FormBuilders.Form<int, ILinkButton>(Link<int>("Clicked " + count, Font<int>("font"), (link, args) => 1)));
        var link = (EtoLinkButton)((Form)program.Start()).Content;
        Assert.Equal("Clicked 0", link.Text);
        // The font child becomes an Eto Font that carries the ID given in the view.
        Assert.Equal("font", Assert.IsType<Font>(link.Font).ID);

        // The click is raised through the control's platform callback; each click dispatches 1, so
        // the text becomes "Clicked 2".
        Callback<EtoLinkButton.ICallback>(link).OnClick(link, EventArgs.Empty);
        Callback<EtoLinkButton.ICallback>(link).OnClick(link, EventArgs.Empty);

        Assert.Equal("Clicked 2", link.Text);
    }

    [Fact]
    public void The_font_child_is_diffed_in_place_and_cleared_when_removed()
    {
        // The font is present while the model is below 2, and its ID follows the model.
        var (program, form) = Start<int, IForm, Form>(0, model =>
            FormBuilders.Form<int, ILinkButton>(Link<int>("link", model < 2 ? Font<int>("font " + model) : null, null)));
        var link = (EtoLinkButton)form.Content;
        var font = link.Font;

        // Both renders use the same font key, so the Reconciler diffs the child in place: the Font
        // object is kept and only its ID changes.
        program.Dispatch(1);
        Assert.Same(font, link.Font);
        Assert.Equal("font 1", font.ID);

        // At 2 the new widget has no font attribute, so the removal pass updates it with no
        // current value and the link's Font is cleared.
        program.Dispatch(2);
        Assert.Null(link.Font);
    }

    [Fact]
    public void A_segmented_button_holds_its_items_selects_the_model_s_index_and_dispatches_selection_and_clicks()
    {
        // Each item logs "clicked " plus its text when its own Click fires.
        WidgetBuilder<object, ISegmentedItem> Item(string text) =>
            New<object, ISegmentedItem>(Startup.SegmentedItemFields.WidgetKey)
                .AddScalar(SegmentedItem.Text.WithValue(text))
                .AddScalar(SegmentedItem.Click.WithValue(FuncConvert.FromFunc<EtoSegmentedItem, EventArgs, object>((item, args) => "clicked " + item.Text)));

        // An int message is the new index; the others are logged.
        var program = new Program<(int Index, string Log), object, ISegmentedButton>(() => (1, ""),
            (message, model) => message is int index ? (index, model.Log + "index " + index + "; ") : (model.Index, model.Log + message + "; "),
            model =>
            {
                // The model's index is the selected index. An item click logs its index, a new
                // selected index arrives as an int that becomes the model's index, and a third
                // handler logs the selected item's text.
                var button = SegmentedButtonBuilders.SegmentedButton<object, ISegmentedItem, ICursor>(
                    null, null, null, model.Index, null, null,
                    On<EtoSegmentedButton, SegmentedItemClickEventArgs, object>((b, args) => "item click " + args.Index),
                    On<int, EventArgs, object>((index, args) => index),
                    On<EtoSegmentedButton, EventArgs, object>((b, args) => "item " + b.SelectedItem.Text),
                    null, null);
                // Puts the builder's key and scalars (Item1) into a collection builder so the
                // three items fill the Items collection; only the scalars are carried over.
                return new CollectionBuilder<object, ISegmentedButton, ISegmentedItem>(button.Key, button.Attributes.Item1, SegmentedButton.Items)
                    .Add(Item("a")).Add(Item("b")).Add(Item("c")).Build();
            });
        // The segmented button is itself the root, so Start returns it directly.
        var button = (EtoSegmentedButton)program.Start();
        Assert.Equal(new[] { "a", "b", "c" }, button.Items.Select(item => item.Text));
        Assert.Equal(1, button.SelectedIndex);

        button.SelectedIndex = 2;
        // The callback produces two messages in this order: the int 2, which sets the index, then
        // the text of the selected item "c".
        Callback<EtoSegmentedButton.ICallback>(button).OnSelectedIndexesChanged(button, EventArgs.Empty);
        Assert.Equal((2, "index 2; item c; "), program.Model);

        // The button's item-click and the item's own Click each add one log entry, in the order
        // they are raised.
        Callback<EtoSegmentedButton.ICallback>(button).OnItemClicked(button, new SegmentedItemClickEventArgs(button.Items[0], 0));
        Callback<EtoSegmentedItem.ICallback>(button.Items[0]).OnClick(button.Items[0], EventArgs.Empty);
        Assert.Equal("index 2; item c; item click 0; clicked a; ", program.Model.Log);
    }
}
