/*
 * Checks how the options and the auto-start box are restored at start. Installed fakes an earlier
 * install so the form opens on its main page. Restart zeroes the option fields so a second
 * ProgramRun in this process starts as a new process would, which leaves the saved settings file
 * as the only source of the values. The EFIS test also links the Panel and Simulator helpers.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	public class OptionsTests
	{
		public OptionsTests()
		{
			ProgramRun.Clean();
		}

		// An earlier install, so that the program starts on its main page.
		private static void Installed()
		{
			string community = Path.Combine(ProgramRun.Home, "sim", "Community");
			Directory.CreateDirectory(Path.Combine(community, "dorviVan_WASM_V2.0.7"));
			Directory.CreateDirectory(Path.Combine(ProgramRun.Home, "dorviVan"));
			File.WriteAllText(Path.Combine(ProgramRun.Home, "dorviVan", "path.txt"), community);
		}

		// A new process starts with the options at 0.
		private static void Restart()
		{
			// These are set through reflection as nonpublic static fields, each one back to 0.
			foreach (string name in new[] { "fcuOption", "efisOption", "baroSide", "autoStart" })
				typeof(Module1).GetField(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, 0);
		}

		[Fact]
		public void Without_a_settings_file_the_first_options_are_chosen()
		{
			Installed();
			using (var run = new ProgramRun())
			{
				Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { Module1.fcuOption, Module1.efisOption, Module1.baroSide, Module1.autoStart });
				Assert.True(run.Get<RadioButton>("Default").Checked);
				Assert.False(run.Get<CheckBox>("checkBox1").Checked);
				// efisAttached is set by hand with no panel connected; the EFIS tab handler then
				// checks efis_both, which is the default when no settings file exists.
				Module1.efisAttached = 1;
				run.Handler("EFIS_tab_Click");
				Assert.True(run.Get<RadioButton>("efis_both").Checked);
			}
		}

		[Fact]
		public void A_chosen_FCU_option_is_checked_again_after_a_restart()
		{
			Installed();
			using (var run = new ProgramRun())
				run.Ui(() => run.Get<RadioButton>("FD").PerformClick());
			Restart();
			using (var run = new ProgramRun())
			{
				Assert.Equal(1, Module1.fcuOption);
				Assert.True(run.Get<RadioButton>("FD").Checked);
				Assert.False(run.Get<RadioButton>("Default").Checked);
			}
		}

		[Fact]
		public void The_captain_side_is_the_side_the_sync_steps()
		{
			Installed();
			using (var panel = new Panel())
			using (var sim = new Simulator())
			{
				sim.Set(new { efisAircraft = 5, leftBaro = 1010, rightBaro = 1010 });
				using (var run = new ProgramRun())
				{
					panel.Send("EFIS=1");
					ProgramRun.Wait(() => Module1.efisAttached == 1 && Module1.simLink == 1);
					run.Handler("EFIS_tab_Click");
					Assert.True(run.Ui(() => new[] { "efis_def", "efis_alt", "efis_both", "efis_capt", "efis_fo" }.All(n => run.Get<RadioButton>(n).Visible)));
					run.Ui(() => run.Get<RadioButton>("efis_capt").PerformClick());
					Assert.Equal(1, Module1.baroSide);
					Assert.Contains("atb=1", File.ReadAllLines(Path.Combine(ProgramRun.Home, "dorviVan", "settings.txt")));
					// The panel's 1013 is 3 above the simulator's 1010, and exactly three
					// identical events are expected.
					panel.Send("KNOB=101 BARO=1013");
					ProgramRun.Wait(() => sim.Events().Length >= 3);
					// The pause lets any further event land, so the exact comparison would also
					// catch a fourth.
					System.Threading.Thread.Sleep(300);
					Assert.Equal(new[] { "820 0", "820 0", "820 0" }, sim.Events());
				}
			}
		}

		[Fact]
		public void Auto_start_goes_to_the_tray_only_while_ticked()
		{
			Installed();
			using (var run = new ProgramRun())
				run.Ui(() => run.Get<CheckBox>("checkBox1").Checked = true);
			Restart();
			using (var run = new ProgramRun("autostart"))
			{
				// Mono asks the window manager to minimize before the window is mapped, which it
				// ignores here; what goes to the tray is checked instead.
				ProgramRun.Wait(() => !run.Ui(() => run.Form.ShowInTaskbar));
				Assert.Contains("System Tray", ((NotifyIcon)run.Field("notifyIcon1")).BalloonTipText);
				Assert.True(run.Get<CheckBox>("checkBox1").Checked);
				run.Ui(() => run.Get<CheckBox>("checkBox1").Checked = false);
			}
			Restart();
			using (var run = new ProgramRun("autostart"))
				Assert.True(run.Closed());
			// An auto-start run with the box unticked closes itself; autoStarted is reset by hand
			// so that the plain run below stays open in Normal state.
			Module1.autoStarted = 0;
			using (var run = new ProgramRun())
			{
				Assert.False(run.Closed(1000));
				Assert.Equal(FormWindowState.Normal, run.Ui(() => run.Form.WindowState));
			}
		}
	}
}
