/*
 * Tests for media and drawing widgets: the LibVLCSharp video view, data objects, graphics, indexed
 * bitmaps and formatted text. Each test starts a program, checks the created object, then
 * dispatches a model that changes, repeats or drops an attribute. Repeated values that compare
 * equal are expected to keep the instance already set, while dropped attributes reset. Player
 * gives media players without a native library, which makes two of them equal.
 */
using System;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using MediaPlayer = LibVLCSharp.Shared.MediaPlayer;
using Microsoft.FSharp.Core;
using EtoFormattedText = Eto.Drawing.FormattedText;
using EtoGraphics = Eto.Drawing.Graphics;
using EtoIndexedBitmap = Eto.Drawing.IndexedBitmap;
using EtoVideoView = LibVLCSharp.Eto.VideoView;
using FormattedText = Fabulous.Eto.FormattedText;
using Graphics = Fabulous.Eto.Graphics;
using IDataObject = Fabulous.Eto.IDataObject;
using IndexedBitmap = Fabulous.Eto.IndexedBitmap;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

public class MediaTests : Views
{
    static WidgetBuilder<M, X> New<M, X>(int key) =>
        new WidgetBuilder<M, X>(key, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));

    static FSharpOption<T> Some<T>(T value) => FSharpOption<T>.Some(value);

    /// <summary>
    /// A media player with no native player behind it: LibVLCSharp can't create one here, as no
    /// native libvlc is installed. Two such players wrap the same (null) native player, so they are equal.
    /// </summary>
    static MediaPlayer Player() => (MediaPlayer)RuntimeHelpers.GetUninitializedObject(typeof(MediaPlayer));

    [Fact]
    public void A_video_view_shows_its_content_and_player_keeps_an_equal_player_and_drops_a_removed_one()
    {
        var first = Player();
        // Content, context menu and cursor are bare widgets; the player is None when the model is
        // null.
        var (program, view) = Start<MediaPlayer, IVideoView, EtoVideoView>(first, player =>
            VideoViewBuilders.CreateVideoView<MediaPlayer, IContextMenu, IControl, ICursor>(
                Some(New<MediaPlayer, IControl>(Fabulous.Eto.Panel.WidgetKey)),
                player == null ? null : Some(player),
                Some(New<MediaPlayer, IContextMenu>(Fabulous.Eto.ContextMenu.WidgetKey)),
                Some(New<MediaPlayer, ICursor>(CursorWidget.WidgetKey))));
        Assert.Same(first, view.MediaPlayer);
        Assert.IsType<Eto.Forms.Panel>(view.Content);
        Assert.IsType<Eto.Forms.ContextMenu>(view.ContextMenu);
        Assert.IsType<Cursor>(view.Cursor);

        program.Dispatch(Player());
        // The new player is equal to the first, so the view keeps the instance it already holds.
        Assert.Same(first, view.MediaPlayer);

        program.Dispatch(null);
        Assert.Null(view.MediaPlayer);
    }

    [Fact]
    public void A_data_object_holds_its_text_html_and_uris_keeps_an_equal_uri_array_and_resets_a_removed_text()
    {
        var (program, data) = Start<string, IDataObject, Eto.Forms.DataObject>("a", text =>
            DataObjectBuilders.dataObject<string>(text == null ? null : Some(text), Some("<b>b</b>"), null, Some(new[] { new Uri("https://example.org/" + (text ?? "none")) })));
        var uris = data.Uris;
        Assert.Equal(("a", "<b>b</b>"), (data.Text, data.Html));
        Assert.Equal(new[] { new Uri("https://example.org/a") }, uris);

        program.Dispatch("a");
        // Dispatching "a" again builds a new array with equal contents, and the data object keeps
        // the first array.
        Assert.Same(uris, data.Uris);

        program.Dispatch(null);
        Assert.Equal((null, "<b>b</b>"), (data.Text, data.Html));
        // The HTML stays, the text resets to null, and the URI array differs, so it replaces the
        // old one.
        Assert.Equal(new[] { new Uri("https://example.org/none") }, data.Uris);
    }

    [Fact]
    public void Graphics_take_anti_alias_and_interpolation_and_lose_anti_alias_when_removed()
    {
        var (program, graphics) = Start<bool, IGraphics, EtoGraphics>(true, smooth =>
        {
            // Interpolation is always set, High or None; anti-aliasing is added only for the
            // smooth view.
            var view = GraphicsModifiers.imageInterpolation(New<bool, IGraphics>(Graphics.WidgetKey), smooth ? ImageInterpolation.High : ImageInterpolation.None);
            return smooth ? GraphicsModifiers.antiAlias(view, true) : view;
        });
        Assert.Equal((true, ImageInterpolation.High), (graphics.AntiAlias, graphics.ImageInterpolation));

        program.Dispatch(false);
        // Anti-aliasing reads false once its attribute is left out.
        Assert.Equal((false, ImageInterpolation.None), (graphics.AntiAlias, graphics.ImageInterpolation));
    }

    [Fact]
    public void An_indexed_bitmap_takes_its_palette_and_loses_it_when_removed()
    {
        var palette = new Palette(new[] { Colors.Black, Colors.White });
        var (program, bitmap) = Start<Palette, IIndexedBitmap, EtoIndexedBitmap>(palette, p =>
            p == null ? New<Palette, IIndexedBitmap>(IndexedBitmap.WidgetKey) : IndexedBitmapModifiers.palette(New<Palette, IIndexedBitmap>(IndexedBitmap.WidgetKey), p));
        Assert.Same(palette, bitmap.Palette);

        program.Dispatch(null);
        Assert.Null(bitmap.Palette);
    }

    static WidgetBuilder<string, IFormattedText> Text(string text, bool withFont)
    {
        // Text, word wrap and a maximum size of 200 by 50; the font, when added, is a font widget
        // with no attributes.
        var view = FormattedTextModifiers.maximumSize(FormattedTextModifiers.wrap(FormattedTextModifiers.text(New<string, IFormattedText>(FormattedText.WidgetKey), text), FormattedTextWrapMode.Word), 200, 50);
        return withFont ? FormattedTextModifiers.font(view, New<string, IFont>(FontWidget.WidgetKey)) : view;
    }

    [Fact]
    public void Formatted_text_takes_its_text_font_wrap_and_maximum_size_keeps_its_font_and_resets_a_removed_one()
    {
        // Every model but "three" includes the font.
        var (program, text) = Start<string, IFormattedText, EtoFormattedText>("one", model => Text(model, model != "three"));
        var font = text.Font;
        Assert.IsType<Font>(font);
        Assert.Equal(("one", FormattedTextWrapMode.Word, new SizeF(200, 50)), (text.Text, text.Wrap, text.MaximumSize));

        program.Dispatch("two");
        Assert.Equal("two", text.Text);
        // The font widget is unchanged across renders, so the same font instance is kept.
        Assert.Same(font, text.Font);

        program.Dispatch("three");
        Assert.Null(text.Font);
    }
}
