/*
 * Adds a LibVLCSharp MediaPlayer to a builder whose widget type implements IVideoView, storing the
 * player in the object slot of a ScalarAttribute keyed by VideoView.MediaPlayer with 0 as the
 * numeric value, then pushing it onto the scalar list and returning a new builder with the same
 * Key.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Fabulous;

namespace Fabulous.Eto
{
    [Serializable]
    public class VideoViewModifiers
    {
        public static WidgetBuilder<msg, a> mediaPlayer<msg, a>(WidgetBuilder<msg, a> @this, LibVLCSharp.Shared.MediaPlayer mediaPlayer) where a: IVideoView
        {
            var attrib = new ScalarAttribute(VideoView.MediaPlayer.Key, mediaPlayer, 0ul);
            var tupledArg_ = @this.Attributes;
            var clist_ = tupledArg_.Item3;
            var alist_ = tupledArg_.Item2;
            var scalars_ = tupledArg_.Item1;
            return new WidgetBuilder<msg, a>(@this.Key,
                                             new System.ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                                                 StackAllocatedCollections.StackList.StackList<ScalarAttribute>.@add(
                                                     ref scalars_, attrib), alist_, clist_));
        }
    }
}
