/*
 * Builds a Fabulous widget description for a LibVLCSharp video view in Eto and supplies the
 * attribute logic for its media player. CreateVideoView collects an optional media player as a
 * scalar attribute and the optional content, context menu and cursor builders as compiled widget
 * attributes, then pairs them with the video view key. VideoView forwards its key, definition,
 * binding and property name to VideoViewStore. Its comparer decides whether the player changed,
 * and its updater writes the new player to the node's target or resets the property when the value
 * is removed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Eto.Forms;
using Fabulous;
using LibVLCSharp.Shared;
using Microsoft.FSharp.Core;
using StackAllocatedCollections.StackList;

namespace Fabulous.Eto {
  [AutoOpen]
  public static class VideoViewBuilders {
    /// <summary>Create a VideoView widget for Eto</summary>
    ///
    /// <param name="contentWidget"></param>
    /// <param name="mediaPlayer"></param>
    /// <param name="contextMenuWidget"></param>
    /// <param name="cursorWidget"></param>
    public static WidgetBuilder<msg, IVideoView> CreateVideoView<msg, contextMenu, content, cursor>(
      [OptionalArgument] FSharpOption<WidgetBuilder<msg, content>> contentWidget,
      [OptionalArgument] FSharpOption<MediaPlayer> mediaPlayer,
      [OptionalArgument] FSharpOption<WidgetBuilder<msg, contextMenu>> contextMenuWidget,
      [OptionalArgument] FSharpOption<WidgetBuilder<msg, cursor>> cursorWidget)
      where contextMenu : IContextMenu where content : IControl where cursor : ICursor {
      int key = VideoView.WidgetKey;
      StackList<ScalarAttribute> scalars = StackList<ScalarAttribute>.empty();
      // An omitted F# optional argument arrives as null, so each check here skips attributes the
      // caller did not give.
      if (mediaPlayer != null)
        scalars = StackList<ScalarAttribute>.add(
          ref scalars,
          new ScalarAttribute(VideoView.MediaPlayer.Key, mediaPlayer.Value, 0UL));
      // Widget attributes are added in the order context menu, content, cursor; the array is still
      // passed as ValueSome when none were given.
      var widgets = new List<WidgetAttribute>();
      if (contextMenuWidget != null)
        widgets.Add(new WidgetAttribute(Panel.ContextMenu.Key, contextMenuWidget.Value.Compile()));
      if (contentWidget != null)
        widgets.Add(new WidgetAttribute(Panel.Content.Key, contentWidget.Value.Compile()));
      if (cursorWidget != null)
        widgets.Add(new WidgetAttribute(Control.Cursor.Key, cursorWidget.Value.Compile()));
      // The attribute tuple carries no collection attributes, so this builder never has child
      // lists.
      return new WidgetBuilder<msg, IVideoView>(
        key,
        (scalars,
          FSharpValueOption<WidgetAttribute[]>.NewValueSome(widgets.ToArray()),
          FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
    }
  }

  public static class VideoView {
    public static int WidgetKey {
      get { return VideoViewStore.WidgetKey; }
    }

    public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<LibVLCSharp.Shared.MediaPlayer> MediaPlayer {
      get { return VideoViewStore.MediaPlayer; }
    }

    internal static PropertyBinding<LibVLCSharp.Shared.MediaPlayer> MediaPlayerBinding {
      get { return VideoViewStore.MediaPlayerBinding; }
    }

    internal static string MediaPlayerPropertyName {
      get { return VideoViewStore.MediaPlayerPropertyName; }
    }

    internal sealed class MediaPlayerComparer : OptimizedClosures.FSharpFunc<LibVLCSharp.Shared.MediaPlayer, LibVLCSharp.Shared.MediaPlayer, ScalarAttributeComparison> {
      internal MediaPlayerComparer() {
      }

      public override ScalarAttributeComparison Invoke(LibVLCSharp.Shared.MediaPlayer a, LibVLCSharp.Shared.MediaPlayer b) {
        // F# generic equality decides the outcome, and only two results are possible: Identical or
        // Different.
        if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b))
        {
          return ScalarAttributeComparison.Identical;
        }
        else
        {
          return ScalarAttributeComparison.Different;
        }
      }

      internal static readonly MediaPlayerComparer Instance = new MediaPlayerComparer();
    }

    internal sealed class MediaPlayerUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<LibVLCSharp.Shared.MediaPlayer>, FSharpValueOption<LibVLCSharp.Shared.MediaPlayer>, IViewNode, Unit> {
      internal MediaPlayerUpdater() {
      }

      public override Unit Invoke(FSharpValueOption<LibVLCSharp.Shared.MediaPlayer> oldValueOpt, FSharpValueOption<LibVLCSharp.Shared.MediaPlayer> newValueOpt, IViewNode node) {
        object target = node.Target;
        // A missing new value means the attribute was removed, so the property is reset rather
        // than left holding the old player.
        if (!newValueOpt.IsSome)
        {
          // The property is found by name on the target's runtime type, using the name held by the
          // binding.
          PropertyInfo property = target.GetType().GetProperty(MediaPlayerBinding.Property);
          // Inherited DefaultValueAttribute instances are included because the last argument is
          // true.
          object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
          if (customAttributes.Length > 0)
          {
            property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
            return null;
          }
          else
          {
            // Without a declared default, value types get a fresh zeroed instance and reference
            // types get null.
            property.SetValue(
              target,
              property.PropertyType.IsValueType
                ? Activator.CreateInstance(property.PropertyType)
                : null);
            return null;
          }
        }
        else
        {
          // A present value goes through the binding's own setter instead of reflection.
          MediaPlayerBinding.SetValue(target, newValueOpt.Item);
          // F# unit is represented as null, so returning null completes the update.
          return null;
        }
      }

      /// <summary>
      /// A single shared instance serves every update, as the class holds no state.
      /// </summary>
      internal static readonly MediaPlayerUpdater Instance = new MediaPlayerUpdater();
    }
  }
}
