/*
 * Runs the whole program inside the test process. One background STA thread takes queued turns:
 * each ProgramRun queues Program.Main there and waits for a MyForm with a handle, and Ui marshals
 * calls onto that thread through a Control of its own. Clean wipes the scratch folders and the
 * listed Module1 static fields, UserCfg writes the settings files the program searches, and
 * Dispose closes the form and waits out the workers. Panel and Simulator hand the program their
 * files through environment variables.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Project5;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// Starts the program as its Main does, in the scratch HOME of the README's test command.
	public sealed class ProgramRun : IDisposable
	{
		public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
		public static readonly string Repo = FindRepo();
		public MyForm Form;
		/// <summary>
		/// Set when Main returns, whether normally or by exception; Closed and Dispose wait on it.
		/// </summary>
		private readonly ManualResetEventSlim ended = new ManualResetEventSlim();

		// Mono posts the workers' progress to the first thread that ran a window, so every run takes
		// its turn there; calls go through a control of its own (ShowInTaskbar recreates the form's handle).
		private static readonly BlockingCollection<Action> turns = new BlockingCollection<Action>();
		private static Control invoker;
		/// <summary>
		/// Static: one thread serves every run in the process, taking their turns one after
		/// another.
		/// </summary>
		private static readonly Thread uiThread = StartUiThread();

		/// <summary>
		/// Blocks until the form has a handle, or until Main has already ended, as it does for an
		/// auto-start run that closes itself.
		/// </summary>
		public ProgramRun(params string[] args)
		{
			turns.Add(() =>
			{
				try { Program.Main(args); }
				finally { ended.Set(); }
			});
			Wait(() => (Form = Application.OpenForms.OfType<MyForm>().FirstOrDefault()) != null && Form.IsHandleCreated || ended.IsSet);
		}

		private static Thread StartUiThread()
		{
			var thread = new Thread(() =>
			{
				invoker = new Control();
				invoker.CreateControl();
				// The loop blocks while the queue is empty, so the thread outlives each run; a
				// Main that never returns holds up every later run.
				foreach (Action turn in turns.GetConsumingEnumerable()) turn();
			}) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			return thread;
		}

		public static unsafe void Clean()
		{
			// Home must lie under the temp folder before anything in it is deleted recursively.
			Assert.StartsWith(Path.GetTempPath().TrimEnd('/'), Home);
			foreach (string dir in new[] { ".config", ".local", "dorviVan" })
			{
				if (Directory.Exists(Path.Combine(Home, dir)))
					Directory.Delete(Path.Combine(Home, dir), true);
			}
			// Named one by one: listing Module1's fields trips Mono over its function pointers.
			string[] names = Module1.addonDataNames.Concat(("serialOpen efisAttached lastKnob panelStatus panelSpeed panelHeading panelAltitude panelVerticalSpeed panelBaro altitudeStep altitudeStepLarge " +
				"simLink bruteForceEnabled efisSync baroSide ndSyncBlocked spd_initial_brute hdg_initial_brute alt_initial_brute vs_initial_brute baro_initial_brute " +
				"spdResyncNeeded spdResyncPending hdgResyncNeeded altResyncNeeded vsResyncNeeded vsResyncPending baroResyncNeeded altitudeUpperLimit altitudeLowerLimit " +
				"toggleASent toggleBSent autoStarted autoStart efisTabActive minimized agj aof age aix fcuOption efisOption steamFound storeFound").Split(' ')).ToArray();
			foreach (string name in names)
			{
				FieldInfo field = typeof(Module1).GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
				// CreateInstance gives the type's default, which is 0 for numbers; a misspelled
				// name makes GetField return null and SetValue throw.
				field.SetValue(null, Activator.CreateInstance(field.FieldType));
			}
			Module1.comPort = null;
		}

		public static string UserCfg(string relative, string packages)
		{
			string file = Path.Combine(Home, relative, "UserCfg.opt");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "Version 1\nInstalledPackagesPath \"" + packages + "\"\n");
			// This is the folder the program should derive: "/sim/steam" gives
			// "/sim/steam\\Community", backslash included.
			return packages + "\\Community";
		}

		public const string Steam2020 = ".config/Microsoft Flight Simulator";
		public const string Store2020 = ".local/share/Packages/Microsoft.FlightSimulator_8wekyb3d8bbwe/LocalCache";
		public const string Steam2024 = ".config/Microsoft Flight Simulator 2024";
		public const string Store2024 = ".local/share/Packages/Microsoft.Limitless_8wekyb3d8bbwe/LocalCache";

		public bool Closed(int ms = 5000)
		{
			return ended.Wait(ms);
		}

		public T Ui<T>(Func<T> f)
		{
			// On the UI thread, f runs directly, since waiting there on its own BeginInvoke would
			// never finish.
			if (!invoker.InvokeRequired)
				return f();
			IAsyncResult call = invoker.BeginInvoke(f);
			// After 30 seconds, a stuck UI thread fails the test instead of hanging it.
			if (!call.AsyncWaitHandle.WaitOne(30000))
				throw new TimeoutException("the program's UI thread did not answer");
			return (T)invoker.EndInvoke(call);
		}

		public void Ui(Action a)
		{
			Ui<object>(() => { a(); return null; });
		}

		public void Handler(string name, object args = null)
		{
			MethodInfo method = typeof(MyForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
			Ui(() => method.Invoke(Form, new[] { Form, args ?? EventArgs.Empty }));
		}

		public static MouseEventArgs Mouse(MouseButtons button, int x = 0, int y = 0)
		{
			return new MouseEventArgs(button, 1, x, y, 0);
		}

		public T Get<T>(string name) where T : Control
		{
			// Only the form's direct children are searched; an unknown name throws
			// IndexOutOfRangeException.
			return (T)Form.Controls.Find(name, false)[0];
		}

		public object Field(string name)
		{
			return typeof(MyForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
		}

		public static void Wait(Func<bool> done, int ms = 10000, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// Polls every 20 ms; the timeout message names the caller's line, which
			// CallerLineNumber fills in.
			while (!done())
			{
				if (watch.ElapsedMilliseconds > ms)
					throw new TimeoutException("waited at line " + line);
				Thread.Sleep(20);
			}
		}

		public void Dispose()
		{
			// A run that has already ended, such as a self-closing auto-start, needs no Close.
			if (!ended.IsSet)
				Ui(() => Form.Close());
			ended.Wait(5000);
			// The links' workers stop within a second of the window closing.
			Thread.Sleep(1200);
		}

		private static string FindRepo()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries to the first folder that holds stubs/panel.py.
			while (!File.Exists(Path.Combine(dir, "stubs", "panel.py")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			return dir;
		}
	}

	// The panel stand-in, found as COM3.
	public sealed class Panel : IDisposable
	{
		public readonly string Link = Path.Combine(ProgramRun.Home, "panel");
		public readonly List<string> Received = new List<string>();
		private readonly Process process;

		public Panel()
		{
			// This is set before the program starts, because the program finds the port through
			// this variable.
			Environment.SetEnvironmentVariable("COM3", Link);
			process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(ProgramRun.Repo, "stubs", "panel.py") + "\" \"" + Link + "\"")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			});
			// The lock guards Received against Lines copying it from the test thread.
			process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Received) Received.Add(e.Data); };
			process.BeginOutputReadLine();
			// The constructor returns only once the process has created the link file.
			ProgramRun.Wait(() => File.Exists(Link));
		}

		public void Send(string line)
		{
			process.StandardInput.WriteLine(line);
			process.StandardInput.Flush();
		}

		public string[] Lines()
		{
			lock (Received)
				return Received.ToArray();
		}

		public void Dispose()
		{
			if (!process.HasExited)
				process.Kill();
			process.WaitForExit();
			if (File.Exists(Link) || Directory.Exists(Link))
				File.Delete(Link);
		}
	}

	// The simulator stand-in: values in a file, events in a log.
	public sealed class Simulator : IDisposable
	{
		public readonly string Values = Path.Combine(ProgramRun.Home, "sim-values.txt");
		public readonly string Log = Path.Combine(ProgramRun.Home, "sim-events.log");

		public Simulator()
		{
			Environment.SetEnvironmentVariable("SIMCONNECT_VALUES", Values);
			Environment.SetEnvironmentVariable("SIMCONNECT_LOG", Log);
			// The log is emptied so Events shows only this run's events.
			File.WriteAllText(Log, "");
		}

		// Writes every value in the order the add-on shares them; those not given are 0.
		public void Set(object values, bool quit = false)
		{
			var given = values.GetType().GetProperties().ToDictionary(p => p.Name, p => Convert.ToDouble(p.GetValue(values)));
			// Writes one line per name in addonDataNames: an invariant-culture value, then the
			// name, e.g. "212.5 fenixSpeed".
			var lines = Module1.addonDataNames.Select(n => (given.ContainsKey(n) ? given[n] : 0).ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + n).ToList();
			if (quit)
				lines.Add("quit");
			// The lines are written to a side file and then swapped in, so the program never reads
			// a half-written file.
			File.WriteAllLines(Values + ".new", lines);
			if (File.Exists(Values))
				File.Replace(Values + ".new", Values, null);
			else
				File.Move(Values + ".new", Values);
		}

		public string[] Events()
		{
			return File.ReadAllLines(Log);
		}

		public void Dispose()
		{
			// Removing the values file signals that the simulator is gone, which turns AddonLED
			// red.
			File.Delete(Values);
		}
	}
}
