// Test harness: starts MainForm as Main does, on a single-threaded apartment thread under the X
// display, in a fresh working directory holding a solution file, with the stand-ins' log in it.
// Its own dialogs are answered as a user would: a WinForms timer sees each one open and xdotool
// clicks and types the answer into it (a path, Return for Yes, Escape for No or Cancel, a colour).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

sealed class App : IDisposable
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	public readonly Form Form;
	public readonly string Dir = Path.Combine(Path.GetTempPath(), "mainform-" + Guid.NewGuid().ToString("N"));
	public readonly string Solution;
	public readonly List<string> Boxes = new List<string>();
	readonly Queue<string> answers = new Queue<string>();
	readonly HashSet<Form> seen = new HashSet<Form>();
	readonly List<KeyValuePair<Form, string>> pending = new List<KeyValuePair<Form, string>>();
	Process xdo;
	DateTime idle;
	readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

	public static void Run(Action<App> body, bool withSolution = false)
	{
		Exception error = null;
		var thread = new Thread(() => {
			try { using (var app = new App(withSolution)) body(app); }
			catch (Exception e) { error = e; }
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		thread.Join();
		if (error != null) throw new Exception(error.Message, error);
	}

	App(bool withSolution)
	{
		Directory.CreateDirectory(Dir);
		Directory.SetCurrentDirectory(Dir);
		Environment.SetEnvironmentVariable("STUB_LOG", Path.Combine(Dir, "stubs.log"));
		Solution = Path.Combine(Dir, "room.ls");
		File.WriteAllText(Solution, "solution\n");
		Form = (Form)Activator.CreateInstance(Type.GetType("MyFormProject.MainForm, MyFormProject"), new object[] { withSolution ? new[] { Solution } : new string[0] });
		Form.Show();
		Application.DoEvents();
		timer.Tick += AnswerDialogs;
		timer.Start();
	}

	public T Get<T>(string name) { return (T)Form.GetType().GetField(name, Any).GetValue(Form); }
	public string Text(string control) { return Get<Control>(control).Text; }

	// A click on the control or menu item that the field holds: a check box toggles first.
	public void Click(string control)
	{
		var menu = Get<object>(control) as MenuItem;
		if (menu != null) { menu.PerformClick(); return; }
		typeof(Control).GetMethod("OnClick", Any).Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
	}

	// Queues the answers to the next dialogs, in order: a path, "yes", "no", "cancel" or "red".
	public App Answer(params string[] next) { foreach (var a in next) answers.Enqueue(a); return this; }

	public string Write(string name, string text)
	{
		var path = Path.Combine(Dir, name);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
		return path;
	}

	public string Log { get { var p = Path.Combine(Dir, "stubs.log"); return File.Exists(p) ? File.ReadAllText(p) : ""; } }

	public void Until(Func<bool> done, string what)
	{
		var end = DateTime.Now.AddSeconds(30);
		while (!done()) {
			Assert.True(DateTime.Now < end, "timed out waiting for " + what + "\nlog:\n" + Log);
			Application.DoEvents();
			Thread.Sleep(50);
		}
	}

	// Each new dialog gets the next answer; Mono's own box for a missing folder (~/Desktop on a new
	// machine, or a deleted one) is OK'd without one and is not among the Boxes. Once xdotool has
	// been idle for half a second, the newest open dialog gets the step that its state asks for,
	// again until it closes: Mono's file dialogs take keys only once their name box has the focus,
	// now and then miss one, and take no name while the folder they show is missing, so they are
	// moved to the home folder (Personal) first.
	void AnswerDialogs(object sender, EventArgs e)
	{
		foreach (Form f in Application.OpenForms)
			if (f != Form && f.Visible && seen.Add(f)) {
				var field = f.GetType().GetField("msgbox_text", Any);
				var text = field == null ? null : (string)field.GetValue(f);
				if (text != null && text.EndsWith("\" does not exist. Please verify that you have entered the correct directory name.")) { pending.Add(new KeyValuePair<Form, string>(f, "yes")); continue; }
				if (text != null) Boxes.Add(text);
				pending.Add(new KeyValuePair<Form, string>(f, answers.Count > 0 ? answers.Dequeue() : text != null ? "yes" : "cancel"));
			}
		pending.RemoveAll(p => p.Key.IsDisposed || !p.Key.Visible);
		if (xdo != null && !xdo.HasExited) idle = DateTime.Now;
		else if (DateTime.Now - idle > TimeSpan.FromSeconds(0.5) && pending.Count > 0)
			Step(pending[pending.Count - 1].Key, pending[pending.Count - 1].Value);
	}

	void Step(Form dialog, string answer)
	{
		Control name = null, ok = null, red = null, personal = null;
		string folder = null;
		foreach (Control c in dialog.Controls) {
			if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) name = c;
			if (c is Button && c.Text == "OK") ok = c;
			if (c.GetType().Name == "BaseColorControl") red = c.GetChildAtPoint(new System.Drawing.Point(5, 45));
			if (c.GetType().Name == "MWFFileView") folder = (string)c.GetType().GetProperty("CurrentRealFolder", Any).GetValue(c, null);
			if (c.GetType().Name == "PopupButtonPanel") foreach (Control b in c.Controls) if (b.Text == "Personal") personal = b;
		}
		if (dialog.Text == "" && dialog.GetType().Name == "MessageBoxForm") dialog.Close();
		else if (dialog.Text == "") return;
		else if (answer == "yes") Xdo(dialog, "key Return");
		else if (answer == "no" || answer == "cancel") Xdo(dialog, "key Escape");
		else if (answer == "red") Xdo(dialog, Click(red) + " sleep 0.3 " + Click(ok));
		else if (folder != null && !Directory.Exists(folder)) Xdo(dialog, Click(personal));
		else if (name.Text != answer) Xdo(dialog, Click(name) + " sleep 0.2 key End shift+Home type --delay 5 '" + answer.Replace("\"", "\\\"") + "'");
		else Xdo(dialog, Click(name) + " sleep 0.2 key Return");
	}

	// A mouse click at the middle of the control; the colour dialog's base colour at (5, 45) is red.
	static string Click(Control c)
	{
		var p = c.PointToScreen(new System.Drawing.Point(c.Width / 2, c.Height / 2));
		return "mousemove " + p.X + " " + p.Y + " click 1";
	}

	// Under Mono a Form's Handle is its X window: the dialog itself gets the focus, not a window
	// with its title (a file dialog's Save or Open button is one). The keys go in a second xdotool
	// run, so that a Return or Escape that closes the dialog is let go.
	void Xdo(Form dialog, string keys)
	{
		xdo = Process.Start(new ProcessStartInfo("sh", "-c \"timeout 5 xdotool windowfocus --sync " + dialog.Handle + " && sleep 0.2 && xdotool " + keys + "\"") { UseShellExecute = false });
		idle = DateTime.Now;
	}

	public void Dispose()
	{
		timer.Stop();
		if (xdo != null) xdo.WaitForExit();
		Form.Close();
		Form.Dispose();
		Application.DoEvents();
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(Dir, true);
	}
}
