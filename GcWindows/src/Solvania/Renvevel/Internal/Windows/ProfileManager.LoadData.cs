namespace Solvania.Renvevel.Internal.Windows
{
  public partial class ProfileManager
  {
    /// <summary>
    /// The XML text kept under the node in the user's profile (the current profile, or the
    /// fixed one); null where the profile holds none.
    /// </summary>
    public static string LoadData(string sNodePath, string sWorkspaceName, bool bCurrentProfile)
    {
      return Module1.LoadProfileData(sNodePath, sWorkspaceName, bCurrentProfile);
    }
  }
}
