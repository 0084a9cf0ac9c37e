/*
 * Declares a course entry that holds name, identifier and description text, plus a list of module
 * results built with Add and walked with getNext. Items cross as object, so callers must cast each
 * returned value before reading its fields.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IELearningCourse
    {
        [DispId(1)]
        [PrivateUseOnly]
        string CourseName { get; set; }
        
        [DispId(2)]
        [PrivateUseOnly]
        string Id { get; set; }
        
        [DispId(3)]
        [PrivateUseOnly]
        string Description { get; set; }
        
        [DispId(4)]
        [PrivateUseOnly]
        void Add(object pDispModuleResult);
        
        [DispId(5)]
        [PrivateUseOnly]
        object getNext();
    }
}
