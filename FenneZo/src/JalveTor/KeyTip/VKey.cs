/*
 * The Windows virtual-key codes the key tip handling looks at (the wParam of key messages).
 */
namespace Solvania.JalveTor.KeyTip
{
    internal enum VKey
    {
        VK_NONE = 0x00,
        VK_TAB = 0x09,
        VK_MENU = 0x12,
        VK_LWIN = 0x5B,
        VK_RWIN = 0x5C,
        F1 = 0x70,
        VK_F10 = 0x79,
        /// <summary>F10, which shows the key tips as Alt does.</summary>
        VK_LY = VK_F10
    }
}
