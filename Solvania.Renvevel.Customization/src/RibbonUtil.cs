/*
 * Gathers static ribbon and ID helpers whose bodies each throw a System.Exception on every call,
 * whatever the arguments. None of them returns a value or assigns an out parameter. Callers have
 * to expect that exception, and because it is the base Exception type, only a catch for Exception
 * itself intercepts it.
 */
using System;

namespace Solvania.Renvevel.Customization
{
    public static class RibbonUtil
    {
        public static WSRibbonRoot ReadRibbonWorkspaceData(string sXml)
        {
            throw new Exception("NotImplementedYet");
        }

        public static string WriteRibbonWorkspaceData(WSRibbonRoot wsRibbonRoot)
        {
            throw new Exception("NotImplementedYet");
        }

        public static string FormatId(string sMenuGroupName, string sId)
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// The throw lets the method leave both out parameters unassigned, since the call never
        /// completes normally and the caller's variables receive nothing.
        /// </summary>
        public static void SplitId(string sQualifiedId, out string sMenuGroupName, out string sIdPart)
        {
            throw new Exception("NotImplementedYet");
        }

        public static string ExtractId(string sQualifiedId)
        {
            throw new Exception("NotImplementedYet");
        }

        public static string ExtractMenuGroupName(string sQualifiedId)
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// The throw comes before any argument is looked at, so null or empty input raises the same
        /// exception.
        /// </summary>
        public static bool HasMenuGroup(string sQualifiedId)
        {
            throw new Exception("NotImplementedYet");
        }

        public static bool IsEqual(AliasCollection aliases, AliasCollection aliases2)
        {
            throw new Exception("NotImplementedYet");
        }

        public static void IssueElementID(
            CustomizationSection cs, CustomizationElement parent,
            CustomizationElement child, string sID) 
        {
            throw new Exception("NotImplementedYet");
        }

        public static void IssueUIDFromCustomizationSection(CustomizationSection custSection,
            CustomizationElement item, string sPrefix)
        {
            throw new Exception("NotImplementedYet");
        }
    }
}
