/*
 * Tests the serial link with the Panel helper, a python3 process whose link file reaches the
 * program through the COM3 variable. Send writes a line to the process, and lines the program
 * sends come back through the process output into Lines. LED states are compared with the form's
 * GREEN and RED label images. The checks cover reports setting Module1 fields, unplugging, and the
 * lines sent on closing and on reset.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	public class PanelTests
	{
		/// <summary>
		/// Closing with the port open sends exactly these lines in this order; SimulatorTests
		/// expects them after its own four.
		/// </summary>
		public static readonly string[] Shutdown = { "LCD=OFF", "AP1=OFF", "AP2=OFF", "LOC=OFF", "APPR=OFF", "EXPD=OFF", "AT=OFF", "RESET=FCU" };

		public PanelTests()
		{
			ProgramRun.Clean();
		}

		/// <summary>
		/// The image is compared by reference with the Image of the GREEN or RED label, so a match
		/// means the button was given that very object.
		/// </summary>
		private static object Led(ProgramRun run, string name)
		{
			return run.Ui(() => run.Get<Button>(name).BackgroundImage);
		}

		private static object Image(ProgramRun run, string label)
		{
			return ((Label)run.Field(label)).Image;
		}

		[Fact]
		public void Connects_shows_the_build_date_and_turns_red_while_the_panel_is_unplugged()
		{
			using (var run = new ProgramRun())
			{
				using (var panel = new Panel())
				{
					panel.Send("BUILD=2024-05-01 EFIS=1");
					ProgramRun.Wait(() => Led(run, "HardwareLED") == Image(run, "GREEN") && Led(run, "EFIS_LED") == Image(run, "GREEN"));
					Assert.Equal("FCU Firmware build date: 2024-05-01", run.Ui(() => run.Get<Label>("firmwareversion").Text));
					Assert.Equal(1, Module1.serialOpen);
				}
				ProgramRun.Wait(() => Led(run, "HardwareLED") == Image(run, "RED") && Led(run, "EFIS_LED") == Image(run, "RED"));
				Assert.Equal(0, Module1.serialOpen);
				using (var panel = new Panel())
					ProgramRun.Wait(() => Led(run, "HardwareLED") == Image(run, "GREEN"));
			}
		}

		[Fact]
		public void A_report_sets_the_panel_values_it_names_and_nothing_else()
		{
			using (var panel = new Panel())
			using (var run = new ProgramRun())
			{
				panel.Send("KNOB=3 HDG=120 SPD=250.5 ALT=12000 VS=-700 BARO=1013 ALTSTEP=10 STATUS=3");
				ProgramRun.Wait(() => Module1.panelStatus == 3);
				Assert.Equal(new float[] { 3, 120, 250.5f, 12000, -700, 1013, 10 }, new float[] { Module1.lastKnob, Module1.panelHeading, Module1.panelSpeed, Module1.panelAltitude, Module1.panelVerticalSpeed, Module1.panelBaro, Module1.altitudeStep });
				// None of these parts changes a value: 120, 250.5 and 12000 stay as set above.
				// STATUS=4 follows as a marker, so waiting for it shows this line was handled.
				panel.Send("HEADING=90 HDG=abc ALT SPD=");
				panel.Send("STATUS=4");
				ProgramRun.Wait(() => Module1.panelStatus == 4);
				Assert.Equal(120, Module1.panelHeading);
				Assert.Equal(250.5f, Module1.panelSpeed);
				Assert.Equal(12000, Module1.panelAltitude);
			}
		}

		[Theory]
		[InlineData("Close_Release")]
		[InlineData("quitToolStripMenuItem_Click")]
		public void Closing_sends_the_off_lines_then_the_reset_and_closes_the_port(string handler)
		{
			using (var panel = new Panel())
			using (var run = new ProgramRun())
			{
				ProgramRun.Wait(() => Module1.serialOpen == 1);
				run.Handler(handler, ProgramRun.Mouse(MouseButtons.Left));
				Assert.True(run.Closed());
				ProgramRun.Wait(() => panel.Lines().Length >= Shutdown.Length);
				Assert.Equal(Shutdown, panel.Lines());
				Assert.Equal(0, Module1.serialOpen);
				Assert.True(Module1.testPort() < 0);
			}
		}

		[Fact]
		public void With_no_panel_attached_the_window_just_closes()
		{
			using (var panel = new Panel())
			using (var run = new ProgramRun())
			{
				ProgramRun.Wait(() => Module1.serialOpen == 1);
				// Clearing serialOpen by hand makes the program treat the panel as absent, so
				// closing sends nothing.
				Module1.serialOpen = 0;
				run.Handler("Close_Release", ProgramRun.Mouse(MouseButtons.Left));
				Assert.True(run.Closed());
				System.Threading.Thread.Sleep(500);
				Assert.Empty(panel.Lines());
			}
		}

		[Fact]
		public void Reset_blanks_the_LEDs_resets_the_display_and_the_LEDs_come_back()
		{
			using (var panel = new Panel())
			using (var run = new ProgramRun())
			{
				ProgramRun.Wait(() => Led(run, "HardwareLED") == Image(run, "GREEN"));
				// The handler and the image reads share one UI call, so the blank images are read
				// before the LEDs are set again.
				object[] blank = run.Ui(() =>
				{
					run.Handler("RESET_DOWN", ProgramRun.Mouse(MouseButtons.Left));
					return new[] { run.Get<Button>("HardwareLED").BackgroundImage, run.Get<Button>("EFIS_LED").BackgroundImage, run.Get<Button>("AddonLED").BackgroundImage };
				});
				Assert.DoesNotContain(null, blank);
				Assert.DoesNotContain(Image(run, "GREEN"), blank);
				Assert.DoesNotContain(Image(run, "RED"), blank);
				ProgramRun.Wait(() => panel.Lines().Contains("RESET=DISPLAY"));
				ProgramRun.Wait(() => Led(run, "HardwareLED") == Image(run, "GREEN"), 1000);
			}
		}
	}
}
