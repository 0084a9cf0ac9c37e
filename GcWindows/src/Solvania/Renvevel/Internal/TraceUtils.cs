/*
 * Declares static members that return a TraceSheet array, take a userId string, or return a bool.
 * Each of them, and the constructor, throws Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using System;
using System.Windows.Interop;
using Solvania.Renvevel.Windows;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
    public class TraceUtils
    {
        public TraceUtils() 
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static TraceSheet[] TraceSheets()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The bool result here, the highLight parameter and the result of isImportedMarkupPresent
        /// are marshalled as one byte under UnmanagedType.U1 when crossing into native code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ToggleSheetVisibility(string userId)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void HighlightSheet(string userId,
        [MarshalAs(UnmanagedType.U1)] bool highLight)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool isImportedMarkupPresent()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
