/*
 * Adds property-grid settings and event handlers to a widget builder, one static method per
 * setting, each limited by its constraint to builders whose widget type implements
 * IThemedPropertyGrid. Every method takes the same path: build a ScalarAttribute from a key
 * defined on ThemedPropertyGrid plus the argument, split the builder's Attributes triple, push the
 * attribute onto the scalar list, and return a new WidgetBuilder under the original Key. Event
 * handlers first pass through mapMessage or mapValueEvent, which turn msg-returning functions into
 * object-returning ones. Since each call returns a builder of the same type, calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Fabulous;

namespace Fabulous.Eto
{
    [Serializable]
    public class ThemedPropertyGridModifiers
    {
        /// <summary>
        /// The sequence goes in the object slot with 0 in the numeric slot; its key comes from
        /// SelectedObjects&lt;object&gt;(), so the element type is fixed to object.
        /// </summary>
        public static WidgetBuilder<msg, a> selectedObjects<msg, a>(WidgetBuilder<msg, a> @this, IEnumerable<object> selectedObjects) where a: IThemedPropertyGrid
        {
            var attrib = new ScalarAttribute(ThemedPropertyGrid.SelectedObjects<object>().Key, selectedObjects, 0ul);
            // The triple holds the scalar list, then optional widget attributes, then optional
            // collection attributes; only the scalar list changes, and the other two pass through
            // as they are.
            var tupledArg_ = @this.Attributes;
            var clist_ = tupledArg_.Item3;
            var alist_ = tupledArg_.Item2;
            var scalars_ = tupledArg_.Item1;
            // The add call takes the local scalars_ by ref and returns a list that includes
            // attrib, which becomes the new builder's scalar list.
            return new WidgetBuilder<msg, a>(@this.Key,
                                             new System.ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                                                 StackAllocatedCollections.StackList.StackList<ScalarAttribute>.@add(
                                                     ref scalars_, attrib), alist_, clist_));
        }

        public static WidgetBuilder<msg, a> useValueTypeDefaults<msg, a>(WidgetBuilder<msg, a> @this, bool useValueTypeDefaults) where a: IThemedPropertyGrid
        {
            // A bool goes in the numeric slot with a null object value: true becomes 1ul and false
            // becomes 0ul.
            var attrib = new ScalarAttribute(ThemedPropertyGrid.UseValueTypeDefaults.Key, null, (ulong) (useValueTypeDefaults ? 1 : 0));
            var tupledArg_ = @this.Attributes;
            var clist_ = tupledArg_.Item3;
            var alist_ = tupledArg_.Item2;
            var scalars_ = tupledArg_.Item1;
            return new WidgetBuilder<msg, a>(@this.Key,
                                             new System.ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                                                 StackAllocatedCollections.StackList.StackList<ScalarAttribute>.@add(
                                                     ref scalars_, attrib), alist_, clist_));
        }

        public static WidgetBuilder<msg, a> selectedObject<msg, a>(WidgetBuilder<msg, a> @this, object selectedObject) where a: IThemedPropertyGrid
        {
            // Unlike selectedObjects, one object is stored as is in the object slot, with 0 in the
            // unused numeric slot.
            var attrib = new ScalarAttribute(ThemedPropertyGrid.SelectedObject.Key, selectedObject, 0ul);
            var tupledArg_ = @this.Attributes;
            var clist_ = tupledArg_.Item3;
            var alist_ = tupledArg_.Item2;
            var scalars_ = tupledArg_.Item1;
            return new WidgetBuilder<msg, a>(@this.Key,
                                             new System.ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                                                 StackAllocatedCollections.StackList.StackList<ScalarAttribute>.@add(
                                                     ref scalars_, attrib), alist_, clist_));
        }

        public static WidgetBuilder<msg, a> showDescription<msg, a>(WidgetBuilder<msg, a> @this, bool showDescription) where a: IThemedPropertyGrid
        {
            // Encoded like useValueTypeDefaults: true gives 1ul, false gives 0ul, and the object
            // value is null.
            var attrib = new ScalarAttribute(ThemedPropertyGrid.ShowDescription.Key, null, (ulong) (showDescription ? 1 : 0));
            var tupledArg_ = @this.Attributes;
            var clist_ = tupledArg_.Item3;
            var alist_ = tupledArg_.Item2;
            var scalars_ = tupledArg_.Item1;
            return new WidgetBuilder<msg, a>(@this.Key,
                                             new System.ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                                                 StackAllocatedCollections.StackList.StackList<ScalarAttribute>.@add(
                                                     ref scalars_, attrib), alist_, clist_));
        }

        public static WidgetBuilder<msg, a> onPropertyValueChanged<msg, a>(WidgetBuilder<msg, a> @this, FSharpFunc<global::Eto.Forms.ThemedControls.ThemedPropertyGrid, FSharpFunc<global::Eto.Forms.PropertyValueChangedEventArgs, msg>> onPropertyValueChanged) where a: IThemedPropertyGrid
        {
            // mapMessage wraps the handler, so the attribute holds a function from the grid and
            // its PropertyValueChangedEventArgs to object rather than to msg.
            var attrib = new ScalarAttribute(ThemedPropertyGrid.PropertyValueChanged.Key, mapMessage(onPropertyValueChanged), 0ul);
            var tupledArg_ = @this.Attributes;
            var clist_ = tupledArg_.Item3;
            var alist_ = tupledArg_.Item2;
            var scalars_ = tupledArg_.Item1;
            return new WidgetBuilder<msg, a>(@this.Key,
                                             new System.ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                                                 StackAllocatedCollections.StackList.StackList<ScalarAttribute>.@add(
                                                     ref scalars_, attrib), alist_, clist_));
        }

        public static WidgetBuilder<msg, a> showCategories<msg, a>(WidgetBuilder<msg, a> @this, [OptionalArgument] FSharpOption<bool> showCategories, [OptionalArgument] FSharpOption<FSharpFunc<bool, FSharpFunc<System.EventArgs, msg>>> onShowCategoriesChanged) where a: IThemedPropertyGrid
        {
            // Both arguments are F# options, so a caller may set the value, the handler, or both.
            // ValueEventData.create receives the value option and the handler option after
            // mapValueEvent; a None handler stays None. The attribute under
            // ShowCategoriesWithEvent carries both parts, with 0 in the numeric slot.
            var attrib = new ScalarAttribute(ThemedPropertyGrid.ShowCategoriesWithEvent.Key, ValueEventData.create<bool, System.EventArgs>(showCategories, mapValueEvent(onShowCategoriesChanged)), 0ul);
            var tupledArg_ = @this.Attributes;
            var clist_ = tupledArg_.Item3;
            var alist_ = tupledArg_.Item2;
            var scalars_ = tupledArg_.Item1;
            return new WidgetBuilder<msg, a>(@this.Key,
                                             new System.ValueTuple<StackAllocatedCollections.StackList.StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                                                 StackAllocatedCollections.StackList.StackList<ScalarAttribute>.@add(
                                                     ref scalars_, attrib), alist_, clist_));
        }

        /// <summary>
        /// Returns a curried wrapper: given a sender, it returns a function that, given args, calls
        /// fn with sender and then args and returns the msg as object (boxed when msg is a value
        /// type). fn runs only after the wrapper has received both arguments.
        /// </summary>
        private static FSharpFunc<global::Eto.Forms.ThemedControls.ThemedPropertyGrid, FSharpFunc<global::Eto.Forms.PropertyValueChangedEventArgs, object>> mapMessage<msg>(FSharpFunc<global::Eto.Forms.ThemedControls.ThemedPropertyGrid, FSharpFunc<global::Eto.Forms.PropertyValueChangedEventArgs, msg>> fn)
        {
            return FSharpFunc<global::Eto.Forms.ThemedControls.ThemedPropertyGrid, FSharpFunc<global::Eto.Forms.PropertyValueChangedEventArgs, object>>.FromConverter(
                sender => FSharpFunc<global::Eto.Forms.PropertyValueChangedEventArgs, object>.FromConverter(
                    args => fn.Invoke(sender).Invoke(args)));
        }

        /// <summary>
        /// Option.Map leaves None as None and turns Some fn into Some of a curried function that
        /// passes the bool value and the EventArgs to fn and returns its msg as object.
        /// </summary>
        private static FSharpOption<FSharpFunc<bool, FSharpFunc<System.EventArgs, object>>> mapValueEvent<msg>(FSharpOption<FSharpFunc<bool, FSharpFunc<System.EventArgs, msg>>> onChanged)
        {
            return OptionModule.Map(
                FSharpFunc<FSharpFunc<bool, FSharpFunc<System.EventArgs, msg>>, FSharpFunc<bool, FSharpFunc<System.EventArgs, object>>>.FromConverter(
                    fn => FSharpFunc<bool, FSharpFunc<System.EventArgs, object>>.FromConverter(
                        value => FSharpFunc<System.EventArgs, object>.FromConverter(
                            args => fn.Invoke(value).Invoke(args)))),
                onChanged);
        }
    }
}
