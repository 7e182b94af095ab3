// The rules, branches and error paths that the jobs rest on, grouped by the part they belong to.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class CommandLineRules
{
	[Fact]
	public void PortraitSwapsWidthAndHeight()
	{
		App.Run(app => {
			// Portrait turns the default 800 by 600 into -x 600 -y 800. The empty quotes show that
			// no solution is loaded.
			app.Click("Portrait");
			Assert.EndsWith(" -x 600 -y 800 \"\"", app.Text("preview"));
		});
	}

	[Fact]
	public void EachRendererGetsOnlyItsOwnFlagsAndBoxes()
	{
		App.Run(app => {
			// lsrender sets the tool, puts -enh -blend -dm "shaded" first and disables soft and
			// rb. Switching back restores lsray.exe with -soft -alls -rb 10 and disables the
			// lsrender controls.
			app.Click("lsrender");
			app.Click("enh");
			app.Click("blend");
			Assert.Equal("lsrender.exe", app.Get<string>("tool"));
			Assert.StartsWith(" -v -enh -blend -dm \"shaded\" -bd 24 ", app.Text("preview"));
			Assert.False(app.Get<CheckBox>("soft").Enabled || app.Get<NumericUpDown>("rb").Enabled);
			app.Click("lsray");
			Assert.Equal("lsray.exe", app.Get<string>("tool"));
			Assert.StartsWith(" -v -soft -alls -rb 10 -bd 24 ", app.Text("preview"));
			Assert.False(app.Get<ComboBox>("dm").Enabled || app.Get<CheckBox>("enh").Enabled || app.Get<CheckBox>("blend").Enabled);
			Assert.True(app.Get<CheckBox>("gl").Enabled && app.Get<NumericUpDown>("rb").Enabled);
		});
	}

	[Fact]
	public void AntialiasingOverrideSendsThresholdRateAndRadius()
	{
		App.Run(app => {
			app.Click("w");
			// The default is -aa 3. With fix_rate toggled, the same slot becomes -aaa followed by
			// threshold, rate and radius, here 0.25 3 1. Toggling fix_rate back restores -aa 3 and
			// disables both boxes.
			Assert.Contains(" -aa 3 -x", app.Text("preview"));
			app.Click("fix_rate");
			Assert.True(app.Get<NumericUpDown>("aa_treshold").Enabled && app.Get<NumericUpDown>("aa_radius").Enabled);
			app.Get<NumericUpDown>("aa_treshold").Value = 0.25m;
			Assert.Contains(" -aaa 0.25 3 1 -x", app.Text("preview"));
			app.Click("fix_rate");
			Assert.False(app.Get<NumericUpDown>("aa_treshold").Enabled || app.Get<NumericUpDown>("aa_radius").Enabled);
			Assert.Contains(" -aa 3 -x", app.Text("preview"));
		});
	}

	[Fact]
	public void AnimationFlagsFollowTheFileAndTheRangeFollowsFromFrame()
	{
		App.Run(app => {
			// With no animation file, ani_on adds neither -sf nor -step. Once a file is chosen and
			// ani_on is toggled back, -af, -step 1 and the default -fps 25 appear without -sf.
			app.Click("ani_on");
			Assert.DoesNotContain("-sf", app.Text("preview"));
			Assert.DoesNotContain("-step", app.Text("preview"));
			app.Click("ani_on");
			var walk = app.Write("walk.la", "animation\n");
			app.Answer(walk).Click("anibutton");
			app.Click("w");
			Assert.Contains(" -af \"" + walk + "\" -step 1 -fps 25 -x 800", app.Text("preview"));
		});
	}
}

public class PreviewRules
{
	[Fact]
	public void ATallSizeKeeps128OnTheHeightAndFullTakesTheMainSettings()
	{
		App.Run(app => {
			// For a tall 600 by 800 size, the height gets 128 and the width 600 * 128 / 800 = 96,
			// written as 96.00 after -x. With full_prev, -rb 10 -aa 3 come from the main settings.
			app.Get<NumericUpDown>("width").Value = 600;
			app.Get<NumericUpDown>("height").Value = 800;
			app.Click("full_prev");
			app.Click("button");
			Assert.StartsWith(" -v -rb 10 -aa 3  -y 128 -x 96.00 ", app.Get<string>("cmdline_prev"));
			Assert.Equal(new System.Drawing.Size(96, 128), app.Get<PictureBox>("pictureBox").Image.Size);
		}, withSolution: true);
	}

