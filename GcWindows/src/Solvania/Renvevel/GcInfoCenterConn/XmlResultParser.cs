/*
 * Holds search results in a form XmlSerializer can read and write. Each ResultRecord carries a
 * category, a group, a title and a URL as public fields. ResultContainer collects the records as
 * repeated SearchResult elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    [Serializable]
    public struct ResultRecord
    {
        /// <summary>
        /// The ElementName values, not the field names, set the XML element names, so renaming a
        /// field keeps the format.
        /// </summary>
        [XmlElement(typeof(string), ElementName = "Category")]
        public string msCategory;

        [XmlElement(typeof(string), ElementName = "Group")]
        public string msGroup;

        [XmlElement(typeof(string), ElementName = "Title")]
        public string msTitle;

        [XmlElement(typeof(string), ElementName = "Url")]
        public string msUrl;

        public ResultRecord(string sCategory, string sGroup, string sTitle, string sUrl)
        {
            msCategory = sCategory;
            msGroup = sGroup;
            msTitle = sTitle;
            msUrl = sUrl;
        }
    }

    [Serializable]
    public class ResultContainer
    {
        /// <summary>
        /// Starts as an empty list, so a container with no SearchResult elements still has a usable
        /// list.
        /// </summary>
        [XmlElement(typeof(ResultRecord), ElementName = "SearchResult")]
        public List<ResultRecord> Results = new List<ResultRecord>();
    }
}
