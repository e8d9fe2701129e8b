using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		public StartTests()
		{
			ProgramRun.Clean();
		}

		[Fact]
		public void Window_opens_borderless_on_the_install_page()
		{
			using (var run = new ProgramRun())
			{
				Assert.Equal(FormBorderStyle.None, run.Form.FormBorderStyle);
				Assert.NotNull(run.Form.BackgroundImage);
				Assert.Equal("Version 2.3.9", run.Get<Label>("Versionnumber").Text);
				Assert.True(run.Ui(() => run.Get<Button>("Install").Visible && run.Get<TextBox>("Path").Visible));
				Assert.False(run.Ui(() => run.Get<Button>("FCU_tab").Visible));
			}
		}

		[Fact]
		public void Dragging_the_title_strip_keeps_the_grab_point_under_the_cursor()
		{
			using (var run = new ProgramRun())
			{
				run.Handler("dialog_DOWN", ProgramRun.Mouse(MouseButtons.Left, 100, 10));
				// The window manager places a new window on its own and may answer a move later:
				// the drag starts once the window is on the screen, and the test waits for the move.
				System.Threading.Thread.Sleep(1500);
				Point cursor = run.Ui(() =>
				{
					Point point = run.Form.PointToScreen(new Point(150, 30));
					run.Handler("dialog_MOVE", ProgramRun.Mouse(MouseButtons.Left, 150, 30));
					return point;
				});
				Point grabbed = new Point(cursor.X - 100, cursor.Y - 10);
				ProgramRun.Wait(() => run.Ui(() => run.Form.Location) == grabbed);
				run.Handler("dialog_UP", ProgramRun.Mouse(MouseButtons.Left, 150, 30));
				run.Handler("dialog_MOVE", ProgramRun.Mouse(MouseButtons.Left, 300, 300));
				System.Threading.Thread.Sleep(500);
				Assert.Equal(grabbed, run.Ui(() => run.Form.Location));
			}
		}

		[Fact]
		public void Minimize_goes_to_the_tray_a_left_click_comes_back_and_Quit_closes()
		{
			using (var run = new ProgramRun())
			{
				// Minimize is pressed on a window already on the screen: the window manager
				// ignores a minimize asked for before it has mapped the window.
				System.Threading.Thread.Sleep(1500);
				run.Handler("Minimize_Release", ProgramRun.Mouse(MouseButtons.Left));
				var tray = (NotifyIcon)run.Field("notifyIcon1");
				ProgramRun.Wait(() => run.Ui(() => run.Form.WindowState) == FormWindowState.Minimized);
				Assert.False(run.Ui(() => run.Form.ShowInTaskbar));
				Assert.Contains("System Tray", tray.BalloonTipText);
				run.Handler("noti_singleclick", ProgramRun.Mouse(MouseButtons.Right));
				Assert.Equal(FormWindowState.Minimized, run.Ui(() => run.Form.WindowState));
				run.Handler("noti_singleclick", ProgramRun.Mouse(MouseButtons.Left));
				ProgramRun.Wait(() => run.Ui(() => run.Form.WindowState) == FormWindowState.Normal);
				Assert.Equal(0, Module1.minimized);
				run.Ui(() => ((ToolStripMenuItem)run.Field("quitToolStripMenuItem")).PerformClick());
				Assert.True(run.Closed());
			}
		}
	}
}
