/*
 * Stand-in for the window manager's "active window" mark on an X display that has no window
 * manager (a bare xvfb). Mono's Form.ActiveForm reads the mark (_NET_ACTIVE_WINDOW on the root
 * window), which only a window manager sets; without one it is always null and dialogs that size
 * themselves from the active form fail. Install, on the UI thread, marks the newest visible form
 * active whenever the application goes idle, as a window manager would; with a window manager
 * running, or on another platform, it does nothing.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Stubs.WindowManager
{
	public static class ActiveWindow
	{
		[ThreadStatic] private static bool t_Installed;

		public static void Install()
		{
			if (t_Installed || Display() == IntPtr.Zero || XGetSelectionOwner(Display(), XInternAtom(Display(), "WM_S0", false)) != IntPtr.Zero) return;
			t_Installed = true;
			Application.Idle += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
				if (top != null) Mark(top);
			};
		}

		/// <summary>Marks the form as the display's active window.</summary>
		public static void Mark(Form form)
		{
			IntPtr display = Display();
			if (display == IntPtr.Zero || Form.ActiveForm == form) return;
			IntPtr window = form.Handle;
			// XA_WINDOW = 33, one 32-bit item, PropModeReplace = 0
			XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (IntPtr)33, 32, 0, ref window, 1);
		}

		/// <summary>Mono's connection to the X display; zero when WinForms does not run on X.</summary>
		private static IntPtr Display()
		{
			Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
			FieldInfo display = x11 != null ? x11.GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic) : null;
			return display != null ? (IntPtr)display.GetValue(null) : IntPtr.Zero;
		}

		[DllImport("libX11")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
		[DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
		[DllImport("libX11")] private static extern IntPtr XGetSelectionOwner(IntPtr display, IntPtr selection);
		[DllImport("libX11")] private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int count);
	}
}
