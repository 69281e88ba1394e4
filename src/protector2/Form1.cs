/*
 * Shows a fixed settings dialog with four tabs (times, breaks, music player, general) and a tray
 * icon with a context menu, and moves settings between the controls and
 * UserSettings.AppSettings.Default. actualizar_formulario copies the stored values into the
 * controls. The ValueChanged handlers keep each value label in step with its trackbar through a
 * TimeFormatter. saveButton_Click copies the controls back and calls Save. The form leaves further
 * action to subscribers: the close and save buttons and the tray icon raise mostrarventana, the
 * help controls raise ayuda and the register button raises registrar, while the exit menu item
 * ends the application.
 */
namespace protector2 {
  /// <summary>
  /// Hosts the settings window and the tray icon. InitializeComponent creates the designer fields
  /// below, and the constructor calls it before anything else touches them.
  /// </summary>
  public class Form1 : System.Windows.Forms.Form {
    /// <summary>
    /// Owns the tray icon, its menu and the tooltips, so a single Dispose of this container
    /// releases them together.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button browseButton;
    private System.Windows.Forms.NumericUpDown postponeUpDown;
    private System.Windows.Forms.CheckBox warnBeforeCheckBox;
    private System.Windows.Forms.CheckBox shuffleCheckBox;
    private System.Windows.Forms.Label playerLabel;
    private System.Windows.Forms.Label postponeLabel;
    private System.Windows.Forms.Button helpButton;
    private System.Windows.Forms.Button closeButton;
    private System.Windows.Forms.TabPage musicTabPage;
    private System.Windows.Forms.ComboBox playerComboBox;
    private System.Windows.Forms.Button saveButton;
    private System.Windows.Forms.LinkLabel websiteLinkLabel;
    private System.Windows.Forms.CheckBox startupCheckBox;
    private System.Windows.Forms.Button aboutButton;
    private System.Windows.Forms.LinkLabel buyLinkLabel;
    private System.Windows.Forms.TabPage generalTabPage;
    private System.Windows.Forms.Button registerButton;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage timesTabPage;
    private System.Windows.Forms.Label longBreakDurationValueLabel;
    private System.Windows.Forms.Label longBreakEveryValueLabel;
    private System.Windows.Forms.Label breakDurationValueLabel;
    private System.Windows.Forms.Label workTimeValueLabel;
    private System.Windows.Forms.Label timesLabel1;
    private System.Windows.Forms.Label longBreakCaptionLabel;
    private System.Windows.Forms.Label timesLabel2;
    private System.Windows.Forms.Label timesLabel3;
    private System.Windows.Forms.TrackBar longBreakDurationTrackBar;
    private System.Windows.Forms.TrackBar longBreakEveryTrackBar;
    private System.Windows.Forms.TrackBar breakDurationTrackBar;
    private System.Windows.Forms.TrackBar workTimeTrackBar;
    private System.Windows.Forms.TabPage breaksTabPage;
    private System.Windows.Forms.CheckBox allowCancelCheckBox;
    private System.Windows.Forms.ContextMenuStrip trayMenu;
    private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
    /// <summary>
    /// Public so code outside the form can reach the tray icon; its hover text is also set through
    /// cambiar_texto_icono.
    /// </summary>
    public System.Windows.Forms.NotifyIcon NotifyIcon1;
    private System.Windows.Forms.ToolStripMenuItem showMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
    private System.Windows.Forms.RadioButton playTypeRadioButton3;
    private System.Windows.Forms.RadioButton playTypeRadioButton2;
    private System.Windows.Forms.RadioButton playTypeRadioButton1;
    private System.Windows.Forms.ToolStripSeparator menuSeparator;
    private System.Windows.Forms.GroupBox playTypeGroupBox;
    private System.Windows.Forms.Label volumeLabel;
    private System.Windows.Forms.TrackBar volumeTrackBar;
    private System.Windows.Forms.OpenFileDialog playlistOpenFileDialog;
    private System.Windows.Forms.TextBox playlistTextBox;
    private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
    private System.Windows.Forms.ToolTip workTimeToolTip;
    private System.Windows.Forms.ToolTip warnBeforeToolTip;
    private System.Windows.Forms.ToolTip breakDurationToolTip;
    private System.Windows.Forms.ToolTip playerToolTip;
    private System.Windows.Forms.ToolTip playType1ToolTip;
    private System.Windows.Forms.ToolTip playType2ToolTip;
    private System.Windows.Forms.ToolTip playType3ToolTip;
    /// <summary>
    /// Each formatter turns a trackbar position into the Text shown in the matching value label,
    /// and Format must be called before Text is read.
    /// </summary>
    private TimeFormatter workTimeFormatter;
    private TimeFormatter breakDurationFormatter;
    private TimeFormatter longBreakEveryFormatter;
    private TimeFormatter longBreakDurationFormatter;
    /// <summary>
    /// Holds the base caption loaded from resources, so the long-break caption can be rebuilt from
    /// it every time the frequency trackbar moves.
    /// </summary>
    private string longBreakCaption;
    public string texto_icono;
    
