/*
 * Builds a GroupBox widget description from optional arguments. Text and text color become scalar
 * attributes in a stack list, added in that order and only when given. The font, context menu,
 * content and cursor builders are compiled into widget attributes, kept in that order, and absent
 * ones are dropped. The result pairs the GroupBox widget key with these attributes and carries no
 * widget collections. The nested classes are field-free function singletons handed to OptionModule
 * and ArrayModule inside GroupBox.
 */
using System;
using System.Diagnostics;
using Eto.Drawing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using StackAllocatedCollections.StackList;

namespace Fabulous.Eto
{
    [AutoOpen]
    public static class GroupBoxBuilders
    {
        /// <summary>Defines the <c>GroupBox</c> widget</summary>
        /// <param name="contentView">A view for GroupBox's content.</param>
        /// <param name="text">A GroupBox's text.</param>
        /// <param name="textColor">A GroupBox's text color.</param>
        /// <param name="fontView">A view for GroupBox's font.</param>
        /// <param name="contextMenuView">A view for GroupBox's context menu.</param>
        /// <param name="cursorView">A view for GroupBox's cursor.</param>
        public static WidgetBuilder<msg, IGroupBox> GroupBox<msg, font, contextMenu, content, cursor>(
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, content>> contentView,
            [OptionalArgument] FSharpOption<string> text,
            [OptionalArgument] FSharpOption<Color> textColor,
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, font>> fontView,
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, contextMenu>> contextMenuView,
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, cursor>> cursorView)
            where font : IFont where contextMenu : IContextMenu where content : IControl where cursor : ICursor
        {
            int key = global::Fabulous.Eto.GroupBox.WidgetKey;

            // OptionModule.Map turns a given text into a function that adds its attribute; for
            // None, DefaultValue falls back to TextDefault, which returns the list unchanged. For
            // example, text = Some "Title" yields a one-item list holding the Text key and
            // "Title", while text = None leaves the list empty.
            StackList<ScalarAttribute> scalars = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(
                TextDefault.Instance,
                OptionModule.Map<string, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(AddText.Instance, text))
                .Invoke(StackList<ScalarAttribute>.empty());

            // Runs on the list produced by the text step, so a text-color attribute, when given,
            // is added after the text attribute. With both arguments None, scalars stays empty.
            scalars = OptionModule.DefaultValue<FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(
                TextColorDefault.Instance,
                OptionModule.Map<Color, FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>>(AddTextColor.Instance, textColor))
                .Invoke(scalars);

            // widgets is ValueSome even when no builder was given and Choose returns an empty
            // array. For example, passing only contentView gives a one-item array keyed by
            // Panel.Content. Passing fontView and cursorView gives two items, font first.
            return new WidgetBuilder<msg, IGroupBox>(key, (
                scalars: scalars,
                widgets: FSharpValueOption<WidgetAttribute[]>.NewValueSome(ArrayModule.Choose<FSharpOption<WidgetAttribute>, WidgetAttribute>(KeepAttribute.Instance, new FSharpOption<WidgetAttribute>[]
                {
                    OptionModule.Map<WidgetBuilder<msg, font>, WidgetAttribute>(CompileFont<msg, font>.Instance, fontView),
                    OptionModule.Map<WidgetBuilder<msg, contextMenu>, WidgetAttribute>(CompileContextMenu<msg, contextMenu>.Instance, contextMenuView),
                    OptionModule.Map<WidgetBuilder<msg, content>, WidgetAttribute>(CompileContent<msg, content>.Instance, contentView),
                    OptionModule.Map<WidgetBuilder<msg, cursor>, WidgetAttribute>(CompileCursor<msg, cursor>.Instance, cursorView)
                })),
                widgetCollections: FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }

        /// <summary>
        /// Identity over the scalar list, chosen when text is None so the list passes through
        /// untouched.
        /// </summary>
        [Serializable]
        internal sealed class TextDefault : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal TextDefault()
            {
            }

            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x) =>
                x;

            internal static readonly TextDefault Instance = new TextDefault();
        }

        [Serializable]
        internal sealed class AddText : OptimizedClosures.FSharpFunc<string, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal AddText()
            {
            }

            /// <summary>
            /// Pairs the string with the key of GroupBox.Text. StackList.add takes the list by ref,
            /// and its return value is the list the caller keeps.
            /// </summary>
            public override StackList<ScalarAttribute> Invoke(string param, StackList<ScalarAttribute> stackList)
            {
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> definition = global::Fabulous.Eto.GroupBox.Text;
                return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(definition.Key, param, 0UL));
            }

