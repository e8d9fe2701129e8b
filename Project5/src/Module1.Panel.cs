/*
 * Keeps the serial link to the hardware panel. panelLink runs on a background worker, takes the
 * first port from COM1 to COM20 that opens, reads bytes into a rolling text buffer and passes each
 * complete newline-ended line to panelReport. panelReport stores the recognised NAME=value tokens
 * in the static panel fields and then calls syncReport, which may send lines back. Outgoing
 * commands all go through sendLine, which writes "NAME=VALUE\n" in ASCII to comPort and does
 * nothing while no port is open. closeSerial, or a link judged lost, clears comPort and
 * serialOpen, and panelLink then scans the ports again.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Threading;
using Project5;

/// <summary>
/// The panel link: text lines both ways, as README.md's stand-ins section lists them.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Handle of the open port, shared by sendLine, closeSerial and panelLink; null whenever no
	/// port is open.
	/// </summary>
	internal unsafe static void* comPort;

	/// <summary>
	/// 1 while comPort holds an open port; panelLink and syncReport test it and closeSerial clears
	/// it.
	/// </summary>
	internal static int serialOpen;

	/// <summary>
	/// Last EFIS value the panel reported; it is copied into efisSync and zeroed when the link
	/// drops.
	/// </summary>
	internal static int efisAttached;

	internal static int lastKnob;

	internal static int panelStatus;

	internal static float panelSpeed;

	internal static float panelHeading;

	internal static float panelAltitude;

	internal static float panelVerticalSpeed;

	internal static float panelBaro;

	internal static int altitudeStep;

	internal static int altitudeStepLarge;

	/// <summary>
	/// 115200 baud 8N1, reads that give up after 200 ms; null when the port can't be opened.
	/// </summary>
	internal unsafe static void* openSerial(string port)
	{
		void* ptr;
		// Pins the string so CreateFileW gets a null-terminated UTF-16 path; the "\\.\COMn" form
		// that panelLink builds also reaches ports above COM9.
		fixed (char* name = port)
		{
			ptr = Module1.CreateFileW(name, 3221225472U, 0U, null, 3U, 0U, null);
		}
		// CreateFileW reports failure with INVALID_HANDLE_VALUE (-1), not null, so that value is
		// mapped to null for callers.
		bool flag = ptr == (void*)(-1);
		if (flag)
		{
			return null;
		}
		_DCB dcb = default(_DCB);
		// Must equal the size of _DCB, which is 28 bytes.
		dcb.DCBlength = 28U;
		bool flag2 = Module1.GetCommState(ptr, &dcb) == 0;
		if (flag2)
		{
			// The handle is already open, so it is closed before failure is returned.
			Module1.ClosePort(ptr);
			return null;
		}
		dcb.BaudRate = 115200U;
		dcb.ByteSize = 8;
		// Parity 0 and StopBits 0 mean no parity and one stop bit.
		dcb.Parity = 0;
		dcb.StopBits = 0;
		Module1.SetCommState(ptr, &dcb);
		_COMMTIMEOUTS commtimeouts = default(_COMMTIMEOUTS);
		// A read ends when 50 ms pass between bytes or 200 ms pass in total, so ReadFile never
		// holds the worker for long; the multipliers stay zero.
		commtimeouts.ReadIntervalTimeout = 50U;
		commtimeouts.ReadTotalTimeoutConstant = 200U;
		commtimeouts.WriteTotalTimeoutConstant = 200U;
		Module1.SetCommTimeouts(ptr, &commtimeouts);
		return ptr;
	}

	/// <summary>
	/// The port's stop bits setting (0 for one stop bit), or -1 when the port no longer answers.
	/// </summary>
	internal unsafe static int GetPortStopBits(void* handle)
	{
		_DCB dcb = default(_DCB);
		dcb.DCBlength = 28U;
		bool flag = Module1.GetCommState(handle, &dcb) == 0;
		if (flag)
		{
			return -1;
		}
		return dcb.StopBits;
	}

	/// <summary>
	/// Reads what has arrived, at most length bytes; returns the count, or -1 on a failed read.
	/// </summary>
	internal unsafe static int ReciveData(void* handle, sbyte* buffer, int length)
	{
		uint num = 0U;
		// A read that times out still succeeds, possibly with num 0, so 0 means nothing arrived
		// and -1 means only a failed call.
		bool flag = Module1.ReadFile(handle, buffer, (uint)length, &num, null) == 0;
		if (flag)
		{
			return -1;
		}
		return (int)num;
	}

	internal unsafe static void sendLine(string line)
	{
		// Adds the newline the panel splits on; characters outside ASCII become '?'. The array
		// always has at least one byte, so &bytes[0] is valid.
		byte[] bytes = Encoding.ASCII.GetBytes(line + "\n");
		uint num = 0U;
		bool flag = Module1.comPort != null;
		if (flag)
		{
			fixed (byte* ptr = &bytes[0])
			{
				Module1.WriteFile(Module1.comPort, ptr, (uint)bytes.Length, &num, null);
			}
		}
	}

	internal static void sendDisplay(string name, float value)
	{
		// Invariant culture keeps '.' as the decimal separator: sendDisplay("SPD", 250.5f) sends
		// "SPD=250.5".
		Module1.sendLine(name + "=" + value.ToString(CultureInfo.InvariantCulture));
	}

	internal static void sendLCDOff()
	{
		Module1.sendLine("LCD=OFF");
	}

	internal static void sendAP1Off()
	{
		Module1.sendLine("AP1=OFF");
	}

	internal static void sendAP2Off()
	{
		Module1.sendLine("AP2=OFF");
	}

	internal static void sendLocOff()
	{
		Module1.sendLine("LOC=OFF");
	}

	internal static void sendApprOff()
	{
		Module1.sendLine("APPR=OFF");
	}

	internal static void sendExpdOff()
	{
		Module1.sendLine("EXPD=OFF");
	}

	internal static void sendATOff()
	{
		Module1.sendLine("AT=OFF");
	}

	internal static void resetall_FCU()
	{
		Module1.sendLine("RESET=FCU");
	}

	internal static void resetDISPLAY()
	{
		Module1.sendLine("RESET=DISPLAY");
	}

	internal static void sendheadingdisable()
	{
		Module1.sendLine("HDG=DISABLE");
	}

	internal static void sendspeeddisable()
	{
		Module1.sendLine("SPD=DISABLE");
	}

	internal static void sendaltdisable()
	{
		Module1.sendLine("ALT=DISABLE");
	}

	internal static void sendvsdisable()
	{
		Module1.sendLine("VS=DISABLE");
	}

	internal unsafe static void closeSerial()
	{
		Module1.ClosePort(Module1.comPort);
		// Clearing both makes sendLine skip its writes and makes panelLink treat the link as down.
		Module1.comPort = null;
		Module1.serialOpen = 0;
	}

	/// <summary>
	/// One report line, then the sync; an unknown name or a value that is no number changes nothing.
	/// </summary>
	internal static void panelReport(string line)
	{
		// One line may carry several space-separated tokens, so "SPD=250 HDG=90" sets both fields.
		string[] array = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < array.Length; i++)
		{
			int num = array[i].IndexOf('=');
			// A token with no '=' (num is -1) or one that starts with '=' gets an empty name and
			// matches no case; with num -1 the whole token becomes the value text.
			string name = (num > 0) ? array[i].Substring(0, num) : "";
			string text = array[i].Substring(num + 1);
			bool flag = name == "BUILD";
			if (flag)
			{
				// BUILD tokens still go on to the number parse below.
				MyForm.builddateupdate("FCU Firmware build date: " + text);
			}
			float value;
			bool flag2 = float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			if (flag2)
			{
				switch (name)
				{
				case "KNOB":
					// Integer fields truncate toward zero, so KNOB=2.7 stores 2.
					Module1.lastKnob = (int)value;
					break;
				case "STATUS":
					Module1.panelStatus = (int)value;
					break;
				case "SPD":
					Module1.panelSpeed = value;
					break;
				case "HDG":
					Module1.panelHeading = value;
					break;
				case "ALT":
					Module1.panelAltitude = value;
					break;
				case "VS":
					Module1.panelVerticalSpeed = value;
					break;
				case "BARO":
					Module1.panelBaro = value;
					break;
				case "ALTSTEP":
					Module1.altitudeStep = (int)value;
					break;
				case "ALTSTEPLARGE":
					Module1.altitudeStepLarge = (int)value;
					break;
				case "EFIS":
					Module1.efisAttached = (int)value;
					Module1.efisSync = Module1.efisAttached;
					break;
				}
			}
		}
		// Runs after every line, even one with no known token, and passes the last stored status.
		Module1.syncReport(Module1.panelStatus);
	}

	/// <summary>
	/// The SERIALSTATUS worker: finds the panel on COM1..COM20 and reads it while testPort() answers;
	/// progress 1 while the link is up.
	/// </summary>
	internal unsafe static void panelLink(BackgroundWorker worker)
	{
		// 257 bytes, zeroed before each read so that new string(ptr) stops at the first zero byte.
		sbyte* ptr = stackalloc sbyte[257];
		// Holds received text that no newline has ended yet, carried across reads.
		string text = "";
		// True once a port is open; it stops the scan until the link is judged lost.
		bool flag = false;
		while (!worker.CancellationPending)
		{
			int num = 1;
			while (!flag && num <= 20)
			{
				void* ptr2 = Module1.openSerial("\\\\.\\COM" + num.ToString());
				bool flag2 = ptr2 != null;
				if (flag2)
				{
					Module1.comPort = ptr2;
					Module1.serialOpen = 1;
					// A new port starts with an empty buffer, so a partial line from an earlier
					// port is never parsed.
					text = "";
					flag = true;
				}
				num++;
			}
			// The link counts as lost when closeSerial has run or testPort returns a negative
			// value.
			bool flag3 = flag && (Module1.serialOpen == 0 || Module1.testPort() < 0);
			if (flag3)
			{
				bool flag4 = Module1.serialOpen == 1;
				if (flag4)
				{
					Module1.closeSerial();
				}
				Module1.efisAttached = 0;
				Module1.efisSync = 0;
				flag = false;
			}
			bool flag5 = !flag;
			if (flag5)
			{
				worker.ReportProgress(0);
				// Waits one second before the next scan so that a missing panel does not spin the
				// worker.
				Thread.Sleep(1000);
			}
			else
			{
				for (int i = 0; i < 257; i++)
				{
					ptr[i] = 0;
				}
				Module1.receiveData(ptr);
				text += new string(ptr);
				// Each complete line goes to panelReport in arrival order; any text after the last
				// newline waits for the next read.
				int num2 = text.IndexOf('\n');
				while (num2 >= 0)
				{
					Module1.panelReport(text.Substring(0, num2));
					text = text.Substring(num2 + 1);
					num2 = text.IndexOf('\n');
				}
				worker.ReportProgress(Module1.serialOpen);
			}
		}
	}
}
