/*
 * Reads the screen's current resolution as a "WxH" string and chooses a fullscreen resolution with
 * a 30 Hz refresh rate for it.
 */
using System;
using UnityEngine;

[Serializable]
public class ResolAND : MonoBehaviour
{
    public object rez;

    public virtual void Main()
    {
        rez = Screen.currentResolution.width + "x" + Screen.currentResolution.height;
        // Each known size maps to itself except 2048x1536, which drops to 1152x864; any other size
        // gets 960x540.
        if (Equals(rez, "2048x1536"))
            Screen.SetResolution(1152, 864, true, 30);
        else if (Equals(rez, "1136x640"))
            Screen.SetResolution(1136, 640, true, 30);
        else if (Equals(rez, "1024x768"))
            Screen.SetResolution(1024, 768, true, 30);
        else if (Equals(rez, "960x640"))
            Screen.SetResolution(960, 640, true, 30);
        else if (Equals(rez, "480x320"))
            Screen.SetResolution(480, 320, true, 30);
        else
            Screen.SetResolution(960, 540, true, 30);
    }
}
