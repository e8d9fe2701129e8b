/*
 * Connects to the simulator through SimConnect and mirrors an add-on's client data area into
 * Module1's static fields. simulatorLink opens a connection, maps the area and declares one 4-byte
 * slot for each addonDataNames entry at offset index×4. It asks for the data whenever the area is
 * set, and on each data message copies every slot by reflection into the static field of the same
 * name, as float or int according to that field's type. syncReport reads those fields after each
 * panel report and, while both links are up, runs the aircraft-specific sync and sends any
 * requested resync values to the panel.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// The simulator link. The add-on shares its values as one client data area, in addonDataNames order.
/// </summary>
internal partial class Module1
{
	internal unsafe static void* hSimconnect;

	internal static uint objectID;

	/// <summary>
	/// 1 once a data message has arrived on the current connection; cleared when the connection
	/// ends.
	/// </summary>
	internal static int simLink;

	/// <summary>
	/// Whether both the panel and the simulator link were up at the last syncReport; simulatorLink
	/// also clears it when a connection ends.
	/// </summary>
	internal static int bruteForceEnabled;

	internal static int efisSync;

	/// <summary>
	/// The EFIS tab's side: 0 both, 1 captain (left), 2 first officer (right).
	/// </summary>
	internal static int baroSide;

	internal static int ndSyncBlocked;

	internal static int spd_initial_brute;

	internal static int hdg_initial_brute;

	internal static int alt_initial_brute;

	internal static int vs_initial_brute;

	internal static int baro_initial_brute;

	/// <summary>
	/// When 1, the next syncReport sends the speed display once and clears this flag.
	/// </summary>
	internal static int spdResyncNeeded;

	internal static int spdResyncPending;

	internal static int hdgResyncNeeded;

	internal static int altResyncNeeded;

	internal static int vsResyncNeeded;

	internal static int vsResyncPending;

	internal static int baroResyncNeeded;

	internal static float delta_SPD;

	internal static float delta_HDG;

	internal static float delta_ALT;

	internal static float delta_VS;

	internal static float delta_baro;

	internal static float delta_baro2;

	internal static float altitudeUpperLimit;

	internal static float altitudeLowerLimit;

	internal static int EFIS_L_BARO_FBW;

	internal static int EFIS_R_BARO_FBW;

	internal static int toggleASent;

	internal static int toggleBSent;

	internal static int efisAircraft;

	internal static int aircraftVariant;

	internal static int fslSpeed;

	internal static int fslHeading;

	internal static int fslAltitude;

	internal static int fslVerticalSpeed;

	internal static int fslVsHundreds;

	internal static float fenixSpeed;

	internal static float fenixHeading;

	internal static float fenixAltitude;

	internal static float fenixVerticalSpeed;

	internal static int fenixSpeedActive;

	internal static int fenixHeadingActive;

	internal static int fenixVsActive;

	internal static int fenixBaroUnit;

	internal static float fenixBaroInHg;

	internal static float fenixBaroHpa;

	internal static int fbwResetFlag;

	internal static int fbwFlagA;

	internal static int fbwFlagB;

	internal static int fbwFlagC;

	internal static int fbwFlagD;

	internal static float fbwLeftBaro;

	internal static float fbwRightBaro;

	internal static int leftBaro;

	internal static int rightBaro;

	internal static int leftBaroStd;

	internal static int rightBaroStd;

	internal static int leftBaroUnit;

	internal static int rightBaroUnit;

	internal static int leftBaroMode;

	internal static int rightBaroMode;

	internal static float leftBaroSettingA;

	internal static float leftBaroSettingB;

	internal static float rightBaroSettingA;

	internal static float rightBaroSettingB;

	internal static int leftEfisA;

	internal static int leftEfisB;

	internal static int leftEfisC;

	internal static int rightEfisA;

	internal static int rightEfisB;

	internal static int rightEfisC;

	internal static int leftModeA;

	internal static int leftModeB;

	internal static int leftModeC;

	internal static int leftModeD;

	internal static int leftModeE;

	internal static int rightModeA;

	internal static int rightModeB;

	internal static int rightModeC;

	internal static int rightModeD;

	internal static int rightModeE;

	internal static int leftSwitchA;

	internal static int leftSwitchB;

	internal static int rightSwitchA;

	internal static int rightSwitchB;

	internal static int leftToggleA;

	internal static int leftToggleB;

	internal static int rightToggleA;

	internal static int rightToggleB;

	/// <summary>
	/// The order is the data layout: entry i is the 4-byte slot at offset i×4, 60 entries over 240
	/// bytes. Each name must exactly match a static field of Module1, and that field's type (float
	/// or not) decides how its slot is read. Reordering the entries, renaming a field or adding a
	/// name with no field changes or breaks the mapping, and AddonField returns null for a missing
	/// field.
	/// </summary>
	internal static readonly string[] addonDataNames = new string[]
	{
		"efisAircraft", "aircraftVariant",
		"fslSpeed", "fslHeading", "fslAltitude", "fslVerticalSpeed", "fslVsHundreds",
		"fenixSpeed", "fenixHeading", "fenixAltitude", "fenixVerticalSpeed", "fenixSpeedActive", "fenixHeadingActive", "fenixVsActive", "fenixBaroUnit", "fenixBaroInHg", "fenixBaroHpa",
		"fbwResetFlag", "fbwFlagA", "fbwFlagB", "fbwFlagC", "fbwFlagD", "fbwLeftBaro", "fbwRightBaro",
		"leftBaro", "rightBaro", "leftBaroStd", "rightBaroStd", "leftBaroUnit", "rightBaroUnit", "leftBaroMode", "rightBaroMode",
		"leftBaroSettingA", "leftBaroSettingB", "rightBaroSettingA", "rightBaroSettingB",
		"leftEfisA", "leftEfisB", "leftEfisC", "rightEfisA", "rightEfisB", "rightEfisC",
		"leftModeA", "leftModeB", "leftModeC", "leftModeD", "leftModeE", "rightModeA", "rightModeB", "rightModeC", "rightModeD", "rightModeE",
		"leftSwitchA", "leftSwitchB", "rightSwitchA", "rightSwitchB", "leftToggleA", "leftToggleB", "rightToggleA", "rightToggleB"
	};

	/// <summary>
	/// After each panel report while both links are up: the sync, then each resync it asked for.
	/// </summary>
	internal static void syncReport(int status)
	{
		bool flag = Module1.serialOpen == 1 && Module1.simLink == 1;
		// Recomputed on every report, so it drops to 0 as soon as either link is down.
		Module1.bruteForceEnabled = (flag ? 1 : 0);
		if (flag)
		{
			// All five initial flags are raised again on every report while both links are up.
			Module1.spd_initial_brute = 1;
			Module1.hdg_initial_brute = 1;
			Module1.alt_initial_brute = 1;
			Module1.vs_initial_brute = 1;
			Module1.baro_initial_brute = 1;
			// efisAircraft comes from the add-on data; the values 5 and 4 choose the two
			// aircraft-specific sync paths, and any other value runs neither.
			bool flag2 = Module1.efisAircraft == 5;
			if (flag2)
			{
				Module1.FSL_brute_force();
			}
			else
			{
				bool flag3 = Module1.efisAircraft == 4;
				if (flag3)
				{
					Module1.FENIX_brute_force(status);
					Module1.FENIX_brute_force_EFIS(status);
				}
			}
			// baroSide 0 also runs EFIS_both; ND_sync runs for every aircraft.
			bool flag4 = Module1.baroSide == 0;
			if (flag4)
			{
				Module1.EFIS_both();
			}
			Module1.ND_sync(Module1.efisAircraft);
			// Each resync flag is cleared once its line goes out, so one request sends one line;
			// speed and vertical speed also clear their pending flag.
			bool flag5 = Module1.spdResyncNeeded == 1;
			if (flag5)
			{
				Module1.sendDisplay("SPD", Module1.fenixSpeed);
				Module1.spdResyncNeeded = 0;
				Module1.spdResyncPending = 0;
			}
			bool flag6 = Module1.hdgResyncNeeded == 1;
			if (flag6)
			{
				Module1.sendDisplay("HDG", Module1.fenixHeading);
				Module1.hdgResyncNeeded = 0;
			}
			bool flag7 = Module1.altResyncNeeded == 1;
			if (flag7)
			{
				Module1.sendDisplay("ALT", Module1.fenixAltitude);
				Module1.altResyncNeeded = 0;
			}
			bool flag8 = Module1.vsResyncNeeded == 1;
			if (flag8)
			{
				Module1.sendDisplay("VS", Module1.fenixVerticalSpeed);
				Module1.vsResyncNeeded = 0;
				Module1.vsResyncPending = 0;
			}
			bool flag9 = Module1.baroResyncNeeded == 1;
			if (flag9)
			{
				// When fenixBaroUnit is 0, the inHg value is sent times 100, so 29.92 goes out as
				// about 2992; any other unit sends the hPa value unchanged.
				Module1.sendDisplay("BARO", (Module1.fenixBaroUnit == 0) ? (Module1.fenixBaroInHg * 100f) : Module1.fenixBaroHpa);
				Module1.baroResyncNeeded = 0;
			}
		}
	}

	/// <summary>
	/// The MSFSworker; progress 1 while data arrives. A lost link runs syncoff() and opens again; the
	/// simulator quitting runs syncoff() and ends the worker.
	/// </summary>
	internal unsafe static void simulatorLink(BackgroundWorker worker)
	{
		while (!worker.CancellationPending)
		{
			void* ptr = null;
			// Each native copy of a name string is freed once the call that takes it returns.
			IntPtr intPtr = Marshal.StringToHGlobalAnsi("DLS");
			bool flag = Module1.SimConnect_Open(&ptr, (sbyte*)intPtr.ToPointer(), null, 0U, null, 0U) != 0;
			Marshal.FreeHGlobal(intPtr);
			// A failed open reports progress 0 and retries every second until the worker is
			// cancelled.
			if (flag)
			{
				worker.ReportProgress(0);
				Thread.Sleep(1000);
				continue;
			}
			Module1.hSimconnect = ptr;
			// objectID restarts at 0 for each new connection.
			Module1.objectID = 0U;
			intPtr = Marshal.StringToHGlobalAnsi("DLS.WASM.Data");
			Module1.SimConnect_MapClientDataNameToID(ptr, (sbyte*)intPtr.ToPointer(), 0U);
			Marshal.FreeHGlobal(intPtr);
			for (int i = 0; i < Module1.addonDataNames.Length; i++)
			{
				bool flag2 = Module1.AddonField(i).FieldType == typeof(float);
				// Slot i sits at offset i×4; the size argument is one constant for float fields
				// and another for all other fields, and i also serves as the datum ID.
				Module1.SimConnect_AddToClientDataDefinition(ptr, 0U, (uint)(i * 4), flag2 ? 4294967291U : 4294967293U, 0f, (uint)i);
			}
			// The data arrives as one message each time the add-on sets the area.
			Module1.SimConnect_RequestClientData(ptr, 0U, 0U, 0U, SIMCONNECT_CLIENT_DATA_PERIOD.SIMCONNECT_CLIENT_DATA_PERIOD_ON_SET, 1U, 0U, 0U, 0U);
			int num = 0;
			while (num == 0 && !worker.CancellationPending)
			{
				SIMCONNECT_RECV* ptr2 = null;
				uint num2 = 0U;
				num = Module1.SimConnect_GetNextDispatch(ptr, &ptr2, &num2);
				// A message with dwID 16 is read as client data, and dwData's address is where
				// slot 0 begins.
				bool flag3 = num == 0 && ptr2->dwID == 16U;
				if (flag3)
				{
					byte* ptr3 = (byte*)(&((SIMCONNECT_RECV_CLIENT_DATA*)ptr2)->dwData);
					for (int j = 0; j < Module1.addonDataNames.Length; j++)
					{
						FieldInfo fieldInfo = Module1.AddonField(j);
						// Each slot is boxed as float or int to match its field, since
						// FieldInfo.SetValue does not convert between the two.
						fieldInfo.SetValue(null, (fieldInfo.FieldType == typeof(float)) ? ((object)(*(float*)(ptr3 + j * 4))) : ((object)(*(int*)(ptr3 + j * 4))));
					}
					Module1.simLink = 1;
				}
				// A message with dwID 3 ends the worker for good: the link is marked down, syncoff
				// runs and the method returns without reopening.
				bool flag4 = num == 0 && ptr2->dwID == 3U;
				if (flag4)
				{
					Module1.simLink = 0;
					Module1.syncoff();
					return;
				}
				// This one error code is treated as an empty queue: num is reset so the loop
				// continues after a 50 ms pause.
				bool flag5 = num == -2147467259;
				if (flag5)
				{
					num = 0;
					Thread.Sleep(50);
				}
				worker.ReportProgress(Module1.simLink);
			}
			// Any other nonzero result leaves the loop and counts as a lost link: syncoff runs
			// only if data had arrived, and the outer loop then opens a new connection.
			bool flag6 = Module1.simLink == 1;
			Module1.simLink = 0;
			Module1.bruteForceEnabled = 0;
			worker.ReportProgress(0);
			if (flag6)
			{
				Module1.syncoff();
			}
		}
	}

	internal static FieldInfo AddonField(int index)
	{
		// Looks up a static non-public field with the exact name and returns null if none exists;
		// this lookup runs once per field for every message.
		return typeof(Module1).GetField(Module1.addonDataNames[index], BindingFlags.Static | BindingFlags.NonPublic);
	}
}
