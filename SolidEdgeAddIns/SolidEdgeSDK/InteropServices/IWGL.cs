/*
 * Declares a COM interface that exposes WGL calls for creating, binding and deleting OpenGL
 * rendering contexts, building font bitmap lists and swapping buffers on a device context.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace SolidEdgeSDK.InteropServices
{
	/// <summary>
	/// Calls bind to vtable slots in declaration order, so members must not be reordered.
	/// </summary>
	[ComImport, 
	Guid("0002D282-0000-0000-C000-000000000046"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWGL
    {
        IntPtr			wglCreateContext( IntPtr hdc );
        Int32			wglDeleteContext( IntPtr hglrc );
        IntPtr			wglGetCurrentContext();
        IntPtr			wglGetCurrentDC();
        Int32			wglMakeCurrent( IntPtr hdc,  IntPtr hglrc );
        Int32			wglUseFontBitmapsA( IntPtr hDC,   UInt32 first,   UInt32 count,   UInt32 listbase );
        Int32			wglUseFontBitmapsW( IntPtr hDC,   UInt32 first,   UInt32 count,   UInt32 listbase );
        Int32			SwapBuffers( IntPtr hdc );
	}
}
