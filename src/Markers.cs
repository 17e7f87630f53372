/*
 * Empty interfaces used only as type arguments of widget builders; their inheritance decides,
 * through C# generic constraints, which builder can fill which slot. A marker without a base, such
 * as IFont or IGridColumn, fits only slots typed with that same marker.
 */
namespace Fabulous.Eto
{
    // Marker interfaces: the kind of widget a builder makes, following Eto's own class tree, so that
    // a child builder fits any slot constrained to one of its ancestors.
    public interface IApplication { }
    /// <summary>
    /// Root of the control branch: a slot constrained to IControl, like Form's content, accepts any
    /// builder whose marker derives from it.
    /// </summary>
    public interface IControl { }
    public interface ICursor { }
    public interface IContextMenu { }
    public interface IMenuBar { }
    public interface IFont { }
    public interface IFontFamily { }
    public interface IFontTypeface { }
    public interface ICell { }
    /// <summary>
    /// Both cell kinds derive from ICell, so either fits a slot typed ICell but not one typed
    /// IControl.
    /// </summary>
    public interface ICustomCell : ICell { }
    public interface IImageTextCell : ICell { }
    public interface IGridColumn { }
    public interface IDataObject { }
    public interface IFormattedText { }
    public interface IGraphics { }
    public interface IIndexedBitmap { }
    public interface INotification { }
    public interface IPrintSettings { }
    public interface IUITimer { }
    public interface ISegmentedItem { }
    public interface IDynamicTable : IControl { }
    public interface IDynamicGroup : IDynamicTable { }
    public interface IDynamicScrollable : IDynamicTable { }
    public interface IDynamicControl : IControl { }

    public interface IButton : IControl { }
    public interface ICheckBox : IControl { }
    public interface ILinkButton : IControl { }
    public interface IRichTextArea : IControl { }
    public interface IListControl : IControl { }
    public interface IDropDown : IListControl { }
    public interface IListBox : IListControl { }
    public interface IDateTimePicker : IControl { }
    public interface IProgressBar : IControl { }
    public interface ICollectionEditor : IControl { }
    public interface ISegmentedButton : IControl { }
    public interface ITableLayout : IControl { }

    public interface IPanel : IControl { }
    /// <summary>
    /// IForm reaches IControl through IPanel, so a Form builder satisfies the content : IControl
    /// constraint of Form itself.
    /// </summary>
    public interface IForm : IPanel { }
    public interface IExpander : IPanel { }
    public interface IGroupBox : IPanel { }
    public interface ITabPage : IPanel { }
    public interface IThemedCollectionEditor : IPanel { }
    public interface IThemedPropertyGrid : IPanel { }
    public interface IVideoView : IPanel { }
    public interface IDynamicLayout : IPanel { }
    public interface ICheckBoxList : IPanel { }
    /// <summary>
    /// Two levels below IPanel: it fits ICheckBoxList, IPanel and IControl slots.
    /// </summary>
    public interface IEnumCheckBoxList1 : ICheckBoxList { }
    public interface IEnumRadioButtonList1 : IPanel { }
}
