/*
 * Declares two late-bound COM interfaces for draft sheets and sheet windows, each exposing one
 * method. InterfaceType 2 means IDispatch, so calls go through Invoke using the DispId numbers.
 * Those numbers must match the server's ids, while the method names do not matter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SolidEdgeDraft
{
    [ComImport]
    [Guid("FFB20FA0-339B-11CE-956A-08003601DFE5")]
    [TypeIdentifier]
    [InterfaceType(2)]
    public interface Sheet
    {
        [DispId(222)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CopyEMFToClipboard();
    }

    [ComImport]
    [Guid("C7A308CB-428A-11CE-84A7-08003601C5F3")]
    [InterfaceType(2)]
    [TypeIdentifier]
    public interface SheetWindow
    {
        [DispId(16500)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Update();
    }
}
