using UnityEngine;
using Xunit;

public class RecordingTests : DriveTest
{
    [Fact]
    public void DriveIsRecordedAndTheTowStopsAndSharesIt()
    {
        AnaMenu.VideoKayit = 1;
        var tow = Button<ServisDiyalog>("CekiciYes", 0.5f, 0.5f, s => { s.BirSesObjesi = Bus; s.KayitDurdurucuDortlu = RecordButton; });
        Engine.Run(0.9f);
        Assert.False(ScreenRecording.IsRecording);
        Engine.Run(0.2f);
        Assert.True(ScreenRecording.IsRecording);

        Click(tow.guiTexture);
        Assert.False(ScreenRecording.IsRecording);
        Assert.Equal(new[] { 1 }, ScreenRecording.Shared);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ClosingTheResultStopsAndSharesTheRecording()
    {
        AnaMenu.VideoKayit = 1;
        foreach (string name in new[] { "Result_Baslik_Yazi", "Result_Destination_Yazi", "Result_TotalDistance_Yazi", "Result_EarnedFee_Yazi", "Result_Fare_Yazi",
            "Result_RESDestination_Yazi", "Result_RESTotalDistance_Yazi", "Result_RESEarnedFee_Yazi", "Result_RESFare_Yazi", "Result_Total_Yazi", "Result_OK_Yazi" })
            Add<GUIText>(Go(name));
        Add<GUITexture>(Go("ResultDialog"));
        var close = Button<SonucDialog>("KapatButonu", 0.5f, 0.5f, s => s.DortlulerDugmesiKayit = RecordButton);
        Engine.Run(1.1f);
        Click(close.guiTexture);
        Assert.False(ScreenRecording.IsRecording);
        Assert.Equal(new[] { 1 }, ScreenRecording.Shared);
    }

    [Fact]
    public void NothingIsRecordedWithRecordingOff()
    {
        AnaMenu.VideoKayit = 0;
        Engine.Run(2);
        Assert.Equal(0, ScreenRecording.RecordingCount);
    }
}
