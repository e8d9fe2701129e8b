/*
 * Drives the Module1 sync routines directly, one call at a time, and compares the simulator events
 * each call produces with the exact list expected. Each test instance opens a SimConnect handle
 * into Module1.hSimconnect and turns on brute-force and EFIS sync. Each test then sets the static
 * Module1 fields that choose the aircraft, the knob and the values to compare. Run empties the
 * simulator's log before every call, so each assertion sees only that call's events. Dispose
 * releases the simulator.
 */
using System;
using System.Linq;
using Xunit;

namespace Tests
{
	// The sync functions as a panel report calls them, checked by the events the stand-in logs.
	public unsafe class SyncRuleTests : IDisposable
	{
		/// <summary>
		/// Owns the log file that Run empties and reads back.
		/// </summary>
		private readonly Simulator sim = new Simulator();

		/// <summary>
		/// xUnit builds a new instance for every test, so this setup runs before each one. The
		/// Module1 fields are static, so a value one test sets stays visible to later tests in the
		/// same process unless something resets it.
		/// </summary>
		public SyncRuleTests()
		{
			ProgramRun.Clean();
			sim.Set(new { });
			void* handle = null;
			// SimConnect_Open writes the new handle through the pointer. A nonzero result fails
			// the test before any sync runs.
			Assert.Equal(0, Module1.SimConnect_Open(&handle, null, null, 0, null, 0));
			Module1.hSimconnect = handle;
			// Both flags start at 1, so the tests that clear one can show that it stops all
			// events.
			Module1.bruteForceEnabled = 1;
			Module1.efisSync = 1;
		}

		public void Dispose()
		{
			sim.Dispose();
		}

		private string[] Run(Action sync)
		{
			// Emptying the log first keeps events from setup and earlier calls out of the result.
			System.IO.File.WriteAllText(sim.Log, "");
			sync();
			return sim.Events();
		}

		private static string[] Times(int count, string ev)
		{
			// ConvertAll maps each null slot of a fresh array to ev, so a count of 0 gives an
			// empty array.
			return Array.ConvertAll(new string[count], _ => ev);
		}

		[Fact]
		public void FSL_steps_only_inside_ten_and_rounds_a_fraction_up()
		{
			Module1.lastKnob = 13;
			Module1.fslSpeed = 200;
			Module1.panelSpeed = 210;
			// A gap of exactly 10 (200 to 210) sends nothing, while 209 sends nine single steps.
			Assert.Empty(Run(Module1.FSL_brute_force));
			Module1.panelSpeed = 209;
			Assert.Equal(Times(9, "794 0"), Run(Module1.FSL_brute_force));
			Module1.lastKnob = 21;
			Module1.panelVerticalSpeed = -250;
			// -250 is expected as three steps, that is 2.5 hundreds rounded up.
			Assert.Equal(Times(3, "807 0"), Run(Module1.FSL_brute_force));
			// With fslVsHundreds set, -200 is compared with the reading -5 as -2 hundreds: three
			// steps, sent as a different event.
			Module1.fslVsHundreds = 1;
			Module1.fslVerticalSpeed = -5;
			Module1.panelVerticalSpeed = -200;
			Assert.Equal(Times(3, "806 0"), Run(Module1.FSL_brute_force));
			// Knob 90 sends nothing, and clearing bruteForceEnabled silences even a valid knob.
			Module1.lastKnob = 90;
			Assert.Empty(Run(Module1.FSL_brute_force));
			Module1.lastKnob = 21;
			Module1.bruteForceEnabled = 0;
			Assert.Empty(Run(Module1.FSL_brute_force));
		}

		[Fact]
		public void FSL_folds_the_heading_across_north()
		{
			Module1.lastKnob = 4;
			Module1.fslHeading = 358;
			Module1.panelHeading = 2;
			// 358 to 2 takes four steps across north rather than 356 back. The reverse direction
			// uses the other event.
			Assert.Equal(Times(4, "798 0"), Run(Module1.FSL_brute_force));
			Module1.fslHeading = 2;
			Module1.panelHeading = 358;
			Assert.Equal(Times(4, "799 0"), Run(Module1.FSL_brute_force));
		}

