// One test a job of shared/JOBS.md, through MainForm as Main starts it.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Each test runs the form through App.Run. App.Run creates a new temporary working directory that
/// holds room.ls, runs the body on an STA thread and waits for it to finish. With withSolution set,
/// that file is the form's only start argument.
/// </summary>
public class JobTests
{
	[Fact]
	public void StartOpensTheDemoOnTheAboutTabAndTakesASolutionArgument()
	{
		// Without a start argument, the form must open on tab index 5, at height 360, with Render
		// disabled. The second run shows that the solution argument alone enables Render and names
		// the file on the LS-file button.
		App.Run(app => {
			Assert.Equal(5, app.Get<TabControl>("tabControl").SelectedIndex);
			Assert.Equal(360, app.Form.Height);
			Assert.False(app.Get<CheckBox>("alpha").Visible);
			Assert.True(app.Get<bool>("demo"));
			Assert.True(app.Form.GetType().GetMethod("Main").IsDefined(typeof(STAThreadAttribute), false));
			Assert.False(app.Get<Button>("b_render").Enabled);
		});
		App.Run(app => {
			Assert.Equal(app.Solution, app.Get<string>("LSfile"));
			Assert.True(app.Get<Button>("b_render").Enabled);
			Assert.Equal("LS-file: room.ls", app.Text("b_lsfile"));
			Assert.Equal(5, app.Get<TabControl>("tabControl").SelectedIndex);
		}, withSolution: true);
	}

	[Fact]
	public void LoadSolution()
	{
		App.Run(app => {
			// Answer queues the path before the click. While the dialog is open, the harness's
			// timer keeps firing inside the modal loop and types the path, so Click returns only
			// after the dialog has closed.
			app.Answer(app.Solution).Click("b_lsfile");
			Assert.Equal(app.Solution, app.Get<string>("LSfile"));
			Assert.Equal(".ls", app.Get<string>("ls_ext"));
			Assert.Equal("room", app.Get<string>("ls_name"));
			Assert.Equal("LS-file: room.ls", app.Text("b_lsfile"));
			Assert.Equal("Loaded File: room.ls", app.Get<StatusBarPanel>("lsfile").Text);
			Assert.True(app.Get<Button>("b_render").Enabled);
		});
	}

	public const string View = "Lightscape View (V1)\nprojection: perspective\ndistance: 0\ncenter: 1.5, -2, 30\n";

	[Fact]
	public void LoadOneViewFile()
	{
		App.Run(app => {
			var view = app.Write("front.vw", View);
			app.Answer(view).Click("b_view");
			// A single file becomes " -vf" followed by its quoted full path. The next check
			// compares the editor text with carriage returns removed and adds back the final
			// newline that the editor text lacks.
			Assert.Equal(" -vf \"" + view + "\"", app.Get<string>("Viewfile"));
			Assert.Equal(View, app.Text("rt").Replace("\r", "") + "\n");
			Assert.Equal(new[] { "1.5", "-2", "30" }, new[] { app.Text("center_x"), app.Text("center_y"), app.Text("center_z") });
			Assert.Equal("Viewfile:front.vw", app.Text("b_view"));
		});
	}

	[Fact]
	public void ComposeRenderSettings()
	{
		App.Run(app => {
			// App.Click toggles each box, and the two numeric values are set directly. The
			// expected string fixes the form's flag order, for example -rb 4 right after -alls and
			// -aa 2 just before -x 800 -y 600.
			foreach (var box in new[] { "w", "bd", "nc", "nt", "bri_on", "contr_on", "amb_on", "gl", "sh", "fog_on" }) app.Click(box);
			app.Get<NumericUpDown>("rb").Value = 4;
			app.Get<NumericUpDown>("aa").Value = 2;
			Assert.Equal(" -v -gl -soft -sh -alls -rb 4 -w -bd 48 -nc -nt -bri 50 -contr 50 -amb 100 -fogc 0 0 0 -fogd 0 -fogf none -aa 2 -x 800 -y 600 \"" + app.Solution + "\"",
				app.Text("preview"));
			Assert.Equal(app.Text("preview"), app.Get<string>("cmdline"));
			// Setting Checked raises no click. The first edit_viewfile click grows the form to 560
			// and keeps use_view. The second click shrinks it back to 360 and clears use_view.
			app.Get<CheckBox>("use_view").Checked = true;
			app.Click("edit_viewfile");
			Assert.Equal(560, app.Form.Height);
			Assert.True(app.Get<CheckBox>("use_view").Checked);
			app.Click("edit_viewfile");
			Assert.Equal(360, app.Form.Height);
			Assert.False(app.Get<CheckBox>("use_view").Checked);
		}, withSolution: true);
	}