	[Fact]
	public void UseEditedViewRendersThroughTheEditorText()
	{
		App.Run(app => {
			app.Answer(app.Write("front.vw", JobTests.View)).Click("b_view");
			app.Click("edit_viewfile");
			// The edited text replaces the loaded view. The preview writes it to c:\tempview.vw in
			// the working directory and passes that file with -vf before the solution.
			app.Get<RichTextBox>("rt").Text = "center: 7, 8, 9";
			app.Click("use_view");
			app.Click("button");
			Assert.Equal("center: 7, 8, 9", File.ReadAllText("c:\\tempview.vw").Trim());
			Assert.Contains(" -vf \"c:\\tempview.vw\"  \"" + app.Solution + "\"", app.Get<string>("cmdline_prev"));
		}, withSolution: true);
	}
}

public class ViewFileRules
{
	[Fact]
	public void SeveralViewFilesGoBetweenSvfAndEvf()
	{
		App.Run(app => {
			var front = app.Write("front.vw", JobTests.View);
			var back = app.Write("back.vw", "center: 9, 9, 9\n");
			// Two quoted paths go between -svf and -evf exactly as typed. The button then shows
			// the several-files text, and Viewfilename keeps the first path.
			app.Answer("\"" + front + "\" \"" + back + "\"").Click("b_view");
			Assert.Equal(" -svf  \"" + front + "\" \"" + back + "\" -evf ", app.Get<string>("Viewfile"));
			Assert.Equal("... more then one Viewfile selected", app.Text("b_view"));
			Assert.Equal(front, app.Get<string>("Viewfilename"));
		});
	}

	[Fact]
	public void ACenterLineWithTooFewValuesShowsTheMessage()
	{
		App.Run(app => {
			// A center line with two values fills two boxes, leaves the third empty and shows
			// exactly one box, with the text given here.
			app.Answer(app.Write("short.vw", "center: 1, 2\n")).Click("b_view");
			Assert.Equal("Can't execute lightscape, please add the LVS path to the systempath!", Assert.Single(app.Boxes));
			Assert.Equal(new[] { "1", "2", "" }, new[] { app.Text("center_x"), app.Text("center_y"), app.Text("center_z") });
		});
	}
}

public class ProcessingRules
{
	[Fact]
	public void CheckpointAndStopModesPickTheirFlagsAndAnUnknownModeNone()
	{
		App.Run(app => {
			// Both clicks are answered no, so the log stays empty and only the boxes hold the
			// commands. Iterations and Percent give -cp 10 -termp 10. Hours as checkpoint mode
			// adds no flag, and Iterations as stop mode gives -term 10.
			app.Click("check_on");
			app.Click("stop_on");
			app.Get<ComboBox>("check_mode").Text = "Iterations";
			app.Get<ComboBox>("stop_mode").Text = "Percent";
			app.Answer("no").Click("b_process");
			app.Get<ComboBox>("check_mode").Text = "Hours";
			app.Get<ComboBox>("stop_mode").Text = "Iterations";
			app.Answer("no").Click("b_process");
			Assert.Contains("LSrad -v -cp 10 -termp 10 \"" + app.Solution + "\"", app.Boxes[0]);
			Assert.Contains("LSrad -v -term 10 \"" + app.Solution + "\"", app.Boxes[1]);
			Assert.Equal("", app.Log);
		}, withSolution: true);
	}

	[Fact]
	public void APreparationFileIsSavedAsASolutionFirst()
	{
		App.Run(app => {
			// The .lp file sits in a prep subfolder. Processing must write the editor text to
			// hall.ls in the working directory, yet LSrad is still started with the .lp path.
			var hall = app.Write(Path.Combine("prep", "hall.lp"), "preparation\n");
			app.Answer(hall).Click("b_lsfile");
			app.Get<RichTextBox>("rt").Text = "editor text";
			app.Answer("yes").Click("b_process");
			app.Until(() => app.Log != "", "LSrad");
			Assert.Equal("editor text", File.ReadAllText(Path.Combine(app.Dir, "hall.ls")).Trim());
			Assert.Equal("LSrad -v " + hall + "\n", app.Log);
		});
	}
}

