/*
 * Checks screen recording during a drive. With the recording setting at 1, recording starts
 * between 0.9 and 1.1 seconds in. Confirming the tow or closing the mission result then stops it
 * and shares exactly one recording. With the setting at 0, no recording is started.
 */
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
        SonucDialog arrival = ResultDialog();
        Engine.Run(1.1f);
        Assert.True(ScreenRecording.IsRecording);
        // As in the result tests, driving to z 100 opens the arrival dialog before its OK button
        // is clicked.
        DriveTo(0, 100);
        Click(arrival.OkDugmesi);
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
