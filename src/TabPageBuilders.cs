/*
 * Turns optional tab-page settings into a WidgetBuilder for a tab page. The settings fall into two
 * groups: text, image and click handler become scalar attributes, and context menu, content and
 * cursor become widget attributes. CreateTabPage builds the scalar list by threading one list
 * through three list-to-list functions. A settings argument that is None is replaced by a function
 * that returns the list unchanged. The child builders are each mapped to a WidgetAttribute when
 * present, and the entries that are None are filtered out. Each nested class is a function object
 * with one shared instance, kept in a static field and created by that class's static constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

namespace Fabulous.Eto
{
    using Fabulous;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Control;
    
    [AutoOpen]
    public static class TabPageBuilders
    {
        /// <summary>
        /// Every argument is optional. The result carries a ValueSome array of child widget
        /// attributes, even when that array is empty, and no collection attributes. Example: text
        /// Some "Home", content Some, everything else None gives one scalar attribute (Text) and
        /// one widget attribute (Content).
        /// </summary>
        public static WidgetBuilder<msg, ITabPage> CreateTabPage<msg, contextMenu, content, cursor>([OptionalArgument] FSharpOption<WidgetBuilder<msg, content>> contentBuilder, [OptionalArgument] FSharpOption<string> text, [OptionalArgument] FSharpOption<global::Eto.Drawing.Image> image, [OptionalArgument] FSharpOption<FSharpFunc<global::Eto.Forms.TabPage, FSharpFunc<EventArgs, msg>>> onClick, [OptionalArgument] FSharpOption<WidgetBuilder<msg, contextMenu>> contextMenuBuilder, [OptionalArgument] FSharpOption<WidgetBuilder<msg, cursor>> cursorBuilder) where contextMenu : IContextMenu where content : IControl where cursor : ICursor
        {
            // This key tells the framework which widget type the finished builder describes.
            int widgetKey = TabPage.WidgetKey;
            StackAllocatedCollections.StackList.StackList<ScalarAttribute> withImage;
            StackAllocatedCollections.StackList.StackList<ScalarAttribute> withText;
            // The scalar list begins empty and is passed along the chain text, image, click, so
            // attributes are added in that order.
            StackAllocatedCollections.StackList.StackList<ScalarAttribute> initial = StackAllocatedCollections.StackList.StackList<ScalarAttribute>.empty();
            // Option.map partially applies AddText to the string, giving a list-to-list function.
            // DefaultValue falls back to TextDefault when text is None. Either function is then
            // invoked on the empty list.
            withText = OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(TabPageBuilders.TextDefault.Instance, OptionModule.Map<string, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(TabPageBuilders.AddText.Instance, text)).Invoke(initial);
            // This works the same way as the text step, but it starts from withText. With no
            // image, ImageDefault passes withText through unchanged.
            withImage = OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(TabPageBuilders.ImageDefault.Instance, OptionModule.Map<global::Eto.Drawing.Image, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(TabPageBuilders.AddImage.Instance, image)).Invoke(withText);
            // The click step finishes the scalar list. The three child builders are mapped into an
            // array in the order context menu, content, cursor. Choose with the identity
            // ChooseWidget drops the None entries and keeps the order of the rest, so [None; Some
            // c; None] becomes [c].
            return new WidgetBuilder<msg, ITabPage>(widgetKey, new System.ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(OptionModule.DefaultValue<FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(TabPageBuilders.ClickDefault.Instance, OptionModule.Map<FSharpFunc<global::Eto.Forms.TabPage, FSharpFunc<EventArgs, msg>>, FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>>(TabPageBuilders.AddClick<msg>.Instance, onClick)).Invoke(withImage), FSharpValueOption<WidgetAttribute[]>.NewValueSome(ArrayModule.Choose<FSharpOption<WidgetAttribute>, WidgetAttribute>(TabPageBuilders.ChooseWidget.Instance, new FSharpOption<WidgetAttribute>[]{OptionModule.Map<WidgetBuilder<msg, contextMenu>, WidgetAttribute>(TabPageBuilders.MapContextMenu<msg, contextMenu>.Instance, contextMenuBuilder), OptionModule.Map<WidgetBuilder<msg, content>, WidgetAttribute>(TabPageBuilders.MapContent<msg, content>.Instance, contentBuilder), OptionModule.Map<WidgetBuilder<msg, cursor>, WidgetAttribute>(TabPageBuilders.MapCursor<msg, cursor>.Instance, cursorBuilder)})), FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
        /// <summary>
        /// This is the fallback when no text is given. It leaves the list as it is, so no Text
        /// attribute is written.
        /// </summary>
        [Serializable]
        internal sealed class TextDefault : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal TextDefault() { }
            public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x)
            {
                return x;
            }
            /// <summary>
            /// This is the single shared instance that CreateTabPage passes to DefaultValue.
            /// </summary>
            internal static readonly TabPageBuilders.TextDefault Instance;
            static TextDefault()
            {
                Instance = new TabPageBuilders.TextDefault();
            }
        }
        /// <summary>
        /// This is a two-argument function. Option.map supplies the string first, and the list is
        /// passed in later by Invoke(initial).
        /// </summary>
        [Serializable]
        internal sealed class AddText : OptimizedClosures.FSharpFunc<string, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal AddText() { }
            public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(string param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList)
            {
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> definition = TabPage.Text;
                // The stored value is keyed by the TabPage.Text definition. add takes the list by
                // reference, and its result is returned as the new list.
                return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(definition.Key, param, 0ul));
            }
            internal static readonly TabPageBuilders.AddText Instance;
            static AddText()
            {
                Instance = new TabPageBuilders.AddText();
            }
        }
        /// <summary>
        /// This is the fallback when no image is given. It returns the list unchanged, so no Image
        /// attribute is added.
        /// </summary>
        [Serializable]
        internal sealed class ImageDefault : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal ImageDefault() { }
            public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x)
            {
                return x;
            }
            internal static readonly TabPageBuilders.ImageDefault Instance;
            static ImageDefault()
            {
                Instance = new TabPageBuilders.ImageDefault();
            }
        }
        /// <summary>
        /// This partially applied form of AddImage adds an Image attribute to whichever list it
        /// later receives.
        /// </summary>
        [Serializable]
        internal sealed class AddImage : OptimizedClosures.FSharpFunc<global::Eto.Drawing.Image, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal AddImage() { }
            public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(global::Eto.Drawing.Image param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList)
            {
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Image> definition = TabPage.Image;
                return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(definition.Key, param, 0ul));
            }
            internal static readonly TabPageBuilders.AddImage Instance;
            static AddImage()
            {
                Instance = new TabPageBuilders.AddImage();
            }
        }
        /// <summary>
        /// This is the fallback when onClick is None. The list passes through, and no Click
        /// attribute is stored.
        /// </summary>
        [Serializable]
        internal sealed class ClickDefault : FSharpFunc<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal ClickDefault() { }
            public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(StackAllocatedCollections.StackList.StackList<ScalarAttribute> x)
            {
                return x;
            }
            internal static readonly TabPageBuilders.ClickDefault Instance;
            static ClickDefault()
            {
                Instance = new TabPageBuilders.ClickDefault();
            }
        }
        /// <summary>
        /// This adapts a caller's TabPage -&gt; EventArgs -&gt; msg function to the
        /// object-returning shape that the TabPage.Click definition expects.
        /// </summary>
        [Serializable]
        internal sealed class ClickHandler<msg> : OptimizedClosures.FSharpFunc<global::Eto.Forms.TabPage, EventArgs, object>
        {
            /// <summary>
            /// This is the caller's curried handler, kept so it can be called each time a click is
            /// handled.
            /// </summary>
            public FSharpFunc<global::Eto.Forms.TabPage, FSharpFunc<EventArgs, msg>> param;
            [DebuggerNonUserCode]
            internal ClickHandler(FSharpFunc<global::Eto.Forms.TabPage, FSharpFunc<EventArgs, msg>> param) { this.param = param; }
            /// <summary>
            /// InvokeFast applies both arguments in one call, and the msg it produces is returned
            /// as object.
            /// </summary>
            public override object Invoke(global::Eto.Forms.TabPage page, EventArgs args)
            {
                return FSharpFunc<global::Eto.Forms.TabPage, EventArgs>.InvokeFast<msg>(param, page, args);
            }
        }
        /// <summary>
        /// This is generic over msg, so each msg type has its own class and its own static
        /// Instance.
        /// </summary>
        [Serializable]
        internal sealed class AddClick<msg> : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.TabPage, FSharpFunc<EventArgs, msg>>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>, StackAllocatedCollections.StackList.StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal AddClick() { }
            public override StackAllocatedCollections.StackList.StackList<ScalarAttribute> Invoke(FSharpFunc<global::Eto.Forms.TabPage, FSharpFunc<EventArgs, msg>> param, StackAllocatedCollections.StackList.StackList<ScalarAttribute> stackList)
            {
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.TabPage, FSharpFunc<EventArgs, object>>> definition = TabPage.Click;
                // The typed handler is wrapped before it is stored, because the attribute
                // definition's value type uses object and not msg.
                FSharpFunc<global::Eto.Forms.TabPage, FSharpFunc<EventArgs, object>> handler = new TabPageBuilders.ClickHandler<msg>(param);
                return StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(definition.Key, handler, 0ul));
            }
            internal static readonly TabPageBuilders.AddClick<msg> Instance;
            static AddClick()
            {
                Instance = new TabPageBuilders.AddClick<msg>();
            }
        }
        /// <summary>
        /// Used as the chooser for Array.choose, this identity function keeps Some values and drops
        /// None values.
        /// </summary>
        [Serializable]
        internal sealed class ChooseWidget : FSharpFunc<FSharpOption<WidgetAttribute>, FSharpOption<WidgetAttribute>>
        {
            [DebuggerNonUserCode]
            internal ChooseWidget() { }
            public override FSharpOption<WidgetAttribute> Invoke(FSharpOption<WidgetAttribute> x)
            {
                return x;
            }
            internal static readonly TabPageBuilders.ChooseWidget Instance;
            static ChooseWidget()
            {
                Instance = new TabPageBuilders.ChooseWidget();
            }
        }
        /// <summary>
        /// This turns a context menu builder into a child widget attribute under the
        /// Panel.ContextMenu key.
        /// </summary>
        [Serializable]
        internal sealed class MapContextMenu<msg, contextMenu> : FSharpFunc<WidgetBuilder<msg, contextMenu>, WidgetAttribute> where contextMenu : IContextMenu
        {
            [DebuggerNonUserCode]
            internal MapContextMenu() { }
            public override WidgetAttribute Invoke(WidgetBuilder<msg, contextMenu> param)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.ContextMenu;
                // Compile is called here, while CreateTabPage runs, so the child widget is stored
                // already compiled.
                return new WidgetAttribute(definition.Key, param.Compile());
            }
            internal static readonly TabPageBuilders.MapContextMenu<msg, contextMenu> Instance;
            static MapContextMenu()
            {
                Instance = new TabPageBuilders.MapContextMenu<msg, contextMenu>();
            }
        }
        /// <summary>
        /// This maps the content builder to a widget attribute keyed by Panel.Content. Its output
        /// sits in the middle slot of the array that Choose filters.
        /// </summary>
        [Serializable]
        internal sealed class MapContent<msg, content> : FSharpFunc<WidgetBuilder<msg, content>, WidgetAttribute> where content : IControl
        {
            [DebuggerNonUserCode]
            internal MapContent() { }
            public override WidgetAttribute Invoke(WidgetBuilder<msg, content> param)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.Content;
                return new WidgetAttribute(definition.Key, param.Compile());
            }
            internal static readonly TabPageBuilders.MapContent<msg, content> Instance;
            static MapContent()
            {
                Instance = new TabPageBuilders.MapContent<msg, content>();
            }
        }
        /// <summary>
        /// This maps the cursor builder to a widget attribute, but under the Control.Cursor key and
        /// not a Panel key.
        /// </summary>
        [Serializable]
        internal sealed class MapCursor<msg, cursor> : FSharpFunc<WidgetBuilder<msg, cursor>, WidgetAttribute> where cursor : ICursor
        {
            [DebuggerNonUserCode]
            internal MapCursor() { }
            public override WidgetAttribute Invoke(WidgetBuilder<msg, cursor> param)
            {
                // The definition is read on each call, and only its Key is used to build the
                // attribute.
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Control.Cursor;
                return new WidgetAttribute(definition.Key, param.Compile());
            }
            internal static readonly TabPageBuilders.MapCursor<msg, cursor> Instance;
            static MapCursor()
            {
                Instance = new TabPageBuilders.MapCursor<msg, cursor>();
            }
        }
    }
}
