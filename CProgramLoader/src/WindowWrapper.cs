/*
 * Wraps a raw window handle as IWin32Window, so Windows Forms dialogs can use a native window as
 * their owner.
 */
using System;

public class WindowWrapper:System.Windows.Forms.IWin32Window
{
	private IntPtr _hwnd;

	public WindowWrapper(IntPtr handle)
	{
		_hwnd=handle;
	}
    #region IWin32Window Members

    public virtual IntPtr Handle
    {
        get { return _hwnd; }
    }

    #endregion
}
