/*
 * Provides a small borderless, topmost form with one button that lists this process's top-level
 * windows in a drop-down menu. From the menu the user can bring a window to front, minimize all of
 * them, or run a caller-supplied close action. The constructor stores the options, then sizes and
 * places the button at the bottom of the screen. It also subscribes to the keyboard and window
 * hook events of OpenWindowHandler and can show a HijackDesktopForm. The hook events feed the same
 * paths as the button: the key-press events open the menu or minimize all, minimized windows go
 * through MinimizeProcessWindow, and each shown window is checked against the suppress and close
 * title lists. Dispose removes the hook subscriptions and disposes the desktop form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solletra.Win.Forms;
using Solletra.Win.UserMessaging;

namespace Solletra.Win.LocalSystem.OpenWindows {

	public class OpenWindowsForm: SnFormBase {

		/// <summary>
		/// Gates the button click, hover, menu item clicks and both keyboard hook handlers; the
		/// minimize and shown hook handlers run regardless of its value.
		/// </summary>
		public bool UserActionsEnabled { get; set; }

		/// <summary>
		/// Set by WndProc on WM_QUERYENDSESSION; while true, OnClosing lets the form close instead
		/// of cancelling and running the close action. This code never sets it back to false.
		/// </summary>
		public bool SessionEnding { get; set; }

		static readonly Image _windowsExplorerImage = Properties.Resources.WindowsExplorer_16x16;
		/// <summary>
		/// The tool titles double as menu item texts, and ItemClicked matches on them to decide
		/// which executable to start.
		/// </summary>
		const string _windowsExplorerTitle = "Windows Explorer";
		static readonly string _windowsExplorerFilename = Path.Combine(Environment.GetEnvironmentVariable("windir"), "explorer.exe");
		const string _windowsExplorerArguments = @"/";

		static readonly Image _windowsTaskManagerImage = Properties.Resources.WindowsTaskManager_16x16;
		const string _windowsTaskManagerTitle = "Windows Task Manager";
		static readonly string _windowsTaskManagerFilename = Path.Combine(Environment.SystemDirectory, "taskmgr.exe");

		static readonly Image _debugViewImage = Properties.Resources.DebugView_16x16;
		const string _debugViewTitle = "DebugView";
		/// <summary>
		/// Paths under a Dlls folder next to the executing assembly; each tool's menu entry is
		/// added only if its file exists.
		/// </summary>
		static readonly string _debugViewFilename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Dlls", "DebugView", "dbgview.exe");

		static readonly Image _processExplorerImage = Properties.Resources.ProcessExplorer_16x16;
		const string _processExplorerTitle = "Process Explorer";
		static readonly string _processExplorerFilename = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Dlls", "Process Explorer", "procexp.exe");

		string _openWindowsText;
		Image _openWindowsImage;
		string _minimizeAllText;
		Image _minimizeAllImage;
		string _closeMainFormText;
		Image _closeMainFormImage;
		/// <summary>
		/// When null, no close item is added to the menu and OnClosing does not cancel closing.
		/// </summary>
		Action _closeMainFormAction;
		/// <summary>
		/// In this mode the button sits on the bottom edge, listed and minimized windows are
		/// hidden, and the suppress title list is applied.
		/// </summary>
		bool _noTaskbarMode = false;
		bool _hijackDesktop = false;
		Color? _hijackDesktopBackColor = null;
		string _hijackDesktopWallpaperFilePath = null;
		string[] _suppressWindowsByTitle = null;
		string[] _closeWindowsByTitle = null;
		HijackDesktopForm _hijackDesktopForm = null;
		/// <summary>
		/// Menu placement for Show: the location stays Point.Empty, the direction is set to
		/// AboveLeft in the constructor, and the maximum size is applied only when it has a value.
		/// </summary>
		Point _openWindowsContextMenuStripLocation = Point.Empty;
		ToolStripDropDownDirection _openWindowsContextMenuStripDirection = ToolStripDropDownDirection.Default;
		Size? _openWindowsContextMenuStripMaxSize = null;
		/// <summary>
		/// Title of a tool just started from the menu; the next title check that sees this exact
		/// title lets that window through once and clears the field.
		/// </summary>
		string _suppressOrCloseAllowOnce = null;

		public OpenWindowsForm(
			string openWindowsText, Image openWindowsImage,
			string minimizeAllText, Image minimizeAllImage,
			string closeMainFormText, Image closeMainFormImage, Action closeMainFormAction,
			bool noTaskbarMode = false, bool hijackDesktop = false, Color? hijackDesktopBackColor = default(Color?), string hijackDesktopWallpaperFilePath = null, string[] suppressWindowsByTitle = null, string[] closeWindowsByTitle = null) {
			Owner = null;
			_openWindowsText = openWindowsText;
			_openWindowsImage = openWindowsImage;
			_minimizeAllText = minimizeAllText;
			_minimizeAllImage = minimizeAllImage;
			_closeMainFormText = closeMainFormText;
			_closeMainFormImage = closeMainFormImage;
			_closeMainFormAction = closeMainFormAction;
			_noTaskbarMode = noTaskbarMode;
			_hijackDesktop = hijackDesktop;
			_hijackDesktopBackColor = hijackDesktopBackColor;
			_hijackDesktopWallpaperFilePath = hijackDesktopWallpaperFilePath;
			_suppressWindowsByTitle = suppressWindowsByTitle;
			_closeWindowsByTitle = closeWindowsByTitle;
			UserActionsEnabled = true;
			SessionEnding = false;
			// A null or empty text leaves the designer defaults on the form and the button.
			if (!string.IsNullOrEmpty(_openWindowsText)) {
				Text = _openWindowsText;
				_openWindowsButton.Text = _openWindowsText;
			}
			_openWindowsButton.Image = _openWindowsImage;
			_openWindowsButton.Size = _openWindowsButton.CalcBestSize();
			Rectangle primaryBounds = Screen.FromControl(this).Bounds;
			// The button is at least as tall as the gap between the screen bounds and its working
			// area, e.g. bounds 1080 and working area 1040 give a height of at least 40.
			_openWindowsButton.Height = Math.Max(_openWindowsButton.Height, primaryBounds.Height - Screen.GetWorkingArea(this).Height);
			if (_noTaskbarMode) {
				// With a 1080 screen and a 40 button, the top is 1080 - 40 = 1040, flush with the
				// bottom edge.
				Bounds = new Rectangle(primaryBounds.X, primaryBounds.Y + primaryBounds.Height - _openWindowsButton.Height, _openWindowsButton.Width, _openWindowsButton.Height);
			} else {
				// Same example gives 1080 - 80 = 1000, one button height above the bottom edge.
				Bounds = new Rectangle(primaryBounds.X, primaryBounds.Y + primaryBounds.Height - 2 * _openWindowsButton.Height, _openWindowsButton.Width, _openWindowsButton.Height);
			}
			// Resets the form to exactly the button size, overriding the designer ClientSize.
			Size = _openWindowsButton.Size;
			_openWindowsContextMenuStripDirection = ToolStripDropDownDirection.AboveLeft;
			EnableHooks();
			// Runs after Text is set above, because the desktop form's title is built from Text.
			HijackDesktop();
		}

		protected override void WndProc(ref Message m) {
			const int WM_QUERYENDSESSION = 0x11;
			switch (m.Msg) {
			case WM_QUERYENDSESSION:
				// Flagged before base processing so that a close arriving during the session end
				// is not cancelled by OnClosing.
				SessionEnding = true;
				break;
			}
			base.WndProc(ref m);
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// Checks windows that already exist; windows shown later are checked through the shown
			// hook.
			SuppressOrCloseWindowsByTitle();
		}

		/// <summary>
		/// When a close action is supplied, closing this form is cancelled and the action runs
		/// instead, unless the session is ending, so the button stays up until the caller decides otherwise.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing(e);
			if (_closeMainFormAction != null && !SessionEnding) {
				_closeMainFormAction();
				e.Cancel = true;
			}
		}

		void _openWindowsButton_Click(object sender, EventArgs e) {
			if (UserActionsEnabled) {
				ShowOpenWindowsMenu();
			}
		}

		/// <summary>
		/// Hovering opens the menu; ShowOpenWindowsMenu does nothing while the menu is visible, so
		/// repeated enter events do not rebuild it.
		/// </summary>
		void _openWindowsButton_MouseEnter(object sender, EventArgs e) {
			if (UserActionsEnabled) {
				ShowOpenWindowsMenu();
			}
		}

		void _openWindowsContextMenuStrip_MouseLeave(object sender, EventArgs e) {
			// Leaving the menu hides it without the focus test that the timer path uses.
			HideOpenWindowsMenu(forced: true);
		}

		void _hideOpenWindowsContextMenuStripTimer_Tick(object sender, EventArgs e) {
			// Ticks every 250 ms while the menu is shown; this path hides only when the menu has
			// lost focus.
			HideOpenWindowsMenu();
		}

		void _openWindowsContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			if (UserActionsEnabled) {
				try {
					// Items with a window handle in Tag are this process's windows; every other
					// item is identified by its text. Exceptions are written to the trace and not
					// rethrown.
					if (e.ClickedItem.Tag != null) {
						OpenWindowHandler.BringWindowToFront((IntPtr)e.ClickedItem.Tag);
					} else {
						if (e.ClickedItem.Text == _closeMainFormText && _closeMainFormAction != null) {
							_closeMainFormAction();
						} else if (e.ClickedItem.Text == _minimizeAllText) {
							MinimizeAllProcessWindows();
						} else if (e.ClickedItem.Text == _windowsExplorerTitle) {
							if (File.Exists(_windowsExplorerFilename)) {
								// Set before starting the process so that, when the new window
								// appears, the shown hook lets its title through once.
								_suppressOrCloseAllowOnce = _windowsExplorerTitle;
								Process.Start(_windowsExplorerFilename, _windowsExplorerArguments);
							}
						} else if (e.ClickedItem.Text == _windowsTaskManagerTitle) {
							if (File.Exists(_windowsTaskManagerFilename)) {
								_suppressOrCloseAllowOnce = _windowsTaskManagerTitle;
								Process.Start(_windowsTaskManagerFilename);
							}
						} else if (e.ClickedItem.Text == _debugViewTitle) {
							if (File.Exists(_debugViewFilename)) {
								_suppressOrCloseAllowOnce = _debugViewTitle;
								Process.Start(_debugViewFilename);
							}
						} else if (e.ClickedItem.Text == _processExplorerTitle) {
							if (File.Exists(_processExplorerFilename)) {
								_suppressOrCloseAllowOnce = _processExplorerTitle;
								Process.Start(_processExplorerFilename);
							}
						}
					}
				} catch (Exception ex) {
					SnTrace.WriteLine(ex);
				}
			}
		}

		void OpenWindowsHandler_KeyboardHookKeyPressWinOrApps() {
			if (UserActionsEnabled) {
				ShowOpenWindowsMenu();
			}
		}

		void OpenWindowsHandler_KeyboardHookKeyPressWinAndDOrM() {
			if (UserActionsEnabled) {
				MinimizeAllProcessWindows();
			}
		}

		void OpenWindowsHandler_MinimizeHookMinimized(IntPtr hWnd) {
			// Every minimized window reaches here; MinimizeProcessWindow ignores windows of other
			// processes and this class's own windows.
			MinimizeProcessWindow(hWnd);
		}

		void OpenWindowsHandler_MinimizeHookShown(IntPtr hWnd) {
			SuppressOrCloseWindowByTitle(hWnd);
		}

		void EnableHooks() {
			// Each hook is enabled before its events are subscribed; DisableHooks removes the
			// subscriptions again and must run before the form goes away.
			OpenWindowHandler.KeyboardHookEnable();
			OpenWindowHandler.KeyboardHookKeyPressWinOrApps += OpenWindowsHandler_KeyboardHookKeyPressWinOrApps;
			OpenWindowHandler.KeyboardHookKeyPressWinAndDOrM += OpenWindowsHandler_KeyboardHookKeyPressWinAndDOrM;
			OpenWindowHandler.WindowsHookEnable();
			OpenWindowHandler.WindowsHookMinimized += OpenWindowsHandler_MinimizeHookMinimized;
			OpenWindowHandler.WindowsHookShown += OpenWindowsHandler_MinimizeHookShown;
		}

		void DisableHooks() {
			OpenWindowHandler.KeyboardHookKeyPressWinAndDOrM -= OpenWindowsHandler_KeyboardHookKeyPressWinAndDOrM;
			OpenWindowHandler.KeyboardHookKeyPressWinOrApps -= OpenWindowsHandler_KeyboardHookKeyPressWinOrApps;
			OpenWindowHandler.KeyboardHookDisable();
			OpenWindowHandler.WindowsHookMinimized -= OpenWindowsHandler_MinimizeHookMinimized;
			OpenWindowHandler.WindowsHookShown -= OpenWindowsHandler_MinimizeHookShown;
			OpenWindowHandler.WindowsHookDisable();
		}

		void HijackDesktop() {
			// The null check means only one desktop form is ever created per instance.
			if (_hijackDesktop && _hijackDesktopForm == null) {
				_hijackDesktopForm = new HijackDesktopForm(Text + " - Wallpaper", _hijackDesktopBackColor, _hijackDesktopWallpaperFilePath);
				_hijackDesktopForm.Show();
			}
		}

		void ShowOpenWindowsMenu() {
			// The menu is rebuilt on every opening: this process's windows with their handle in
			// Tag, a separator, the tools when Ctrl+Alt+Shift is held, then minimize all and the
			// optional close item.
			if (!_openWindowsContextMenuStrip.Visible) {
				_openWindowsContextMenuStrip.Items.Clear();
				foreach (KeyValuePair<IntPtr, string> hWndTitlePair in OpenWindowHandler.GetWindows(false)) {
					IntPtr hWnd = hWndTitlePair.Key;
					if (OpenWindowHandler.BelongsWindowToCurrentProcess(hWnd) && !OneOfClassHandles(hWnd)) {
						if (_noTaskbarMode) {
							OpenWindowHandler.HideMinimizedWindow(hWnd);
						}
						string windowTitle = hWndTitlePair.Value;
						Image windowIcon = OpenWindowHandler.GetSmallWindowIcon(hWnd);
						ToolStripMenuItem processWindowMenu = new ToolStripMenuItem(windowTitle, windowIcon);
						processWindowMenu.Tag = hWnd;
						_openWindowsContextMenuStrip.Items.Add(processWindowMenu);
					} else {
						// Windows of other processes get the title check; with Ctrl+Alt+Shift held
						// they are also listed, but without a Tag, so clicking one only goes
						// through the text matching.
						SuppressOrCloseWindowByTitle(hWnd);
						if (SnWin.KeyCombos.IsCtrlAltShiftPressed) {
							string windowTitle = hWndTitlePair.Value;
							Image windowIcon = OpenWindowHandler.GetSmallWindowIcon(hWnd);
							ToolStripMenuItem processWindowMenu = new ToolStripMenuItem(windowTitle, windowIcon);
							_openWindowsContextMenuStrip.Items.Add(processWindowMenu);
						}
					}
				}
				ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
				_openWindowsContextMenuStrip.Items.Add(toolStripSeparator1);
				if (SnWin.KeyCombos.IsCtrlAltShiftPressed) {
					bool toolStripSeparator2SeparatorAdded = false;
					if (File.Exists(_windowsExplorerFilename)) {
						ToolStripMenuItem explorerMenu = new ToolStripMenuItem(_windowsExplorerTitle, _windowsExplorerImage);
						_openWindowsContextMenuStrip.Items.Add(explorerMenu);
						toolStripSeparator2SeparatorAdded = true;
					}
					if (File.Exists(_windowsTaskManagerFilename)) {
						ToolStripMenuItem taskMgrMenu = new ToolStripMenuItem(_windowsTaskManagerTitle, _windowsTaskManagerImage);
						_openWindowsContextMenuStrip.Items.Add(taskMgrMenu);
						toolStripSeparator2SeparatorAdded = true;
					}
					if (File.Exists(_debugViewFilename)) {
						ToolStripMenuItem debugViewMenu = new ToolStripMenuItem(_debugViewTitle, _debugViewImage);
						_openWindowsContextMenuStrip.Items.Add(debugViewMenu);
						toolStripSeparator2SeparatorAdded = true;
					}
					if (File.Exists(_processExplorerFilename)) {
						ToolStripMenuItem processExplorerMenu = new ToolStripMenuItem(_processExplorerTitle, _processExplorerImage);
						_openWindowsContextMenuStrip.Items.Add(processExplorerMenu);
						toolStripSeparator2SeparatorAdded = true;
					}
					// The second separator is added only when at least one tool file exists.
					if (toolStripSeparator2SeparatorAdded) {
						ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
						_openWindowsContextMenuStrip.Items.Add(toolStripSeparator2);
					}
				}
				ToolStripMenuItem minimizeAllWindowsMenu = new ToolStripMenuItem(_minimizeAllText, _minimizeAllImage);
				_openWindowsContextMenuStrip.Items.Add(minimizeAllWindowsMenu);
				if (_closeMainFormAction != null) {
					ToolStripMenuItem closeMainFormMenu = new ToolStripMenuItem(_closeMainFormText, _closeMainFormImage);
					_openWindowsContextMenuStrip.Items.Add(closeMainFormMenu);
				}
				if (_openWindowsContextMenuStripMaxSize.HasValue) {
					_openWindowsContextMenuStrip.MaximumSize = _openWindowsContextMenuStripMaxSize.Value;
				}
				_openWindowsContextMenuStrip.TopLevel = true;
				_openWindowsContextMenuStrip.Show(_openWindowsButton, _openWindowsContextMenuStripLocation, _openWindowsContextMenuStripDirection);
				// Focus and a selected first item let the menu be driven by keyboard; the timer
				// then watches for loss of focus.
				_openWindowsContextMenuStrip.Focus();
				if (_openWindowsContextMenuStrip.Items.Count > 0) {
					_openWindowsContextMenuStrip.Items[0].Select();
				}
				_hideOpenWindowsContextMenuStripTimer.Start();
			}
		}

		void HideOpenWindowsMenu(bool forced = false) {
			// A non-forced hide needs the menu visible with neither it nor any of its children
			// focused; the timer is stopped together with the hide.
			if (forced || (_openWindowsContextMenuStrip.Visible && !_openWindowsContextMenuStrip.Focused && !_openWindowsContextMenuStrip.ContainsFocus)) {
				_openWindowsContextMenuStrip.Hide();
				_hideOpenWindowsContextMenuStripTimer.Stop();
			}
		}

		void MinimizeAllProcessWindows() {
			foreach (KeyValuePair<IntPtr, string> hWndTitlePair in OpenWindowHandler.GetWindows(false)) {
				MinimizeProcessWindow(hWndTitlePair.Key);
			}
		}

		void MinimizeProcessWindow(IntPtr hWnd) {
			// Only this process's windows, excluding this form, its menu and the desktop form; in
			// no-taskbar mode the window is hidden before it is minimized.
			if (OpenWindowHandler.BelongsWindowToCurrentProcess(hWnd) && !OneOfClassHandles(hWnd)) {
				if (_noTaskbarMode) {
					OpenWindowHandler.HideWindow(hWnd);
				}
				OpenWindowHandler.MinimizeWindow(hWnd);
			}
		}

		void SuppressOrCloseWindowsByTitle() {
			foreach (KeyValuePair<IntPtr, string> hWndTitlePair in OpenWindowHandler.GetWindows(false)) {
				SuppressOrCloseWindowByTitle(hWndTitlePair.Key);
			}
		}

		void SuppressOrCloseWindowByTitle(IntPtr hWnd) {
			if (!OneOfClassHandles(hWnd)) {
				string windowTitle = OpenWindowHandler.GetWindowText(hWnd);
				// Titles are compared exactly and case-sensitively, both here and by Contains
				// against the lists.
				bool allowOnce = _suppressOrCloseAllowOnce == windowTitle;
				if (_noTaskbarMode && _suppressWindowsByTitle != null && _suppressWindowsByTitle.Length > 0 && !string.IsNullOrEmpty(windowTitle) && _suppressWindowsByTitle.Contains(windowTitle)) {
					// An allowed title is let through once, by both the suppress and the close
					// check.
					if (!allowOnce) {
						SnTrace.WriteLine("SuppressOrCloseWindowByTitle(...) - Suppress - \"" + windowTitle + "\"");
						OpenWindowHandler.HideWindow(hWnd);
					} else {
						_suppressOrCloseAllowOnce = null;
					}
				}
				// Unlike suppression, closing by title applies whether or not no-taskbar mode is
				// on, and the user is shown a message owned by this form.
				if (_closeWindowsByTitle != null && _closeWindowsByTitle.Length > 0 && !string.IsNullOrEmpty(windowTitle) && _closeWindowsByTitle.Contains(windowTitle)) {
					if (!allowOnce) {
						SnTrace.WriteLine("SuppressOrCloseWindowByTitle(...) - Close - \"" + windowTitle + "\"");
						OpenWindowHandler.CloseWindow(hWnd);
						SnMessageBox.OpenWindowsFormApplicationDisabled(this, windowTitle);
					} else {
						_suppressOrCloseAllowOnce = null;
					}
				}
			}
		}

		bool OneOfClassHandles(IntPtr hWnd) {
			// These three handles are excluded from listing, minimizing and the title checks.
			return Handle == hWnd || _openWindowsContextMenuStrip.Handle == hWnd || (_hijackDesktopForm != null && _hijackDesktopForm.Handle == hWnd);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Hook subscriptions are removed first so no hook event reaches a form being
				// disposed.
				DisableHooks();
				if (_hijackDesktopForm != null) {
					_hijackDesktopForm.Dispose();
					_hijackDesktopForm = null;
				}
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region "Windows Form Designer generated code"

		IContainer components;
		DevExpress.XtraEditors.SimpleButton _openWindowsButton;
		ContextMenuStrip _openWindowsContextMenuStrip;
		Timer _hideOpenWindowsContextMenuStripTimer;
		/// <summary>
		/// The button text and size set here are replaced in the constructor; the timer interval
		/// works out to 0.25 × 1000 = 250 ms.
		/// </summary>
		protected override void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this._openWindowsButton = new DevExpress.XtraEditors.SimpleButton();
			this._openWindowsContextMenuStrip = new ContextMenuStrip(components);
			_hideOpenWindowsContextMenuStripTimer = new Timer(components);
			this.SuspendLayout();
			//
			//_openWindowsButton
			//
			this._openWindowsButton.Appearance.BackColor = System.Drawing.Color.Gold;
			this._openWindowsButton.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this._openWindowsButton.Appearance.Options.UseBackColor = true;
			this._openWindowsButton.Appearance.Options.UseFont = true;
			this._openWindowsButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			_openWindowsButton.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this._openWindowsButton.Location = new System.Drawing.Point(0, 0);
			this._openWindowsButton.Name = "_openWindowsButton";
			this._openWindowsButton.Size = new System.Drawing.Size(96, 20);
			this._openWindowsButton.TabIndex = 0;
			this._openWindowsButton.Text = "Select Window";
			this._openWindowsButton.Click += new System.EventHandler(this._openWindowsButton_Click);
			this._openWindowsButton.MouseEnter += new System.EventHandler(this._openWindowsButton_MouseEnter);
			//
			//_openWindowsContextMenuStrip
			//
			_openWindowsContextMenuStrip.Name = "_openWindowsContextMenuStrip";
			_openWindowsContextMenuStrip.Size = new System.Drawing.Size(61, 4);
			_openWindowsContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(_openWindowsContextMenuStrip_ItemClicked);
			_openWindowsContextMenuStrip.MouseLeave += new EventHandler(_openWindowsContextMenuStrip_MouseLeave);
			//
			//_hideOpenWindowsContextMenuStripTimer
			//
			_hideOpenWindowsContextMenuStripTimer.Interval = (int)(0.25 * 1000);
			_hideOpenWindowsContextMenuStripTimer.Tick += new EventHandler(_hideOpenWindowsContextMenuStripTimer_Tick);
			//
			//OpenWindowsForm
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(104, 25);
			this.Controls.Add(this._openWindowsButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenWindowsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Open Windows";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}

}