		/// <summary>
		/// Only an explicit Dispose releases the components container, and with it the tray icon,
		/// tray menu and tooltips; on the finalizer path only the base form is cleaned up.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

/// <summary>
/// Builds every control, applies its localized layout and text from the form's resource file under
/// a key equal to its Name, nests the controls in tab pages and the form, and wires the handlers.
/// Initialization and layout are suspended first on the trackbars, the up-down control and the
/// containers, and resumed at the end, so ranges and sizes can be set in any order without clamping
/// or relayout in between.
/// </summary>
private void InitializeComponent () {
			this.components = new System.ComponentModel.Container();
			// Every ApplyResources call below reads the property values this manager finds under
			// the given key in the form's resource file.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.browseButton = new System.Windows.Forms.Button();
			this.postponeUpDown = new System.Windows.Forms.NumericUpDown();
			this.warnBeforeCheckBox = new System.Windows.Forms.CheckBox();
			this.shuffleCheckBox = new System.Windows.Forms.CheckBox();
			this.playerLabel = new System.Windows.Forms.Label();
			this.postponeLabel = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Button();
			this.musicTabPage = new System.Windows.Forms.TabPage();
			this.playlistTextBox = new System.Windows.Forms.TextBox();
			this.volumeTrackBar = new System.Windows.Forms.TrackBar();
			this.volumeLabel = new System.Windows.Forms.Label();
			this.playTypeGroupBox = new System.Windows.Forms.GroupBox();
			this.playTypeRadioButton1 = new System.Windows.Forms.RadioButton();
			this.playTypeRadioButton3 = new System.Windows.Forms.RadioButton();
			this.playTypeRadioButton2 = new System.Windows.Forms.RadioButton();
			this.playerComboBox = new System.Windows.Forms.ComboBox();
			this.saveButton = new System.Windows.Forms.Button();
			this.websiteLinkLabel = new System.Windows.Forms.LinkLabel();
			this.startupCheckBox = new System.Windows.Forms.CheckBox();
			this.NotifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutButton = new System.Windows.Forms.Button();
			this.buyLinkLabel = new System.Windows.Forms.LinkLabel();
			this.generalTabPage = new System.Windows.Forms.TabPage();
			this.registerButton = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.timesTabPage = new System.Windows.Forms.TabPage();
			this.longBreakDurationValueLabel = new System.Windows.Forms.Label();
			this.longBreakEveryValueLabel = new System.Windows.Forms.Label();
			this.breakDurationValueLabel = new System.Windows.Forms.Label();
			this.workTimeValueLabel = new System.Windows.Forms.Label();
			this.timesLabel1 = new System.Windows.Forms.Label();
			this.longBreakCaptionLabel = new System.Windows.Forms.Label();
			this.timesLabel2 = new System.Windows.Forms.Label();
			this.timesLabel3 = new System.Windows.Forms.Label();
			this.longBreakDurationTrackBar = new System.Windows.Forms.TrackBar();
			this.longBreakEveryTrackBar = new System.Windows.Forms.TrackBar();
			this.breakDurationTrackBar = new System.Windows.Forms.TrackBar();
			this.workTimeTrackBar = new System.Windows.Forms.TrackBar();
			this.breaksTabPage = new System.Windows.Forms.TabPage();
			this.allowCancelCheckBox = new System.Windows.Forms.CheckBox();
			this.playlistOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.helpButton = new System.Windows.Forms.Button();
			this.workTimeToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.warnBeforeToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.breakDurationToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.playerToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.playType1ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.playType2ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.playType3ToolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.postponeUpDown)).BeginInit();
			this.musicTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).BeginInit();
			this.playTypeGroupBox.SuspendLayout();
			this.trayMenu.SuspendLayout();
			this.generalTabPage.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.timesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.longBreakDurationTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.longBreakEveryTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.breakDurationTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.workTimeTrackBar)).BeginInit();
			this.breaksTabPage.SuspendLayout();
			this.SuspendLayout();
			// Each control gets its properties from resources first, so any property assigned
			// after that call, such as a Maximum, overrides the resource value.
			resources.ApplyResources(this.browseButton, "mm");
			this.browseButton.Name = "mm";
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += new System.EventHandler(browseButton_Click);
			resources.ApplyResources(this.postponeUpDown, "mn");
			// The decimal is built from the lo, mid, hi and flags words: the low word is 9 and the
			// others are zero, so the up-down maximum is 9 with no scale.
			this.postponeUpDown.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
			this.postponeUpDown.Name = "mn";
			resources.ApplyResources(this.warnBeforeCheckBox, "mo");
			this.warnBeforeCheckBox.Name = "mo";
			this.warnBeforeCheckBox.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.shuffleCheckBox, "mp");
			this.shuffleCheckBox.Name = "mp";
			this.shuffleCheckBox.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.playerLabel, "mq");
			this.playerLabel.Name = "mq";
			resources.ApplyResources(this.postponeLabel, "mr");
			this.postponeLabel.Name = "mr";
			resources.ApplyResources(this.closeButton, "mt");
			this.closeButton.Name = "mt";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(closeButton_Click);
			this.musicTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.musicTabPage.Controls.Add(this.playlistTextBox);
			this.musicTabPage.Controls.Add(this.volumeTrackBar);
			this.musicTabPage.Controls.Add(this.volumeLabel);
			this.musicTabPage.Controls.Add(this.playTypeGroupBox);
			this.musicTabPage.Controls.Add(this.browseButton);
			this.musicTabPage.Controls.Add(this.shuffleCheckBox);
			this.musicTabPage.Controls.Add(this.playerLabel);
			this.musicTabPage.Controls.Add(this.playerComboBox);
			resources.ApplyResources(this.musicTabPage, "mu");
			this.musicTabPage.Name = "mu";
			this.playlistTextBox.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.playlistTextBox, "of");
			this.playlistTextBox.Name = "of";
			resources.ApplyResources(this.volumeTrackBar, "od");
			this.volumeTrackBar.Name = "od";
			resources.ApplyResources(this.volumeLabel, "oc");
			this.volumeLabel.Name = "oc";
			this.playTypeGroupBox.Controls.Add(this.playTypeRadioButton1);
			this.playTypeGroupBox.Controls.Add(this.playTypeRadioButton3);
			this.playTypeGroupBox.Controls.Add(this.playTypeRadioButton2);
			resources.ApplyResources(this.playTypeGroupBox, "ob");
			this.playTypeGroupBox.Name = "ob";
			this.playTypeGroupBox.TabStop = false;
			resources.ApplyResources(this.playTypeRadioButton1, "nz");
			this.playTypeRadioButton1.Name = "nz";
			this.playTypeRadioButton1.TabStop = true;
			this.playTypeRadioButton1.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.playTypeRadioButton3, "nx");
			this.playTypeRadioButton3.Name = "nx";
			this.playTypeRadioButton3.TabStop = true;
			this.playTypeRadioButton3.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.playTypeRadioButton2, "ny");
			this.playTypeRadioButton2.Name = "ny";
			this.playTypeRadioButton2.TabStop = true;
			this.playTypeRadioButton2.UseVisualStyleBackColor = true;
			// The autocomplete source and the item list each hold four entries from resources, so
			// a chosen item has a SelectedIndex from 0 to 3, and UpdatePlayerControls branches on
			// these indices.
			this.playerComboBox.AutoCompleteCustomSource.AddRange(new string[] {
			resources.GetString("mv.AutoCompleteCustomSource"),
			resources.GetString("mv.AutoCompleteCustomSource1"),
			resources.GetString("mv.AutoCompleteCustomSource2"),
			resources.GetString("mv.AutoCompleteCustomSource3")});
			// DropDownList makes the combo box selection-only, so SelectedIndex is a listed item's
			// index or -1.
			this.playerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.playerComboBox.FormattingEnabled = true;
			this.playerComboBox.Items.AddRange(new object[] {
			resources.GetString("mv.Items"),
			resources.GetString("mv.Items1"),
			resources.GetString("mv.Items2"),
			resources.GetString("mv.Items3")});
			resources.ApplyResources(this.playerComboBox, "mv");
			this.playerComboBox.Name = "mv";
			// A change of player, whether by the user or by actualizar_formulario, enables or
			// disables the music controls.
			this.playerComboBox.SelectedIndexChanged += new System.EventHandler(playerComboBox_SelectedIndexChanged);
			resources.ApplyResources(this.saveButton, "mw");
			this.saveButton.Name = "mw";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(saveButton_Click);
			resources.ApplyResources(this.websiteLinkLabel, "mx");
			this.websiteLinkLabel.Name = "mx";
			this.websiteLinkLabel.TabStop = true;
			this.websiteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(websiteLinkLabel_LinkClicked);
			resources.ApplyResources(this.startupCheckBox, "my");
			this.startupCheckBox.Name = "my";
			this.startupCheckBox.UseVisualStyleBackColor = true;
			// Right-clicking the tray icon opens trayMenu, and double-clicking it raises
			// mostrarventana.
			this.NotifyIcon1.ContextMenuStrip = this.trayMenu;
			resources.ApplyResources(this.NotifyIcon1, "NotifyIcon1");
			this.NotifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(NotifyIcon1_MouseDoubleClick);
			// The menu shows its items in the order given: help, about, show, a separator, then
			// exit.
			this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpMenuItem,
			this.aboutMenuItem,
			this.showMenuItem,
			this.menuSeparator,
			this.exitMenuItem});
			this.trayMenu.Name = "nt";
			this.trayMenu.ShowImageMargin = false;
			resources.ApplyResources(this.trayMenu, "nt");
			this.helpMenuItem.Name = "nw";
			resources.ApplyResources(this.helpMenuItem, "nw");
			this.helpMenuItem.Click += new System.EventHandler(helpMenuItem_Click);
			this.aboutMenuItem.Name = "og";
			resources.ApplyResources(this.aboutMenuItem, "og");
			this.aboutMenuItem.Click += new System.EventHandler(aboutMenuItem_Click);
			this.showMenuItem.Name = "nv";
			resources.ApplyResources(this.showMenuItem, "nv");
			this.showMenuItem.Click += new System.EventHandler(showMenuItem_Click);
			this.menuSeparator.Name = "oa";
			resources.ApplyResources(this.menuSeparator, "oa");
			this.exitMenuItem.Name = "nu";
			resources.ApplyResources(this.exitMenuItem, "nu");
			this.exitMenuItem.Click += new System.EventHandler(exitMenuItem_Click);
			resources.ApplyResources(this.aboutButton, "mz");
			this.aboutButton.Name = "mz";
			this.aboutButton.UseVisualStyleBackColor = true;
			this.aboutButton.Click += new System.EventHandler(aboutButton_Click);
			resources.ApplyResources(this.buyLinkLabel, "na");
			this.buyLinkLabel.Name = "na";
			this.buyLinkLabel.TabStop = true;
			this.buyLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(buyLinkLabel_LinkClicked);
			this.generalTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.generalTabPage.Controls.Add(this.aboutButton);
			this.generalTabPage.Controls.Add(this.buyLinkLabel);
			this.generalTabPage.Controls.Add(this.registerButton);
			this.generalTabPage.Controls.Add(this.websiteLinkLabel);
			this.generalTabPage.Controls.Add(this.startupCheckBox);
			resources.ApplyResources(this.generalTabPage, "nb");
			this.generalTabPage.Name = "nb";
			resources.ApplyResources(this.registerButton, "nc");
			this.registerButton.Name = "nc";
			this.registerButton.UseVisualStyleBackColor = true;
			this.registerButton.Click += new System.EventHandler(registerButton_Click);
			// The tabs appear in the order they are added, and SelectedIndex 0 opens the form on
			// the times tab.
			this.tabControl.Controls.Add(this.timesTabPage);
			this.tabControl.Controls.Add(this.breaksTabPage);
			this.tabControl.Controls.Add(this.musicTabPage);
			this.tabControl.Controls.Add(this.generalTabPage);
			resources.ApplyResources(this.tabControl, "nd");
			this.tabControl.Name = "nd";
			this.tabControl.SelectedIndex = 0;
			this.timesTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.timesTabPage.Controls.Add(this.longBreakDurationValueLabel);
			this.timesTabPage.Controls.Add(this.longBreakEveryValueLabel);
			this.timesTabPage.Controls.Add(this.breakDurationValueLabel);
			this.timesTabPage.Controls.Add(this.workTimeValueLabel);
			this.timesTabPage.Controls.Add(this.timesLabel1);
			this.timesTabPage.Controls.Add(this.longBreakCaptionLabel);
			this.timesTabPage.Controls.Add(this.timesLabel2);
			this.timesTabPage.Controls.Add(this.timesLabel3);
			this.timesTabPage.Controls.Add(this.longBreakDurationTrackBar);
			this.timesTabPage.Controls.Add(this.longBreakEveryTrackBar);
			this.timesTabPage.Controls.Add(this.breakDurationTrackBar);
			this.timesTabPage.Controls.Add(this.workTimeTrackBar);
			resources.ApplyResources(this.timesTabPage, "ne");
			this.timesTabPage.Name = "ne";
			resources.ApplyResources(this.longBreakDurationValueLabel, "nf");
			this.longBreakDurationValueLabel.Name = "nf";
			resources.ApplyResources(this.longBreakEveryValueLabel, "ng");
			this.longBreakEveryValueLabel.Name = "ng";
			resources.ApplyResources(this.breakDurationValueLabel, "nh");
			this.breakDurationValueLabel.Name = "nh";
			resources.ApplyResources(this.workTimeValueLabel, "ni");
			this.workTimeValueLabel.Name = "ni";
			resources.ApplyResources(this.timesLabel1, "nj");
			this.timesLabel1.Name = "nj";
			resources.ApplyResources(this.longBreakCaptionLabel, "nk");
			this.longBreakCaptionLabel.Name = "nk";
			resources.ApplyResources(this.timesLabel2, "nl");
			this.timesLabel2.Name = "nl";
			resources.ApplyResources(this.timesLabel3, "nm");
			this.timesLabel3.Name = "nm";
			resources.ApplyResources(this.longBreakDurationTrackBar, "nn");
			this.longBreakDurationTrackBar.Name = "nn";
			this.longBreakDurationTrackBar.ValueChanged += new System.EventHandler(longBreakDurationTrackBar_ValueChanged);
			resources.ApplyResources(this.longBreakEveryTrackBar, "no");
			this.longBreakEveryTrackBar.Name = "no";
			this.longBreakEveryTrackBar.ValueChanged += new System.EventHandler(longBreakEveryTrackBar_ValueChanged);
			resources.ApplyResources(this.breakDurationTrackBar, "np");
			// This is set after ApplyResources, so the break-duration trackbar stops at 8 whatever
			// the resource file holds. A larger stored tiempo_de_descanso makes the Value
			// assignment in actualizar_formulario throw ArgumentOutOfRangeException.
			this.breakDurationTrackBar.Maximum = 8;
			this.breakDurationTrackBar.Name = "np";
			this.breakDurationTrackBar.ValueChanged += new System.EventHandler(breakDurationTrackBar_ValueChanged);
			resources.ApplyResources(this.workTimeTrackBar, "nq");
			this.workTimeTrackBar.Name = "nq";
			this.workTimeTrackBar.ValueChanged += new System.EventHandler(workTimeTrackBar_ValueChanged);
			this.breaksTabPage.BackColor = System.Drawing.SystemColors.Control;
			this.breaksTabPage.Controls.Add(this.postponeLabel);
			this.breaksTabPage.Controls.Add(this.postponeUpDown);
			this.breaksTabPage.Controls.Add(this.warnBeforeCheckBox);
			this.breaksTabPage.Controls.Add(this.allowCancelCheckBox);
			resources.ApplyResources(this.breaksTabPage, "nr");
			this.breaksTabPage.Name = "nr";
			resources.ApplyResources(this.allowCancelCheckBox, "ns");
			this.allowCancelCheckBox.Name = "ns";
			this.allowCancelCheckBox.UseVisualStyleBackColor = true;
			// The initial dialog file name comes from ResourceKeys.aeh(), and
			// actualizar_formulario replaces it with the stored playlist path.
			this.playlistOpenFileDialog.FileName = (string)ResourceKeys.aeh();
			this.helpButton.BackgroundImage = Resources.ResourceStrings.help_16;
			resources.ApplyResources(this.helpButton, "ms");
            this.helpButton.FlatAppearance.BorderSize = 0;
			this.helpButton.Name = "ms";
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += new System.EventHandler(helpButton_Click);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// With no control box the title bar has no close button, so the user leaves the form
			// through the close or save button, and both raise mostrarventana.
			this.ControlBox = false;
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.saveButton);
			// FixedDialog keeps the window at the size set from resources.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Form1";
			Load += new System.EventHandler(Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.postponeUpDown)).EndInit();
			this.musicTabPage.ResumeLayout(false);
			this.musicTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).EndInit();
			this.playTypeGroupBox.ResumeLayout(false);
			this.playTypeGroupBox.PerformLayout();
			this.trayMenu.ResumeLayout(false);
			this.generalTabPage.ResumeLayout(false);
			this.generalTabPage.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.timesTabPage.ResumeLayout(false);
			this.timesTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.longBreakDurationTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.longBreakEveryTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.breakDurationTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.workTimeTrackBar)).EndInit();
			this.breaksTabPage.ResumeLayout(false);
			this.breaksTabPage.PerformLayout();
			// Layout is resumed on the form itself only after all child containers, and no layout
			// pass is forced here.
			this.ResumeLayout(false);
		}
		
	   /// <summary>
	   /// Raised by the tray double-click, the show menu item, and the close and save buttons, with
	   /// no arguments; the subscriber decides what follows.
	   /// </summary>
	   public event evento mostrarventana;
	   /// <summary>
	   /// Raised by both the help button and the help menu item.
	   /// </summary>
	   public event evento ayuda;
	   /// <summary>
	   /// Raised by the register button on the general tab.
	   /// </summary>
	   public event evento registrar;

        /// <summary>
        /// InitializeComponent runs first because the formatters, the saved caption and the
        /// tooltips all need the controls to exist.
        /// </summary>
        public Form1() : base() {
        this.InitializeComponent();


    this.workTimeFormatter = new TimeFormatter(1);
    this.breakDurationFormatter = new TimeFormatter(2);
    // Read after InitializeComponent, so it holds the resource caption, and before any
    // ValueChanged handler replaces the label text.
    this.longBreakCaption = this.longBreakCaptionLabel.Text;
    this.longBreakEveryFormatter = new TimeFormatter(3);
    this.longBreakDurationFormatter = new TimeFormatter(4);


    // Tooltip texts come from Resources.Texts rather than from the form's resource file, and each
    // one is attached through its own ToolTip component.
    this.workTimeToolTip.SetToolTip(this.workTimeTrackBar, Resources.Texts.WorkTimeToolTip);
    this.warnBeforeToolTip.SetToolTip(this.warnBeforeCheckBox, Resources.Texts.WarnBeforeToolTip);
    this.breakDurationToolTip.SetToolTip(this.breakDurationTrackBar, Resources.Texts.BreakDurationToolTip);
    this.playerToolTip.SetToolTip(this.playerComboBox, Resources.Texts.PlayerToolTip);
    this.playType1ToolTip.SetToolTip(this.playTypeRadioButton1, Resources.Texts.PlayType1ToolTip);
    this.playType2ToolTip.SetToolTip(this.playTypeRadioButton2, Resources.Texts.PlayType2ToolTip);
    this.playType3ToolTip.SetToolTip(this.playTypeRadioButton3, Resources.Texts.PlayType3ToolTip);


}
/// <summary>
/// Loads every stored setting into the controls, and hides the register button and buy link when
/// licenciado is true. A false value leaves their visibility as it was, so it does not show them
/// again.
/// </summary>
public void actualizar_formulario (bool licenciado) {
    if ( licenciado ) {
        this.registerButton.Visible = false;
        this.buyLinkLabel.Visible = false;
    }


    // Each trackbar is filled in three steps: format the stored value, set the trackbar, then set
    // the label from the formatter. Setting Value raises ValueChanged only when the position
    // changes, so the explicit label assignment covers the case with no event. For example, a
    // trackbar already at 5 with a stored 5 fires nothing, yet its label still gets the formatted
    // 5.
    this.workTimeFormatter.Format(UserSettings.AppSettings.Default.tiempo_de_trabajo);
    this.workTimeTrackBar.Value = UserSettings.AppSettings.Default.tiempo_de_trabajo;
    this.workTimeValueLabel.Text = this.workTimeFormatter.Text;


    this.breakDurationFormatter.Format(UserSettings.AppSettings.Default.tiempo_de_descanso);
    // A value above the Maximum of 8 set in InitializeComponent, or below the Minimum, makes this
    // assignment throw ArgumentOutOfRangeException.
    this.breakDurationTrackBar.Value = UserSettings.AppSettings.Default.tiempo_de_descanso;
    this.breakDurationValueLabel.Text = this.breakDurationFormatter.Text;


    this.longBreakEveryFormatter.Format(UserSettings.AppSettings.Default.descanso_largo);
    // When this value differs from the current position, longBreakEveryTrackBar_ValueChanged also
    // rebuilds the caption and sets the Enabled state of the duration controls.
    this.longBreakEveryTrackBar.Value = UserSettings.AppSettings.Default.descanso_largo;
    this.longBreakEveryValueLabel.Text = this.longBreakEveryFormatter.Text;


    this.longBreakEveryFormatter.Format(UserSettings.AppSettings.Default.descanso_largo);
    this.longBreakEveryTrackBar.Value = UserSettings.AppSettings.Default.descanso_largo;
    this.longBreakEveryValueLabel.Text = this.longBreakEveryFormatter.Text;


    this.longBreakDurationFormatter.Format(UserSettings.AppSettings.Default.tiempo_descanso_largo);
    this.longBreakDurationTrackBar.Value = UserSettings.AppSettings.Default.tiempo_descanso_largo;
    this.longBreakDurationValueLabel.Text = this.longBreakDurationFormatter.Text;

    // Needed because ValueChanged does not fire when the stored value is 0 and the trackbar is
    // already at 0. Without this check, the caption would keep its base text and the duration
    // controls would stay enabled for "no long break".
    if ( this.longBreakEveryTrackBar.Value == 0 ) {
        this.longBreakCaptionLabel.Text = Resources.Texts.NoLongBreaks;
        this.longBreakDurationTrackBar.Enabled = false;
        this.longBreakDurationValueLabel.Enabled = false;
    }


    this.allowCancelCheckBox.Checked = UserSettings.AppSettings.Default.permitir_cancelar;
    // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum and the
    // Maximum of 9. The int is widened to decimal implicitly.
    this.postponeUpDown.Value = UserSettings.AppSettings.Default.permitir_aplazar;
    this.warnBeforeCheckBox.Checked = UserSettings.AppSettings.Default.avisar_antes;
    // Assigning a different index raises SelectedIndexChanged, which runs UpdatePlayerControls.
    // With four items, an index outside -1 to 3 throws ArgumentOutOfRangeException.
    this.playerComboBox.SelectedIndex = UserSettings.AppSettings.Default.reproductor;


    // Only the stored values 1, 2 and 3 check a radio button, and any other value leaves the
    // current choice as it was.
    switch (UserSettings.AppSettings.Default.tipo_reproduccion) {
        case 1 :
        this.playTypeRadioButton1.Checked = true;
        break;
        case 2 :
        this.playTypeRadioButton2.Checked = true;
        break;
        case 3 :
        this.playTypeRadioButton3.Checked = true;
        break;
    }


    // The dialog's FileName and the text box get the same path, and saveButton_Click later reads
    // the dialog, not the text box.
    this.playlistOpenFileDialog.FileName = UserSettings.AppSettings.Default.archivo_lista;
    this.playlistTextBox.Text = UserSettings.AppSettings.Default.archivo_lista;
    // Moves the caret to the end of the text, so the caret sits at the end of a long path.
    this.playlistTextBox.SelectionStart = this.playlistTextBox.TextLength;


    this.shuffleCheckBox.Checked = UserSettings.AppSettings.Default.aleatorio;
    this.volumeTrackBar.Value = UserSettings.AppSettings.Default.volumen;
    this.startupCheckBox.Checked = UserSettings.AppSettings.Default.iniciar;
}
/// <summary>
/// Double-clicking the tray icon does the same as the show menu item.
/// </summary>
private void NotifyIcon1_MouseDoubleClick (object sender, System.Windows.Forms.MouseEventArgs e) {
    this.mostrarventana.Invoke();
}
/// <summary>
/// Closing does not save. Changed values stay in the controls but are not written to the settings
/// unless saveButton_Click runs.
/// </summary>
private void closeButton_Click (object sender, System.EventArgs e) {
    this.mostrarventana.Invoke();
}
/// <summary>
/// Only the label changes while the trackbar moves; the setting itself is written in
/// saveButton_Click.
/// </summary>
private void workTimeTrackBar_ValueChanged (object sender, System.EventArgs e) {
    this.workTimeFormatter.Format(this.workTimeTrackBar.Value);
    this.workTimeValueLabel.Text = this.workTimeFormatter.Text;
}
private void breakDurationTrackBar_ValueChanged (object sender, System.EventArgs e) {
    this.breakDurationFormatter.Format(this.breakDurationTrackBar.Value);
    this.breakDurationValueLabel.Text = this.breakDurationFormatter.Text;
}
/// <summary>
/// Position 0 switches the caption to Resources.Texts.NoLongBreaks and disables the duration
/// trackbar and its label. Any other position builds the caption from the saved base caption, the
/// formatted value and Resources.Texts.BreaksSuffix, and enables both again. For example, moving
/// from 0 to 4 formats 4, builds base + Text + suffix, and re-enables the duration trackbar.
/// </summary>
private void longBreakEveryTrackBar_ValueChanged (object sender, System.EventArgs e) {
    this.longBreakEveryFormatter.Format(this.longBreakEveryTrackBar.Value);

    if ( this.longBreakEveryTrackBar.Value == 0 ) {
        this.longBreakCaptionLabel.Text = Resources.Texts.NoLongBreaks;
        this.longBreakDurationTrackBar.Enabled = false;
        this.longBreakDurationValueLabel.Enabled = false;
    } else {
        // The caption is built from longBreakCaption each time instead of being appended to the
        // label's current text, so repeated moves do not stack text.
        this.longBreakCaptionLabel.Text = this.longBreakCaption + this.longBreakEveryFormatter.Text + Resources.Texts.BreaksSuffix;
        this.longBreakDurationTrackBar.Enabled = true;
        this.longBreakDurationValueLabel.Enabled = true;
    }

    // The value label gets the formatted text in both branches.
    this.longBreakEveryValueLabel.Text = this.longBreakEveryFormatter.Text;
}
private void longBreakDurationTrackBar_ValueChanged (object sender, System.EventArgs e) {
    this.longBreakDurationFormatter.Format(this.longBreakDurationTrackBar.Value);
    this.longBreakDurationValueLabel.Text = this.longBreakDurationFormatter.Text;
}
/// <summary>
/// Copies every control into UserSettings.AppSettings.Default, persists the values with Save, then
/// raises mostrarventana. The three radio buttons share playTypeGroupBox, so at most one of the
/// checks below matches; if none is checked, tipo_reproduccion keeps its earlier value.
/// </summary>
private void saveButton_Click (object sender, System.EventArgs e) {
    UserSettings.AppSettings.Default.tiempo_de_trabajo = this.workTimeTrackBar.Value;
    UserSettings.AppSettings.Default.tiempo_de_descanso = this.breakDurationTrackBar.Value;
    UserSettings.AppSettings.Default.descanso_largo = this.longBreakEveryTrackBar.Value;
    UserSettings.AppSettings.Default.tiempo_descanso_largo = this.longBreakDurationTrackBar.Value;
    UserSettings.AppSettings.Default.permitir_cancelar = this.allowCancelCheckBox.Checked;
    // Value is a decimal, and Convert.ToInt32 rounds any fraction to the nearest integer, with
    // ties going to the even one; for example, 2.5 becomes 2.
    UserSettings.AppSettings.Default.permitir_aplazar = System.Convert.ToInt32(this.postponeUpDown.Value);
    UserSettings.AppSettings.Default.avisar_antes = this.warnBeforeCheckBox.Checked;
    UserSettings.AppSettings.Default.reproductor = this.playerComboBox.SelectedIndex;

    if ( this.playTypeRadioButton1.Checked ) {
        UserSettings.AppSettings.Default.tipo_reproduccion = 1;
    }

    if ( this.playTypeRadioButton2.Checked ) {
        UserSettings.AppSettings.Default.tipo_reproduccion = 2;
    }

    if ( this.playTypeRadioButton3.Checked ) {
        UserSettings.AppSettings.Default.tipo_reproduccion = 3;
    }

    // The playlist path comes from the dialog's FileName, which browseButton_Click and
    // actualizar_formulario keep in step with the text box.
    UserSettings.AppSettings.Default.archivo_lista = this.playlistOpenFileDialog.FileName;
    UserSettings.AppSettings.Default.aleatorio = this.shuffleCheckBox.Checked;
    UserSettings.AppSettings.Default.volumen = this.volumeTrackBar.Value;
    UserSettings.AppSettings.Default.iniciar = this.startupCheckBox.Checked;
    // Save writes all the values assigned above at once; nothing reaches storage before this call.
    UserSettings.AppSettings.Default.Save();
    this.mostrarventana.Invoke();
}
/// <summary>
/// What help means is left to the ayuda subscriber.
/// </summary>
private void helpButton_Click (object sender, System.EventArgs e) {
    this.ayuda.Invoke();
}
/// <summary>
/// Application.Exit closes all open forms and stops the message loops without raising
/// mostrarventana.
/// </summary>
private void exitMenuItem_Click (object sender, System.EventArgs e) {
    System.Windows.Forms.Application.Exit();
}
/// <summary>
/// Sets the tray icon's hover text. NotifyIcon throws ArgumentException when the text is longer
/// than its length limit.
/// </summary>
public void cambiar_texto_icono (string texto) {
    this.NotifyIcon1.Text = texto;
}
/// <summary>
/// Opens the same modal about form as the tray menu's about item.
/// </summary>
private void aboutButton_Click (object sender, System.EventArgs e) {
    this.ShowAbout();
}
private void showMenuItem_Click (object sender, System.EventArgs e) {
    this.mostrarventana.Invoke();
}
private void playerComboBox_SelectedIndexChanged (object sender, System.EventArgs e) {
    this.UpdatePlayerControls();
}
/// <summary>
/// The dialog's result is not checked. The FileName the dialog holds afterwards is copied to the
/// text box; Save stores it.
/// </summary>
private void browseButton_Click (object sender, System.EventArgs e) {

    // ShowDialog is modal, so the text box is updated only after the dialog closes.
    this.playlistOpenFileDialog.ShowDialog();
    this.playlistTextBox.Text = this.playlistOpenFileDialog.FileName;
    this.playlistTextBox.SelectionStart = this.playlistTextBox.TextLength;
}
/// <summary>
/// Enables the music controls according to the player index. Index 0 or 1 disables all six. Index
/// 2, or any other index such as -1, enables all six. For index 3, the else branch first enables
/// all six, then the check below leaves only playTypeGroupBox enabled, so the play-type buttons
/// stay usable while browse, shuffle, volume and playlist are disabled.
/// </summary>
private void UpdatePlayerControls () {

    if ( this.playerComboBox.SelectedIndex == 0 || this.playerComboBox.SelectedIndex == 1 ) {

        this.playTypeGroupBox.Enabled = false;
        this.browseButton.Enabled = false;
        this.shuffleCheckBox.Enabled = false;
        this.volumeTrackBar.Enabled = false;
        this.playlistTextBox.Enabled = false;
        this.volumeLabel.Enabled = false;
    } else {

        this.playTypeGroupBox.Enabled = true;
        this.browseButton.Enabled = true;
        this.shuffleCheckBox.Enabled = true;
        this.volumeTrackBar.Enabled = true;
        this.playlistTextBox.Enabled = true;
        this.volumeLabel.Enabled = true;
    }


    // This check runs after the first branch, so for index 3 it overrides what that branch set.
    if ( this.playerComboBox.SelectedIndex == 3 ) {

        this.playTypeGroupBox.Enabled = true;
        this.browseButton.Enabled = false;
        this.shuffleCheckBox.Enabled = false;
        this.volumeTrackBar.Enabled = false;
        this.playlistTextBox.Enabled = false;
        this.volumeLabel.Enabled = false;
    }
}
private void Form1_Load (object sender, System.EventArgs e) {}
/// <summary>
/// Registration is left to the registrar subscriber.
/// </summary>
private void registerButton_Click (object sender, System.EventArgs e) {
    this.registrar.Invoke();
}
/// <summary>
/// Passes the string returned by ResourceKeys.acj() to Process.Start. Any exception is caught and
/// discarded, so a failed start shows nothing to the user.
/// </summary>
private void buyLinkLabel_LinkClicked (object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {

    string url = (string)ResourceKeys.acj();

    try {
        System.Diagnostics.Process.Start(url);
    } catch {} }

private void websiteLinkLabel_LinkClicked (object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {

    // Appends the two-letter ISO 639-1 code of Application.CurrentCulture, such as en for an
    // English culture, to the string from ResourceKeys.aci().
    string url = (string)ResourceKeys.aci() + System.Windows.Forms.Application.CurrentCulture.TwoLetterISOLanguageName;

    try {
        System.Diagnostics.Process.Start(url);
    } catch {} }

private void helpMenuItem_Click (object sender, System.EventArgs e) {
    this.ayuda.Invoke();
}
/// <summary>
/// Shows the about form modally. A form shown with ShowDialog is not disposed when it closes, so
/// Dispose is called once ShowDialog returns.
/// </summary>
private void ShowAbout () {

    protector2.Acerca aboutForm = new protector2.Acerca();
    aboutForm.ShowDialog();
    aboutForm.Dispose();
}
/// <summary>
/// Opens the same about form as aboutButton_Click.
/// </summary>
private void aboutMenuItem_Click (object sender, System.EventArgs e) {
    this.ShowAbout();
}
    }
}
