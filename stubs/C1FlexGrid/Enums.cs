// Stands in for the enumerations of ComponentOne C1FlexGrid (namespace C1.Win.C1FlexGrid) that the
// program's grids use. Only the members the program names, plus the value a property starts with.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Whether columns can be dragged. The stand-in drags nothing.</summary>
    public enum AllowDraggingEnum { None }

    /// <summary>How cells merge: not at all, equal neighbours in rows with Row.AllowMerging, or only MergedRanges.</summary>
    public enum AllowMergingEnum { None, Free, RestrictAll, Custom }

    /// <summary>Whether columns and rows can be resized with the mouse. The stand-in resizes nothing.</summary>
    public enum AllowResizingEnum { None }

    /// <summary>Whether a click on a column header sorts by that column.</summary>
    public enum AllowSortingEnum { SingleColumn, None }

    /// <summary>Which grid lines a style draws.</summary>
    public enum BorderDirEnum { Both }

    /// <summary>The check box state of a cell; None means the cell shows no check box.</summary>
    public enum CheckEnum { None, Checked, Unchecked }

    /// <summary>What Clear removes: cell content (data, images, check boxes) or content and cell styles.</summary>
    [Flags]
    public enum ClearFlags { Content = 1, All = 3 }

    /// <summary>Whether OwnerDrawCell is raised for every cell.</summary>
    public enum DrawModeEnum { Normal, OwnerDraw }

    /// <summary>Editor options; kept, with no effect.</summary>
    public enum EditFlags { None }

    /// <summary>Whether the current cell gets a focus rectangle.</summary>
    public enum FocusRectEnum { Light, None }

    /// <summary>When selected cells are painted with the Highlight style.</summary>
    public enum HighLightEnum { Always, WithFocus, Never }

    /// <summary>What HitTest found: a scrollable cell, or anything else.</summary>
    public enum HitTestTypeEnum { None, Cell }

    /// <summary>Where a cell image is drawn.</summary>
    public enum ImageAlignEnum { LeftCenter, Stretch }

    /// <summary>What Enter (KeyActionEnter) or Tab (KeyActionTab) does in the grid and its editor.</summary>
    public enum KeyActionEnum { None, MoveDown, MoveAcrossOut, Edit }

    /// <summary>Scrolling options; kept, with no effect.</summary>
    [Flags]
    public enum ScrollFlags { None = 0, DelayedScroll = 1, AlwaysVisible = 2 }

    /// <summary>What the mouse and keyboard select.</summary>
    public enum SelectionModeEnum { CellRange, Cell, Row, ListBox }

    /// <summary>When combo buttons show; kept, with no effect.</summary>
    public enum ShowButtonsEnum { WithFocus, Always }

    /// <summary>Whether a sort glyph shows; the stand-in draws none.</summary>
    public enum ShowSortPositionEnum { None }

    /// <summary>Sort direction for Sort and for AfterSort.</summary>
    [Flags]
    public enum SortFlags { None = 0, Ascending = 1, Descending = 2 }

    /// <summary>Cell text alignment. General puts numbers right and other text left.</summary>
    public enum TextAlignEnum { GeneralCenter, LeftCenter, CenterCenter, RightCenter, LeftBottom }

    /// <summary>Built-in named styles reached through Styles[CellStyleEnum].</summary>
    public enum CellStyleEnum { GrandTotal, Subtotal0, Subtotal1, Subtotal2, Subtotal3, Subtotal4, Subtotal5 }
}
