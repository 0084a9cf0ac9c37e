/*
 * Declares a collection of course results that callers fill with Add and read back one item at a
 * time through getNext. Each item is passed as an untyped object. Status and Description are plain
 * read-write properties.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IELearningCollection
    {
        [PrivateUseOnly]
        [DispId(1)]
        int Status { get; set; }
        
        [PrivateUseOnly]
        [DispId(2)]
        string Description { get; set; }
        
        [PrivateUseOnly]
        [DispId(3)]
        void Add(object pDispCourseResult);
        
        [PrivateUseOnly]
        [DispId(4)]
        object getNext();
    }
}
