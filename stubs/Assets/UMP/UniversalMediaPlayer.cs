// Stand-in for the UMP (Universal Media Player) asset: UniversalMediaPlayer, the player component (on
// VLC in the asset), with the two fields the project added to it. Here it is a device that decodes
// nothing: Play and Stop each print one line to stdout, Position advances with real time over a nominal
// length while playing (setting it seeks), and a playing media has a fixed list of audio and subtitle tracks.
using System;
using System.Diagnostics;
using UMP;
using UnityEngine;

public class UniversalMediaPlayer : MonoBehaviour
{
    // The nominal length of every media, in seconds.
    public const float NominalLength = 2 * 60 * 60;

    // Set by the project when it stops or switches the live channel itself.
    public bool blnStopFromChannel;

    // The project's counter of playback retries.
    public int intCounter;

    private readonly Stopwatch played = new Stopwatch();
    private float seeked;
    private MediaTrackInfo[] audioTracks = new MediaTrackInfo[0];
    private MediaTrackInfo[] spuTracks = new MediaTrackInfo[0];

    // The address of the media to play.
    public string Path { get; set; } = "";

    // The fraction of the media played, 0 when stopped; setting it seeks there.
    public float Position
    {
        get { return Math.Min(1f, seeked + (float)played.Elapsed.TotalSeconds / NominalLength); }
        set { seeked = value - (float)played.Elapsed.TotalSeconds / NominalLength; }
    }

    // The playing media's audio tracks (empty when not playing) and the one chosen.
    public MediaTrackInfo[] AudioTracks => audioTracks;

    public MediaTrackInfo AudioTrack { get; set; }

    // The playing media's subtitle tracks (empty when not playing) and the one chosen.
    public MediaTrackInfo[] SpuTracks => spuTracks;

    public MediaTrackInfo SpuTrack { get; set; }

    // Starts Path from its beginning.
    public void Play()
    {
        played.Restart();
        seeked = 0;
        audioTracks = new[] { new MediaTrackInfo(-1, "Disable"), new MediaTrackInfo(1, "Track 1") };
        spuTracks = new[] { new MediaTrackInfo(-1, "Disable"), new MediaTrackInfo(1, "Track 1") };
        AudioTrack = audioTracks[1];
        SpuTrack = spuTracks[0];
        Console.WriteLine(name + " plays " + Path);
    }

    public void Stop()
    {
        played.Reset();
        seeked = 0;
        audioTracks = new MediaTrackInfo[0];
        spuTracks = new MediaTrackInfo[0];
        AudioTrack = null;
        SpuTrack = null;
        Console.WriteLine(name + " stopped");
    }
}
