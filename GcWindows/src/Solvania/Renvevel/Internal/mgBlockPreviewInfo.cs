using System;

namespace Solvania.Renvevel.Internal
{
  /// <summary> block preview information for Block user maually filter insert block.
  /// </summary>
  public class mgBlockPreviewInfo
  {
    /// <summary> Constructs a mgBlockPreviewInfo.
    /// </summary> 
    public mgBlockPreviewInfo() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    public string getBlockPreviewInfoJsonStr() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Return if the block preview info is expired.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool isOutDated() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    public string fileName;
    public string blockName;
    public int width;
    public int height;
    public int bkColorRed;
    public int bkColorGreen;
    public int bkColorBlue;
    public bool bUseBlackForWhite;
    public bool bForTooltip;
    public Solvania.Renvevel.Internal.BlockDisplayItem displayItem;
    private System.DateTime m_createTime;
  }
}
