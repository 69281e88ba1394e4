using System;
using System.IO;
using System.Windows.Forms;
using App.Licensing;
using protector2;
using Xunit;

public class LicenceTests : IDisposable
{
    readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    readonly string before = Directory.GetCurrentDirectory();

    public LicenceTests()
    {
        Directory.SetCurrentDirectory(folder);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(before);
    }

    static bool OffersRegistration(LicenseChecker checker)
    {
        Form1 form = Ui.Field<Form1>(checker, "mainForm");
        if (!form.Visible) Ui.Call(form, "NotifyIcon1_MouseDoubleClick", null, null);
        Ui.Find<TabControl>(form, "nd").SelectedIndex = 3;
        return Ui.Find<Button>(form, "nc").Visible && Ui.Find<LinkLabel>(form, "na").Visible;
    }

    [Theory]
    [InlineData(null)]
    [InlineData("not a key")]
    public void StartsUnlicensedWithoutAValidLicenceFile(string contents)
    {
        if (contents != null) File.WriteAllText("LicensedApp.lic", contents);
        Assert.True(OffersRegistration(new LicenseChecker()));
    }

    [Fact]
    public void RegisterSaysAnEmptyKeyIsNotValid()
    {
        LicenseChecker checker = new LicenseChecker();
        Form1 form = Ui.Field<Form1>(checker, "mainForm");
        string seen = Ui.CloseModal(() => Ui.Call(form, "registerButton_Click", null, EventArgs.Empty));
        Assert.Contains(Resources.Texts.InvalidLicenceKey, seen);
        Assert.True(OffersRegistration(checker));
    }

    [Theory]
    [InlineData("no signature")]
    [InlineData("someone:not base64!")]
    [InlineData("someone:Yy5MSChcby1d8Sz95T2FvyEgPzPt8M58OFmxvU6FUJ1DiJsEpLhIvSXI3Pg//nSmzKMyswq7nVYTaGBt6zvQEGWM4QdTDXEKY5e5UkSuUUXp9Ob2sEG8ITv8yDqbXNTjjOTw6xddKcmUw/GiU093P04h7ggdPyL4K0N0otckE7o=")]
    public void RegisterRefusesAMalformedOrWronglySignedKey(string key)
    {
        LicenseChecker checker = new LicenseChecker();
        Assert.False(checker.registrar_clave(key));
        Assert.False(File.Exists("LicensedApp.lic"));
        Assert.True(OffersRegistration(checker));
    }
}
