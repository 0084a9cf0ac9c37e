/*
 * The paragraph numbering choices of the in-place text editor's ribbon menu, passed as the
 * numbering command's parameter.
 */
using System;

namespace Solvania.Renvevel.Windows.Data
{
    [Flags]
    public enum IPEWPFPaletteToolUIUpdateFlags
    {
        DELETE = 0x1,
        NUMBERS = 0x2,
        LOWERCASE_LETTERS = 0x4,
        UPPERCASE_LETTERS = 0x8,
        BULLETS = 0x10,
        START_PT = 0x20,
        CONTINUOUS = 0x40,
        AUTO_NUM = 0x80,
        AUTO_LIST = 0x100,
    }
}
