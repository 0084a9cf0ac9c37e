/*
 * Declares a response record that keeps two separate lists, categories and notifications. Each
 * list is filled by its own Add method and read by its own getNext method. EndDate and UPIValue
 * are plain strings and UserOnSubscription is a flag. All list items cross as untyped objects, so
 * the caller casts each one it reads back.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IERenewalResponse
    {
        [DispId(1)]
        [PrivateUseOnly]
        string EndDate { get; set; }
        
        [PrivateUseOnly]
        [DispId(2)]
        bool UserOnSubscription { get; set; }
        
        [PrivateUseOnly]
        [DispId(3)]
        void AddCategory(object pDispCategoryResult);
        
        [DispId(4)]
        [PrivateUseOnly]
        object getNextCategory();
        
        [PrivateUseOnly]
        [DispId(5)]
        void AddNotify(object pDispCategoryResult);
        
        [DispId(6)]
        [PrivateUseOnly]
        object getNextNotify();
        
        [PrivateUseOnly]
        [DispId(7)]
        string UPIValue { get; set; }
    }
}
