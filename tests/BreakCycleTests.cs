using System.Linq;
using System.Windows.Forms;
using App.Licensing;
using BreakScheduling;
using protector2;
using UserSettings;
using Xunit;

public class BreakCycleTests
{
    readonly LicenseChecker checker;
    readonly BreakScheduler scheduler;

    public BreakCycleTests()
    {
        AppSettings.Default.tiempo_de_trabajo = 1;
        AppSettings.Default.tiempo_de_descanso = 1;
        AppSettings.Default.tiempo_descanso_largo = 2;
        AppSettings.Default.descanso_largo = 0;
        AppSettings.Default.permitir_cancelar = true;
        AppSettings.Default.permitir_aplazar = 1;
        AppSettings.Default.avisar_antes = true;
        AppSettings.Default.reproductor = 0;
        checker = new LicenseChecker();
        scheduler = Ui.Field<BreakScheduler>(checker, "breakScheduler");
    }

    void Tick(int seconds)
    {
        for (int i = 0; i < seconds; i++) scheduler.timer_Tick(null, null);
    }

    ScreenSaver2 Screen
    {
        get { return Ui.Field<ScreenSaver2>(checker, "screenSaver"); }
    }

    bool Offers(string button)
    {
        return Screen.Controls.Find(button, true).Any();
    }

    [Fact]
    public void WorkCountsDownToABreakScreenAndBackToWork()
    {
        NotifyIcon icon = Ui.Field<Form1>(checker, "mainForm").NotifyIcon1;
        Assert.Equal(Resources.Texts.BreakInOneMinute, icon.BalloonTipText);
        Tick(59);
        Assert.Equal("Next break in 0:01", icon.Text);
        Tick(1);
        Assert.Equal(ExpiryTimerType.Break, scheduler.Type);
        Assert.True(Screen.Visible);
        Tick(15);
        Assert.Equal("Break: 0:45 left", icon.Text);
        Assert.Contains(Screen.Controls.OfType<Label>(), l => l.Text == "0:45");
        Tick(45);
        Assert.Equal(ExpiryTimerType.Work, scheduler.Type);
        Assert.Null(Screen);
        Assert.Equal(60, scheduler.SecondsLeft);
    }

    [Theory]
    [InlineData(2, new[] { 1, 2, 1, 2 })]
    [InlineData(0, new[] { 1, 1, 1, 1 })]
    public void EveryNthBreakIsLong(int every, int[] minutes)
    {
        AppSettings.Default.descanso_largo = every;
        foreach (int expected in minutes)
        {
            Tick(scheduler.SecondsLeft);
            Assert.Equal(expected * 60, scheduler.SecondsLeft);
            Assert.Equal(expected == 2, scheduler.Break.IsLong);
            Tick(scheduler.SecondsLeft);
        }
    }

    [Fact]
    public void PostponesRunOutAndComeBackAfterABreakIsTaken()
    {
        Tick(60);
        Screen.Controls.Find("postponeButton", true).Cast<Button>().Single().PerformClick();
        Assert.Null(Screen);
        Assert.Equal(BreakScheduler.PostponeMinutes * 60, scheduler.SecondsLeft);
        Tick(scheduler.SecondsLeft);
        Assert.False(Offers("postponeButton"));
        Screen.Controls.Find("cancelButton", true).Cast<Button>().Single().PerformClick();
        Assert.Equal(ExpiryTimerType.Work, scheduler.Type);
        Assert.Null(Screen);
        Tick(60);
        Assert.True(Offers("postponeButton"));
    }

    [Fact]
    public void NoButtonsWhenCancelIsOffAndNoPostponesAreAllowed()
    {
        AppSettings.Default.permitir_cancelar = false;
        AppSettings.Default.permitir_aplazar = 0;
        Tick(60);
        Tick(60);
        Tick(60);
        Assert.False(Offers("cancelButton"));
        Assert.False(Offers("postponeButton"));
    }
}
