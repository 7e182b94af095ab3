// Test harness: starts MainForm as Main does, on a single-threaded apartment thread under the X
// display, in a fresh working directory holding a solution file, with the stand-ins' log in it.
// Its own dialogs are answered as a user would: a WinForms timer sees each one open and xdotool
// types the answer into it (a path, Return for Yes, Escape for No or Cancel).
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
	readonly Dictionary<Form, Tuple<DateTime, string>> resend = new Dictionary<Form, Tuple<DateTime, string>>();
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
	public void Set(string name, object value) { Form.GetType().GetField(name, Any).SetValue(Form, value); }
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

	// Each new dialog gets the next answer; one still open 3 s later gets its last key again,
	// as Mono's file dialogs now and then miss the Return that follows the typed name.
	void AnswerDialogs(object sender, EventArgs e)
	{
		foreach (var f in new List<Form>(resend.Keys))
			if (f.IsDisposed || !f.Visible) resend.Remove(f);
			else if (DateTime.Now - resend[f].Item1 > TimeSpan.FromSeconds(3)) Xdo(f, resend[f].Item2);
		var open = new List<Form>();
		foreach (Form f in Application.OpenForms) if (f != Form && seen.Add(f)) open.Add(f);
		foreach (var f in open) {
			var text = f.GetType().GetField("msgbox_text", Any);
			if (text != null) Boxes.Add((string)text.GetValue(f));
			var answer = answers.Count > 0 ? answers.Dequeue() : text != null ? "yes" : "cancel";
			if (f.Text == "") { f.Close(); continue; }
			string key = answer == "yes" ? "key Return" : answer == "no" || answer == "cancel" ? "key Escape" : "key Return";
			if (answer == "red") {
				key = "mousemove " + At(f, "OK") + " click 1";
				Xdo(f, "mousemove " + At(f, "") + " click 1 sleep 0.3 " + key);
			}
			else if (key == "key Return" && answer != "yes") Xdo(f, "type --delay 5 '" + answer.Replace("\"", "\\\"") + "'; sleep 0.5; xdotool " + key);
			else Xdo(f, key);
			resend[f] = Tuple.Create(DateTime.Now, key);
		}
	}

	void Xdo(Form dialog, string keys)
	{
		var title = System.Text.RegularExpressions.Regex.Replace(dialog.Text, "[^A-Za-z0-9 ]", ".");
		Process.Start(new ProcessStartInfo("sh", "-c \"timeout 30 xdotool search --sync --name '^" + title + "$' windowfocus --sync sleep 0.3 " + keys + "\"") { UseShellExecute = false });
		if (resend.ContainsKey(dialog)) resend[dialog] = Tuple.Create(DateTime.Now, resend[dialog].Item2);
	}

	// The screen point of the dialog's button with that text, or for "" of the colour dialog's
	// base colour at the start of the second row, which is pure red.
	static string At(Control dialog, string text)
	{
		foreach (Control c in dialog.Controls) {
			var inner = c.GetType().Name == "BaseColorControl" ? c.GetChildAtPoint(new System.Drawing.Point(5, 45)) : c;
			if (inner != null && (text == "" ? inner != c : c is Button && c.Text == text)) {
				var p = inner.PointToScreen(new System.Drawing.Point(inner.Width / 2, inner.Height / 2));
				return p.X + " " + p.Y;
			}
		}
		throw new InvalidOperationException("no '" + text + "' in " + dialog.Text);
	}

	public void Dispose()
	{
		timer.Stop();
		Form.Close();
		Form.Dispose();
		Application.DoEvents();
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(Dir, true);
	}
}
