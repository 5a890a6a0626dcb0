using TMPro;
using UnityEngine;

// Attach this script to a TextMeshProUGUI to make a frames/second indicator.
//
// It calculates frames/second over each updateInterval,
// so the display does not keep changing wildly.
public class FramesPerSecondMeter : MonoBehaviour
{
    public int limitFPS = 0;
    float updateInterval = 0.5f; 

    private float accum  = 0f; // accumulated fps for display average in interval
    private float frames = 0f; // frames drawn over accumulation period
    private float timeleft;    // time left for current interval

    private TextMeshProUGUI meterFPSText=null;

    /// <summary>
    /// Each frame adds its instant rate timeScale/deltaTime. At 0.02 s per frame and timeScale 1,
    /// 25 frames add 1250, and 1250/25 shows "50". A timeScale of 0 shows 0.
    /// </summary>
    void  Start()
    {

        timeleft = updateInterval;

        meterFPSText = GetComponent<TextMeshProUGUI>();

    }

    void  Update()
    {
        timeleft -= Time.deltaTime;
        accum += Time.timeScale/Time.deltaTime;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if( timeleft <= 0 )
        {
            // display no fractional digits (f0 format)
            meterFPSText.text =  ((accum/frames)).ToString("f0");
            // The overshoot past zero is dropped, so the next interval starts at the full length.
            timeleft = updateInterval;
            accum = 0f;
            frames = 0f;
        }
    }
}
