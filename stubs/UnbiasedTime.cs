// Stand-in for the UnbiasedTime plug-in: the device clock, which moves with game time as on a device:
// the machine's clock when the engine starts plus the game time run since.
using System;
using UnityEngine;

public class UnbiasedTime {
    public static UnbiasedTime Instance { get; } = new UnbiasedTime();

    internal static DateTime started = DateTime.Now;

    public DateTime Now() { return started.AddSeconds(Time.time); }
}
