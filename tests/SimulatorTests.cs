/*
 * Joins the panel and simulator helpers: Linked writes the values, starts the program and waits
 * until Module1 shows both links up. The tests then send panel reports and compare the simulator's
 * event log, or the panel's received lines, with exact lists.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	public class SimulatorTests
	{
		public SimulatorTests()
		{
			ProgramRun.Clean();
		}

		// Starts the program with both stand-ins and waits until both links are up.
		private static ProgramRun Linked(Panel panel, Simulator sim, object values)
		{
			sim.Set(values);
			var run = new ProgramRun();
			ProgramRun.Wait(() => Module1.serialOpen == 1 && Module1.simLink == 1);
			return run;
		}

		[Fact]
		public void The_addon_data_turns_the_LED_green_and_sets_the_simulator_values()
		{
			using (var sim = new Simulator())
			{
				// Values not given are written as 0, so the later Set with only efisAircraft also
				// resets fenixSpeed.
				sim.Set(new { efisAircraft = 5, fenixSpeed = 212.5, leftBaro = 1013, rightModeE = 45, rightToggleB = 1 });
				using (var run = new ProgramRun())
				{
					ProgramRun.Wait(() => run.Ui(() => run.Get<Button>("AddonLED").BackgroundImage) == ((Label)run.Field("GREEN")).Image);
					Assert.Equal(new object[] { 5, 212.5f, 1013, 45, 1 }, new object[] { Module1.efisAircraft, Module1.fenixSpeed, Module1.leftBaro, Module1.rightModeE, Module1.rightToggleB });
					sim.Set(new { efisAircraft = 4 });
					ProgramRun.Wait(() => Module1.efisAircraft == 4 && Module1.fenixSpeed == 0);
					// Deleting the values file early turns the LED red; the second Dispose at the
					// end of the using block deletes a missing file, which File.Delete allows.
					sim.Dispose();
					ProgramRun.Wait(() => run.Ui(() => run.Get<Button>("AddonLED").BackgroundImage) == ((Label)run.Field("RED")).Image);
				}
			}
		}

		[Theory]
		[InlineData(5, "798 0,798 0,798 0,798 0,798 0")]
		[InlineData(4, "425 5")]
		public void A_heading_report_moves_the_simulator_heading(int aircraft, string events)
		{
			using (var panel = new Panel())
			using (var sim = new Simulator())
			using (Linked(panel, sim, new { efisAircraft = aircraft, fslHeading = 115, fenixHeading = 115, fenixHeadingActive = 1 }))
			{
				panel.Send("KNOB=3 HDG=120 STATUS=1");
				ProgramRun.Wait(() => sim.Events().Length >= events.Split(',').Length);
				// The pause lets any extra event land before the exact comparison.
				System.Threading.Thread.Sleep(300);
				Assert.Equal(events.Split(','), sim.Events());
			}
		}

		[Fact]
		public void Barometers_apart_on_both_sides_are_brought_together()
		{
			using (var panel = new Panel())
			using (var sim = new Simulator())
			using (Linked(panel, sim, new { efisAircraft = 5, leftBaro = 1010, rightBaro = 1013 }))
			{
				panel.Send("EFIS=1 KNOB=0");
				ProgramRun.Wait(() => sim.Events().Length >= 3);
				System.Threading.Thread.Sleep(300);
				Assert.Equal(new[] { "838 0", "838 0", "838 0" }, sim.Events());
			}
		}

		[Fact]
		public void A_speed_too_far_off_is_resynced_to_the_panel_instead_of_sent()
		{
			using (var panel = new Panel())
			using (var sim = new Simulator())
			using (Linked(panel, sim, new { efisAircraft = 4, fenixSpeed = 200, fenixSpeedActive = 1 }))
			{
				// The panel has 250 and the simulator 200: SPD=200 goes back to the panel, and no
				// event starting with 424 is logged.
				panel.Send("KNOB=13 SPD=250 STATUS=3");
				ProgramRun.Wait(() => panel.Lines().Contains("SPD=200"));
				Assert.DoesNotContain(sim.Events(), e => e.StartsWith("424 "));
				Assert.Equal(0, Module1.spdResyncNeeded);
			}
		}

		[Fact]
		public void The_simulator_quitting_turns_the_sync_off_and_closes_the_window()
		{
			using (var panel = new Panel())
			using (var sim = new Simulator())
			using (var run = Linked(panel, sim, new { efisAircraft = 5 }))
			{
				sim.Set(new { efisAircraft = 5 }, quit: true);
				Assert.True(run.Closed());
				// Twelve lines: the four DISABLE lines, then the eight in Shutdown.
				ProgramRun.Wait(() => panel.Lines().Length >= 12);
				Assert.Equal(new[] { "HDG=DISABLE", "SPD=DISABLE", "ALT=DISABLE", "VS=DISABLE" }.Concat(PanelTests.Shutdown), panel.Lines());
			}
		}
	}
}
