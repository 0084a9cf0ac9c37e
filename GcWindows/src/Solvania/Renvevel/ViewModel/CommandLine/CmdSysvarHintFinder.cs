/*
 * Builds command and system-variable hints from an autocomplete finder and an autocorrect finder,
 * choosing between them by the AutoComplete and AutoCorrect settings. Both finders read this
 * finder's FinderCtx. FirstHintItem then picks the one item to show first from such a result.
 */
using System;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>
    /// 系统变量提示信息查找器
    /// </summary>
    internal class CmdSysvarHintFinder : HintFinder
    {
        private AutoCompleteHintFinder AutoCompleteFinder
        {
            get;
            set;
        }

        private AutoCorrectHintFinder AutoCorrectFinder
        {
            get;
            set;
        }

        public CmdSysvarHintFinder()
        {
            AutoCompleteFinder = new AutoCompleteHintFinder();
            AutoCorrectFinder = new AutoCorrectHintFinder();
        }

        /// <summary>
        /// The passed result is discarded. Autocorrect runs only when autocomplete finds nothing
        /// and AutoCorrect is on.
        /// </summary>
        private HintFinderResult DoAutoCompleteFilter(HintFinderResult hintResult)
        {
            hintResult = AutoCompleteFinder.Filter(FinderCtx);
            if (!hintResult.HasResult && CmdLineSettingsHelp.Instance.AutoCorrect)
            {
                hintResult = AutoCorrectFinder.Filter(FinderCtx);
            }
            return hintResult;
        }

        /// <summary>
        /// HintsResult is cleared before HasResult is read. An exact match becomes the only hint;
        /// otherwise a result without hints is replaced by the autocorrect finder's result.
        /// </summary>
        private HintFinderResult DoAutoCorrectFilter(HintFinderResult hintResult)
        {
            hintResult = AutoCompleteFinder.Filter(FinderCtx);
            hintResult.HintsResult.Clear();
            if (hintResult.ExactMatchHint == null)
            {
                if (!hintResult.HasResult)
                    hintResult = AutoCorrectFinder.Filter(FinderCtx);
            }
            else
            {
                hintResult.HintsResult.Add(hintResult.ExactMatchHint);
            }
            return hintResult;
        }

        public override HintFinderResult DoFilter()
        {
            HintFinderResult hintResult = HintFinderResult.EmptyResult(this);
            if (CmdLineSettingsHelp.Instance.AutoComplete)
            {
                hintResult = DoAutoCompleteFilter(hintResult);
            }
            else if (CmdLineSettingsHelp.Instance.AutoCorrect)
            {
                hintResult = DoAutoCorrectFilter(hintResult);
            }
            else
            {
                // With neither setting on, autocomplete still runs and the autocorrect step inside
                // it is skipped because the setting is off; only an exact match is kept as a hint.
                hintResult = DoAutoCompleteFilter(hintResult);
                hintResult.HintsResult.Clear();
                if (hintResult.ExactMatchHint != null)
                {
                    hintResult.HintsResult.Add(hintResult.ExactMatchHint);
                }
            }
            return hintResult;
        }

        /// <summary>
        /// Prefers the exact match; otherwise, with SeparateSysvar on, it takes the first item of
        /// type Command and keeps the first item when none is a command. For example, hints [sysvar
        /// A, command B] give B with SeparateSysvar on and A with it off.
        /// </summary>
        internal static CmdSysvarHintItem FirstHintItem(HintFinderResult hr)
        {
            if (hr == null || !hr.HasResult)
                return null;

            //优先处理为精确匹配项
            CmdSysvarHintItem item = hr.ExactMatchHint as CmdSysvarHintItem;
            if (item != null)
                return item;

            item = hr.HintsResult[0] as CmdSysvarHintItem;

            //未设置按提示类型分类显示，直接返回第1项
            if (CmdLineSettingsHelp.Instance.SeparateSysvar == false)
                return item;

            //按照命令|系统变量格式查找
            foreach (HintItem hintitem in hr.HintsResult)
            {
                if (hintitem == null)
                    continue;

                //命令类型
                if (hintitem.Type == HintCategoryType.Command)
                {
                    item = hintitem as CmdSysvarHintItem;
                    break;
                }
            }

            return item;
        }
    }
}
