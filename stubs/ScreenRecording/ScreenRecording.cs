// Stand-in for the phone's screen-recording and sharing service, which can't be had here. It keeps
// what the real service would report: whether it records, and which recordings were shared.
using System.Collections.Generic;

public static class ScreenRecording
{
    /// <summary>True between StartRecording and StopRecording.</summary>
    public static bool IsRecording { get; private set; }
    /// <summary>How many recordings were made; the last one is number RecordingCount.</summary>
    public static int RecordingCount { get; private set; }
    /// <summary>The numbers of the recordings shared, in order.</summary>
    public static readonly List<int> Shared = new List<int>();

    public static void StartRecording()
    {
        if (IsRecording) return;
        IsRecording = true;
        RecordingCount++;
    }

    public static void StopRecording() => IsRecording = false;

    /// <summary>Offers the last finished recording for sharing; nothing to share while recording or before any.</summary>
    public static void ShareLastRecording()
    {
        if (!IsRecording && RecordingCount > 0) Shared.Add(RecordingCount);
    }

    /// <summary>Host: a new phone, with nothing recorded.</summary>
    public static void Reset()
    {
        IsRecording = false;
        RecordingCount = 0;
        Shared.Clear();
    }
}
