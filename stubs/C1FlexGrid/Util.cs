// Stands in for ComponentOne C1FlexGrid's C1.Win.C1FlexGrid.Util.BaseControls namespace: the border
// style of the grid control.
namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>The border drawn around the grid.</summary>
    public enum BorderStyleEnum { FixedSingle, None }
}