            internal static readonly AddText Instance = new AddText();
        }

        /// <summary>
        /// Identity over the scalar list, chosen when textColor is None.
        /// </summary>
        [Serializable]
        internal sealed class TextColorDefault : FSharpFunc<StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal TextColorDefault()
            {
            }

            public override StackList<ScalarAttribute> Invoke(StackList<ScalarAttribute> x) =>
                x;

            internal static readonly TextColorDefault Instance = new TextColorDefault();
        }

        [Serializable]
        internal sealed class AddTextColor : OptimizedClosures.FSharpFunc<Color, StackList<ScalarAttribute>, StackList<ScalarAttribute>>
        {
            [DebuggerNonUserCode]
            internal AddTextColor()
            {
            }

            /// <summary>
            /// Pairs the color with the key of GroupBox.TextColor and adds it to the list passed
            /// in, which may already hold the text attribute.
            /// </summary>
            public override StackList<ScalarAttribute> Invoke(Color param, StackList<ScalarAttribute> stackList)
            {
                ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Color> definition = global::Fabulous.Eto.GroupBox.TextColor;
                return StackList<ScalarAttribute>.add(ref stackList, new ScalarAttribute(definition.Key, param, 0UL));
            }

            internal static readonly AddTextColor Instance = new AddTextColor();
        }

        /// <summary>
        /// Identity chooser for ArrayModule.Choose: Some entries are kept in their original order
        /// and None entries are removed.
        /// </summary>
        [Serializable]
        internal sealed class KeepAttribute : FSharpFunc<FSharpOption<WidgetAttribute>, FSharpOption<WidgetAttribute>>
        {
            [DebuggerNonUserCode]
            internal KeepAttribute()
            {
            }

            public override FSharpOption<WidgetAttribute> Invoke(FSharpOption<WidgetAttribute> x) =>
                x;

            internal static readonly KeepAttribute Instance = new KeepAttribute();
        }

        [Serializable]
        internal sealed class CompileFont<msg, font> : FSharpFunc<WidgetBuilder<msg, font>, WidgetAttribute> where font : IFont
        {
            [DebuggerNonUserCode]
            internal CompileFont()
            {
            }

            /// <summary>
            /// Compiles the font builder and tags the result with the key of GroupBox.Font.
            /// </summary>
            public override WidgetAttribute Invoke(WidgetBuilder<msg, font> param)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = global::Fabulous.Eto.GroupBox.Font;
                return new WidgetAttribute(definition.Key, param.Compile());
            }

            internal static readonly CompileFont<msg, font> Instance = new CompileFont<msg, font>();
        }

        [Serializable]
        internal sealed class CompileContextMenu<msg, contextMenu> : FSharpFunc<WidgetBuilder<msg, contextMenu>, WidgetAttribute> where contextMenu : IContextMenu
        {
            [DebuggerNonUserCode]
            internal CompileContextMenu()
            {
            }

            /// <summary>
            /// The key comes from Panel.ContextMenu rather than from a GroupBox definition, so this
            /// attribute carries the same key as Panel's context menu attribute.
            /// </summary>
            public override WidgetAttribute Invoke(WidgetBuilder<msg, contextMenu> param)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.ContextMenu;
                return new WidgetAttribute(definition.Key, param.Compile());
            }

            internal static readonly CompileContextMenu<msg, contextMenu> Instance = new CompileContextMenu<msg, contextMenu>();
        }

        [Serializable]
        internal sealed class CompileContent<msg, content> : FSharpFunc<WidgetBuilder<msg, content>, WidgetAttribute> where content : IControl
        {
            [DebuggerNonUserCode]
            internal CompileContent()
            {
            }

            /// <summary>
            /// Tags the compiled content with the key of Panel.Content, so the child is stored
            /// under Panel's content attribute key.
            /// </summary>
            public override WidgetAttribute Invoke(WidgetBuilder<msg, content> param)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Panel.Content;
                return new WidgetAttribute(definition.Key, param.Compile());
            }

            internal static readonly CompileContent<msg, content> Instance = new CompileContent<msg, content>();
        }

        [Serializable]
        internal sealed class CompileCursor<msg, cursor> : FSharpFunc<WidgetBuilder<msg, cursor>, WidgetAttribute> where cursor : ICursor
        {
            [DebuggerNonUserCode]
            internal CompileCursor()
            {
            }

            /// <summary>
            /// Tags the compiled cursor with the key of Control.Cursor, the same key Control's
            /// cursor attribute uses.
            /// </summary>
            public override WidgetAttribute Invoke(WidgetBuilder<msg, cursor> param)
            {
                WidgetAttributeDefinitions.WidgetAttributeDefinition definition = Control.Cursor;
                return new WidgetAttribute(definition.Key, param.Compile());
            }

            internal static readonly CompileCursor<msg, cursor> Instance = new CompileCursor<msg, cursor>();
        }
    }
}