		[Fact]
		public void FSL_altitude_counts_hundreds_or_thousands_with_a_step_of_ten()
		{
			Module1.lastKnob = 17;
			Module1.fslAltitude = 11500;
			Module1.panelAltitude = 12000;
			// 500 feet is five hundreds. With altitudeStep 10 it becomes one step after rounding
			// up, and 11500 down to 2000 is 9.5 rounded up to ten.
			Assert.Equal(Times(5, "802 0"), Run(Module1.FSL_brute_force));
			Module1.altitudeStep = 10;
			Assert.Equal(Times(1, "802 0"), Run(Module1.FSL_brute_force));
			Module1.panelAltitude = 2000;
			Assert.Equal(Times(10, "803 0"), Run(Module1.FSL_brute_force));
		}

		[Fact]
		public void FSL_steps_the_barometer_of_the_chosen_side()
		{
			Module1.lastKnob = 101;
			Module1.panelBaro = 1013;
			Module1.leftBaro = 1011;
			Module1.rightBaro = 1015;
			// Before baroSide is set, both sides are brought to 1013 with two steps each. Side 1
			// then sends only the 820 pair, and side 2 only the 838 pair.
			Assert.Equal(new[] { "838 0", "838 0", "820 0", "820 0" }, Run(Module1.FSL_brute_force));
			Module1.baroSide = 1;
			Assert.Equal(Times(2, "820 0"), Run(Module1.FSL_brute_force));
			Module1.baroSide = 2;
			Assert.Equal(Times(2, "838 0"), Run(Module1.FSL_brute_force));
			Module1.efisSync = 0;
			Assert.Empty(Run(Module1.FSL_brute_force));
		}

		[Fact]
		public void FENIX_sends_the_difference_inside_twenty_and_flags_a_resync_outside()
		{
			Module1.lastKnob = 3;
			Module1.hdg_initial_brute = 1;
			Module1.fenixHeadingActive = 1;
			Module1.fenixHeading = 100;
			Module1.panelHeading = 119;
			// With argument 3, a 19-degree gap goes out as one event carrying 19.
			Assert.Equal(new[] { "425 19" }, Run(() => Module1.FENIX_brute_force(3)));
			Module1.panelHeading = 130;
			// 30 degrees is outside the window. Argument 1 only skips it; argument 3 also sets
			// hdgResyncNeeded.
			Assert.Empty(Run(() => Module1.FENIX_brute_force(1)));
			Assert.Equal(0, Module1.hdgResyncNeeded);
			Assert.Empty(Run(() => Module1.FENIX_brute_force(3)));
			Assert.Equal(1, Module1.hdgResyncNeeded);
			Module1.fenixHeadingActive = 0;
			Module1.panelHeading = 110;
			Assert.Empty(Run(() => Module1.FENIX_brute_force(3)));
		}

		[Fact]
		public void FENIX_altitude_window_follows_the_large_step_and_a_zero_panel_altitude_blocks()
		{
			Module1.lastKnob = 17;
			Module1.alt_initial_brute = 1;
			Module1.fenixAltitude = 10000;
			Module1.panelAltitude = 15000;
			Module1.altitudeStepLarge = 0;
			// With altitudeStepLarge off, a 5000-foot gap is out of range and flags a resync. With
			// it on, the same gap is sent as 50.
			Assert.Empty(Run(() => Module1.FENIX_brute_force(3)));
			Assert.Equal(1, Module1.altResyncNeeded);
			Module1.altitudeStepLarge = 1;
			Assert.Equal(new[] { "426 50" }, Run(() => Module1.FENIX_brute_force(1)));
			Module1.fenixAltitude = 0;
			Module1.panelAltitude = 0;
			Assert.Empty(Run(() => Module1.FENIX_brute_force(1)));
		}

		[Fact]
		public void FENIX_EFIS_compares_in_the_unit_the_addon_reports()
		{
			Module1.lastKnob = 101;
			Module1.baro_initial_brute = 1;
			Module1.fenixBaroInHg = 30f;
			Module1.fenixBaroHpa = 1013f;
			Module1.panelBaro = 3003;
			// In the default unit, 3003 is compared with 30.00 in hundredths, and the gap of 3 is
			// sent as two events. In hPa mode with side 1, one event carries 1015 minus 1013.
			Assert.Equal(new[] { "556 3", "491 3" }, Run(() => Module1.FENIX_brute_force_EFIS(1)));
			Module1.fenixBaroUnit = 1;
			Module1.panelBaro = 1015;
			Module1.baroSide = 1;
			Assert.Equal(new[] { "491 2" }, Run(() => Module1.FENIX_brute_force_EFIS(1)));
			Module1.panelBaro = 3003;
			Assert.Empty(Run(() => Module1.FENIX_brute_force_EFIS(3)));
			Assert.Equal(1, Module1.baroResyncNeeded);
		}

