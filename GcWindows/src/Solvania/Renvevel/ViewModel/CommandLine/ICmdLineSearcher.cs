/*
 * Source of command line hints: its key and name, a common match string, the name-value pairs it
 * offers, and a factory that turns one pair into an IHintItem.
 */
using System.Collections.Generic;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    public interface ICmdLineSearcher
    {
        string GetSearcherKey();

        string GetSearcherName();

        string GetCommonMatchString();

        IEnumerable<NameValuePair> GetNameValueCollection();

        IHintItem CreateHintItem(string name, object value);
    }
}
