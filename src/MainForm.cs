/*
 * Builds a Windows Forms front end that turns its controls into command lines for external render,
 * radiosity, merge, VRML-conversion and stitch tools, then starts them as processes. The load
 * dialogs set the solution path, a ready-made view-file argument fragment and the animation file
 * in public string fields. getit reads the render controls into the shared cmdline and tool
 * fields, and each action then appends file arguments before launching. Many controls call
 * GetAllParams on change, so the preview box tracks the current command. The rich text box rt
 * serves both as a view editor and as a scratch buffer that is saved to disk for generated view
 * files and the stitch script.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace MyFormProject
{
	/// <summary>
	/// Holds every control and all job state itself. Two Process fields are reused across actions:
	/// the preview and panorama paths poll them until exit, while the other actions start a process
	/// and return at once.
	/// </summary>
	internal class MainForm : System.Windows.Forms.Form

{
		private System.Windows.Forms.TextBox url;
		private System.Windows.Forms.StatusBarPanel lsfile;
		private System.Windows.Forms.NumericUpDown check_val;
		private System.Windows.Forms.CheckBox dual;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.ComboBox fogtype;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown ef;
		private System.Windows.Forms.LinkLabel linkLabel;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TabPage pano;
		private System.Windows.Forms.Panel demoinfo;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.CheckBox bri_on;
		private System.Windows.Forms.ComboBox stop_mode;
		private System.Windows.Forms.CheckBox c;
		private System.Windows.Forms.TabPage merge;
		private System.Windows.Forms.CheckBox fog_on;
		private System.Windows.Forms.CheckBox reset_on;
		private System.Windows.Forms.NumericUpDown aa;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.NumericUpDown amb;
		private System.Windows.Forms.Button b_view;
		private System.Windows.Forms.CheckBox use_view;
		private System.Windows.Forms.Button color;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.NumericUpDown fogdensity;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Button b_render;
		private System.Windows.Forms.Button button;
		private System.Windows.Forms.Button Fog;
		private System.Windows.Forms.RadioButton lsrender;
		private System.Windows.Forms.NumericUpDown sf;
		private System.Windows.Forms.Button b_process;
		private System.Windows.Forms.CheckBox contr_on;
		private System.Windows.Forms.LinkLabel honor;
		private System.Windows.Forms.CheckBox bd;
		private System.Windows.Forms.Label label;
		private System.Windows.Forms.CheckBox odd;
		private System.Windows.Forms.TabPage about_page;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox ani_on;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox check_mode;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Button b_pano;
		private System.Windows.Forms.CheckBox blend;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox center_z;
		/// <summary>
		/// Shows the loaded view file for editing. The panorama, processing and save paths also
		/// write its current text straight to disk, so its contents change as a side effect of
		/// those actions.
		/// </summary>
		private System.Windows.Forms.RichTextBox rt;
		private System.Windows.Forms.CheckBox bgcolor_on;
		private System.Windows.Forms.CheckBox verbose;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage rendersettings;
		private System.Windows.Forms.NumericUpDown stop_val;
		private System.Windows.Forms.CheckBox a;
		private System.Windows.Forms.Button b_ls2vrml;
		private System.Windows.Forms.TabPage Imagesettings;
		private System.Windows.Forms.NumericUpDown rb;
		private System.Windows.Forms.NumericUpDown fps;
		private System.Windows.Forms.StatusBarPanel viewfile;
		private System.Windows.Forms.ComboBox dm;
		private System.Windows.Forms.Button b_openls;
		private System.Windows.Forms.NumericUpDown aa_treshold;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.NumericUpDown pano_width;
		private System.Windows.Forms.CheckBox alls;
		private System.Windows.Forms.NumericUpDown step;
		private System.Windows.Forms.TabPage Fogsettings;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.NumericUpDown height;
		private System.Windows.Forms.CheckBox enh;
		private System.Windows.Forms.Button saveview;
		private System.Windows.Forms.CheckBox full_prev;
		private System.Windows.Forms.TabPage Animation;
		private System.Windows.Forms.CheckBox interlace;
		private System.Windows.Forms.TabPage Displaysettings;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem14;
		
		
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.CheckBox tem;
		private System.Windows.Forms.CheckBox sh;
		private System.Windows.Forms.Label label27;
		/// <summary>
		/// Displays the last command line that was built. Several handlers overwrite it, so it is
		/// never read back as input.
		/// </summary>
		private System.Windows.Forms.TextBox preview;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.NumericUpDown bri;
		
		private System.Windows.Forms.CheckBox merge_a;
		private System.Windows.Forms.CheckBox edit_viewfile;
		private System.Windows.Forms.CheckBox dontstitch;
		private System.Windows.Forms.NumericUpDown contr;
		private System.Windows.Forms.MenuItem menuItem;
		private System.Windows.Forms.RadioButton lsray;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.TextBox center_y;
		
		private System.Windows.Forms.TextBox center_x;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.CheckBox amb_on;
		private System.Windows.Forms.NumericUpDown aa_radius;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.CheckBox nc;
		private System.Windows.Forms.CheckBox w;
		private System.Windows.Forms.CheckBox check_on;
		private System.Windows.Forms.Button anibutton;
		private System.Windows.Forms.StatusBarPanel status;
		private System.Windows.Forms.CheckBox Portrait;
		private System.Windows.Forms.CheckBox soft;
		private System.Windows.Forms.CheckBox nt;
		
		
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TabPage lsrad;
		private System.Windows.Forms.CheckBox gl;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.CheckBox alpha;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.NumericUpDown width;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TabPage ls2vrml;
		private System.Windows.Forms.Button b_merge;
		private System.Windows.Forms.CheckBox fix_rate;
		private System.Windows.Forms.Button b_lsfile;
		private System.Windows.Forms.CheckBox stop_on;
		
		
		
		/// <summary>
		/// Full path of the loaded .ls or .lp file. It stays null until the constructor argument or
		/// LoadLS sets it, and every tool command adds it quoted as the input.
		/// </summary>
		public string LSfile;
		/// <summary>
		/// Extension and bare name of the solution file, both set only by LoadLS. DoProcessing
		/// compares ls_ext with ".lp" and builds an output name from ls_name.
		/// </summary>
		public string ls_ext;
		public string ls_name;
		/// <summary>
		/// Null until an .la file is picked. getit emits animation flags only while this field is
		/// non-null.
		/// </summary>
		public string Anifile;
		public string Rayfile;
		/// <summary>
		/// Argument fragment appended verbatim after cmdline: ' -vf "path"' for one file, or ' -svf
		/// "a" "b" -evf ' for several. It is null until a view file is loaded or saved.
		/// </summary>
		public string Viewfile;
		/// <summary>
		/// Argument list that LSmerge builds up: the loaded solution first, then the picked files,
		/// with the output prefixed last.
		/// </summary>
		public string mergefiles;
		/// <summary>
		/// Path of a single view file: the one chosen, the first of a multi-selection, or the last
		/// one saved. MakePreviewImage checks it before using the edited view.
		/// </summary>
		public string Viewfilename;
		/// <summary>
		/// Shared argument buffer. getit clears and refills it, and handlers append to it
		/// afterwards, so anything needing a fresh line must call getit or reset it first.
		/// </summary>
		public string cmdline;
		public string tool;
		public string PrevFile;
		public string PrevView;
		/// <summary>
		/// Kept separate from cmdline, so building a preview does not disturb the main render line
		/// shown in the preview box.
		/// </summary>
		public string cmdline_prev;

		/// <summary>
		/// The last preview image read from disk. It is kept so it can be disposed before the next
		/// preview writes the same file again.
		/// </summary>
		Image piccy;
		/// <summary>
		/// Output width and height after the Portrait swap. getit writes them, and ButtonClick
		/// reads them to split a dual render into halves.
		/// </summary>
		decimal wi;
		decimal he;
		
		/// <summary>
		/// Runs the form on an STA thread, which the common file and color dialogs require.
		/// Command-line arguments are passed to the constructor.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			Application.Run(new MainForm(args));
		}

		/// <summary>
		/// Starts out true and is not changed in this class. MainFormLoad reads it to switch on the
		/// demo restrictions.
		/// </summary>
		public bool demo=true;
		/// <summary>
		/// Reused for preview and panorama renders. StartInfo is overwritten before each Start, so
		/// no settings carry over between runs.
		/// </summary>
		Process render = new Process();
		/// <summary>
		/// Second reusable process, used for VRML conversion, merging and the second half of a dual
		/// panorama.
		/// </summary>
		Process ls_merge = new Process();

		/// <summary>
		/// With exactly one argument, treats it as the solution path. It marks the buttons the way
		/// LoadLS does, but leaves ls_ext and ls_name unset, so DoProcessing skips its .lp step.
		/// Any other argument count keeps the designer defaults.
		/// </summary>
		public MainForm(string[] args)
		{
			InitializeComponent();
			if(args.Length==1) { 
				LSfile=args[0];
				b_lsfile.BackColor=Color.Gold;
				b_lsfile.Text="LS-file: "+Path.GetFileName(LSfile);
				b_render.BackColor=Color.GreenYellow;
				b_ls2vrml.BackColor=Color.GreenYellow;
				b_merge.BackColor=Color.GreenYellow;
				b_process.BackColor=Color.GreenYellow;
				b_openls.BackColor=Color.Gold;
				lsfile.Text=Path.GetFileName(LSfile);
				b_openls.Enabled=true;
				b_render.Enabled=true;
			}
		}

		/// <summary>
		/// Steps Opacity from 0 to 1 in 0.05 increments, which is 21 steps, with a synchronous
		/// Refresh after each. The fade therefore lasts as long as those repaints take.
		/// </summary>
		public void FadeIn()
		{
			Opacity=0;
			Visible=true;
			Refresh();
			for(int i=0;i<=100;i+=5) {
				Opacity=i/100.0;
				Refresh();
			}
		}
		
		
		void MainFormLoad(object sender, System.EventArgs e)
		{
			// In demo mode it opens tab index 5, which is the About page in the order the tabs
			// were added. It also unticks and hides alpha, so getit cannot emit -alpha.
			if(demo) {
				tabControl.SelectedIndex=5;
				alpha.Checked=false;
				alpha.Visible=false;
				demoinfo.Visible=true;
			}
			else { demoinfo.Visible=false; }
			// Collapses the form to 360 pixels, which hides the view editor below. GetAllParams
			// restores 560 when edit_viewfile is ticked.
			Height=360;
		}
		
		/// <summary>
		/// Creates every control, sets its position, range and default, builds the tab pages and
		/// menus, and wires the events. Most value controls send Click or ValueChanged to
		/// GetAllParams, so any edit refreshes the preview line. Width and height run from 1 to
		/// 20000 and start at 800x600.
		/// </summary>
		void InitializeComponent() {
			this.stop_on = new System.Windows.Forms.CheckBox();
			this.b_lsfile = new System.Windows.Forms.Button();
			this.fix_rate = new System.Windows.Forms.CheckBox();
			this.b_merge = new System.Windows.Forms.Button();
			this.ls2vrml = new System.Windows.Forms.TabPage();
			this.label29 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.width = new System.Windows.Forms.NumericUpDown();
			this.label24 = new System.Windows.Forms.Label();
			this.alpha = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.gl = new System.Windows.Forms.CheckBox();
			this.lsrad = new System.Windows.Forms.TabPage();
			this.label8 = new System.Windows.Forms.Label();
			this.nt = new System.Windows.Forms.CheckBox();
			this.soft = new System.Windows.Forms.CheckBox();
			this.Portrait = new System.Windows.Forms.CheckBox();
			this.status = new System.Windows.Forms.StatusBarPanel();
			this.anibutton = new System.Windows.Forms.Button();
			this.check_on = new System.Windows.Forms.CheckBox();
			this.w = new System.Windows.Forms.CheckBox();
			this.nc = new System.Windows.Forms.CheckBox();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.aa_radius = new System.Windows.Forms.NumericUpDown();
			this.amb_on = new System.Windows.Forms.CheckBox();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.center_x = new System.Windows.Forms.TextBox();
			this.center_y = new System.Windows.Forms.TextBox();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.lsray = new System.Windows.Forms.RadioButton();
			this.menuItem = new System.Windows.Forms.MenuItem();
			this.contr = new System.Windows.Forms.NumericUpDown();
			this.dontstitch = new System.Windows.Forms.CheckBox();
			this.edit_viewfile = new System.Windows.Forms.CheckBox();
			this.merge_a = new System.Windows.Forms.CheckBox();
			this.bri = new System.Windows.Forms.NumericUpDown();
			this.label25 = new System.Windows.Forms.Label();
			this.preview = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.sh = new System.Windows.Forms.CheckBox();
			this.tem = new System.Windows.Forms.CheckBox();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.Displaysettings = new System.Windows.Forms.TabPage();
			this.interlace = new System.Windows.Forms.CheckBox();
			this.Animation = new System.Windows.Forms.TabPage();
			this.full_prev = new System.Windows.Forms.CheckBox();
			this.saveview = new System.Windows.Forms.Button();
			this.enh = new System.Windows.Forms.CheckBox();
			this.height = new System.Windows.Forms.NumericUpDown();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.Fogsettings = new System.Windows.Forms.TabPage();
			this.step = new System.Windows.Forms.NumericUpDown();
			this.alls = new System.Windows.Forms.CheckBox();
			this.pano_width = new System.Windows.Forms.NumericUpDown();
			this.button2 = new System.Windows.Forms.Button();
			this.aa_treshold = new System.Windows.Forms.NumericUpDown();
			this.b_openls = new System.Windows.Forms.Button();
			this.dm = new System.Windows.Forms.ComboBox();
			this.viewfile = new System.Windows.Forms.StatusBarPanel();
			this.fps = new System.Windows.Forms.NumericUpDown();
			this.rb = new System.Windows.Forms.NumericUpDown();
			this.Imagesettings = new System.Windows.Forms.TabPage();
			this.b_ls2vrml = new System.Windows.Forms.Button();
			this.a = new System.Windows.Forms.CheckBox();
			this.stop_val = new System.Windows.Forms.NumericUpDown();
			this.rendersettings = new System.Windows.Forms.TabPage();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.verbose = new System.Windows.Forms.CheckBox();
			this.bgcolor_on = new System.Windows.Forms.CheckBox();
			this.rt = new System.Windows.Forms.RichTextBox();
			this.center_z = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.blend = new System.Windows.Forms.CheckBox();
			this.b_pano = new System.Windows.Forms.Button();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.check_mode = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.ani_on = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.about_page = new System.Windows.Forms.TabPage();
			this.odd = new System.Windows.Forms.CheckBox();
			this.label = new System.Windows.Forms.Label();
			this.bd = new System.Windows.Forms.CheckBox();
			this.honor = new System.Windows.Forms.LinkLabel();
			this.contr_on = new System.Windows.Forms.CheckBox();
			this.b_process = new System.Windows.Forms.Button();
			this.sf = new System.Windows.Forms.NumericUpDown();
			this.lsrender = new System.Windows.Forms.RadioButton();
			this.Fog = new System.Windows.Forms.Button();
			this.button = new System.Windows.Forms.Button();
			this.b_render = new System.Windows.Forms.Button();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.fogdensity = new System.Windows.Forms.NumericUpDown();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.color = new System.Windows.Forms.Button();
			this.use_view = new System.Windows.Forms.CheckBox();
			this.b_view = new System.Windows.Forms.Button();
			this.amb = new System.Windows.Forms.NumericUpDown();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.aa = new System.Windows.Forms.NumericUpDown();
			this.reset_on = new System.Windows.Forms.CheckBox();
			this.fog_on = new System.Windows.Forms.CheckBox();
			this.merge = new System.Windows.Forms.TabPage();
			this.c = new System.Windows.Forms.CheckBox();
			this.stop_mode = new System.Windows.Forms.ComboBox();
			this.bri_on = new System.Windows.Forms.CheckBox();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.label10 = new System.Windows.Forms.Label();
			this.demoinfo = new System.Windows.Forms.Panel();
			this.pano = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.ef = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.fogtype = new System.Windows.Forms.ComboBox();
			this.label30 = new System.Windows.Forms.Label();
			this.dual = new System.Windows.Forms.CheckBox();
			this.check_val = new System.Windows.Forms.NumericUpDown();
			this.lsfile = new System.Windows.Forms.StatusBarPanel();
			this.url = new System.Windows.Forms.TextBox();
			this.ls2vrml.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.width)).BeginInit();
			this.lsrad.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aa_radius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bri)).BeginInit();
			this.Displaysettings.SuspendLayout();
			this.Animation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.height)).BeginInit();
			this.Fogsettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.step)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pano_width)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aa_treshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewfile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rb)).BeginInit();
			this.Imagesettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.stop_val)).BeginInit();
			this.rendersettings.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.about_page.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fogdensity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aa)).BeginInit();
			this.merge.SuspendLayout();
			this.demoinfo.SuspendLayout();
			this.pano.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.check_val)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lsfile)).BeginInit();
			this.SuspendLayout();
			// 
			// stop_on
			// 
			this.stop_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.stop_on.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stop_on.Location = new System.Drawing.Point(24, 64);
			this.stop_on.Name = "stop_on";
			this.stop_on.Size = new System.Drawing.Size(80, 16);
			this.stop_on.TabIndex = 2;
			this.stop_on.Text = "Stop after:";
			// 
			// b_lsfile
			// 
			this.b_lsfile.BackColor = System.Drawing.Color.Tan;
			this.b_lsfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.b_lsfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.b_lsfile.Location = new System.Drawing.Point(152, 8);
			this.b_lsfile.Name = "b_lsfile";
			this.b_lsfile.Size = new System.Drawing.Size(304, 24);
			this.b_lsfile.TabIndex = 40;
			this.b_lsfile.Text = "1. get Solution";
			this.b_lsfile.Click += new System.EventHandler(this.LoadLS);
			// 
			// fix_rate
			// 
			this.fix_rate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.fix_rate.Location = new System.Drawing.Point(16, 160);
			this.fix_rate.Name = "fix_rate";
			this.fix_rate.Size = new System.Drawing.Size(80, 14);
			this.fix_rate.TabIndex = 51;
			this.fix_rate.Text = "AA override";
			this.fix_rate.Click += new System.EventHandler(this.GetAllParams);
			this.fix_rate.CheckedChanged += new System.EventHandler(this.aa_fix_rate_checked);
			// 
			// b_merge
			// 
			this.b_merge.BackColor = System.Drawing.Color.MistyRose;
			this.b_merge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.b_merge.ForeColor = System.Drawing.Color.Black;
			this.b_merge.Location = new System.Drawing.Point(184, 144);
			this.b_merge.Name = "b_merge";
			this.b_merge.Size = new System.Drawing.Size(104, 24);
			this.b_merge.TabIndex = 2;
			this.b_merge.Text = "Merge";
			this.b_merge.Click += new System.EventHandler(this.LSmerge);
			// 
			// ls2vrml
			// 
			this.ls2vrml.Controls.Add(this.url);
			this.ls2vrml.Controls.Add(this.a);
			this.ls2vrml.Controls.Add(this.tem);
			this.ls2vrml.Controls.Add(this.c);
			this.ls2vrml.Controls.Add(this.b_ls2vrml);
			this.ls2vrml.Location = new System.Drawing.Point(4, 40);
			this.ls2vrml.Name = "ls2vrml";
			this.ls2vrml.Size = new System.Drawing.Size(296, 188);
			this.ls2vrml.TabIndex = 7;
			this.ls2vrml.Text = "ls2vrml";
			this.ls2vrml.Visible = false;
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label29.Location = new System.Drawing.Point(168, 136);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(48, 16);
			this.label29.TabIndex = 55;
			this.label29.Text = "Treshold";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(40, 80);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(56, 24);
			this.label26.TabIndex = 12;
			this.label26.Text = "Center z:";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// width
			// 
			this.width.Increment = new decimal(new int[] {
																											10,
																											0,
																											0,
																											0});
			this.width.Location = new System.Drawing.Point(104, 40);
			this.width.Maximum = new decimal(new int[] {
																										20000,
																										0,
																										0,
																										0});
			this.width.Minimum = new decimal(new int[] {
																										1,
																										0,
																										0,
																										0});
			this.width.Name = "width";
			this.width.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.width.Size = new System.Drawing.Size(48, 21);
			this.width.TabIndex = 1;
			this.width.Value = new decimal(new int[] {
																										800,
																										0,
																										0,
																										0});
			this.width.Click += new System.EventHandler(this.GetAllParams);
			this.width.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(40, 32);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(56, 24);
			this.label24.TabIndex = 10;
			this.label24.Text = "Center x:";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// alpha
			// 
			this.alpha.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.alpha.Location = new System.Drawing.Point(184, 40);
			this.alpha.Name = "alpha";
			this.alpha.Size = new System.Drawing.Size(48, 16);
			this.alpha.TabIndex = 6;
			this.alpha.Text = "Alpha";
			this.alpha.Click += new System.EventHandler(this.GetAllParams);
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Location = new System.Drawing.Point(8, 24);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(152, 16);
			this.label22.TabIndex = 49;
			this.label22.Text = "1. No Alpha channel output";
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.Location = new System.Drawing.Point(8, 40);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(232, 16);
			this.label23.TabIndex = 50;
			this.label23.Text = "2. This Tab is not the first visible on startup.";
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Location = new System.Drawing.Point(24, 128);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(120, 16);
			this.label20.TabIndex = 43;
			this.label20.Text = "Author / Copyright:";
			// 
			// gl
			// 
			this.gl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gl.Location = new System.Drawing.Point(24, 40);
			this.gl.Name = "gl";
			this.gl.Size = new System.Drawing.Size(120, 16);
			this.gl.TabIndex = 3;
			this.gl.Text = "OpenGL reflections";
			this.gl.Click += new System.EventHandler(this.GetAllParams);
			// 
			// lsrad
			// 
			this.lsrad.BackColor = System.Drawing.SystemColors.Control;
			this.lsrad.Controls.Add(this.check_mode);
			this.lsrad.Controls.Add(this.check_val);
			this.lsrad.Controls.Add(this.check_on);
			this.lsrad.Controls.Add(this.stop_mode);
			this.lsrad.Controls.Add(this.stop_val);
			this.lsrad.Controls.Add(this.reset_on);
			this.lsrad.Controls.Add(this.stop_on);
			this.lsrad.Controls.Add(this.b_process);
			this.lsrad.Location = new System.Drawing.Point(4, 40);
			this.lsrad.Name = "lsrad";
			this.lsrad.Size = new System.Drawing.Size(296, 188);
			this.lsrad.TabIndex = 9;
			this.lsrad.Text = "LS rad";
			this.lsrad.Visible = false;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(152, 40);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(40, 23);
			this.label8.TabIndex = 34;
			this.label8.Text = "to";
			// 
			// nt
			// 
			this.nt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.nt.Location = new System.Drawing.Point(80, 128);
			this.nt.Name = "nt";
			this.nt.Size = new System.Drawing.Size(128, 14);
			this.nt.TabIndex = 43;
			this.nt.Text = "Do not load textures";
			this.nt.Click += new System.EventHandler(this.GetAllParams);
			// 
			// soft
			// 
			this.soft.Checked = true;
			this.soft.CheckState = System.Windows.Forms.CheckState.Checked;
			this.soft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.soft.Location = new System.Drawing.Point(8, 216);
			this.soft.Name = "soft";
			this.soft.Size = new System.Drawing.Size(136, 24);
			this.soft.TabIndex = 6;
			this.soft.Text = "Soft shadows from sun";
			this.soft.Click += new System.EventHandler(this.GetAllParams);
			// 
			// Portrait
			// 
			this.Portrait.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Portrait.Location = new System.Drawing.Point(104, 88);
			this.Portrait.Name = "Portrait";
			this.Portrait.Size = new System.Drawing.Size(64, 16);
			this.Portrait.TabIndex = 3;
			this.Portrait.Text = "Portrait";
			this.Portrait.Click += new System.EventHandler(this.GetAllParams);
			// 
			// status
			// 
			this.status.Text = "ready";
			this.status.Width = 78;
			// 
			// anibutton
			// 
			this.anibutton.BackColor = System.Drawing.Color.DarkKhaki;
			this.anibutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.anibutton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.anibutton.ForeColor = System.Drawing.Color.Black;
			this.anibutton.Location = new System.Drawing.Point(8, 8);
			this.anibutton.Name = "anibutton";
			this.anibutton.Size = new System.Drawing.Size(280, 24);
			this.anibutton.TabIndex = 1;
			this.anibutton.Text = "get Animation file";
			this.anibutton.Click += new System.EventHandler(this.LoadAnifile);
			// 
			// check_on
			// 
			this.check_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.check_on.Location = new System.Drawing.Point(24, 104);
			this.check_on.Name = "check_on";
			this.check_on.Size = new System.Drawing.Size(80, 16);
			this.check_on.TabIndex = 5;
			this.check_on.Text = "Checkpoint:";
			// 
			// w
			// 
			this.w.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.w.Location = new System.Drawing.Point(184, 88);
			this.w.Name = "w";
			this.w.Size = new System.Drawing.Size(72, 16);
			this.w.TabIndex = 33;
			this.w.Text = "window";
			this.w.Click += new System.EventHandler(this.GetAllParams);
			// 
			// nc
			// 
			this.nc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.nc.Location = new System.Drawing.Point(80, 152);
			this.nc.Name = "nc";
			this.nc.Size = new System.Drawing.Size(128, 16);
			this.nc.TabIndex = 42;
			this.nc.Text = "NO backface culling";
			this.nc.Click += new System.EventHandler(this.GetAllParams);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 1;
			this.menuItem8.Text = "A3";
			this.menuItem8.Click += new System.EventHandler(this.MakeA3);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 2;
			this.menuItem9.Text = "A2";
			this.menuItem9.Click += new System.EventHandler(this.MakeA2);
			// 
			// aa_radius
			// 
			this.aa_radius.DecimalPlaces = 2;
			this.aa_radius.Enabled = false;
			this.aa_radius.Increment = new decimal(new int[] {
																												 1,
																												 0,
																												 0,
																												 65536});
			this.aa_radius.Location = new System.Drawing.Point(224, 160);
			this.aa_radius.Maximum = new decimal(new int[] {
																											 10,
																											 0,
																											 0,
																											 0});
			this.aa_radius.Name = "aa_radius";
			this.aa_radius.Size = new System.Drawing.Size(48, 21);
			this.aa_radius.TabIndex = 57;
			this.aa_radius.Value = new decimal(new int[] {
																											 1,
																											 0,
																											 0,
																											 0});
			this.aa_radius.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// amb_on
			// 
			this.amb_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.amb_on.Location = new System.Drawing.Point(80, 88);
			this.amb_on.Name = "amb_on";
			this.amb_on.Size = new System.Drawing.Size(72, 16);
			this.amb_on.TabIndex = 5;
			this.amb_on.Text = "Ambient";
			this.amb_on.Click += new System.EventHandler(this.GetAllParams);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																								this.menuItem14,
																																								this.menuItem15,
																																								this.menuItem16});
			this.menuItem5.Text = "Preview";
			// 
			// linkLabel2
			// 
			this.linkLabel2.Location = new System.Drawing.Point(56, 168);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(168, 16);
			this.linkLabel2.TabIndex = 47;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "Coded with SharpDevelop 0.99b";
			this.linkLabel2.Click += new System.EventHandler(this.SharpDev);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 0;
			this.menuItem7.Text = "A4";
			this.menuItem7.Click += new System.EventHandler(this.MakeA4);
			// 
			// center_x
			// 
			this.center_x.Location = new System.Drawing.Point(104, 32);
			this.center_x.Name = "center_x";
			this.center_x.Size = new System.Drawing.Size(120, 21);
			this.center_x.TabIndex = 7;
			this.center_x.Text = "";
			// 
			// center_y
			// 
			this.center_y.Location = new System.Drawing.Point(104, 56);
			this.center_y.Name = "center_y";
			this.center_y.Size = new System.Drawing.Size(120, 21);
			this.center_y.TabIndex = 8;
			this.center_y.Text = "";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																							 this.menuItem3,
																																							 this.menuItem4});
			this.menuItem2.Text = "Screen";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 0;
			this.menuItem3.Text = "800x600";
			this.menuItem3.Click += new System.EventHandler(this.Make800);
			// 
			// lsray
			// 
			this.lsray.Checked = true;
			this.lsray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lsray.Location = new System.Drawing.Point(16, 16);
			this.lsray.Name = "lsray";
			this.lsray.Size = new System.Drawing.Size(112, 24);
			this.lsray.TabIndex = 1;
			this.lsray.TabStop = true;
			this.lsray.Text = "LSray (raytracing)";
			this.lsray.Click += new System.EventHandler(this.GetAllParams);
			this.lsray.CheckedChanged += new System.EventHandler(this.LsrayCheckedChanged);
			// 
			// menuItem
			// 
			this.menuItem.Index = 0;
			this.menuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																						 this.menuItem7,
																																						 this.menuItem8,
																																						 this.menuItem9});
			this.menuItem.Text = "Print";
			// 
			// contr
			// 
			this.contr.Location = new System.Drawing.Point(152, 64);
			this.contr.Name = "contr";
			this.contr.Size = new System.Drawing.Size(40, 21);
			this.contr.TabIndex = 4;
			this.contr.Value = new decimal(new int[] {
																									50,
																									0,
																									0,
																									0});
			this.contr.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// dontstitch
			// 
			this.dontstitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.dontstitch.Location = new System.Drawing.Point(184, 112);
			this.dontstitch.Name = "dontstitch";
			this.dontstitch.Size = new System.Drawing.Size(88, 16);
			this.dontstitch.TabIndex = 14;
			this.dontstitch.Text = "don't stitch";
			this.dontstitch.Click += new System.EventHandler(this.GetAllParams);
			// 
			// edit_viewfile
			// 
			this.edit_viewfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.edit_viewfile.Location = new System.Drawing.Point(8, 296);
			this.edit_viewfile.Name = "edit_viewfile";
			this.edit_viewfile.Size = new System.Drawing.Size(88, 16);
			this.edit_viewfile.TabIndex = 34;
			this.edit_viewfile.Text = "edit viewfile";
			this.edit_viewfile.Click += new System.EventHandler(this.GetAllParams);
			// 
			// merge_a
			// 
			this.merge_a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.merge_a.Location = new System.Drawing.Point(16, 144);
			this.merge_a.Name = "merge_a";
			this.merge_a.Size = new System.Drawing.Size(104, 14);
			this.merge_a.TabIndex = 1;
			this.merge_a.Text = "active layer only";
			// 
			// bri
			// 
			this.bri.Location = new System.Drawing.Point(152, 40);
			this.bri.Maximum = new decimal(new int[] {
																								200,
																								0,
																								0,
																								0});
			this.bri.Name = "bri";
			this.bri.Size = new System.Drawing.Size(40, 21);
			this.bri.TabIndex = 2;
			this.bri.Value = new decimal(new int[] {
																								50,
																								0,
																								0,
																								0});
			this.bri.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(40, 56);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(56, 24);
			this.label25.TabIndex = 11;
			this.label25.Text = "Center y:";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// preview
			// 
			this.preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.preview.Location = new System.Drawing.Point(8, 520);
			this.preview.Multiline = true;
			this.preview.Name = "preview";
			this.preview.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.preview.Size = new System.Drawing.Size(448, 32);
			this.preview.TabIndex = 44;
			this.preview.Text = "1. select Solution file   ... 2. select Viewfile    ... 3. render";
			this.preview.Visible = false;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(8, 112);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(88, 24);
			this.label27.TabIndex = 13;
			this.label27.Text = "Horizontal Size:";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sh
			// 
			this.sh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.sh.Location = new System.Drawing.Point(8, 200);
			this.sh.Name = "sh";
			this.sh.Size = new System.Drawing.Size(128, 16);
			this.sh.TabIndex = 4;
			this.sh.Text = "Recompute shadows";
			this.sh.Click += new System.EventHandler(this.GetAllParams);
			// 
			// tem
			// 
			this.tem.Checked = true;
			this.tem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.tem.Location = new System.Drawing.Point(24, 72);
			this.tem.Name = "tem";
			this.tem.Size = new System.Drawing.Size(128, 14);
			this.tem.TabIndex = 2;
			this.tem.Text = "embed textures";
			this.tem.Click += new System.EventHandler(this.GetAllParams);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 1;
			this.menuItem15.Text = "Middle(256x256)";
			this.menuItem15.Click += new System.EventHandler(this.middle);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 0;
			this.menuItem14.Text = "Small (128x128)";
			this.menuItem14.Click += new System.EventHandler(this.small);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 2;
			this.menuItem16.Text = "Big (512x512)";
			this.menuItem16.Click += new System.EventHandler(this.big);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 1;
			this.menuItem11.Text = "PAL wide 1024x576";
			this.menuItem11.Click += new System.EventHandler(this.MakePal_w);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 0;
			this.menuItem10.Text = "PAL 768x576";
			this.menuItem10.Click += new System.EventHandler(this.MakePal);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 3;
			this.menuItem13.Text = "HDTV 1080i 1920x1080";
			this.menuItem13.Click += new System.EventHandler(this.MakeHDTVi);
			// 
			// Displaysettings
			// 
			this.Displaysettings.Controls.Add(this.color);
			this.Displaysettings.Controls.Add(this.bgcolor_on);
			this.Displaysettings.Controls.Add(this.button2);
			this.Displaysettings.Controls.Add(this.bri);
			this.Displaysettings.Controls.Add(this.amb);
			this.Displaysettings.Controls.Add(this.contr);
			this.Displaysettings.Controls.Add(this.contr_on);
			this.Displaysettings.Controls.Add(this.amb_on);
			this.Displaysettings.Controls.Add(this.bri_on);
			this.Displaysettings.Controls.Add(this.label7);
			this.Displaysettings.Location = new System.Drawing.Point(4, 22);
			this.Displaysettings.Name = "Displaysettings";
			this.Displaysettings.Size = new System.Drawing.Size(296, 206);
			this.Displaysettings.TabIndex = 0;
			this.Displaysettings.Text = "Display";
			this.Displaysettings.ToolTipText = "Brightness and contrast settings";
			this.Displaysettings.Visible = false;
			// 
			// interlace
			// 
			this.interlace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.interlace.Location = new System.Drawing.Point(16, 80);
			this.interlace.Name = "interlace";
			this.interlace.Size = new System.Drawing.Size(72, 16);
			this.interlace.TabIndex = 5;
			this.interlace.Text = "Interlace";
			this.interlace.Click += new System.EventHandler(this.GetAllParams);
			// 
			// Animation
			// 
			this.Animation.Controls.Add(this.step);
			this.Animation.Controls.Add(this.fps);
			this.Animation.Controls.Add(this.sf);
			this.Animation.Controls.Add(this.ef);
			this.Animation.Controls.Add(this.ani_on);
			this.Animation.Controls.Add(this.odd);
			this.Animation.Controls.Add(this.interlace);
			this.Animation.Controls.Add(this.label8);
			this.Animation.Controls.Add(this.label9);
			this.Animation.Controls.Add(this.label11);
			this.Animation.Controls.Add(this.anibutton);
			this.Animation.Location = new System.Drawing.Point(4, 22);
			this.Animation.Name = "Animation";
			this.Animation.Size = new System.Drawing.Size(296, 206);
			this.Animation.TabIndex = 2;
			this.Animation.Text = "Animation";
			this.Animation.ToolTipText = "Animationfile settings";
			this.Animation.Visible = false;
			// 
			// full_prev
			// 
			this.full_prev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.full_prev.Location = new System.Drawing.Point(8, 136);
			this.full_prev.Name = "full_prev";
			this.full_prev.Size = new System.Drawing.Size(80, 24);
			this.full_prev.TabIndex = 48;
			this.full_prev.Text = "Full";
			this.full_prev.Click += new System.EventHandler(this.GetAllParams);
			// 
			// saveview
			// 
			this.saveview.Location = new System.Drawing.Point(368, 488);
			this.saveview.Name = "saveview";
			this.saveview.Size = new System.Drawing.Size(88, 24);
			this.saveview.TabIndex = 52;
			this.saveview.Text = "save";
			this.saveview.Click += new System.EventHandler(this.save_viewfile);
			// 
			// enh
			// 
			this.enh.Enabled = false;
			this.enh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.enh.Location = new System.Drawing.Point(152, 40);
			this.enh.Name = "enh";
			this.enh.Size = new System.Drawing.Size(144, 16);
			this.enh.TabIndex = 8;
			this.enh.Text = "Enhanced display mode";
			this.enh.Click += new System.EventHandler(this.GetAllParams);
			// 
			// height
			// 
			this.height.Increment = new decimal(new int[] {
																											10,
																											0,
																											0,
																											0});
			this.height.Location = new System.Drawing.Point(104, 64);
			this.height.Maximum = new decimal(new int[] {
																										20000,
																										0,
																										0,
																										0});
			this.height.Minimum = new decimal(new int[] {
																										1,
																										0,
																										0,
																										0});
			this.height.Name = "height";
			this.height.Size = new System.Drawing.Size(48, 21);
			this.height.TabIndex = 2;
			this.height.Value = new decimal(new int[] {
																										600,
																										0,
																										0,
																										0});
			this.height.Click += new System.EventHandler(this.GetAllParams);
			this.height.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 519);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																																									this.status,
																																									this.lsfile,
																																									this.viewfile});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(464, 22);
			this.statusBar.TabIndex = 34;
			this.statusBar.Text = "statusBar";
			// 
			// Fogsettings
			// 
			this.Fogsettings.Controls.Add(this.Fog);
			this.Fogsettings.Controls.Add(this.label18);
			this.Fogsettings.Controls.Add(this.fogdensity);
			this.Fogsettings.Controls.Add(this.label17);
			this.Fogsettings.Controls.Add(this.label16);
			this.Fogsettings.Controls.Add(this.fog_on);
			this.Fogsettings.Controls.Add(this.fogtype);
			this.Fogsettings.Location = new System.Drawing.Point(4, 22);
			this.Fogsettings.Name = "Fogsettings";
			this.Fogsettings.Size = new System.Drawing.Size(296, 206);
			this.Fogsettings.TabIndex = 3;
			this.Fogsettings.Text = "Fog";
			this.Fogsettings.Visible = false;
			// 
			// step
			// 
			this.step.Location = new System.Drawing.Point(176, 112);
			this.step.Name = "step";
			this.step.Size = new System.Drawing.Size(40, 21);
			this.step.TabIndex = 8;
			this.step.Value = new decimal(new int[] {
																									1,
																									0,
																									0,
																									0});
			this.step.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// alls
			// 
			this.alls.Checked = true;
			this.alls.CheckState = System.Windows.Forms.CheckState.Checked;
			this.alls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.alls.Location = new System.Drawing.Point(24, 64);
			this.alls.Name = "alls";
			this.alls.Size = new System.Drawing.Size(112, 16);
			this.alls.TabIndex = 5;
			this.alls.Text = "All Layer Shadows";
			this.alls.Click += new System.EventHandler(this.GetAllParams);
			// 
			// pano_width
			// 
			this.pano_width.Location = new System.Drawing.Point(104, 112);
			this.pano_width.Maximum = new decimal(new int[] {
																												10000,
																												0,
																												0,
																												0});
			this.pano_width.Name = "pano_width";
			this.pano_width.Size = new System.Drawing.Size(64, 21);
			this.pano_width.TabIndex = 6;
			this.pano_width.Value = new decimal(new int[] {
																												1024,
																												0,
																												0,
																												0});
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.PowderBlue;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button2.Location = new System.Drawing.Point(8, 8);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(280, 24);
			this.button2.TabIndex = 32;
			this.button2.Text = "get Parameters file";
			this.button2.Visible = false;
			// 
			// aa_treshold
			// 
			this.aa_treshold.DecimalPlaces = 2;
			this.aa_treshold.Enabled = false;
			this.aa_treshold.Increment = new decimal(new int[] {
																													 1,
																													 0,
																													 0,
																													 131072});
			this.aa_treshold.Location = new System.Drawing.Point(224, 136);
			this.aa_treshold.Maximum = new decimal(new int[] {
																												 2,
																												 0,
																												 0,
																												 0});
			this.aa_treshold.Name = "aa_treshold";
			this.aa_treshold.Size = new System.Drawing.Size(48, 21);
			this.aa_treshold.TabIndex = 53;
			this.aa_treshold.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// b_openls
			// 
			this.b_openls.BackColor = System.Drawing.Color.MistyRose;
			this.b_openls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.b_openls.Location = new System.Drawing.Point(152, 280);
			this.b_openls.Name = "b_openls";
			this.b_openls.Size = new System.Drawing.Size(104, 24);
			this.b_openls.TabIndex = 45;
			this.b_openls.Text = "Open Lightscape";
			this.b_openls.Click += new System.EventHandler(this.openLS);
			// 
			// dm
			// 
			this.dm.Enabled = false;
			this.dm.Items.AddRange(new object[] {
																						"hiddenline",
																						"hiddenmesh",
																						"mesh",
																						"shaded",
																						"wireframe"});
			this.dm.Location = new System.Drawing.Point(192, 88);
			this.dm.Name = "dm";
			this.dm.Size = new System.Drawing.Size(88, 21);
			this.dm.TabIndex = 10;
			this.dm.Text = "shaded";
			this.dm.TextChanged += new System.EventHandler(this.GetAllParams);
			// 
			// viewfile
			// 
			this.viewfile.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.viewfile.Text = "Please load a Viewfile";
			this.viewfile.Width = 185;
			// 
			// fps
			// 
			this.fps.Location = new System.Drawing.Point(176, 80);
			this.fps.Name = "fps";
			this.fps.Size = new System.Drawing.Size(40, 21);
			this.fps.TabIndex = 7;
			this.fps.Value = new decimal(new int[] {
																									25,
																									0,
																									0,
																									0});
			this.fps.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// rb
			// 
			this.rb.Location = new System.Drawing.Point(8, 168);
			this.rb.Maximum = new decimal(new int[] {
																								8000,
																								0,
																								0,
																								0});
			this.rb.Minimum = new decimal(new int[] {
																								1,
																								0,
																								0,
																								0});
			this.rb.Name = "rb";
			this.rb.Size = new System.Drawing.Size(40, 21);
			this.rb.TabIndex = 2;
			this.rb.Value = new decimal(new int[] {
																								10,
																								0,
																								0,
																								0});
			this.rb.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// Imagesettings
			// 
			this.Imagesettings.ContextMenu = this.contextMenu;
			this.Imagesettings.Controls.Add(this.aa_radius);
			this.Imagesettings.Controls.Add(this.label30);
			this.Imagesettings.Controls.Add(this.label29);
			this.Imagesettings.Controls.Add(this.aa_treshold);
			this.Imagesettings.Controls.Add(this.fix_rate);
			this.Imagesettings.Controls.Add(this.w);
			this.Imagesettings.Controls.Add(this.label10);
			this.Imagesettings.Controls.Add(this.label);
			this.Imagesettings.Controls.Add(this.label2);
			this.Imagesettings.Controls.Add(this.height);
			this.Imagesettings.Controls.Add(this.width);
			this.Imagesettings.Controls.Add(this.bd);
			this.Imagesettings.Controls.Add(this.Portrait);
			this.Imagesettings.Controls.Add(this.alpha);
			this.Imagesettings.Controls.Add(this.b_view);
			this.Imagesettings.Controls.Add(this.label3);
			this.Imagesettings.Controls.Add(this.aa);
			this.Imagesettings.ForeColor = System.Drawing.Color.Black;
			this.Imagesettings.Location = new System.Drawing.Point(4, 40);
			this.Imagesettings.Name = "Imagesettings";
			this.Imagesettings.Size = new System.Drawing.Size(296, 188);
			this.Imagesettings.TabIndex = 1;
			this.Imagesettings.Text = "Output";
			this.Imagesettings.ToolTipText = "Size and Filesettings";
			// 
			// b_ls2vrml
			// 
			this.b_ls2vrml.BackColor = System.Drawing.Color.MistyRose;
			this.b_ls2vrml.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.b_ls2vrml.Location = new System.Drawing.Point(184, 144);
			this.b_ls2vrml.Name = "b_ls2vrml";
			this.b_ls2vrml.Size = new System.Drawing.Size(104, 24);
			this.b_ls2vrml.TabIndex = 5;
			this.b_ls2vrml.Text = "Run Ls2Vrml";
			this.b_ls2vrml.Click += new System.EventHandler(this.LS2vrml);
			// 
			// a
			// 
			this.a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.a.Location = new System.Drawing.Point(24, 144);
			this.a.Name = "a";
			this.a.Size = new System.Drawing.Size(104, 14);
			this.a.TabIndex = 4;
			this.a.Text = "active layer only";
			// 
			// stop_val
			// 
			this.stop_val.Location = new System.Drawing.Point(96, 64);
			this.stop_val.Maximum = new decimal(new int[] {
																											1000000,
																											0,
																											0,
																											0});
			this.stop_val.Minimum = new decimal(new int[] {
																											1,
																											0,
																											0,
																											0});
			this.stop_val.Name = "stop_val";
			this.stop_val.Size = new System.Drawing.Size(64, 21);
			this.stop_val.TabIndex = 3;
			this.stop_val.Value = new decimal(new int[] {
																											10,
																											0,
																											0,
																											0});
			// 
			// rendersettings
			// 
			this.rendersettings.Controls.Add(this.enh);
			this.rendersettings.Controls.Add(this.blend);
			this.rendersettings.Controls.Add(this.dm);
			this.rendersettings.Controls.Add(this.label4);
			this.rendersettings.Controls.Add(this.lsrender);
			this.rendersettings.Controls.Add(this.lsray);
			this.rendersettings.Controls.Add(this.nt);
			this.rendersettings.Controls.Add(this.nc);
			this.rendersettings.Controls.Add(this.gl);
			this.rendersettings.Controls.Add(this.alls);
			this.rendersettings.Location = new System.Drawing.Point(4, 22);
			this.rendersettings.Name = "rendersettings";
			this.rendersettings.Size = new System.Drawing.Size(296, 206);
			this.rendersettings.TabIndex = 10;
			this.rendersettings.Text = "Rendersettings";
			this.rendersettings.Visible = false;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.Imagesettings);
			this.tabControl.Controls.Add(this.Displaysettings);
			this.tabControl.Controls.Add(this.Fogsettings);
			this.tabControl.Controls.Add(this.Animation);
			this.tabControl.Controls.Add(this.rendersettings);
			this.tabControl.Controls.Add(this.about_page);
			this.tabControl.Controls.Add(this.ls2vrml);
			this.tabControl.Controls.Add(this.merge);
			this.tabControl.Controls.Add(this.lsrad);
			this.tabControl.Controls.Add(this.pano);
			this.tabControl.Location = new System.Drawing.Point(152, 40);
			this.tabControl.Multiline = true;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = true;
			this.tabControl.Size = new System.Drawing.Size(304, 232);
			this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabControl.TabIndex = 41;
			// 
			// verbose
			// 
			this.verbose.Checked = true;
			this.verbose.CheckState = System.Windows.Forms.CheckState.Checked;
			this.verbose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.verbose.Location = new System.Drawing.Point(8, 248);
			this.verbose.Name = "verbose";
			this.verbose.Size = new System.Drawing.Size(72, 14);
			this.verbose.TabIndex = 46;
			this.verbose.Text = "verbose";
			this.verbose.Click += new System.EventHandler(this.GetAllParams);
			// 
			// bgcolor_on
			// 
			this.bgcolor_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bgcolor_on.Location = new System.Drawing.Point(80, 136);
			this.bgcolor_on.Name = "bgcolor_on";
			this.bgcolor_on.Size = new System.Drawing.Size(64, 16);
			this.bgcolor_on.TabIndex = 7;
			this.bgcolor_on.Text = "BG Color";
			this.bgcolor_on.Click += new System.EventHandler(this.GetAllParams);
			// 
			// rt
			// 
			this.rt.Location = new System.Drawing.Point(8, 320);
			this.rt.Name = "rt";
			this.rt.Size = new System.Drawing.Size(448, 168);
			this.rt.TabIndex = 51;
			this.rt.Text = "";
			this.rt.WordWrap = false;
			// 
			// center_z
			// 
			this.center_z.Location = new System.Drawing.Point(104, 80);
			this.center_z.Name = "center_z";
			this.center_z.Size = new System.Drawing.Size(120, 21);
			this.center_z.TabIndex = 9;
			this.center_z.Text = "";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(8, 8);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(224, 16);
			this.label21.TabIndex = 48;
			this.label21.Text = "This Demo is restricted in two ways:";
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																								this.menuItem,
																																								this.menuItem2,
																																								this.menuItem6,
																																								this.menuItem5});
			// 
			// blend
			// 
			this.blend.Enabled = false;
			this.blend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.blend.Location = new System.Drawing.Point(152, 64);
			this.blend.Name = "blend";
			this.blend.Size = new System.Drawing.Size(128, 16);
			this.blend.TabIndex = 9;
			this.blend.Text = "Set blending on";
			this.blend.Click += new System.EventHandler(this.GetAllParams);
			// 
			// b_pano
			// 
			this.b_pano.BackColor = System.Drawing.Color.Yellow;
			this.b_pano.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.b_pano.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.b_pano.Location = new System.Drawing.Point(8, 144);
			this.b_pano.Name = "b_pano";
			this.b_pano.Size = new System.Drawing.Size(280, 24);
			this.b_pano.TabIndex = 5;
			this.b_pano.Text = "Render Panorama";
			this.b_pano.Click += new System.EventHandler(this.Pano);
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(24, 32);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(232, 56);
			this.label19.TabIndex = 42;
			this.label19.Text = "lsray or lsrender have more features then the tools inside the lightscape gui. T" +
					"hey also render ~15-20% faster, so this GUI makes sense.";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(88, 64);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(48, 16);
			this.label18.TabIndex = 41;
			this.label18.Text = "Density:";
			// 
			// check_mode
			// 
			this.check_mode.Items.AddRange(new object[] {
																											"Minutes",
																											"Iterations"});
			this.check_mode.Location = new System.Drawing.Point(160, 104);
			this.check_mode.Name = "check_mode";
			this.check_mode.Size = new System.Drawing.Size(80, 21);
			this.check_mode.TabIndex = 7;
			this.check_mode.Text = "Minutes";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(144, 80);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(24, 16);
			this.label9.TabIndex = 36;
			this.label9.Text = "FPS:";
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.label15.Location = new System.Drawing.Point(16, 96);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(184, 16);
			this.label15.TabIndex = 36;
			this.label15.Text = "2. Dialog:";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label14.Location = new System.Drawing.Point(16, 112);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(200, 16);
			this.label14.TabIndex = 37;
			this.label14.Text = "Save the new soluton to given Name.";
			// 
			// ani_on
			// 
			this.ani_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ani_on.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ani_on.Location = new System.Drawing.Point(16, 40);
			this.ani_on.Name = "ani_on";
			this.ani_on.Size = new System.Drawing.Size(96, 16);
			this.ani_on.TabIndex = 2;
			this.ani_on.Text = "From Frame";
			this.ani_on.Click += new System.EventHandler(this.GetAllParams);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(48, 176);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 17;
			this.label5.Text = "Ray bounces";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(24, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(248, 16);
			this.label6.TabIndex = 41;
			this.label6.Text = "The secret eScape of Light 0.37";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(16, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 16);
			this.label7.TabIndex = 31;
			this.label7.Text = "Override:";
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label13.Location = new System.Drawing.Point(16, 48);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(224, 40);
			this.label13.TabIndex = 35;
			this.label13.Text = "Select all LS or LP files to merge AND the Materialfiles (*.mat) and Viewfiles(*" +
					".vw) you want to merge to one file.";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 16);
			this.label1.TabIndex = 38;
			this.label1.Text = "A LP or LS file have to be loaded!";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(56, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Height:";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(16, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Antialising:";
			// 
			// about_page
			// 
			this.about_page.Controls.Add(this.demoinfo);
			this.about_page.Controls.Add(this.linkLabel2);
			this.about_page.Controls.Add(this.label20);
			this.about_page.Controls.Add(this.label19);
			this.about_page.Controls.Add(this.label6);
			this.about_page.Controls.Add(this.linkLabel);
			this.about_page.Location = new System.Drawing.Point(4, 40);
			this.about_page.Name = "about_page";
			this.about_page.Size = new System.Drawing.Size(296, 188);
			this.about_page.TabIndex = 11;
			this.about_page.Text = "About";
			this.about_page.Visible = false;
			// 
			// odd
			// 
			this.odd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.odd.Location = new System.Drawing.Point(16, 112);
			this.odd.Name = "odd";
			this.odd.Size = new System.Drawing.Size(72, 16);
			this.odd.TabIndex = 6;
			this.odd.Text = "Odd first";
			this.odd.Click += new System.EventHandler(this.GetAllParams);
			// 
			// label
			// 
			this.label.Location = new System.Drawing.Point(56, 40);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(40, 16);
			this.label.TabIndex = 2;
			this.label.Text = "Width:";
			// 
			// bd
			// 
			this.bd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bd.Location = new System.Drawing.Point(184, 64);
			this.bd.Name = "bd";
			this.bd.Size = new System.Drawing.Size(56, 16);
			this.bd.TabIndex = 5;
			this.bd.Text = "48bit";
			this.bd.Click += new System.EventHandler(this.GetAllParams);
			// 
			// honor
			// 
			this.honor.LinkColor = System.Drawing.Color.IndianRed;
			this.honor.Location = new System.Drawing.Point(8, 56);
			this.honor.Name = "honor";
			this.honor.Size = new System.Drawing.Size(248, 40);
			this.honor.TabIndex = 51;
			this.honor.TabStop = true;
			this.honor.Text = "Please honor my work and send me a postcard or donate some money. I will send yo" +
					"u then a fully working version.";
			this.honor.VisitedLinkColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.honor.Click += new System.EventHandler(this.honorlink);
			// 
			// contr_on
			// 
			this.contr_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.contr_on.Location = new System.Drawing.Point(80, 64);
			this.contr_on.Name = "contr_on";
			this.contr_on.Size = new System.Drawing.Size(72, 16);
			this.contr_on.TabIndex = 3;
			this.contr_on.Text = "Contrast";
			this.contr_on.Click += new System.EventHandler(this.GetAllParams);
			// 
			// b_process
			// 
			this.b_process.BackColor = System.Drawing.Color.MistyRose;
			this.b_process.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.b_process.ForeColor = System.Drawing.Color.Black;
			this.b_process.Location = new System.Drawing.Point(184, 144);
			this.b_process.Name = "b_process";
			this.b_process.Size = new System.Drawing.Size(104, 24);
			this.b_process.TabIndex = 8;
			this.b_process.Text = "Processing file";
			this.b_process.Click += new System.EventHandler(this.DoProcessing);
			// 
			// sf
			// 
			this.sf.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.sf.Location = new System.Drawing.Point(104, 40);
			this.sf.Maximum = new decimal(new int[] {
																								8000,
																								0,
																								0,
																								0});
			this.sf.Name = "sf";
			this.sf.Size = new System.Drawing.Size(48, 21);
			this.sf.TabIndex = 3;
			this.sf.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// lsrender
			// 
			this.lsrender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lsrender.Location = new System.Drawing.Point(144, 16);
			this.lsrender.Name = "lsrender";
			this.lsrender.TabIndex = 7;
			this.lsrender.Text = "LSrender";
			this.lsrender.Click += new System.EventHandler(this.GetAllParams);
			this.lsrender.CheckedChanged += new System.EventHandler(this.LsrenderCheckedChanged);
			// 
			// Fog
			// 
			this.Fog.BackColor = System.Drawing.Color.Black;
			this.Fog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Fog.Location = new System.Drawing.Point(152, 128);
			this.Fog.Name = "Fog";
			this.Fog.Size = new System.Drawing.Size(104, 24);
			this.Fog.TabIndex = 4;
			this.Fog.Click += new System.EventHandler(this.getFogcolor);
			// 
			// button
			// 
			this.button.Location = new System.Drawing.Point(48, 136);
			this.button.Name = "button";
			this.button.Size = new System.Drawing.Size(88, 24);
			this.button.TabIndex = 49;
			this.button.Text = "Preview";
			this.button.Click += new System.EventHandler(this.MakePreviewImage);
			// 
			// b_render
			// 
			this.b_render.BackColor = System.Drawing.Color.MistyRose;
			this.b_render.Enabled = false;
			this.b_render.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.b_render.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.b_render.Location = new System.Drawing.Point(264, 280);
			this.b_render.Name = "b_render";
			this.b_render.Size = new System.Drawing.Size(192, 24);
			this.b_render.TabIndex = 39;
			this.b_render.Text = "3. RENDER file";
			this.b_render.Click += new System.EventHandler(this.ButtonClick);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "1024x768";
			this.menuItem4.Click += new System.EventHandler(this.Make1024);
			// 
			// fogdensity
			// 
			this.fogdensity.DecimalPlaces = 2;
			this.fogdensity.Increment = new decimal(new int[] {
																												 1,
																												 0,
																												 0,
																												 131072});
			this.fogdensity.Location = new System.Drawing.Point(152, 64);
			this.fogdensity.Maximum = new decimal(new int[] {
																												 1,
																												 0,
																												 0,
																												 0});
			this.fogdensity.Name = "fogdensity";
			this.fogdensity.Size = new System.Drawing.Size(56, 21);
			this.fogdensity.TabIndex = 3;
			this.fogdensity.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																							 this.menuItem10,
																																							 this.menuItem11,
																																							 this.menuItem12,
																																							 this.menuItem13});
			this.menuItem6.Text = "TV-Formats";
			// 
			// color
			// 
			this.color.BackColor = System.Drawing.Color.Black;
			this.color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.color.Location = new System.Drawing.Point(152, 136);
			this.color.Name = "color";
			this.color.Size = new System.Drawing.Size(112, 24);
			this.color.TabIndex = 8;
			this.color.Click += new System.EventHandler(this.getBGcolor);
			// 
			// use_view
			// 
			this.use_view.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.use_view.Location = new System.Drawing.Point(8, 488);
			this.use_view.Name = "use_view";
			this.use_view.Size = new System.Drawing.Size(128, 24);
			this.use_view.TabIndex = 53;
			this.use_view.Text = "use edited view";
			this.use_view.Click += new System.EventHandler(this.GetAllParams);
			// 
			// b_view
			// 
			this.b_view.BackColor = System.Drawing.Color.Tan;
			this.b_view.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.b_view.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.b_view.Location = new System.Drawing.Point(8, 8);
			this.b_view.Name = "b_view";
			this.b_view.Size = new System.Drawing.Size(280, 24);
			this.b_view.TabIndex = 0;
			this.b_view.Text = "2. get View file";
			this.b_view.Click += new System.EventHandler(this.LoadView);
			// 
			// amb
			// 
			this.amb.Location = new System.Drawing.Point(152, 88);
			this.amb.Maximum = new decimal(new int[] {
																								200,
																								0,
																								0,
																								0});
			this.amb.Name = "amb";
			this.amb.Size = new System.Drawing.Size(40, 21);
			this.amb.TabIndex = 6;
			this.amb.Value = new decimal(new int[] {
																								100,
																								0,
																								0,
																								0});
			this.amb.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.DimGray;
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox.Location = new System.Drawing.Point(8, 8);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(128, 128);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox.TabIndex = 47;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler(this.MakePreviewImage);
			// 
			// aa
			// 
			this.aa.Location = new System.Drawing.Point(96, 136);
			this.aa.Maximum = new decimal(new int[] {
																							10,
																							0,
																							0,
																							0});
			this.aa.Name = "aa";
			this.aa.Size = new System.Drawing.Size(48, 21);
			this.aa.TabIndex = 4;
			this.aa.Value = new decimal(new int[] {
																							3,
																							0,
																							0,
																							0});
			this.aa.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// reset_on
			// 
			this.reset_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.reset_on.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.reset_on.Location = new System.Drawing.Point(24, 40);
			this.reset_on.Name = "reset_on";
			this.reset_on.Size = new System.Drawing.Size(112, 16);
			this.reset_on.TabIndex = 1;
			this.reset_on.Text = "Reset Solution";
			// 
			// fog_on
			// 
			this.fog_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.fog_on.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fog_on.Location = new System.Drawing.Point(16, 40);
			this.fog_on.Name = "fog_on";
			this.fog_on.Size = new System.Drawing.Size(72, 16);
			this.fog_on.TabIndex = 1;
			this.fog_on.Text = "use Fog";
			this.fog_on.Click += new System.EventHandler(this.GetAllParams);
			// 
			// merge
			// 
			this.merge.Controls.Add(this.label1);
			this.merge.Controls.Add(this.label14);
			this.merge.Controls.Add(this.label15);
			this.merge.Controls.Add(this.label13);
			this.merge.Controls.Add(this.label12);
			this.merge.Controls.Add(this.merge_a);
			this.merge.Controls.Add(this.b_merge);
			this.merge.Location = new System.Drawing.Point(4, 40);
			this.merge.Name = "merge";
			this.merge.Size = new System.Drawing.Size(296, 188);
			this.merge.TabIndex = 5;
			this.merge.Text = "merge";
			this.merge.Visible = false;
			// 
			// c
			// 
			this.c.Checked = true;
			this.c.CheckState = System.Windows.Forms.CheckState.Checked;
			this.c.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.Location = new System.Drawing.Point(24, 40);
			this.c.Name = "c";
			this.c.Size = new System.Drawing.Size(128, 14);
			this.c.TabIndex = 1;
			this.c.Text = "do not compress";
			this.c.Click += new System.EventHandler(this.GetAllParams);
			// 
			// stop_mode
			// 
			this.stop_mode.Items.AddRange(new object[] {
																										 "Minutes",
																										 "Iterations",
																										 "Percent"});
			this.stop_mode.Location = new System.Drawing.Point(160, 64);
			this.stop_mode.Name = "stop_mode";
			this.stop_mode.Size = new System.Drawing.Size(80, 21);
			this.stop_mode.TabIndex = 4;
			this.stop_mode.Text = "Minutes";
			// 
			// bri_on
			// 
			this.bri_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bri_on.Location = new System.Drawing.Point(80, 40);
			this.bri_on.Name = "bri_on";
			this.bri_on.Size = new System.Drawing.Size(72, 16);
			this.bri_on.TabIndex = 1;
			this.bri_on.Text = "Brightness";
			this.bri_on.Click += new System.EventHandler(this.GetAllParams);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 2;
			this.menuItem12.Text = "HDTV 720p 1280x720";
			this.menuItem12.Click += new System.EventHandler(this.MakeHDTVp);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.label10.Location = new System.Drawing.Point(16, 40);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(32, 16);
			this.label10.TabIndex = 32;
			this.label10.Text = "Size:";
			// 
			// demoinfo
			// 
			this.demoinfo.Controls.Add(this.honor);
			this.demoinfo.Controls.Add(this.label22);
			this.demoinfo.Controls.Add(this.label23);
			this.demoinfo.Controls.Add(this.label21);
			this.demoinfo.Location = new System.Drawing.Point(16, 24);
			this.demoinfo.Name = "demoinfo";
			this.demoinfo.Size = new System.Drawing.Size(264, 104);
			this.demoinfo.TabIndex = 53;
			// 
			// pano
			// 
			this.pano.Controls.Add(this.dontstitch);
			this.pano.Controls.Add(this.label27);
			this.pano.Controls.Add(this.label26);
			this.pano.Controls.Add(this.label25);
			this.pano.Controls.Add(this.label24);
			this.pano.Controls.Add(this.center_z);
			this.pano.Controls.Add(this.center_y);
			this.pano.Controls.Add(this.center_x);
			this.pano.Controls.Add(this.pano_width);
			this.pano.Controls.Add(this.b_pano);
			this.pano.Location = new System.Drawing.Point(4, 40);
			this.pano.Name = "pano";
			this.pano.Size = new System.Drawing.Size(296, 188);
			this.pano.TabIndex = 12;
			this.pano.Text = "Panorama";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(152, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 16;
			this.label4.Text = "Mode:";
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label17.Location = new System.Drawing.Point(88, 128);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(56, 16);
			this.label17.TabIndex = 39;
			this.label17.Text = "FogColor:";
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label16.Location = new System.Drawing.Point(88, 40);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 16);
			this.label16.TabIndex = 38;
			this.label16.Text = "Type:";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(112, 112);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(64, 16);
			this.label11.TabIndex = 39;
			this.label11.Text = "framesteps:";
			// 
			// linkLabel
			// 
			this.linkLabel.Location = new System.Drawing.Point(24, 144);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(232, 23);
			this.linkLabel.TabIndex = 46;
			this.linkLabel.TabStop = true;
			this.linkLabel.Text = "(c)2004  Sam Example, All rights reserved!";
			this.linkLabel.Click += new System.EventHandler(this.Aboutbox);
			// 
			// ef
			// 
			this.ef.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ef.Location = new System.Drawing.Point(168, 40);
			this.ef.Maximum = new decimal(new int[] {
																								100000,
																								0,
																								0,
																								0});
			this.ef.Name = "ef";
			this.ef.Size = new System.Drawing.Size(48, 21);
			this.ef.TabIndex = 4;
			this.ef.Value = new decimal(new int[] {
																								100,
																								0,
																								0,
																								0});
			this.ef.ValueChanged += new System.EventHandler(this.GetAllParams);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(16, 32);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(184, 16);
			this.label12.TabIndex = 34;
			this.label12.Text = "1. Dialog (multiple selection):";
			// 
			// fogtype
			// 
			this.fogtype.Items.AddRange(new object[] {
																									 "none",
																									 "linear",
																									 "fog",
																									 "haze"});
			this.fogtype.Location = new System.Drawing.Point(152, 40);
			this.fogtype.Name = "fogtype";
			this.fogtype.Size = new System.Drawing.Size(104, 21);
			this.fogtype.TabIndex = 2;
			this.fogtype.Text = "none";
			this.fogtype.SelectedIndexChanged += new System.EventHandler(this.GetAllParams);
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label30.Location = new System.Drawing.Point(168, 160);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(64, 16);
			this.label30.TabIndex = 56;
			this.label30.Text = "Pixelradius";
			// 
			// dual
			// 
			this.dual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.dual.Location = new System.Drawing.Point(8, 264);
			this.dual.Name = "dual";
			this.dual.Size = new System.Drawing.Size(96, 24);
			this.dual.TabIndex = 50;
			this.dual.Text = "dualprocessing";
			this.dual.Click += new System.EventHandler(this.GetAllParams);
			// 
			// check_val
			// 
			this.check_val.Location = new System.Drawing.Point(96, 104);
			this.check_val.Maximum = new decimal(new int[] {
																											1000000,
																											0,
																											0,
																											0});
			this.check_val.Minimum = new decimal(new int[] {
																											1,
																											0,
																											0,
																											0});
			this.check_val.Name = "check_val";
			this.check_val.Size = new System.Drawing.Size(64, 21);
			this.check_val.TabIndex = 6;
			this.check_val.Value = new decimal(new int[] {
																											10,
																											0,
																											0,
																											0});
			// 
			// lsfile
			// 
			this.lsfile.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.lsfile.Text = "Please load a Solutionfile";
			this.lsfile.Width = 185;
			// 
			// url
			// 
			this.url.Location = new System.Drawing.Point(24, 88);
			this.url.Name = "url";
			this.url.Size = new System.Drawing.Size(168, 21);
			this.url.TabIndex = 3;
			this.url.Text = "http://www";
			// 
			// MainForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(464, 541);
			this.Controls.Add(this.use_view);
			this.Controls.Add(this.saveview);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.button);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.preview);
			this.Controls.Add(this.b_lsfile);
			this.Controls.Add(this.b_render);
			this.Controls.Add(this.b_openls);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.full_prev);
			this.Controls.Add(this.rt);
			this.Controls.Add(this.edit_viewfile);
			this.Controls.Add(this.rb);
			this.Controls.Add(this.sh);
			this.Controls.Add(this.soft);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.verbose);
			this.Controls.Add(this.dual);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.Black;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(472, 568);
			this.MinimumSize = new System.Drawing.Size(472, 360);
			this.Name = "MainForm";
			this.Text = "Secret eScape of Light, (c)2004 www.melvidex.example";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.ls2vrml.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.width)).EndInit();
			this.lsrad.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aa_radius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bri)).EndInit();
			this.Displaysettings.ResumeLayout(false);
			this.Animation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.height)).EndInit();
			this.Fogsettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.step)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pano_width)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aa_treshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewfile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rb)).EndInit();
			this.Imagesettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.stop_val)).EndInit();
			this.rendersettings.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.about_page.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fogdensity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aa)).EndInit();
			this.merge.ResumeLayout(false);
			this.demoinfo.ResumeLayout(false);
			this.pano.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.check_val)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lsfile)).EndInit();
			this.ResumeLayout(false);
		}
		
		
		
		 

#region prepare command line
		/// <summary>
		/// Rebuilds tool and cmdline from the render controls, in a fixed order: verbose,
		/// tool-specific flags, shared output flags, display overrides, fog, antialiasing,
		/// animation, and size last. View, solution and output paths are left for callers to
		/// append. With the defaults (lsray, verbose, soft, alls, rb 10, aa 3, 800x600) it yields '
		/// -v -soft -alls -rb 10 -bd 24 -aa 3 -x 800 -y 600'.
		/// </summary>
		void getit()
	
		{
			// Portrait swaps the two sides. For example, 800 wide and 600 high with Portrait
			// ticked gives -x 600 -y 800.
			if(Portrait.Checked)	{
				he=width.Value;
				wi=height.Value;
			}
			else { wi=width.Value; he=height.Value; }
			
			cmdline="";
			tool="";
			if(verbose.Checked) { cmdline+=" -v"; }
			// lsrender gets display-mode flags plus the quoted dm text, which defaults to shaded.
			// Otherwise lsray gets its raytracing flags and the ray bounce count.
			if(lsrender.Checked) { 
				tool="lsrender.exe";
				if(enh.Checked) { cmdline+=" -enh"; }
				if(blend.Checked) { cmdline+=" -blend"; }
				cmdline+=" -dm \""+dm.Text+"\"";
			}
			else {  
				
				tool="lsray.exe";			
				if(gl.Checked) { cmdline+=" -gl"; }
				if(soft.Checked) { cmdline+=" -soft"; }
				if(sh.Checked) { cmdline+=" -sh"; }
				if(alls.Checked) { cmdline+=" -alls"; }
				if(alpha.Checked) { cmdline+=" -alpha"; }
				cmdline+=" -rb "+rb.Value;
				
			}
			

			if(w.Checked) { cmdline+=" -w"; }
			// Bit depth is always emitted: 48 when ticked, 24 otherwise.
			if(bd.Checked) { cmdline+=" -bd 48"; }
			else { cmdline+=" -bd 24"; }

			if(nc.Checked) { cmdline+=" -nc"; }
			if(nt.Checked) { cmdline+=" -nt";}

			if(bri_on.Checked) { cmdline+=" -bri "+bri.Value; }
			if(contr_on.Checked) { cmdline+=" -contr "+contr.Value; }
			if(amb_on.Checked) { cmdline+=" -amb "+amb.Value; }
			// The colour comes from the button's BackColor, which getBGcolor sets, written as
			// three 0–255 components. The default black gives -bg 0 0 0.
			if(bgcolor_on.Checked) { 
				cmdline+=" -bg "+
				color.BackColor.R+" "+
				color.BackColor.G+" "+
				color.BackColor.B;
			}

			// Fog colour is read from the Fog button the same way. Density ranges from 0 to 1 in
			// 0.01 steps, and the type is passed as the combo text unchanged.
			if(fog_on.Checked) { 
				cmdline+=" -fogc "+
				Fog.BackColor.R+" "+
				Fog.BackColor.G+" "+
				Fog.BackColor.B; 
				cmdline+=" -fogd "+fogdensity.Value;
				cmdline+=" -fogf "+fogtype.Text;

			}	
		

			// With the override on, -aaa takes threshold, samples and radius in that order; the
			// designer values give -aaa 0 3 1. Otherwise only the sample count follows -aa.
			if(fix_rate.Checked) {
				cmdline+=" -aaa "+aa_treshold.Value+" "+aa.Value+" "+aa_radius.Value;
			} 
			else { cmdline+=" -aa "+aa.Value; }

			// Animation flags are emitted only once an .la file has been chosen. The frame range
			// is added only when "From Frame" is ticked, but step, fps, interlace and odd always
			// follow the file.
			if(Anifile!=null) {
					cmdline+=" -af \""+Anifile+"\"";

				if(ani_on.Checked) { 
					cmdline+=" -sf "+sf.Value;
					cmdline+=" -ef "+ef.Value;
				}
				cmdline+=" -step "+step.Value;
				cmdline+=" -fps "+fps.Value;
				if(interlace.Checked) { cmdline+=" -il"; }
				if(odd.Checked) { cmdline+=" -odd"; }
			}

			// Size is appended last and uses the values already swapped for Portrait.
			cmdline+=" -x "+wi;
			cmdline+=" -y "+he;
		

		}
	#endregion

#region panorama
		/// <summary>
		/// Renders six square cube faces around a centre point, then optionally writes a stitch
		/// script and starts the stitcher. Each face is a quarter of the panorama width on each
		/// side; for example, 1024 gives 256x256.
		/// </summary>
		private void Pano(object sender, System.EventArgs e)
	
		{
			// Fix up stupid user input:
			width.Value= pano_width.Value/4;
			height.Value= pano_width.Value/4;
			// getit runs after the size change, so -x and -y carry the face size.
			getit();
			
			// Header shared by all six view files. The centre is copied verbatim from the three
			// text boxes, which LoadView fills from the center line of a loaded view file.
			string rt_text="\nLightscape View (V1)\n";
			rt_text+="projection: perspective \n";
			rt_text+="distance: 0 \n";
			rt_text+="pan offset: 0, 0, 0 \n";
			rt_text+="aspect zoom size: 1.156097531318665 1 39 \n";
			rt_text+="center: "+center_x.Text+", "+center_y.Text+", "+center_z.Text;
			
			//Fill Viewfiles
			rt.Text=rt_text+"\na i t: 0, 90, 0 \nwindow: -0.1771875023841858 0.1771875023841858 -0.1532634496688843 0.1532634496688843 \nclip: 0.1771875023841858 1005 \n";
			// The faces differ only in their 'a i t' line. Each goes to a fixed root-drive file,
			// _1.vw to _6.vw, replacing earlier runs, and rt is left showing the sixth.
			rt.SaveFile("c:\\_1.vw",RichTextBoxStreamType.PlainText);
			
			rt.Text=rt_text+"\na i t: 270, 90, 0 \nwindow: -0.1771875023841858 0.1771875023841858 -0.1532634496688843 0.1532634496688843 \nclip: 0.1771875023841858 1005 \n";
			rt.SaveFile("c:\\_2.vw",RichTextBoxStreamType.PlainText);
			
			rt.Text=rt_text+"\na i t: 180, 90, 0 \nwindow: -0.1771875023841858 0.1771875023841858 -0.1532634496688843 0.1532634496688843 \nclip: 0.1771875023841858 1005 \n";
			rt.SaveFile("c:\\_3.vw",RichTextBoxStreamType.PlainText);
			
			rt.Text=rt_text+"\na i t: 90, 90, 0 \nwindow: -0.1771875023841858 0.1771875023841858 -0.1532634496688843 0.1532634496688843 \nclip: 0.1771875023841858 1005 \n";
			rt.SaveFile("c:\\_4.vw",RichTextBoxStreamType.PlainText);
			
			rt.Text=rt_text+"\na i t: 0, 180, 0 \nwindow: -0.1771875023841858 0.1771875023841858 -0.1532634496688843 0.1532634496688843 \nclip: 0.1771875023841858 1005 \n";
			rt.SaveFile("c:\\_5.vw",RichTextBoxStreamType.PlainText);
			
			rt.Text=rt_text+"\na i t: 0, 0, 0 \nwindow: -0.1771875023841858 0.1771875023841858 -0.1532634496688843 0.1532634496688843 \nclip: 0.1771875023841858 1005 \n";
			rt.SaveFile("c:\\_6.vw",RichTextBoxStreamType.PlainText);
			
			//text for image_out
			string first_views=" -svf \"c:\\_1.vw\" \"c:\\_2.vw\" \"c:\\_3.vw\"";
			// Together the two strings form one '-svf … -evf' list of all six files. The dual path
			// gives each process three of them instead.
			string last_views=" \"c:\\_4.vw\"  \"c:\\_5.vw\" \"c:\\_6.vw\" -evf ";
			
			SaveFileDialog dlg=new SaveFileDialog();
			dlg.Filter="tif - alpha and 48bit possible (*.Tif)|*.Tif|bmp (*.Bmp)|*.Bmp|jpg (*.Jpg)|*.Jpg";
			dlg.Title="Where to save the panoimages?";

			// The try covers both rendering and stitching, so any failure in either shows the same
			// message.
			if(dlg.ShowDialog()==DialogResult.OK) try {
				// Dual mode starts faces 1–3 on render and faces 4–6 on ls_merge, both with the
				// same output name. Both are polled until exit, so the stitch step starts only
				// after both have finished.
				if(dual.Checked) { 
					cmdline+=" \""+LSfile+"\" \""+dlg.FileName+"\"";
					render.StartInfo.FileName=tool;
					render.StartInfo.Arguments=first_views+" -evf"+cmdline;
					render.Start();					
					ls_merge.StartInfo.FileName=tool;
					ls_merge.StartInfo.Arguments="-svf "+last_views+cmdline;
					ls_merge.Start();
					do { } while(!render.HasExited);
					do { } while(!ls_merge.HasExited);
				}
				else {
					// Single mode sends all six views, the solution and the output name to one
					// process and waits for it to exit.
					cmdline+=first_views+last_views+" \""+LSfile+"\" \""+dlg.FileName+"\"";
					render.StartInfo.FileName=tool;
					render.StartInfo.Arguments=cmdline;
					render.Start();
					do { } while(!render.HasExited);
				}
				
				
				// The stitch step expects the outputs as basename_1 to basename_6 with the chosen
				// extension, in the chosen folder.
				if(!dontstitch.Checked) { 
					// Make ptstitcher settings file and start stitch process
							string basename=Path.GetFileNameWithoutExtension(dlg.FileName);
							string ext=Path.GetExtension(dlg.FileName);
							string outdir=Path.GetDirectoryName(dlg.FileName);
							String ptlens="p w"+pano_width.Value;
					// The cases match the extensions exactly as the dialog filter spells them.
					// Anything else, including '.Jpg', takes the default branch.
					switch (ext) { 
						case ".Tif": ptlens+=" nTIFF \n"+"\n";
							break;
						
						case ".Bmp": ptlens+=" nPICT \n"+"\n";
							break;
						
						default: ptlens+=" nJPEG \n"+"\n";
							break;
					}
					// One line per face image, in the same order as the _1 to _6 files passed to
					// the stitcher.
					ptlens+="o f0 y0 p0 r0 v90 -buf \n";
					ptlens+="o f0 y90 p0 r0 v90 +buf -buf \n";
					ptlens+="o f0 y180 p0 r0 v90 +buf -buf \n";
					ptlens+="o f0 y270 p0 r0 v90 +buf -buf \n";
					ptlens+="o f0 y0 p90 r0 v90 +buf -buf \n";
					ptlens+="o f0 y0 p-90 r0 v90 +buf -buf \n"+"\n";
					ptlens+="m g1.8 i2 \n";
					rt.Text=ptlens;
					// cubic.txt goes into the output directory, and ptstitcher is called with
					// relative names, so it is started with that folder as its working directory.
					rt.SaveFile(Path.Combine(outdir,"cubic.txt"),RichTextBoxStreamType.PlainText);

					// Passes the output base name, the script, and then the six face images in
					// order. The process is not waited on.
					System.Diagnostics.Process.Start(new ProcessStartInfo("ptstitcher","-o \""+basename+"\" cubic.txt \""+basename+"_1"+ext+"\" \""+basename+"_2"+ext+"\" \""+basename+"_3"+ext+"\" \""+basename+"_4"+ext+"\" \""+basename+"_5"+ext+"\" \""+basename+"_6"+ext+"\"") { WorkingDirectory=outdir });
				}
			}
			catch { MessageBox.Show("Can't execute lsray/lsrender, please add the LVS path to the systempath!"); }
		}
		#endregion
#region render  
		/// <summary>
		/// Final render: rebuilds cmdline, asks for the output image, shows the full command for
		/// confirmation, then starts the tool without waiting.
		/// </summary>
		private void ButtonClick(object sender, System.EventArgs e)
		{  
			getit();
			// Shows the line before the file arguments are added, so a cancelled dialog still
			// leaves it visible.
			preview.Text=cmdline;
			
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "tif - alpha and 48bit possible (*.Tif)|*.Tif|SGIrgb - alpha and 48bit possible (*.Rgb)|*.Rgb|tga - alpha possible (*.Tga)|*.Tga|bmp (*.Bmp)|*.Bmp|jpg (*.Jpg)|*.Jpg|eps (*.Eps)|*.Eps|png (*.Png)|*.Png";
			saveFileDialog1.Title = "Define Image to be saved";
			
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)		
			{ 
				
			
			
				if(MessageBox.Show("Lightscape file to render:      "+LSfile+" \n\n The parameters:\n "+tool+cmdline
				                   ,"Is this command line ok?",MessageBoxButtons.YesNo)==DialogResult.Yes) 
					
					try {
					// Dual mode splits the image into left and right halves with -roi, writing
					// name_left and name_right beside the chosen file. For 800x600 it emits 0 0
					// 400 600 and 400 0 800 600; an odd width such as 801 gives 400.5.
					if(dual.Checked) {
						string outdir= Path.GetDirectoryName(saveFileDialog1.FileName);
						preview.Text=outdir;
						System.Diagnostics.Process.Start(tool,cmdline
						                                 +Viewfile+" -roi 0 0 "+wi/2+" "+he+" \""+LSfile+"\" \""+Path.Combine(outdir,Path.GetFileNameWithoutExtension(saveFileDialog1.FileName)+"_left" +Path.GetExtension(saveFileDialog1.FileName))+"\"");
						
						System.Diagnostics.Process.Start(tool,cmdline
						                                 +Viewfile+" -roi "+wi/2+" 0 "+wi+" "+he+" \""+LSfile+"\" \""+Path.Combine(outdir,Path.GetFileNameWithoutExtension(saveFileDialog1.FileName)+"_right"+Path.GetExtension(saveFileDialog1.FileName))+"\"");
																		
						// This line is for display only and is never executed; _xxxxx stands in
						// the place of the side suffix.
						preview.Text=cmdline+Viewfile+" -roi "+he/2+" 0 "+wi+" "+he+" \""+outdir+"\\"+Path.GetFileNameWithoutExtension(saveFileDialog1.FileName)+"_xxxxx"+Path.GetExtension(saveFileDialog1.FileName)+"\"";
					} else {
						// Single mode appends the view, solution and output to cmdline, so
						// afterwards cmdline holds the full argument list.
						cmdline+=Viewfile+" \""+LSfile+"\" \""+saveFileDialog1.FileName+"\"";
						System.Diagnostics.Process.Start(tool,cmdline);
						preview.Text=cmdline;
					}
					
				}
				catch { MessageBox.Show("Can't execute lsray/lsrender, please add the LVS path to the systempath!"); }
				
			} 
			saveFileDialog1.Dispose();
		}
		
#endregion
#region EventHandler

		/// <summary>
		/// Shared change handler: it resizes the form for the view editor and refreshes the preview
		/// line. Unticking edit_viewfile also clears use_view, so previews stop using the hidden
		/// edited view.
		/// </summary>
		void GetAllParams(object sender, System.EventArgs e)
		{ 
			if(edit_viewfile.Checked) { Height=560; }
			else { Height=360; use_view.Checked=false;}

			getit();
			// A null Viewfile adds nothing here. A null LSfile shows as empty quotes.
			cmdline+=Viewfile;
			cmdline+=" \""+LSfile+"\"";
			preview.Text=cmdline;
			
			
		}
		
		

		/// <summary>
		/// Builds an LSrad line without getit: -v, an optional reset, the checkpoint and stop
		/// criteria, then the solution. Each mode maps to one flag; for example, stopping after 10
		/// Percent gives -termp 10. Mode text typed by hand that matches no case adds no flag.
		/// </summary>
		void DoProcessing(object sender, System.EventArgs e)
		{ 
			cmdline=" -v"; tool="LSrad";
			
			if(reset_on.Checked) { cmdline+=" -r"; }
			if(check_on.Checked) {
				if(check_mode.Text=="Minutes") { cmdline+=" -cpt "+check_val.Value; }
				if(check_mode.Text=="Iterations") { cmdline+=" -cp "+check_val.Value; }
			}
			if(stop_on.Checked) {
				if(stop_mode.Text=="Minutes") { cmdline+=" -termt "+stop_val.Value; }
				if(stop_mode.Text=="Percent") { cmdline+=" -termp "+stop_val.Value;}
				if(stop_mode.Text=="Iterations") { cmdline+=" -term "+stop_val.Value; }
			}
			
			cmdline+=" \""+LSfile+"\"";
			
			if(MessageBox.Show("Lightscape file to Process:      "+LSfile+" \n\n The parameters:\n "+tool+cmdline+"\n\n\n Do you want to go on?" 
				                   ,"Processing Solution File   ",MessageBoxButtons.YesNo)==DialogResult.Yes) 
					
					try {
					
					// For an input ending exactly in ".lp", rt's text is first saved as name.ls.
					// Because name is the bare file name, the file is written relative to the
					// current working directory.
					if(ls_ext==".lp") { rt.SaveFile(ls_name+".ls",RichTextBoxStreamType.PlainText); }
					System.Diagnostics.Process.Start(tool,cmdline); 
				}
				catch { MessageBox.Show("Can't execute lsrad, please add the LVS path to the systempath!"); }
				 
		}
		
		
		/// <summary>
		/// Starts the editor executable with the quoted solution path, replacing tool and cmdline.
		/// </summary>
		void openLS(object sender, System.EventArgs e) {
			tool="LSCAPE";
			cmdline=" \""+LSfile+"\"";
			try { System.Diagnostics.Process.Start(tool,cmdline); }
			catch { MessageBox.Show("Can't execute lightscape, please add the LVS path to the systempath!"); }
		}
		
		

		/// <summary>
		/// Builds Viewfile from one or more selected view files and loads the first into rt. It
		/// then scans the dialog's FileName for a center line to prefill the panorama centre.
		/// </summary>
		void LoadView(object sender, System.EventArgs e)
		{
			// Displays an OpenFileDialog
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter ="viewfile (*.vw)|*.vw";
			openFileDialog1.Multiselect=true;
			openFileDialog1.Title ="Open Viewfiles to render";
			
			if(openFileDialog1.ShowDialog()==DialogResult.OK) {
				// One file yields a -vf fragment. Several, such as a.vw and b.vw, yield ' -svf
				// "a.vw" "b.vw" -evf '.
				if(openFileDialog1.FileNames.Length==1)	{
					Viewfilename=openFileDialog1.FileName;
					Viewfile=" -vf \""+openFileDialog1.FileName+"\"";
					b_view.Text="Viewfile:"+Path.GetFileName(openFileDialog1.FileName);
				}	
				else {
					Viewfile=" -svf ";
					for (int i = 0 ; i < openFileDialog1.FileNames.Length ; i++) {
						Viewfile+=" \""+openFileDialog1.FileNames[i]+"\"";
					}
					Viewfile+=" -evf ";
					b_view.Text="... more then one Viewfile selected";
					Viewfilename=openFileDialog1.FileNames[0];
				}
				
				b_view.BackColor=Color.Gold;
				viewfile.Text="viewfile: "+Path.GetFileName(openFileDialog1.FileName);
				//loading first selected vf in the preview text field.
				rt.LoadFile(Viewfilename,RichTextBoxStreamType.PlainText);
			}
			
			// After a cancel FileName is empty, so the scan below is skipped.
			openFileDialog1.Dispose();
			if(openFileDialog1.FileName.Length>0) try 
			{   using (StreamReader sr = new StreamReader(openFileDialog1.FileName)) {  
					String line;
					while ((line = sr.ReadLine()) != null) 
					{
						if (line.StartsWith("center"))
						{
							
							// Splits on both ',' and ':', so 'center: 1, 2, 3' gives 'center', '
							// 1', ' 2', ' 3'. Items 1–3 are trimmed into the boxes; a line with
							// fewer parts throws into the catch.
							string[] center_values=line.Split(',',':');
							center_x.Text=center_values[1].Trim();
							center_y.Text=center_values[2].Trim();
							center_z.Text=center_values[3].Trim();
							
						}
						if (line.StartsWith("distance")) {
							line=line.Replace('.',',');
							string[] distance_values=line.Split(':');
							double distance=Convert.ToDouble(distance_values[1]);
						}
						if (line.StartsWith("window"))
						{
							line=line.Replace('.',',');
							string[] window_values=line.Split(' ');
							double window_x=Convert.ToDouble(window_values[1]);
							double window_y=Convert.ToDouble(window_values[2]);
						}
					}//while                    
				}//using
			}//try
			catch 
			{
				MessageBox.Show("Can't execute lightscape, please add the LVS path to the systempath!"); 
			}
		
		}// END LOADVIEW

		/// <summary>
		/// Sets the solution path and the extension and name parts, colours the action buttons, and
		/// enables open and render. Cancelling keeps the previous file.
		/// </summary>
		void LoadLS(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			
			openFileDialog1.Filter ="lightscape solution files (*.ls)|*.ls|lightscape preparation files (*.lp)|*.lp";
			openFileDialog1.Multiselect=false;
			openFileDialog1.Title ="Load Lightscape files";
			
			if(openFileDialog1.ShowDialog()==DialogResult.OK) {
				LSfile=openFileDialog1.FileName;
				b_lsfile.BackColor=Color.Gold;
				b_lsfile.Text="LS-file: "+Path.GetFileName(LSfile);
				b_render.BackColor=Color.GreenYellow;
				b_ls2vrml.BackColor=Color.GreenYellow;
				b_merge.BackColor=Color.GreenYellow;
				b_process.BackColor=Color.GreenYellow;
				b_openls.BackColor=Color.Gold;
				b_openls.Enabled=true;
				b_render.Enabled=true;
				lsfile.Text="Loaded File: "+Path.GetFileName(openFileDialog1.FileName);
				ls_ext=Path.GetExtension(openFileDialog1.FileName);
				ls_name=Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
			}
			openFileDialog1.Dispose();
		}

	
		/// <summary>
		/// Once set, Anifile is not cleared anywhere in this class, so every later getit line
		/// carries the animation flags.
		/// </summary>
		void LoadAnifile(object sender, System.EventArgs e)
		{ // Displays an OpenFileDialog
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			
			openFileDialog1.Filter ="lightscape Animationfile (*.la)|*.la";
			openFileDialog1.Multiselect=false;
			openFileDialog1.Title ="Load Lightscape Animationfiles";
			
			if(openFileDialog1.ShowDialog()==DialogResult.OK) {
				Anifile=openFileDialog1.FileName;
				anibutton.Text=openFileDialog1.FileName;
			}
			openFileDialog1.Dispose();
		}
		void LoadRayfile(object sender, System.EventArgs e)
		{ // Displays an OpenFileDialog
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			
			openFileDialog1.Filter ="lightscape Rayfile |*.*";
			openFileDialog1.Multiselect=false;
			openFileDialog1.Title ="Load Lightscape Rayfile";
			
			if(openFileDialog1.ShowDialog()==DialogResult.OK) {
				Rayfile=openFileDialog1.FileName;
			}
			openFileDialog1.Dispose();
		}
		
		/// <summary>
		/// Writes rt's text to the chosen file and makes it the single current view, so later
		/// renders use the edited contents.
		/// </summary>
		void save_viewfile(object sender, System.EventArgs e) {
			// Save 
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "viewfile (*.vw)|*.vw";
			saveFileDialog1.Title = "Save Viewfile";
			
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)		
			{ 
				Viewfilename=saveFileDialog1.FileName;
				Viewfile=" -vf \""+saveFileDialog1.FileName+"\"";
				b_view.Text="Viewfile:"+saveFileDialog1.FileName;
				rt.SaveFile(saveFileDialog1.FileName,RichTextBoxStreamType.PlainText);
			}
			saveFileDialog1.Dispose();
		}
#endregion

		/// <summary>
		/// Each link handler starts a browser process with a fixed web address.
		/// </summary>
		void Aboutbox(object sender, System.EventArgs e){
			System.Diagnostics.Process.Start("IExplore.exe","www.melvidex.example");
		}
		void honorlink(object sender, System.EventArgs e){
			System.Diagnostics.Process.Start("IExplore.exe","www.melvidex.example/goodies/escape");
		}
		void SharpDev(object sender, System.EventArgs e){
			System.Diagnostics.Process.Start("IExplore.exe","www.icsharpcode.net/OpenSource/SD/Default.aspx");
		}

		/// <summary>
		/// Renders a thumbnail with lsray into a fixed jpg and shows it in the picture box. It uses
		/// cmdline_prev, but shares the render process and the tool field. Nothing happens until a
		/// solution is loaded.
		/// </summary>
		void MakePreviewImage(object sender, System.EventArgs e){
			if(LSfile!=null)	{
			
				// The edited text is used only when a view was loaded and use_view is ticked. It
				// is saved to a fixed temporary file first.
				if(Viewfilename!=null && use_view.Checked) {
					rt.SaveFile("c:\\tempview.vw",RichTextBoxStreamType.PlainText);
					PrevView=" -vf \"c:\\tempview.vw\" ";
				} else {
					PrevView=Viewfile;
				}
				
				cmdline_prev=" -v ";
				// A quick preview skips textures, uses 3 bounces and turns antialiasing off. Full
				// uses the real bounce and sample settings.
				if(!full_prev.Checked) {
					cmdline_prev+="-nt -rb 3 -aa 0 ";
				} else {
					cmdline_prev+="-rb "+rb.Value+" -aa "+aa.Value+" ";
				}
				
				// These locals shadow the fields, so this Portrait swap leaves getit's wi and he
				// untouched.
				decimal wi=width.Value;
				decimal he=height.Value;
				if(Portrait.Checked) {
					he=width.Value;
					wi=height.Value;
				}
				// Fits the longer side to 128 and scales the other to match; 800x600 gives 128 by
				// 96. A square takes the first branch and gets 128 on both sides.
				if(he>=wi) {
				cmdline_prev+=" -y 128";
				cmdline_prev+=" -x "+(wi/he)*128; }
				if(he<wi) {
					cmdline_prev+=" -x 128";
					cmdline_prev+=" -y "+(he/wi)*128; }
				
				// Only lsray flags appear here, because the preview always runs lsray.
				if(sh.Checked) { cmdline_prev+=" -sh "; }
				if(alls.Checked) { cmdline_prev+=" -alls "; }
				if(soft.Checked) { cmdline_prev+=" -soft ";}
				
				if(bri_on.Checked) { cmdline_prev+=" -bri "+bri.Value; }
				if(contr_on.Checked) { cmdline_prev+=" -contr "+contr.Value; }
				if(amb_on.Checked) { cmdline_prev+=" -amb "+amb.Value;}
				if(bgcolor_on.Checked) { 
					cmdline_prev+=" -bg "+
					color.BackColor.R+" "+
					color.BackColor.G+" "+
					color.BackColor.B; 
				}
				
				if(fog_on.Checked) { 
					cmdline_prev+=" -fogc "+
					Fog.BackColor.R+" "+
					Fog.BackColor.G+" "+
					Fog.BackColor.B; 
					cmdline_prev+=" -fogd "+fogdensity.Value;
					cmdline_prev+=" -fogf "+fogtype.Text;
					
				}	
				PrevFile="_eScape";
				// Image.FromFile keeps the jpg open, so the previous preview must be released
				// before lsray writes the same file path again, and the picture box let go of it.
				if(piccy!=null) { pictureBox.Image=null; piccy.Dispose(); }
				
				// The preview uses lsray even when lsrender is selected, and it overwrites the
				// shared tool field.
				tool ="lsray";
				cmdline_prev+=PrevView+" \""+LSfile+"\" \"c:\\prev"+PrevFile+".jpg\"";
				statusBar.Text=cmdline_prev;
				
				// The renderer's window is shown normally only when verbose is ticked; otherwise
				// it starts minimized.
				if(verbose.Checked) render.StartInfo.WindowStyle=System.Diagnostics.ProcessWindowStyle.Normal;
				else render.StartInfo.WindowStyle=System.Diagnostics.ProcessWindowStyle.Minimized;
				
				try {
					render.StartInfo.FileName=tool;
					render.StartInfo.Arguments=cmdline_prev;
					render.Start();
					
					status.Text=" processing ...";
					// Polls until lsray exits, so the jpg is complete before it is loaded. The UI
					// thread is held for the whole render.
					do { } while(!render.HasExited);
					
					// The file stays open until the next preview disposes piccy.
					piccy=Image.FromFile("c:\\prev"+PrevFile+".jpg");
					pictureBox.Image=piccy;
					status.Text="Ready";
				}
				catch { MessageBox.Show("Can't make preview or execute lsray, please add the LVS path to the systempath!"); }
			}
		}
		
		/// <summary>
		/// Builds ls2vrml arguments: -a, -c, then either -tem or -url with quotes stripped from the
		/// box, then -v, -o and the solution. With the defaults the line is ' -c  -tem  -v -o
		/// "out.wrl" "sol.ls"'. It runs on ls_merge without waiting.
		/// </summary>
		void LS2vrml(object sender, System.EventArgs e)
	
		{
		
			tool="ls2vrml";
			cmdline="";
			if(a.Checked) { cmdline+=" -a "; }
			if(c.Checked) { cmdline+=" -c "; }
			if(tem.Checked) { cmdline+=" -tem "; }
			else { cmdline+=" -url \"" + url.Text.Replace("\"","") +"\""; }
			
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "Wrl/Vrmlfile  (*.wrl)|*.wrl";
			saveFileDialog1.Title = "Define File to be saved";
			
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)		
			{ 
				cmdline+=" -v -o \""+saveFileDialog1.FileName+"\" \""+LSfile+"\"";
			
				
			
				if(MessageBox.Show("Lightscape file to convert to vrml:      "+LSfile+" \n\n The parameters:\n "+tool+cmdline
				                   ,"Is this command line ok?",MessageBoxButtons.YesNo)==DialogResult.Yes) 
					
					try {
					ls_merge.StartInfo.FileName=tool;
					ls_merge.StartInfo.Arguments=cmdline;
					ls_merge.Start();
					preview.Text=cmdline;
				}
				catch { MessageBox.Show("Can't execute ls2vrml, please add the LVS path to the systempath!"); }
			}
			saveFileDialog1.Dispose();
		}
		
		void LSmerge(object sender, System.EventArgs e)
		
		{
			// The final order is -v -o output, then the loaded solution, then the picked files in
			// dialog order.
			tool="lsmerge";
			mergefiles="";
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			
			openFileDialog1.Filter ="(*.lp,*.ls,*.atr,*.vw,*.df,*.blk,*.lay) |*.lp;*.ls;*.atr;*.vw;*.df;*.blk;*.lay";
			openFileDialog1.ShowReadOnly=true;
			openFileDialog1.Multiselect=true;
			openFileDialog1.Title ="Open Viewfiles to render";
			
			// The loaded solution is always listed first, ahead of the files picked in the
			// dialog. If the dialog is cancelled, the save dialog still follows and the solution
			// is merged alone.
			if(LSfile!=null) { mergefiles=" \""+LSfile+"\""; }
			if(openFileDialog1.ShowDialog()==DialogResult.OK)	{
				for (int i = 0 ; i < openFileDialog1.FileNames.Length ; i++) {
					mergefiles+=" \""+openFileDialog1.FileNames[i]+"\"";
				}
				mergefiles+=" ";
				
			}
			
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "solutionfile  (*.ls)|*.ls|preperationfile (*.lp)|*.lp";
			saveFileDialog1.Title = "Define File to be saved";
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)		{ 
				// The output part is prefixed only after the file list is complete, e.g. ' -v -o
				// "out.ls" "a.ls" "b.vw" '.
				mergefiles=" -v -o \""+saveFileDialog1.FileName+"\""+mergefiles;
				if(MessageBox.Show("Lightscape file to merge:      "+LSfile+" \n\n The parameters:\n "+tool+mergefiles
				                   ,"Is this command line ok?",MessageBoxButtons.YesNo)==DialogResult.Yes) 
					
					try {
					ls_merge.StartInfo.FileName="lsmerge";
					ls_merge.StartInfo.Arguments=mergefiles;
					ls_merge.Start();
				}
				catch { MessageBox.Show("Can't execute lsmerge, please add the LVS path to the systempath!"); }
			}
			
			openFileDialog1.Dispose();
			saveFileDialog1.Dispose();
		}
#region help functions
	/// <summary>
	/// Stores the pick in the button's BackColor, which getit and the preview read for -bg, and
	/// writes the components as the button label. Cancelling keeps the old colour.
	/// </summary>
	void getBGcolor(object sender, System.EventArgs e)
		
		{   ColorDialog MyDialog = new ColorDialog();
			MyDialog.AnyColor = true;
			MyDialog.FullOpen=true;
			if (MyDialog.ShowDialog() == DialogResult.OK) {
				color.BackColor = MyDialog.Color;
				color.Text="R:"+MyDialog.Color.R+" G:"+ MyDialog.Color.G+ " B:" + MyDialog.Color.B;
			}
			MyDialog.Dispose();
		}
	/// <summary>
	/// Same as the background picker, but sets the Fog button that is read for -fogc.
	/// </summary>
	void getFogcolor(object sender, System.EventArgs e)
		
		{   ColorDialog MyDialog = new ColorDialog();
			MyDialog.AnyColor = true;
			MyDialog.FullOpen=true;
			if (MyDialog.ShowDialog() == DialogResult.OK) {
				Fog.BackColor = MyDialog.Color;
				Fog.Text="R:"+MyDialog.Color.R+" G:"+ MyDialog.Color.G+ " B:" + MyDialog.Color.B;
			}
			MyDialog.Dispose();
		}
	
	
	

		/// <summary>
		/// Enables lsrender's display-mode controls and disables the lsray-only ones. Disabled
		/// boxes keep their Checked state, but getit reads them only in the lsray branch.
		/// </summary>
		void LsrenderCheckedChanged(object sender, System.EventArgs e)
		{	//Change Settings
			gl.Enabled=false;
			soft.Enabled=false;
			sh.Enabled=false;
			alls.Enabled=false;
			rb.Enabled=false;
			dm.Enabled=true;
			enh.Enabled=true;
			blend.Enabled=true;
		}
		/// <summary>
		/// The reverse of LsrenderCheckedChanged: it enables the raytracing controls and disables
		/// the display-mode ones.
		/// </summary>
		void LsrayCheckedChanged(object sender, System.EventArgs e)
		{	//Change Settings
			gl.Enabled=true;
			soft.Enabled=true;
			sh.Enabled=true;
			alls.Enabled=true;
			rb.Enabled=true;
			dm.Enabled=false;
			enh.Enabled=false;
			blend.Enabled=false;
		}

/// <summary>
/// Threshold and radius can be edited only while the override is on. This matches getit, which
/// reads them only then.
/// </summary>
void aa_fix_rate_checked(object sender, System.EventArgs e)
		{	 
		if(fix_rate.Checked) {
				aa_treshold.Enabled=true;
				aa_radius.Enabled=true;
			} else {
				aa_treshold.Enabled=false;
				aa_radius.Enabled=false;
			}
		}


void makesize(object sender, System.EventArgs e) {
			width.Text="3580";
			height.Text="2480";
		}
		
		/// <summary>
		/// Presets write Text rather than Value, and the NumericUpDown turns that text into a value
		/// within its 1–20000 range. Paper sizes put the larger side in width; Portrait swaps them
		/// at render time.
		/// </summary>
		void MakeA4(object sender, System.EventArgs e) {
			width.Text="3508";
			height.Text="2480";
		}
		void MakeA3(object sender, System.EventArgs e) {
			width.Text="4961";
			height.Text="3508";
		}
		void MakeA2(object sender, System.EventArgs e) {
			width.Text="7016";
			height.Text="4961";
		}
		void Make800(object sender, System.EventArgs e) {
			width.Text="800";
			height.Text="600";
		}
		void Make1024(object sender, System.EventArgs e) {
			width.Text="1024";
			height.Text="768";
		}
		
		void MakePal(object sender, System.EventArgs e) {
			width.Text="768";
			height.Text="576";
		}
		
		void MakePal_w(object sender, System.EventArgs e) {
			width.Text="1024";
			height.Text="576";
		}
		void MakeHDTVp(object sender, System.EventArgs e) {
			width.Text="1280";
			height.Text="720";
		}
		
		void MakeHDTVi(object sender, System.EventArgs e) {
			width.Text="1920";
			height.Text="1080";
		}
		/// <summary>
		/// The preview presets set square sizes.
		/// </summary>
		void small(object sender, System.EventArgs e) {
			width.Text="128";
			height.Text="128";
		}
		void middle(object sender, System.EventArgs e) {
			width.Text="256";
			height.Text="256";
		}
		void big(object sender, System.EventArgs e) {
			width.Text="512";
			height.Text="512";
		}

		
#endregion
	}
}
