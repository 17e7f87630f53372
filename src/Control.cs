/*
 * Maps view attribute values onto the properties and events of Eto controls. Most nested function
 * objects handle one attribute: some compare two values to decide whether it changed, others apply
 * a new value to the control held as a view node's target. A present value is written through an
 * IndirectBinding kept in a static field of Control. An absent value resets the property that
 * reflection finds under that binding's Property name. Some values arrive packed in a ulong and
 * are unpacked to bool or int first, and event handlers are stored on the node under the event
 * name so the next update can unsubscribe them.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Fabulous;
using Eto.Forms;
using Eto.Drawing;
namespace Fabulous.Eto
{
public static partial class Control{
internal sealed partial class dsx : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Microsoft.FSharp.Core.Unit>
{
/// <summary>
/// Decodes the packed value, then applies it to the target. A present value goes through the
/// binding in Control.nll, and an absent one resets the same property to its declared default. Only
/// newValueOpt decides the outcome.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node) {
FSharpValueOption<bool> valueOpt;
if (newValueOpt.IsSome)
  {
  ulong v = newValueOpt.Value;
  // Only exactly 1 decodes to true. For example, 1UL gives true, while 0UL and 2UL both give
  // false.
  valueOpt = FSharpValueOption<bool>.NewValueSome(v == 1UL);
  }
else
  {
  // ValueNone stands for a removed attribute, which sends control into the reset branch below.
  valueOpt = FSharpValueOption<bool>.ValueNone;
  }

object target = node.Target;
if (valueOpt.IsNone)
  {
  // The property is looked up by name on the target's runtime type, so the binding's Property
  // string must name a public property of that type.
  PropertyInfo property = target.GetType().GetProperty(Control.nll.Property);
  // A DefaultValueAttribute is searched including inherited declarations. When one is present, its
  // value wins over the type's zero value.
  object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
  if (customAttributes.Length > 0)
    {
    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
    }
  else
    {
    // Without the attribute, value types get a zero-initialized instance from Activator (false for
    // bool, 0 for int) and reference types get null.
    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
    }
  return null;
  }
else
  {
  ((global::Eto.Forms.IndirectBinding<bool>)Control.nll).SetValue(target, valueOpt.Value);
  }
return null;
}
/// <summary>
/// The function has no fields, so a single instance serves every node.
/// </summary>
internal static readonly Control.dsx jmv = new Control.dsx();
}
[Serializable]
internal sealed class dsy : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Microsoft.FSharp.Core.Unit>
{
/// <summary>
/// Follows the same decode-then-apply steps as the function above, but for the bool property behind
/// Control.nln. Exactly 1 sets true, any other present value sets false, and an absent value resets
/// the property to its default.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node) {
FSharpValueOption<bool> valueOpt;
if (newValueOpt.IsSome)
  {
  ulong v = newValueOpt.Value;
  valueOpt = FSharpValueOption<bool>.NewValueSome(v == 1UL);
  }
else
  {
  valueOpt = FSharpValueOption<bool>.ValueNone;
  }

object target = node.Target;
if (valueOpt.IsNone)
  {
  PropertyInfo property = target.GetType().GetProperty(Control.nln.Property);
  object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
  if (customAttributes.Length > 0)
    {
    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
    }
  else
    {
    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
    }
  return null;
  }
else
  {
  ((global::Eto.Forms.IndirectBinding<bool>)Control.nln).SetValue(target, valueOpt.Value);
  }
return null;
}
internal static readonly Control.dsy jmw;
[DebuggerNonUserCode]
static dsy() { Control.dsy.jmw = new Control.dsy(); }
internal dsy() {}
}
[Serializable]
internal sealed class dsz : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Eto.Drawing.Color, global::Eto.Drawing.Color, ScalarAttributeComparison>
{
/// <summary>
/// Compares with F# generic equality, which calls the Color type's own Equals. Identical tells the
/// caller that nothing changed, and any other outcome is Different.
/// </summary>
public override ScalarAttributeComparison Invoke(global::Eto.Drawing.Color a, global::Eto.Drawing.Color b) {
if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Eto.Drawing.Color>(a, b))
return ScalarAttributeComparison.Identical;
    return ScalarAttributeComparison.Different;
}
internal static readonly Control.dsz jmx;
[DebuggerNonUserCode]
static dsz() { Control.dsz.jmx = new Control.dsz(); }
internal dsz() {}
}
[Serializable]
internal sealed class dta : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.Color>, FSharpValueOption<global::Eto.Drawing.Color>, IViewNode, Microsoft.FSharp.Core.Unit>
{
/// <summary>
/// Colors need no decoding. A present value is written through Control.nlp, and an absent one
/// resets the property by reflection with the same default rules as above.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<global::Eto.Drawing.Color> oldValueOpt, FSharpValueOption<global::Eto.Drawing.Color> newValueOpt, IViewNode node) {
object target = node.Target;
if (newValueOpt.IsNone)
  {
  PropertyInfo property = target.GetType().GetProperty(Control.nlp.Property);
  object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
  if (customAttributes.Length > 0)
    {
    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
    }
  else
    {
    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
    }
  return null;
  }
else
  {
  ((global::Eto.Forms.IndirectBinding<global::Eto.Drawing.Color>)Control.nlp).SetValue(target, newValueOpt.Value);
  }
return null;
}
internal static readonly Control.dta jmy;
[DebuggerNonUserCode]
static dta() { Control.dta.jmy = new Control.dta(); }
internal dta() {}
}
[Serializable]
internal sealed class dtb : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<WidgetDiff, IViewNode, Microsoft.FSharp.Core.Unit>
{
/// <summary>
/// Forwards a diff to a child instead of writing a property. The child object is read from the
/// target through Control.nlr, the tree context maps it to its view node, and the diff is applied
/// there. This reads the same binding that the widget update further down writes, so the child must
/// already have been set.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(WidgetDiff diff, IViewNode node) {
object childNode = ((global::Eto.Forms.IndirectBinding<object>)(Control.nlr)).GetValue(node.Target);
FSharpFunc<object, IViewNode> getViewNode = node.TreeContext.GetViewNode;
getViewNode.Invoke(childNode).ApplyDiff(ref diff);
return null;
}
internal static readonly Control.dtb jmz;
[DebuggerNonUserCode]
static dtb() { Control.dtb.jmz = new Control.dtb(); }
internal dtb() {}
}
[Serializable]
internal sealed class dtc<TOldValue> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<TOldValue, FSharpValueOption<Fabulous.Widget>, IViewNode, Microsoft.FSharp.Core.Unit>
{
/// <summary>
/// Builds a fresh child view for the new widget and stores it on the target through Control.nlr. An
/// absent widget resets that property and returns early.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(TOldValue oldValue, FSharpValueOption<Fabulous.Widget> newValueOpt, IViewNode node) {
object componentViewNode;
PropertyInfo property;
object[] customAttributes;
if (newValueOpt.IsNone)
  {
  object container = node.Target;
  property = container.GetType().GetProperty(Control.nlr.Property);
  customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
  if (customAttributes.Length > 0)
    {
    property.SetValue(container, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
    }
  else
    {
    property.SetValue(container, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
    }
  return null;
  }
else
  {
  Fabulous.Widget newViewElement = newValueOpt.Value;
  // The widget's Key selects its definition from the global store.
  WidgetDefinition definition = WidgetDefinitionStore.@get(newViewElement.Key);
  // CreateView receives the widget, the node's tree context and the current node in the third
  // slot, and returns a pair of view node and view object.
  ValueTuple<IViewNode, object> tuple = definition.CreateView.Invoke(new Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(newViewElement, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
  // Only the view object (Item2) is kept and written to the property.
  componentViewNode = tuple.Item2;
  }
object target = node.Target;
// Execution only gets here with a created view, because the absent case already returned. A null
// view object is handled like a removal and resets the property.
if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(componentViewNode, null))
  {
  property = target.GetType().GetProperty(Control.nlr.Property);
  customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
  if (customAttributes.Length > 0)
    {
    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
    }
  else
    {
    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
    }
  return null;
  }
else
  {
  ((global::Eto.Forms.IndirectBinding<object>)Control.nlr).SetValue(target, componentViewNode);
  }
return null;
}
internal static readonly Control.dtc<TOldValue> jna;
[DebuggerNonUserCode]
static dtc() { Control.dtc<TOldValue>.jna = new Control.dtc<TOldValue>(); }
internal dtc() {}
}
[Serializable]
internal sealed class dtd : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
{
/// <summary>
/// String.Equals(a, b) compares ordinally and treats two nulls as equal. As a result, "Ok" and "OK"
/// count as Different, and null against "" is also Different.
/// </summary>
public override ScalarAttributeComparison Invoke(string a, string b) {
if (global::System.String.Equals(a, b))
  return ScalarAttributeComparison.Identical;
return ScalarAttributeComparison.Different;
}
internal static readonly Control.dtd jnb;
[DebuggerNonUserCode]
static dtd() { Control.dtd.jnb = new Control.dtd(); }
internal dtd() {}
}
[Serializable]
internal sealed class dte : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Microsoft.FSharp.Core.Unit>
{
/// <summary>
/// Strings are applied unchanged through Control.nlv. An absent value resets the property, to null
/// when no DefaultValueAttribute is declared.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node) {
object target = node.Target;
if (newValueOpt.IsNone)
  {
  PropertyInfo property = target.GetType().GetProperty(Control.nlv.Property);
  object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
  if (customAttributes.Length > 0)
    {
    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
    }
  else
    {
    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
    }
  return null;
  }
else
  {
  ((global::Eto.Forms.IndirectBinding<string>)Control.nlv).SetValue(target, newValueOpt.Value);
  }
return null;
}
internal static readonly Control.dte jnc;
[DebuggerNonUserCode]
static dte() { Control.dte.jnc = new Control.dte(); }
internal dte() {}
}
[Serializable]
internal sealed class dtf : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Microsoft.FSharp.Core.Unit>
{
public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node) {
FSharpValueOption<int> valueOpt;
if (newValueOpt.IsSome)
  {
  ulong v = newValueOpt.Value;
  // In an unchecked context the cast keeps only the low 32 bits. For example, 5UL gives 5,
  // 4294967297UL gives 1, and values from 2147483648 to 4294967295 come out negative.
  valueOpt = FSharpValueOption<int>.NewValueSome((int)v);
  }
else
  {
  valueOpt = FSharpValueOption<int>.ValueNone;
  }

object target = node.Target;
if (valueOpt.IsNone)
  {
  PropertyInfo property = target.GetType().GetProperty(Control.nlx.Property);
  object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
  if (customAttributes.Length > 0)
    {
    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
    }
  else
    {
    // For an int property without a default attribute, this resets the value to 0.
    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
    }
  return null;
  }
else
  {
  ((global::Eto.Forms.IndirectBinding<int>)Control.nlx).SetValue(target, valueOpt.Value);
  }
return null;
}
internal static readonly Control.dtf jnd;
[DebuggerNonUserCode]
static dtf() { Control.dtf.jnd = new Control.dtf(); }
internal dtf() {}
}
[Serializable]
internal sealed class dtg : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Microsoft.FSharp.Core.Unit>
{
/// <summary>
/// Uses the same bool decoding as the first function (1 means true), applied through Control.nlz.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node) {
FSharpValueOption<bool> valueOpt;
if (newValueOpt.IsSome)
  {
  ulong v = newValueOpt.Value;
  valueOpt = FSharpValueOption<bool>.NewValueSome(v == 1UL);
  }
else
  {
  valueOpt = FSharpValueOption<bool>.ValueNone;
  }

object target = node.Target;
if (valueOpt.IsNone)
  {
  PropertyInfo property = target.GetType().GetProperty(Control.nlz.Property);
  object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
  if (customAttributes.Length > 0)
    {
    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
    }
  else
    {
    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
    }
  return null;
  }
else
  {
  ((global::Eto.Forms.IndirectBinding<bool>)Control.nlz).SetValue(target, valueOpt.Value);
  }
return null;
}
internal static readonly Control.dtg jne;
[DebuggerNonUserCode]
static dtg() { Control.dtg.jne = new Control.dtg(); }
internal dtg() {}
}
[Serializable]
internal sealed class dth : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
{
/// <summary>
/// Returns Different for every pair, even two references to the same function. This means a
/// SizeChanged handler is never reported as unchanged.
/// </summary>
public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> a, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> b) {
    return ScalarAttributeComparison.Different;
}
internal static readonly Control.dth jnf;
[DebuggerNonUserCode]
static dth() { Control.dth.jnf = new Control.dth(); }
internal dth() {}
}
[Serializable]
internal sealed class dti : Microsoft.FSharp.Core.FSharpFunc<EventHandler<EventArgs>, Microsoft.FSharp.Core.Unit>
{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
public global::Eto.Forms.Control eventTarget;
[DebuggerNonUserCode]
internal dti(global::Eto.Forms.Control eventTarget) {
this.eventTarget = eventTarget;
}
/// <summary>
/// Subscribes the given delegate to SizeChanged on the control captured at construction. It serves
/// as the add half when the F# event is built below.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(EventHandler<EventArgs> eventDelegate) {
this.eventTarget.SizeChanged += eventDelegate;
return null;
}
}
[Serializable]
internal sealed class dtj : Microsoft.FSharp.Core.FSharpFunc<EventHandler<EventArgs>, Microsoft.FSharp.Core.Unit>
{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
public global::Eto.Forms.Control eventTarget;
[DebuggerNonUserCode]
internal dtj(global::Eto.Forms.Control eventTarget) {
this.eventTarget = eventTarget;
}
/// <summary>
/// Is the remove half. Eto drops the subscription only for the same delegate instance that was
/// added earlier.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(EventHandler<EventArgs> eventDelegate) {
this.eventTarget.SizeChanged -= eventDelegate;
return null;
}
}
/// <summary>
/// Holds a curried F# callback and exposes it with the (sender, args) shape that an EventHandler
/// needs.
/// </summary>
[Serializable]
internal sealed class dtk
{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
public FSharpFunc<object, FSharpFunc<EventArgs, Microsoft.FSharp.Core.Unit>> callback;

public dtk(FSharpFunc<object, FSharpFunc<EventArgs, Microsoft.FSharp.Core.Unit>> callback)
  {
  this.callback = callback;
  }

internal void Invoke(object delegateArg0, EventArgs delegateArg1) {
// InvokeFast applies both arguments in one call instead of first building the partially applied
// function.
FSharpFunc<object, EventArgs>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, delegateArg0, delegateArg1);
}
}
[Serializable]
internal sealed class dtl : Microsoft.FSharp.Core.FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Microsoft.FSharp.Core.Unit>>, EventHandler<EventArgs>>
{
/// <summary>
/// Turns an F# callback into an EventHandler by wrapping it in the adapter above. It is passed to
/// CreateEvent as the delegate converter.
/// </summary>
public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Microsoft.FSharp.Core.Unit>> callback) {
return new EventHandler<EventArgs>(new Control.dtk(callback).Invoke);
}
internal static readonly Control.dtl jng;
[DebuggerNonUserCode]
static dtl() { Control.dtl.jng = new Control.dtl(); }
internal dtl() {}
}
/// <summary>
/// Is created for each subscription and pairs the node with the user function that turns a control
/// and event args into a message.
/// </summary>
[Serializable]
internal sealed class dtm
{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
public IViewNode node;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
public FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn;

public dtm(IViewNode node, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn)
  {
  this.node = node;
  this.fn = fn;
  }

/// <summary>
/// On each raise, the message is computed from the node's current target (cast to Control) and the
/// event args, then dispatched through the node. The control comes from the node, not from sender.
/// </summary>
internal void Invoke(object sender, EventArgs args) {
Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Control, EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Control)this.node.Target, args));
}
}
[Serializable]
internal sealed class dtn : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>>, IViewNode, Microsoft.FSharp.Core.Unit>
{
/// <summary>
/// Replaces the SizeChanged subscription with a new user function. Order matters: the handler
/// stored under "SizeChanged" is removed first, otherwise the old and new handlers would both fire
/// and each resize would dispatch two messages.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node) {
object target = node.Target;
global::Eto.Forms.Control element = (global::Eto.Forms.Control)target;
// Builds an F# event over the control's SizeChanged from the add and remove closures, so
// subscriptions go through IDelegateEvent.
Microsoft.FSharp.Control.IEvent<EventHandler<EventArgs>, EventArgs> sizeChangedEvent = global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Control.dti(element), new Control.dtj(element), Control.dtl.jng);
// Looks up the delegate stored by the previous update. On a first update nothing is stored, and
// the removal step is skipped.
FSharpValueOption<EventHandler<EventArgs>> valueOpt = node.TryGetHandler<EventHandler<EventArgs>>("SizeChanged");
if (valueOpt.IsSome)
  {
  EventHandler<EventArgs> handler = valueOpt.Value;
  ((Microsoft.FSharp.Control.IDelegateEvent<EventHandler<EventArgs>>)sizeChangedEvent).RemoveHandler(handler);
  }
if (newValueOpt.IsNone)
  {
  // An absent function only clears the stored handler, so the node keeps no SizeChanged
  // subscription.
  node.SetHandler<object>("SizeChanged", FSharpValueOption<object>.ValueNone);
  }
else
  {
  FSharpFunc<global::Eto.Forms.Control, FSharpFunc<EventArgs, object>> fn = newValueOpt.Value;
  // Wrapping creates a new delegate on every update. It must be stored on the node so that the
  // next update can remove exactly this instance.
  EventHandler<EventArgs> wrappedFn = new EventHandler<EventArgs>(new Control.dtm(node, fn).Invoke);
  node.SetHandler<EventHandler<EventArgs>>("SizeChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(wrappedFn));
  ((Microsoft.FSharp.Control.IDelegateEvent<EventHandler<EventArgs>>)sizeChangedEvent).AddHandler(wrappedFn);
  }
return null;
}
internal static readonly Control.dtn jnh;
[DebuggerNonUserCode]
static dtn() { Control.dtn.jnh = new Control.dtn(); }
internal dtn() {}
}
[Serializable]
internal sealed class dto : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.Control, FSharpFunc<KeyEventArgs, object>>, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<KeyEventArgs, object>>, ScalarAttributeComparison>
{
/// <summary>
/// Like the SizeChanged comparer, this reports every pair of KeyDown functions as Different.
/// </summary>
public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.Control, FSharpFunc<KeyEventArgs, object>> a, FSharpFunc<global::Eto.Forms.Control, FSharpFunc<KeyEventArgs, object>> b) {
    return ScalarAttributeComparison.Different;
}
internal static readonly Control.dto jni;
[DebuggerNonUserCode]
static dto() { Control.dto.jni = new Control.dto(); }
internal dto() {}
}
[Serializable]
internal sealed class dtp : Microsoft.FSharp.Core.FSharpFunc<EventHandler<KeyEventArgs>, Microsoft.FSharp.Core.Unit>
{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
public global::Eto.Forms.Control eventTarget;
[DebuggerNonUserCode]
internal dtp(global::Eto.Forms.Control eventTarget) {
this.eventTarget = eventTarget;
}
/// <summary>
/// Subscribes a delegate to KeyDown on the control captured at construction.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(EventHandler<KeyEventArgs> eventDelegate) {
this.eventTarget.KeyDown += eventDelegate;
return null;
}
}
[Serializable]
internal sealed class dtq : Microsoft.FSharp.Core.FSharpFunc<EventHandler<KeyEventArgs>, Microsoft.FSharp.Core.Unit>
{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
public global::Eto.Forms.Control eventTarget;
[DebuggerNonUserCode]
internal dtq(global::Eto.Forms.Control eventTarget) {
this.eventTarget = eventTarget;
}
/// <summary>
/// Unsubscribes from KeyDown. Eto removes it only when given the same delegate instance that was
/// added.
/// </summary>
public override Microsoft.FSharp.Core.Unit Invoke(EventHandler<KeyEventArgs> eventDelegate) {
this.eventTarget.KeyDown -= eventDelegate;
return null;
}
}
}

}
