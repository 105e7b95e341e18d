/*
 * Makes the attached light flicker without end: it switches on at a random intensity, stays on for
 * a random interval, then stays off for another random interval.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LightFlicker : MonoBehaviour
{
    public float minFlickerSpeed = 0.01f;
    public float maxFlickerSpeed = 0.1f;
    public float minLightIntensity;
    public float maxLightIntensity = 1;

    public virtual IEnumerator Main()
    {
        while (true)
        {
            light.enabled = true;
            light.intensity = UnityEngine.Random.Range(minLightIntensity, maxLightIntensity);
            // With the default values, each on or off phase lasts between 0.01 and 0.1 seconds.
            yield return new WaitForSeconds(UnityEngine.Random.Range(minFlickerSpeed, maxFlickerSpeed));
            light.enabled = false;
            yield return new WaitForSeconds(UnityEngine.Random.Range(minFlickerSpeed, maxFlickerSpeed));
        }
    }
}
