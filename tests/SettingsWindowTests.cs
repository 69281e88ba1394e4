using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Licensing;
using Microsoft.Win32;
using protector2;
using UserSettings;
using Xunit;

public class SettingsWindowTests
{
    readonly LicenseChecker checker = new LicenseChecker();
    readonly Form1 form;

    public SettingsWindowTests()
    {
        form = Ui.Field<Form1>(checker, "mainForm");
    }

    void Show()
    {
        Ui.Call(form, "NotifyIcon1_MouseDoubleClick", null, null);
    }

    [Fact]
    public void StartsHiddenWithTheTrayIconUp()
    {
        Assert.False(form.Visible);
        Assert.True(form.NotifyIcon1.Visible);
        Assert.NotEmpty(form.NotifyIcon1.Text);
    }

    [Fact]
    public void TrayOpensTheWindowWithTheSavedValuesAndCloseHidesIt()
    {
        AppSettings.Default.tiempo_de_trabajo = 30;
        AppSettings.Default.reproductor = 2;
        Show();
        Assert.True(form.Visible);
        Assert.Equal(4, Ui.Find<TabControl>(form, "nd").TabCount);
        Assert.Equal(30, Ui.Find<TrackBar>(form, "nq").Value);
        Assert.Equal("30 min", Ui.Find<Label>(form, "ni").Text);
        Assert.Equal(2, Ui.Find<ComboBox>(form, "mv").SelectedIndex);
        Ui.Call(form, "closeButton_Click", null, EventArgs.Empty);
        Assert.False(form.Visible);
    }

    [Fact]
    public void LabelsFollowTheTrackbarsAndNoLongBreaksGreysTheirDuration()
    {
        Show();
        Ui.Find<TrackBar>(form, "np").Value = 7;
        Assert.Equal("7 min", Ui.Find<Label>(form, "nh").Text);
        Ui.Find<TrackBar>(form, "no").Value = 4;
        Assert.Equal("A long break every 4 breaks", Ui.Find<Label>(form, "nk").Text);
        Assert.True(Ui.Find<TrackBar>(form, "nn").Enabled);
        Ui.Find<TrackBar>(form, "no").Value = 0;
        Assert.Equal(Resources.Texts.NoLongBreaks, Ui.Find<Label>(form, "nk").Text);
        Assert.False(Ui.Find<TrackBar>(form, "nn").Enabled);
    }

    [Fact]
    public void NoLongBreaksSavedShowsItsCaptionOnOpening()
    {
        AppSettings.Default.descanso_largo = 0;
        Show();
        Assert.Equal(Resources.Texts.NoLongBreaks, Ui.Find<Label>(form, "nk").Text);
    }

    [Theory]
    [InlineData(0, false, false)]
    [InlineData(1, false, false)]
    [InlineData(2, true, true)]
    [InlineData(3, true, false)]
    public void ThePlayerEnablesItsMusicOptions(int player, bool playType, bool playlist)
    {
        Show();
        Ui.Find<ComboBox>(form, "mv").SelectedIndex = player;
        Assert.Equal(playType, Ui.Find<GroupBox>(form, "ob").Enabled);
        Assert.Equal(playlist, Ui.Find<Button>(form, "mm").Enabled);
        Assert.Equal(playlist, Ui.Find<CheckBox>(form, "mp").Enabled);
        Assert.Equal(playlist, Ui.Find<TrackBar>(form, "od").Enabled);
    }

    [Fact]
    public void BrowsePutsTheChosenFileInThePlaylistBox()
    {
        string file = Path.GetTempFileName();
        Show();
        Ui.CloseModal(() => Ui.Call(form, "browseButton_Click", null, EventArgs.Empty), dialog =>
        {
            Ui.All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            Ui.All(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
        });
        Assert.Equal(file, Ui.Find<TextBox>(form, "of").Text);

        // Close discards the chosen file: only Save keeps it.
        Ui.Call(form, "closeButton_Click", null, EventArgs.Empty);
        Assert.NotEqual(file, AppSettings.Default.archivo_lista);
        Show();
        Assert.Equal(AppSettings.Default.archivo_lista, Ui.Find<TextBox>(form, "of").Text);
    }

    [Fact]
    public void SaveKeepsEveryValueForTheNextStart()
    {
        Show();
        Ui.Find<TrackBar>(form, "nq").Value = 95;
        Ui.Find<NumericUpDown>(form, "mn").Value = 3;
        Ui.Find<RadioButton>(form, "ny").Checked = true;
        Ui.Find<CheckBox>(form, "mp").Checked = true;
        Ui.Call(form, "saveButton_Click", null, EventArgs.Empty);
        Assert.False(form.Visible);

        AppSettings.Default.Reload();
        Form1 next = Ui.Field<Form1>(new LicenseChecker(), "mainForm");
        Ui.Call(next, "NotifyIcon1_MouseDoubleClick", null, null);
        Assert.Equal(95, Ui.Find<TrackBar>(next, "nq").Value);
        Assert.Equal(3, Ui.Find<NumericUpDown>(next, "mn").Value);
        Assert.True(Ui.Find<RadioButton>(next, "ny").Checked);
        Assert.True(Ui.Find<CheckBox>(next, "mp").Checked);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void HidingTheWindowAppliesStartWithWindows(bool iniciar)
    {
        Show();
        Ui.Find<CheckBox>(form, "my").Checked = iniciar;
        Ui.Call(form, "saveButton_Click", null, EventArgs.Empty);
        object value = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("protector2");
        Assert.Equal(iniciar, value != null);
    }

    [Fact]
    public void AboutOpensAndCloses()
    {
        Form box = null;
        string about = Ui.CloseModal(() => Ui.Call(form, "aboutButton_Click", null, EventArgs.Empty), dialog => (box = dialog).Close());
        Assert.Contains("protector2 2.0.0|OK", about);
        Assert.True(box.IsDisposed);
    }

    [Fact]
    public void HelpShowsItsText()
    {
        string help = Ui.CloseModal(() => Ui.Call(form, "helpMenuItem_Click", null, EventArgs.Empty));
        Assert.Contains(Resources.Texts.Help, help);
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) => { timer.Stop(); Ui.Call(form, "exitMenuItem_Click", null, EventArgs.Empty); };
        timer.Start();
        Application.Run();
        Assert.False(form.NotifyIcon1.Visible);
    }
}
