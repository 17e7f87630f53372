/*
 * Describes Eto's indexed bitmap to Fabulous as a registered widget plus one palette attribute.
 * The attribute's definition, its Eto property binding and its property name come from static
 * getters that read values held elsewhere. A stateless comparer decides whether the palette
 * differs between two views. A stateless updater then writes the new palette to the node's target,
 * or resets the property when the attribute is gone. Both are used only through their shared
 * Instance fields.
 */
namespace Fabulous.Eto
{
    using Fabulous;
    using global::Eto.Forms;
    using System;
    using Microsoft.FSharp.Core;
    public static class IndexedBitmap {
        /// <summary>Eto's indexed bitmap has no parameterless constructor: each view gets a 1x1 bitmap of 8 bits per pixel.</summary>
        public static int WidgetKey { get; } = Widgets.register(FSharpFunc<Unit, global::Eto.Drawing.IndexedBitmap>.FromConverter(_ => new global::Eto.Drawing.IndexedBitmap(1, 1, 8)));
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Palette> Palette {
            get {            
                return e.edz.lzo;
            }
        }
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Palette> PaletteBinding {
            get {            
                return e.edz.lzp;
            }
        }
        internal static string PalettePropertyName {
            get {            
                return e.edz.lzq;
            }
        }

        internal sealed class PaletteComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Drawing.Palette, global::Eto.Drawing.Palette, ScalarAttributeComparison>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal PaletteComparer() {
            }
            public override ScalarAttributeComparison Invoke(global::Eto.Drawing.Palette a, global::Eto.Drawing.Palette b) {
                // F# generic equality decides, so two distinct palette objects count as Identical
                // only when the palette type's own equality says so; two nulls are equal.
                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)) {
                    return ScalarAttributeComparison.Identical;
                }
                else {
                    return ScalarAttributeComparison.Different;
                }
            }

            internal static readonly global::Fabulous.Eto.IndexedBitmap.PaletteComparer Instance = new global::Fabulous.Eto.IndexedBitmap.PaletteComparer();
        }

        internal sealed class PaletteUpdater : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.Palette>, FSharpValueOption<global::Eto.Drawing.Palette>, IViewNode, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            internal PaletteUpdater() {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<global::Eto.Drawing.Palette> oldValueOpt, FSharpValueOption<global::Eto.Drawing.Palette> newValueOpt, IViewNode node) {
                var target = node.Target;
                // ValueNone means the new view no longer sets a palette, so the property is reset
                // instead of keeping the last written value.
                if (newValueOpt.IsNone) {
                    // The binding's property name is resolved by reflection on the target's
                    // runtime type, and must name a public property there for the attribute lookup
                    // below to work.
                    var prop = target.GetType().GetProperty(global::Fabulous.Eto.IndexedBitmap.PaletteBinding.Property);
                    var attrs = global::System.Attribute.GetCustomAttributes(prop, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if ((attrs.Length > 0)) {
                        prop.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                    }
                    else {
                        // With no DefaultValueAttribute, a value-type property gets its zero value
                        // (an int property would become 0) and a reference-type property gets
                        // null.
                        prop.SetValue(target, (prop.PropertyType.IsValueType ? Activator.CreateInstance(prop.PropertyType) : null));
                    }
                }
                else {
                    global::Fabulous.Eto.IndexedBitmap.PaletteBinding.SetValue(target, newValueOpt.Value);
                }
                // F# represents the unit result as null.
                return null;
            }

            internal static readonly global::Fabulous.Eto.IndexedBitmap.PaletteUpdater Instance = new global::Fabulous.Eto.IndexedBitmap.PaletteUpdater();
        }
    }
}
