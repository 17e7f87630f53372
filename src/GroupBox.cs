/*
 * Describes the GroupBox widget's attribute definitions and property bindings, plus the closures
 * that apply attribute changes to the control. Content changes take one of two paths:
 * ContentDiffApplier sends a diff to the view node of the control already in the Content property,
 * and ContentUpdater either builds a control for a new widget or resets the property. The text and
 * text-color pairs each have a comparer that returns Identical or Different and an updater that
 * writes or resets the matching property. Each nested class holds no fields, and one shared
 * instance of it is kept in its static Instance field.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public static class GroupBox
    {
        /// <summary>The GroupBox widget key</summary>
        public static int WidgetKey => e.edz.krk;

        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Font => e.edz.krl;

        internal static PropertyBinding<object> ContentBinding => e.edz.krm;

        internal static string ContentProperty => e.edz.krn;

        internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> ApplyContentDiff => e.edz.kro;

        /// <summary>
        /// Returns the cached ContentUpdater for type argument a. Each closed generic type gets its
        /// own Instance field, so each type argument shares one instance.
        /// </summary>
        [DebuggerNonUserCode]
        internal static FSharpFunc<a, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> CreateContentUpdater<a>() =>
            ContentUpdater<a>.Instance;

        internal static FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> UpdateContent => e.edz.krp;

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text => e.edz.krq;

        internal static PropertyBinding<string> TextBinding => e.edz.krr;

        internal static string TextProperty => e.edz.krs;

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Color> TextColor => e.edz.krt;

        internal static PropertyBinding<Color> TextColorBinding => e.edz.kru;

        internal static string TextColorProperty => e.edz.krv;

        [Serializable]
        internal sealed class ContentDiffApplier : OptimizedClosures.FSharpFunc<WidgetDiff, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal ContentDiffApplier()
            {
            }

            /// <summary>
            /// Reads the control now held in the target's Content property and asks the tree
            /// context for that control's view node. It then applies the diff to that node, so
            /// nested changes reach the existing child control. diff is passed by ref because
            /// ApplyDiff takes it by ref, and returning null yields F# unit.
            /// </summary>
            public override Unit Invoke(WidgetDiff diff, IViewNode node)
            {
                object content = GroupBox.ContentBinding.GetValue(node.Target);
                ViewTreeContext treeContext = node.TreeContext;
                treeContext.GetViewNode.Invoke(content).ApplyDiff(ref diff);
                return null;
            }

            /// <summary>
            /// One shared instance. The class has no fields, so every caller can reuse the same
            /// object.
            /// </summary>
            internal static readonly ContentDiffApplier Instance = new ContentDiffApplier();
        }

        [Serializable]
        internal sealed class ContentUpdater<a> : OptimizedClosures.FSharpFunc<a, FSharpValueOption<global::Fabulous.Widget>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal ContentUpdater()
            {
            }

            /// <summary>
            /// oldValue is never read, so the result depends only on newValueOpt. A widget gets a
            /// newly created view that is written to Content. ValueNone resets the property.
            /// </summary>
            public override Unit Invoke(a oldValue, FSharpValueOption<global::Fabulous.Widget> newValueOpt, IViewNode node)
            {
                object view = null;
                if (newValueOpt.IsSome)
                {
                    //Create the view for the new content
                    global::Fabulous.Widget widget = newValueOpt.Item;
                    // Finds the definition registered under the widget's key and calls its
                    // CreateView with the widget, the tree context and this node wrapped as
                    // ValueSome. Item2 of the returned tuple is the created control.
                    WidgetDefinition definition = WidgetDefinitionStore.get(widget.Key);
                    var created = definition.CreateView.Invoke(new Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
                    view = created.Item2;
                }

                object target = node.Target;
                // A created view that is null falls through to the reset path, the same as
                // ValueNone.
                if (view != null)
                {
                    GroupBox.ContentBinding.SetValue(target, view);
                    return null;
                }

                // Reset path: the property is found by name through reflection. When it carries a
                // DefaultValueAttribute, the value it carries is passed. Otherwise the property is set to default(T), which
                // is null for reference types.
                PropertyInfo property = target.GetType().GetProperty(GroupBox.ContentBinding.Property);
                // inherit is true, so a DefaultValueAttribute found on the property's ancestors
                // also counts. Only the first match is used.
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            internal static readonly ContentUpdater<a> Instance = new ContentUpdater<a>();
        }

        [Serializable]
        internal sealed class TextComparer : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal TextComparer()
            {
            }

            /// <summary>
            /// string.Equals compares ordinally and treats two nulls as equal. For example, null
            /// and null give Identical, while null and "Title" give Different.
            /// </summary>
            public override ScalarAttributeComparison Invoke(string a, string b) =>
                !string.Equals(a, b) ? ScalarAttributeComparison.Different : ScalarAttributeComparison.Identical;

            internal static readonly TextComparer Instance = new TextComparer();
        }

        [Serializable]
        internal sealed class TextUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal TextUpdater()
            {
            }

            /// <summary>
            /// oldValueOpt is not read. ValueSome "Title" writes "Title" through TextBinding.
            /// ValueNone resets the property as ContentUpdater does, using the
            /// DefaultValueAttribute value when present or else the type default.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                if (newValueOpt.IsSome)
                {
                    GroupBox.TextBinding.SetValue(target, newValueOpt.Item);
                    return null;
                }

                PropertyInfo property = target.GetType().GetProperty(GroupBox.TextBinding.Property);
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            internal static readonly TextUpdater Instance = new TextUpdater();
        }

        [Serializable]
        internal sealed class TextColorComparer : OptimizedClosures.FSharpFunc<Color, Color, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal TextColorComparer()
            {
            }

            /// <summary>
            /// The result follows Color.Equals. Two colors that compare equal there are reported as
            /// Identical.
            /// </summary>
            public override ScalarAttributeComparison Invoke(Color a, Color b) =>
                !a.Equals(b) ? ScalarAttributeComparison.Different : ScalarAttributeComparison.Identical;

            internal static readonly TextColorComparer Instance = new TextColorComparer();
        }

        [Serializable]
        internal sealed class TextColorUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<Color>, FSharpValueOption<Color>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal TextColorUpdater()
            {
            }

            /// <summary>
            /// Has the same shape as TextUpdater. Color is a value type, so when no
            /// DefaultValueAttribute exists the reset writes the default Color made by
            /// Activator.CreateInstance rather than null.
            /// </summary>
            public override Unit Invoke(FSharpValueOption<Color> oldValueOpt, FSharpValueOption<Color> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                if (newValueOpt.IsSome)
                {
                    GroupBox.TextColorBinding.SetValue(target, newValueOpt.Item);
                    return null;
                }

                PropertyInfo property = target.GetType().GetProperty(GroupBox.TextColorBinding.Property);
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            internal static readonly TextColorUpdater Instance = new TextColorUpdater();
        }
    }
}
