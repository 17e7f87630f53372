/*
 * Builds, once per process, the values behind the FormattedText facade: one widget key for Eto's
 * FormattedText and, for each attribute, an Eto property binding, a name and a definition. Each
 * scalar attribute pairs its name with a comparer and an updater taken from the nested classes of
 * FormattedText. Font is a widget attribute, set from a child widget, so it gets a diff applier
 * and a node updater instead. C# runs these static initializers top to bottom, so each name field
 * must stay above the definition that reads it, or that definition is built with a null name.
 */
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Microsoft.FSharp.Core;
using static Fabulous.ScalarAttributeDefinitions;
using FormattedText = Fabulous.Eto.FormattedText;

namespace StartupCode
{
    /// <summary>The store behind the FormattedText facade: its widget key, bindings and attribute definitions.</summary>
    internal static class AttributeDefinitions
    {
        /// <summary>
        /// Uses the parameterless overload, so each view makes its text with new FormattedText().
        /// The key is registered under the short type name FormattedText when this class is first
        /// initialized.
        /// </summary>
        internal static readonly int FormattedTextWidgetKey = Fabulous.Eto.Widgets.register<global::Eto.Drawing.FormattedText>();
        /// <summary>
        /// Eto's binding to the property named Wrap, found by that name on the object it is given
        /// rather than on a fixed type.
        /// </summary>
        internal static readonly PropertyBinding<FormattedTextWrapMode> FormattedTextWrapBinding = new PropertyBinding<FormattedTextWrapMode>("Wrap");
        internal static readonly string FormattedTextWrapName = "FormattedText_Wrap";
        /// <summary>
        /// Each name here is the widget name, an underscore and the property name.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<FormattedTextWrapMode> FormattedTextWrap = new SimpleScalarAttributeDefinition<FormattedTextWrapMode>(FormattedTextWrapName, FormattedText.WrapComparer.Instance, FormattedText.WrapUpdater.Instance);
        internal static readonly PropertyBinding<FormattedTextTrimming> FormattedTextTrimmingBinding = new PropertyBinding<FormattedTextTrimming>("Trimming");
        internal static readonly string FormattedTextTrimmingName = "FormattedText_Trimming";
        internal static readonly SimpleScalarAttributeDefinition<FormattedTextTrimming> FormattedTextTrimming = new SimpleScalarAttributeDefinition<FormattedTextTrimming>(FormattedTextTrimmingName, FormattedText.TrimmingComparer.Instance, FormattedText.TrimmingUpdater.Instance);
        internal static readonly PropertyBinding<FormattedTextAlignment> FormattedTextAlignmentBinding = new PropertyBinding<FormattedTextAlignment>("Alignment");
        internal static readonly string FormattedTextAlignmentName = "FormattedText_Alignment";
        internal static readonly SimpleScalarAttributeDefinition<FormattedTextAlignment> FormattedTextAlignment = new SimpleScalarAttributeDefinition<FormattedTextAlignment>(FormattedTextAlignmentName, FormattedText.AlignmentComparer.Instance, FormattedText.AlignmentUpdater.Instance);
        /// <summary>
        /// Typed object, unlike the other bindings here, because Font is defined below as a widget
        /// attribute rather than a typed scalar.
        /// </summary>
        internal static readonly PropertyBinding<object> FormattedTextFontBinding = new PropertyBinding<object>("Font");
        internal static readonly string FormattedTextFontName = "FormattedText_Font";
        /// <summary>
        /// Applies a WidgetDiff of the font child to a view node. This field and the one below must
        /// be set before FormattedTextFont, which reads both.
        /// </summary>
        internal static readonly FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> FormattedTextFontApplyDiff = FormattedText.FontDiffApplier.Instance;
        /// <summary>
        /// Built by calling the generic FontUpdateNodeClosure with FSharpValueOption&lt;Widget&gt;
        /// as its type argument. The result is a curried function of the old and new optional
        /// widget, then the node.
        /// </summary>
        internal static readonly FSharpFunc<FSharpValueOption<Widget>, FSharpFunc<FSharpValueOption<Widget>, FSharpFunc<IViewNode, Unit>>> FormattedTextFontUpdateNode = FormattedText.FontUpdateNodeClosure<FSharpValueOption<Widget>>();
        internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition FormattedTextFont = new WidgetAttributeDefinitions.WidgetAttributeDefinition(FormattedTextFontName, FormattedTextFontApplyDiff, FormattedTextFontUpdateNode);
        internal static readonly PropertyBinding<string> FormattedTextTextBinding = new PropertyBinding<string>("Text");
        internal static readonly string FormattedTextTextName = "FormattedText_Text";
        internal static readonly SimpleScalarAttributeDefinition<string> FormattedTextText = new SimpleScalarAttributeDefinition<string>(FormattedTextTextName, FormattedText.TextComparer.Instance, FormattedText.TextUpdater.Instance);
        internal static readonly PropertyBinding<float> FormattedTextMaximumWidthBinding = new PropertyBinding<float>("MaximumWidth");
        internal static readonly string FormattedTextMaximumWidthName = "FormattedText_MaximumWidth";
        internal static readonly SimpleScalarAttributeDefinition<float> FormattedTextMaximumWidth = new SimpleScalarAttributeDefinition<float>(FormattedTextMaximumWidthName, FormattedText.MaximumWidthComparer.Instance, FormattedText.MaximumWidthUpdater.Instance);
        internal static readonly PropertyBinding<float> FormattedTextMaximumHeightBinding = new PropertyBinding<float>("MaximumHeight");
        internal static readonly string FormattedTextMaximumHeightName = "FormattedText_MaximumHeight";
        internal static readonly SimpleScalarAttributeDefinition<float> FormattedTextMaximumHeight = new SimpleScalarAttributeDefinition<float>(FormattedTextMaximumHeightName, FormattedText.MaximumHeightComparer.Instance, FormattedText.MaximumHeightUpdater.Instance);
        /// <summary>
        /// MaximumSize is bound as one SizeF, alongside the separate MaximumWidth and MaximumHeight
        /// floats; each of the three has its own name and definition.
        /// </summary>
        internal static readonly PropertyBinding<SizeF> FormattedTextMaximumSizeBinding = new PropertyBinding<SizeF>("MaximumSize");
        internal static readonly string FormattedTextMaximumSizeName = "FormattedText_MaximumSize";
        internal static readonly SimpleScalarAttributeDefinition<SizeF> FormattedTextMaximumSize = new SimpleScalarAttributeDefinition<SizeF>(FormattedTextMaximumSizeName, FormattedText.MaximumSizeComparer.Instance, FormattedText.MaximumSizeUpdater.Instance);
        internal static readonly PropertyBinding<Brush> FormattedTextForegroundBrushBinding = new PropertyBinding<Brush>("ForegroundBrush");
        internal static readonly string FormattedTextForegroundBrushName = "FormattedText_ForegroundBrush";
        internal static readonly SimpleScalarAttributeDefinition<Brush> FormattedTextForegroundBrush = new SimpleScalarAttributeDefinition<Brush>(FormattedTextForegroundBrushName, FormattedText.ForegroundBrushComparer.Instance, FormattedText.ForegroundBrushUpdater.Instance);
    }
}
