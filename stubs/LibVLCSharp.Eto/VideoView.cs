// Stand-in for the LibVLCSharp.Eto package, which no registry here serves: the Eto control that
// shows a LibVLCSharp media player, as src/VideoView.cs uses it (a panel with a settable
// MediaPlayer). It only keeps the player; nothing is played or drawn.
using LibVLCSharp.Shared;

namespace LibVLCSharp.Eto
{
    public class VideoView : global::Eto.Forms.Panel
    {
        public MediaPlayer MediaPlayer { get; set; }
    }
}
