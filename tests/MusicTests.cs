using System;
using System.IO;
using App.Licensing;
using BreakScheduling;
using UserSettings;
using Xunit;

public class MusicTests : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter told = new StringWriter();
    LicenseChecker checker;

    public MusicTests()
    {
        Console.SetOut(told);
        AppSettings.Default.tiempo_de_trabajo = 1;
        AppSettings.Default.tiempo_de_descanso = 1;
        AppSettings.Default.archivo_lista = "/music/list.m3u";
        AppSettings.Default.aleatorio = true;
        AppSettings.Default.volumen = 30;
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    void Start(int player, int playType)
    {
        AppSettings.Default.reproductor = player;
        AppSettings.Default.tipo_reproduccion = playType;
        checker = new LicenseChecker();
    }

    void NextPeriod()
    {
        BreakScheduler scheduler = Ui.Field<BreakScheduler>(checker, "breakScheduler");
        for (int i = scheduler.SecondsLeft; i > 0; i--) scheduler.timer_Tick(null, null);
    }

    bool Playing()
    {
        string log = told.ToString();
        return log.LastIndexOf("iTunes: Play") > log.LastIndexOf("iTunes: Pause");
    }

    [Theory]
    [InlineData(0, 3, false, false)]
    [InlineData(1, 3, false, false)]
    [InlineData(3, 1, false, true)]
    [InlineData(3, 2, true, false)]
    [InlineData(3, 3, true, true)]
    public void MusicPlaysInThePeriodsOfItsPlayType(int player, int playType, bool inWork, bool inBreak)
    {
        Start(player, playType);
        Assert.Equal(inWork, Playing());
        NextPeriod();
        Assert.Equal(inBreak, Playing());
        NextPeriod();
        Assert.Equal(inWork, Playing());
        Assert.DoesNotContain("PlayFile", told.ToString());
        if (player < 2) Assert.Equal("", told.ToString());
    }

    [Fact]
    public void ThePlaylistPlayerHandsITunesTheFileShuffleAndVolume()
    {
        Start(2, 1);
        NextPeriod();
        Assert.Equal("iTunes: started|iTunes: SoundVolume 30|iTunes: PlayFile /music/list.m3u|iTunes: Shuffle True|",
            told.ToString().Replace(Environment.NewLine, "|"));
    }

    [Fact]
    public void AfterITunesQuitsTheNextPlayStartsItAgain()
    {
        Start(3, 3);
        object monitor = Ui.Field<object>(Ui.Field<object>(checker, "playbackTimer"), "itunes");
        Ui.Call(Ui.Field<object>(monitor, "itunes"), "Quit");
        NextPeriod();
        Assert.Equal("iTunes: started|iTunes: Play|iTunes: Quit|iTunes: started|iTunes: Play|",
            told.ToString().Replace(Environment.NewLine, "|"));
    }
}
