/*
 * Registers LibVLCSharp's Eto VideoView, made with new, and defines its MediaPlayer attribute,
 * which is compared and updated by the facade's MediaPlayerComparer and MediaPlayerUpdater.
 */
using Eto.Forms;
using LibVLCSharp.Shared;
using static Fabulous.ScalarAttributeDefinitions;

namespace Fabulous.Eto
{
    /// <summary>The store behind the VideoView facade: its widget key, binding and attribute definition.</summary>
    internal static class VideoViewStore
    {
        internal static readonly int WidgetKey = Widgets.register<global::LibVLCSharp.Eto.VideoView>();
        internal static readonly PropertyBinding<MediaPlayer> MediaPlayerBinding = new PropertyBinding<MediaPlayer>("MediaPlayer");
        internal static readonly string MediaPlayerPropertyName = "VideoView_MediaPlayer";
        /// <summary>
        /// Reads MediaPlayerPropertyName, so that field must stay above this one.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<MediaPlayer> MediaPlayer = new SimpleScalarAttributeDefinition<MediaPlayer>(MediaPlayerPropertyName, VideoView.MediaPlayerComparer.Instance, VideoView.MediaPlayerUpdater.Instance);
    }
}