		[Fact]
		public void ND_sync_sends_one_event_for_aircraft_two_to_four_unless_blocked()
		{
			// Aircraft 2, 3 and 4 each map to one event and aircraft 5 gets none. ndSyncBlocked,
			// or an efisSync of 0, silences aircraft 4.
			Assert.Equal(new[] { "501 1" }, Run(() => Module1.ND_sync(2)));
			Assert.Equal(new[] { "500 1" }, Run(() => Module1.ND_sync(3)));
			Assert.Equal(new[] { "617 1" }, Run(() => Module1.ND_sync(4)));
			Assert.Empty(Run(() => Module1.ND_sync(5)));
			Module1.ndSyncBlocked = 1;
			Assert.Empty(Run(() => Module1.ND_sync(4)));
			Module1.ndSyncBlocked = 0;
			Module1.efisSync = 0;
			Assert.Empty(Run(() => Module1.ND_sync(4)));
		}

		[Fact]
		public void EFIS_both_aircraft_one_to_three_and_the_one_shot_toggles()
		{
			Module1.efisAircraft = 1;
			Assert.Equal(new[] { "527 0", "528 0" }, Run(Module1.EFIS_both));
			Module1.efisAircraft = 2;
			Module1.fbwResetFlag = 1;
			// fbwResetFlag gives aircraft 2 ten events. With fbwFlagC set instead, the batch ends
			// in a 702 event whose value the test fixes at 16213.
			Assert.Equal(new[] { "645 0", "646 0", "647 0", "644 0", "539 0", "538 0", "540 0", "537 0", "535 0", "536 0" }, Run(Module1.EFIS_both));
			Module1.fbwResetFlag = 0;
			Module1.fbwFlagC = 1;
			Module1.fbwLeftBaro = 29.92f;
			Module1.fbwRightBaro = 2000;
			Assert.Equal(new[] { "729 0", "730 0", "731 0", "733 0", "734 0", "735 0", "702 16213" }, Run(Module1.EFIS_both));
			Module1.efisAircraft = 3;
			Module1.leftToggleA = 1;
			string[] batch = { "557 0", "558 0", "559 0", "560 0", "561 0", "562 0", "563 0", "565 0", "564 0", "566 0" };
			// The extra 333 event comes on one call only. It returns after a call has seen
			// leftToggleA at 0.
			Assert.Equal(batch.Concat(new[] { "333 0" }), Run(Module1.EFIS_both));
			Assert.Equal(batch, Run(Module1.EFIS_both));
			Module1.leftToggleA = 0;
			Run(Module1.EFIS_both);
			Module1.leftToggleA = 1;
			Assert.Equal(batch.Concat(new[] { "333 0" }), Run(Module1.EFIS_both));
			Module1.efisSync = 0;
			Assert.Empty(Run(Module1.EFIS_both));
		}

		[Fact]
		public void EFIS_both_aircraft_four_and_five()
		{
			Module1.efisAircraft = 4;
			Module1.leftBaroSettingA = 1013;
			Module1.rightBaroMode = 3;
			Module1.panelBaro = 2992;
			Module1.rightSwitchA = 1;
			Module1.leftSwitchB = 1;
			Assert.Equal(new[] { "622 0", "444 16216", "419 0", "417 0" }, Run(Module1.EFIS_both));
			Module1.aircraftVariant = 6;
			// Setting aircraftVariant to 6 drops the 419 event for the same inputs.
			Assert.Equal(new[] { "622 0", "444 16216", "417 0" }, Run(Module1.EFIS_both));
			Module1.efisAircraft = 5;
			Module1.leftEfisB = 1;
			Module1.leftBaroStd = 1;
			Module1.leftBaro = 1013;
			Module1.rightModeC = 50;
			Module1.rightModeD = 60;
			// For aircraft 5, the STD and mode fields decide which events follow 849.
			Assert.Equal(new[] { "849 0", "839 0", "845 0" }, Run(Module1.EFIS_both));
			Module1.leftBaroStd = 0;
			Module1.rightBaroStd = 0;
			Module1.rightBaro = 1015;
			Module1.rightModeC = 0;
			Module1.rightModeD = 0;
			Assert.Equal(new[] { "849 0", "838 0", "838 0" }, Run(Module1.EFIS_both));
		}
	}
}
