/*
 * Extends the XNA graphics device manager so that it asks for full screen and, after the base
 * ranking of candidate devices, notes whether any candidate back buffer is wide enough for either
 * of two aspect ratios. The two public flags only ever go from false to true here, and nothing
 * resets them between calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

public class CustomGraphicsDeviceManager : GraphicsDeviceManager
{
    static float ratio16_9 = 1.77f;
    static float ratio16_9dot6 = 1.66f;

    public bool found16_9 = false;
    public bool found16_9dot6 = false;

    public CustomGraphicsDeviceManager(Microsoft.Xna.Framework.Game game) : base(game)
    {
        this.IsFullScreen = true;
    }

    protected override void RankDevices(List<GraphicsDeviceInformation> foundDevices)
    {
        base.RankDevices(foundDevices);

        for (int i = 0; i < foundDevices.Count; i++)
        {
            PresentationParameters pp = foundDevices[i].PresentationParameters;
            float ratio = (float)pp.BackBufferWidth / (float)pp.BackBufferHeight;

            // The wider ratio is tested first, so a candidate sets at most one flag. For example,
            // 1920x1080 gives 1.777, which sets found16_9, and 1280x768 gives 1.666, which sets
            // only found16_9dot6.
            if (ratio >= ratio16_9)
            {
                this.found16_9 = true;
            }
            else if (ratio >= ratio16_9dot6)
            {
                this.found16_9dot6 = true;
            }
        }
    }
}