	[Fact]
	public void SizePresetsFromTheOutputTabMenu()
	{
		App.Run(app => {
			// The menu item sets 3508 by 2480. The preview is read after toggling w. It ends in
			// empty quotes because this run loads no solution.
			app.Click("menuItem7");
			Assert.Equal(3508m, app.Get<NumericUpDown>("width").Value);
			Assert.Equal(2480m, app.Get<NumericUpDown>("height").Value);
			app.Click("w");
			Assert.EndsWith(" -x 3508 -y 2480 \"\"", app.Text("preview"));
		});
		// A new App, so this preset starts from the default size and not from the previous one.
		App.Run(app => {
			app.Click("menuItem9");
			app.Click("w");
			Assert.EndsWith(" -x 7016 -y 4961 \"\"", app.Text("preview"));
		});
	}

	[Fact]
	public void ColoursForBackgroundAndFog()
	{
		App.Run(app => {
			// With "red", the harness clicks the colour dialog's base colour at (5, 45) and then
			// OK. The background button keeps the colour as its BackColor, while the fog button
			// shows it as text.
			app.Answer("red").Click("color");
			Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), app.Get<Button>("color").BackColor.ToArgb());
			app.Answer("red").Click("Fog");
			Assert.Equal("R:255 G:0 B:0", app.Text("Fog"));
			app.Click("bgcolor_on");
			app.Click("fog_on");
			Assert.Contains(" -bg 255 0 0 -fogc 255 0 0 ", app.Text("preview"));
		});
	}

	[Fact]
	public void AnimationFile()
	{
		App.Run(app => {
			var walk = app.Write("walk.la", "animation\n");
			// The animation path goes quoted after -af. With ef at 12, fps at 30 and the three
			// boxes toggled, the flags follow as -sf 0 -ef 12 -step 1 -fps 30 -il -odd.
			app.Answer(walk).Click("anibutton");
			app.Get<NumericUpDown>("fps").Value = 30;
			app.Click("ani_on");
			app.Click("interlace");
			app.Click("odd");
			app.Get<NumericUpDown>("ef").Value = 12;
			Assert.Contains(" -af \"" + walk + "\" -sf 0 -ef 12 -step 1 -fps 30 -il -odd -x 800", app.Text("preview"));
		});
	}

	[Fact]
	public void RenderStartsTheChosenToolWithViewSolutionAndImage()
	{
		App.Run(app => {
			var view = app.Write("front.vw", View);
			var image = Path.Combine(app.Dir, "out.Tif");
			app.Answer(view).Click("b_view");
			// The image path answers the save dialog, and yes answers the box that shows the
			// parameters, which becomes Boxes[0]. In the log the paths have no quotes: -vf comes
			// first, then the solution, then the image.
			app.Answer(image, "yes").Click("b_render");
			app.Until(() => File.Exists(image), "the rendered image");
			Assert.Contains("The parameters:\n lsray.exe -v", app.Boxes[0]);
			Assert.Contains("lsray.exe -v -soft -alls -rb 10 -bd 24 -aa 3 -x 800 -y 600 -vf " + view + " " + app.Solution + " " + image, app.Log);
		}, withSolution: true);
	}

	[Fact]
	public void PreviewShowsTheRenderedPicture()
	{
		App.Run(app => {
			// The first preview is 128 by 96, and its log line writes -y as 96.00. The second
			// click runs with PATH narrowed to /usr/bin:/bin. The form must then show only its own
			// message, and a later repaint of the picture box must raise no thread exception.
			app.Click("button");
			Assert.Equal(new Size(128, 96), app.Get<PictureBox>("pictureBox").Image.Size);
			Assert.Contains("lsray -v -nt -rb 3 -aa 0 -x 128 -y 96.00 -alls -soft " + app.Solution + " c:\\prev_eScape.jpg", app.Log);
			Exception repaint = null;
			System.Threading.ThreadExceptionEventHandler caught = (sender, e) => repaint = e.Exception;
			Application.ThreadException += caught;
			var path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", "/usr/bin:/bin");
			// PATH is restored in finally, so a throwing click cannot leave the narrowed PATH for
			// later tests.
			try { app.Click("button"); }
			finally { Environment.SetEnvironmentVariable("PATH", path); }
			Assert.Equal("Can't make preview or execute lsray, please add the LVS path to the systempath!", Assert.Single(app.Boxes));
			app.Get<PictureBox>("pictureBox").Refresh();
			Application.ThreadException -= caught;
			Assert.Null(repaint);
		}, withSolution: true);
	}

	[Fact]
	public void EditAndSaveAViewFile()
	{
		App.Run(app => {
			app.Click("edit_viewfile");
			app.Get<RichTextBox>("rt").Text = "center: 4, 5, 6";
			var saved = Path.Combine(app.Dir, "edited.vw");
			app.Answer(saved).Click("saveview");
			Assert.Equal("center: 4, 5, 6", File.ReadAllText(saved).Trim());
			Assert.Equal(" -vf \"" + saved + "\"", app.Get<string>("Viewfile"));
		});
	}

	[Fact]
	public void ConvertToVrml()
	{
		App.Run(app => {
			var wrl = Path.Combine(app.Dir, "room.wrl");
			app.Answer(wrl, "yes").Click("b_ls2vrml");
			app.Until(() => File.Exists(wrl), "the VRML file");
			Assert.Contains("ls2vrml -c -tem -v -o " + wrl + " " + app.Solution, app.Log);
		}, withSolution: true);
	}

	[Fact]
	public void MergePutsTheSolutionFirst()
	{
		App.Run(app => {
			var view = app.Write("front.vw", View);
			var attributes = app.Write("walls.atr", "attributes\n");
			var merged = Path.Combine(app.Dir, "merged.ls");
			// The first answer holds two quoted paths, typed as one multiple selection. The log
			// must list the solution before the view and attributes files.
			app.Answer("\"" + view + "\" \"" + attributes + "\"", merged, "yes").Click("b_merge");
			app.Until(() => File.Exists(merged), "the merged file");
			Assert.Contains("lsmerge -v -o " + merged + " " + app.Solution + " " + view + " " + attributes, app.Log);
		}, withSolution: true);
	}

	[Fact]
	public void RadiosityProcessing()
	{
		App.Run(app => {
			app.Click("reset_on");
			app.Click("check_on");
			app.Click("stop_on");
			app.Get<NumericUpDown>("stop_val").Value = 20;
			app.Answer("yes").Click("b_process");
			app.Until(() => app.Log != "", "LSrad");
			// Equal on the whole log means LSrad must be the only program started. check_val is
			// read back, so its default value is not fixed here.
			Assert.Equal("LSrad -v -r -cpt " + app.Get<NumericUpDown>("check_val").Value + " -termt 20 " + app.Solution + "\n", app.Log);
		}, withSolution: true);
	}

	[Fact]
	public void OpenInTheViewer()
	{
		App.Run(app => {
			app.Click("b_openls");
			app.Until(() => app.Log != "", "LSCAPE");
			Assert.Equal("LSCAPE " + app.Solution + "\n", app.Log);
		}, withSolution: true);
	}

	[Fact]
	public void PanoramaRendersSixFacesAndStitchesThemInTheChosenFolder()
	{
		App.Run(app => {
			app.Get<TextBox>("center_x").Text = "1";
			app.Get<TextBox>("center_y").Text = "2";
			app.Get<TextBox>("center_z").Text = "3";
			// The form writes the center to c:\_1.vw, which on this platform is a plain file name
			// in the working directory. The six faces, cubic.txt and the stitched "pano" all land
			// in the chosen folder, and the faces keep the chosen extension.
			var pano = Path.Combine(app.Dir, "out", "pano.Jpg");
			Directory.CreateDirectory(Path.GetDirectoryName(pano));
			app.Answer(pano).Click("b_pano");
			app.Until(() => File.Exists(Path.Combine(app.Dir, "out", "pano")), "the stitched panorama");
			Assert.Contains("center: 1, 2, 3", File.ReadAllText("c:\\_1.vw"));
			Assert.StartsWith("p w1024 nJPEG", File.ReadAllText(Path.Combine(app.Dir, "out", "cubic.txt")));
			for (int face = 1; face <= 6; face++) Assert.True(File.Exists(Path.Combine(app.Dir, "out", "pano_" + face + ".Jpg")));
			Assert.Contains("ptstitcher -o pano cubic.txt pano_1.Jpg pano_2.Jpg pano_3.Jpg pano_4.Jpg pano_5.Jpg pano_6.Jpg", app.Log);
		}, withSolution: true);
	}

	[Fact]
	public void AboutLinksOpenTheBrowser()
	{
		App.Run(app => {
			app.Click("linkLabel");
			app.Click("honor");
			app.Click("linkLabel2");
			// More than three pieces after the split means at least three newline-ended log lines,
			// one for each link.
			app.Until(() => app.Log.Split('\n').Length > 3, "three browser starts");
			foreach (var address in new[] { "www.melvidex.example", "www.melvidex.example/goodies/escape", "www.icsharpcode.net/OpenSource/SD/Default.aspx" })
				Assert.Contains("IExplore.exe " + address + "\n", app.Log);
		});
	}
}
