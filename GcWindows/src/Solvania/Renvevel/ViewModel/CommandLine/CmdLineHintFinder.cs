/*
 * Gathers command-line suggestions through the composite base from a system-variable finder and a
 * content finder, added in that order. Suggestions are offered only while the DisplaySuggestHint
 * setting is on. Input that looks like a Lisp expression gets an empty result without either
 * finder being consulted.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>
    /// 命令行提示信息查找器
    /// </summary>
    internal class CmdLineHintFinder : CompositeHintFinder
    {
        public CmdLineHintFinder()
        {
            FinderList.Add(new CmdSysvarHintFinder());
            FinderList.Add(new CmdContentHintFinder());
        }

        protected override bool CheckValid()
        {
            if (CmdLineSettingsHelp.Instance.DisplaySuggestHint)
                return true;
            else
                return false;
        }

        public override HintFinderResult DoFilter()
        {
            if (IsLispCommandString(FinderCtx.InputText))
                return HintFinderResult.EmptyResult(this);

            return base.DoFilter();
        }

        private bool IsLispCommandString(string userInput)
        {
            if (userInput.IndexOfAny(new char[] { '(', ')', ' ', '"', '!' }) != -1)
                return true;

            return false;
        }
    }
}
