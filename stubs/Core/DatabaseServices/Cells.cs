// Stand-in for the host's table cells: a cell's alignment and lock states, and a range of cells as
// the table editor's data item holds it. The stand-in's drawings hold no tables, so no range is made.
using System;

namespace Solvania.Renvevel.DatabaseServices
{
    public enum CellAlignment
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 3,
        MiddleLeft = 4,
        MiddleCenter = 5,
        MiddleRight = 6,
        BottomLeft = 7,
        BottomCenter = 8,
        BottomRight = 9,
    }

    [Flags]
    public enum CellStates
    {
        None = 0,
    }

    public enum TableCellType
    {
        MultipleContentCell,
    }

    public sealed class Cell
    {
        public TableCellType CellType { get; }
    }

    public sealed class CellRange
    {
        private CellRange()
        {
        }

        public bool IsSingleCell { get; }

        public bool? IsContentEditable { get; }

        public bool? IsMerged { get; }

        public Cell TopLeft { get; }
    }
}
