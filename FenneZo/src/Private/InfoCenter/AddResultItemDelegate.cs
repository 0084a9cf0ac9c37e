/*
 * Declares a callback that receives a collection of result items to add.
 */
namespace Solvania.Private.InfoCenter
{
        internal delegate void AddResultItemDelegate(ResultItemCollection ric);
}