public class StartRules
{
	[Fact]
	public void ACancelledDialogOrANoStartsNothing()
	{
		App.Run(app => {
			// A cancelled save dialog shows no box. A path followed by no shows only the
			// parameters box. The half-second sleep gives any started process time to reach the
			// log before it is checked for emptiness.
			app.Answer("cancel").Click("b_render");
			Assert.Empty(app.Boxes);
			app.Answer(Path.Combine(app.Dir, "out.Tif"), "no").Click("b_render");
			Assert.Single(app.Boxes);
			app.Answer("cancel").Click("b_ls2vrml");
			System.Threading.Thread.Sleep(500);
			Assert.Equal("", app.Log);
		}, withSolution: true);
	}

	[Fact]
	public void AProgramMissingFromPathGivesTheFormsOwnMessage()
	{
		var path = Environment.GetEnvironmentVariable("PATH");
		// PATH is narrowed before App.Run, so the form starts with it. Boxes[0] is the parameters
		// box, and Boxes[1] is the form's own message.
		Environment.SetEnvironmentVariable("PATH", "/usr/bin:/bin");
		try {
			App.Run(app => {
				app.Answer(Path.Combine(app.Dir, "out.Tif"), "yes").Click("b_render");
				Assert.Equal("Can't execute lsray/lsrender, please add the LVS path to the systempath!", app.Boxes[1]);
			}, withSolution: true);
		}
		finally { Environment.SetEnvironmentVariable("PATH", path); }
	}

	[Fact]
	public void DualProcessingRendersTheTwoHalvesIntoTheChosenFolder()
	{
		App.Run(app => {
			var image = Path.Combine(app.Dir, "out", "hall.Png");
			Directory.CreateDirectory(Path.GetDirectoryName(image));
			// With dual, the 800 by 600 image splits into the regions 0 0 400 600 and 400 0 800
			// 600. They are written as hall_left and hall_right with the chosen extension.
			app.Click("dual");
			app.Answer(image, "yes").Click("b_render");
			var left = Path.Combine(app.Dir, "out", "hall_left.Png");
			var right = Path.Combine(app.Dir, "out", "hall_right.Png");
			app.Until(() => File.Exists(left) && File.Exists(right), "both halves");
			Assert.Contains(" -roi 0 0 400 600 " + app.Solution + " " + left + "\n", app.Log);
			Assert.Contains(" -roi 400 0 800 600 " + app.Solution + " " + right + "\n", app.Log);
		}, withSolution: true);
	}

	[Fact]
	public void PanoramaInTwoProcessesAndWithoutStitching()
	{
		App.Run(app => {
			var pano = Path.Combine(app.Dir, "pano.Tif");
			app.Click("dual");
			app.Answer(pano).Click("b_pano");
			app.Until(() => File.Exists(Path.Combine(app.Dir, "pano")), "the stitched panorama");
			// A .Tif path makes cubic.txt name TIFF. With dual on, the whole panorama starts
			// lsray.exe exactly twice.
			Assert.StartsWith("p w1024 nTIFF", File.ReadAllText(Path.Combine(app.Dir, "cubic.txt")));
			Assert.Equal(2, app.Log.Split('\n').Count(line => line.StartsWith("lsray.exe ")));
		}, withSolution: true);
		App.Run(app => {
			var pano = Path.Combine(app.Dir, "pano.Bmp");
			// With dontstitch the faces exist as soon as Click returns, so there is no waiting.
			// Neither cubic.txt nor a ptstitcher start may appear.
			app.Click("dontstitch");
			app.Answer(pano).Click("b_pano");
			Assert.True(File.Exists(Path.Combine(app.Dir, "pano_6.Bmp")));
			Assert.False(File.Exists(Path.Combine(app.Dir, "cubic.txt")));
			Assert.DoesNotContain("ptstitcher", app.Log);
		}, withSolution: true);
	}
}
