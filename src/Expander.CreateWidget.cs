/*
 * Two shared function objects manage the Header child widget of an Eto Expander. The updater asks
 * the new widget's registered definition to build a view, with this node as parent, and stores
 * that view through HeaderBinding. If the widget is absent, or no view is produced, it resets the
 * Header property to its default instead. The diff applier reads the stored header view back from
 * the control and forwards a diff to that view's node, so it relies on a header having been set
 * first.
 */
using System;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public static partial class Expander
    {
        [Serializable]
        internal sealed class HeaderDiffApplier : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<WidgetDiff, IViewNode, Unit>
        {
            /// <summary>
            /// One shared instance serves every Expander, since the class has no per-node state.
            /// </summary>
            internal static readonly HeaderDiffApplier Instance = new HeaderDiffApplier();

            public override Unit Invoke(WidgetDiff diff, IViewNode node)
            {
                // Reads the header view currently on the control; GetViewNode maps that view to
                // its node so the diff updates the existing child in place rather than rebuilding
                // it.
                object content = HeaderBinding.GetValue(node.Target);
                ViewTreeContext treeContext = node.TreeContext;
                treeContext.GetViewNode.Invoke(content).ApplyDiff(in diff);
                return null;
            }
        }

        [Serializable]
        internal sealed class HeaderUpdater<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, FSharpValueOption<global::Fabulous.Widget>, IViewNode, Unit>
        {
            internal static readonly HeaderUpdater<T> Instance = new HeaderUpdater<T>();

            public override Unit Invoke(T oldValue, FSharpValueOption<global::Fabulous.Widget> newValueOpt, IViewNode node)
            {
                // ValueNone means the header attribute was removed, so the property goes back to
                // its default.
                if (newValueOpt.IsValueNone)
                {
                    ResetToDefault(node.Target, HeaderBinding.Property);
                    return null;
                }

                global::Fabulous.Widget widget = newValueOpt.Item;
                WidgetDefinition definition = WidgetDefinitionStore.@get(widget.Key);
                // Passing this node as the ValueSome parent lets the created child attach to the
                // same tree context as the Expander.
                ValueTuple<IViewNode, object> created = definition.CreateView.Invoke(
                    new Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(
                        widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
                object view = created.Item2;
                object target = node.Target;
                // A definition that yields no view is treated like a removed header.
                if (view == null)
                {
                    ResetToDefault(target, HeaderBinding.Property);
                    return null;
                }

                HeaderBinding.SetValue(target, view);
                return null;
            }
        }
    }
}
