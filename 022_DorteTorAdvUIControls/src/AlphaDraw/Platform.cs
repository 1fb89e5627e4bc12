using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

#if DORTETOR
namespace DorteTor.AdvUIControls.AlphaDraw {
#else
namespace AdvUIControls.AlphaDraw {
#endif
internal static class Platform {
	// SetWindowPos flags and window-style values (as in 042's copy of Platform).
	private enum SWP : uint { NOSIZE = 0x0001, NOMOVE = 0x0002, NOZORDER = 0x0004, NOACTIVATE = 0x0010 }
	private enum GWL { EXSTYLE = -20 }
	private enum WS_EX : uint { TOPMOST = 0x00000008 }
	/// <summary>
	/// Special insert-after values for SetWindowPos that move a window into or out of the topmost
	/// band.
	/// </summary>
	private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
	private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
	private static string m_AppPath = string.Empty;

	[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
	private static extern bool SetWindowPos(
		IntPtr hWnd,
		IntPtr hWndInsertAfter,
		int X,
		int Y,
		int cx,
		int cy,
		uint uFlags
	);

	[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
	private static extern uint GetWindowLong(IntPtr hWnd, int nIndex);


	internal static bool SetBounds(IntPtr hWnd, Rectangle r) {
		// NOZORDER keeps the current stacking order, so the zero insert-after handle is ignored.
		return SetWindowPos(hWnd, IntPtr.Zero, r.X, r.Y, r.Width, r.Height, 
				(uint)(SWP.NOACTIVATE | SWP.NOZORDER));
	}

	internal static bool GetTopMost(IntPtr hWnd) {
		uint style = GetWindowLong(hWnd, (int)GWL.EXSTYLE);
		// True only when the TOPMOST bit is set in the extended style.
		return (style&(uint)WS_EX.TOPMOST)==(uint)WS_EX.TOPMOST;
	}

	internal static bool SetTopMost(IntPtr hWnd, bool topMost) {
		// NOSIZE and NOMOVE make the zero position and size arguments ignored, so only the z-order
		// changes.
		return SetWindowPos(hWnd, topMost ? HWND_TOPMOST : HWND_NOTOPMOST, 
			0, 0, 0, 0, (uint)(SWP.NOACTIVATE | SWP.NOSIZE | SWP.NOMOVE));
	}

	[DllImport("coredll.dll")]
	internal static extern IntPtr CreateFile(string FileName, uint DesiredAccess, uint ShareMode,
	  uint SecurityAttributes, uint CreationDisposition, uint FlagsAndAttributes, int hTemplateFile);

	[DllImport("coredll.dll")]
	internal unsafe static extern bool ReadFile(IntPtr hFile, void* pBuffer, int NumberOfBytesToRead, 
		int* pNumberOfBytesRead, int Overlapped);

	[DllImport("coredll.dll")]
	internal extern static bool CloseHandle(IntPtr hObject);

    public static string GetAppPath()
    {
        // The directory is looked up on the first call and reused afterwards.
        if (string.Empty.Equals(m_AppPath))
        {
            Assembly ass = Assembly.GetExecutingAssembly();
            m_AppPath = System.IO.Path.GetDirectoryName(new Uri(ass.GetName().CodeBase).LocalPath);
        }
        return m_AppPath;
    }

    public static string GetRuntimePathForFile(string fileName)
    {
        return System.IO.Path.Combine(GetAppPath(), fileName);
    }
}

/// <summary>
/// Owns a block of unmanaged memory and frees it with FreeHGlobal on Dispose or finalization.
/// </summary>
internal class UnmanagedByteArray: IDisposable 
{
    private IntPtr m_ByteArray = IntPtr.Zero;
    private int m_nLength = 0;
    private bool m_bDisposed = false;

    public UnmanagedByteArray(byte[] managedByteArray) 
    {
        // A null array throws here, before any memory is allocated.
        m_nLength = managedByteArray.Length;
        m_ByteArray = Marshal.AllocHGlobal(m_nLength);
        Marshal.Copy(managedByteArray ,0, m_ByteArray, m_nLength);
        m_bDisposed = false;
    }

    public UnmanagedByteArray(IntPtr ptrToUnmanagedByteArray, int lengthOfUnmanagedByteArray) 
    {
        // Ownership passes to this object: Dispose frees the pointer with FreeHGlobal, so it must
        // come from AllocHGlobal.
        m_ByteArray = ptrToUnmanagedByteArray;
        m_nLength = lengthOfUnmanagedByteArray;
        m_bDisposed = false;
    }

    public UnmanagedByteArray(int length) 
    {
        // The new block is not filled from any managed data.
        m_ByteArray = Marshal.AllocHGlobal(length);
        m_nLength = length;
        m_bDisposed = false;
    }

    public void Dispose() 
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public virtual void Dispose(bool bDisposing) 
    {
        // Guarded so the block is freed only once, whether through Dispose or the finalizer.
        if (m_bDisposed==false) 
        {
            Marshal.FreeHGlobal(m_ByteArray);
            m_ByteArray = IntPtr.Zero;
            m_bDisposed = true;
        }
    }

    ~UnmanagedByteArray() 
    {
        Dispose(false);
    }

    public IntPtr ByteArray 
    {
        get {
            return m_ByteArray;
        }
    }

    public int Length 
    {
        get {
            return m_nLength;
        }
    }
}
}
