/*
 * Maps a health fraction to a colour running from green through yellow to red. The last fraction
 * is cached, so repeating it returns the stored colour.
 */
using Microsoft.Xna.Framework;

namespace GameTest.Utlities
{
    class ColorHealth
    {
        float x;
        Color color;

        public ColorHealth()
        {
            color = new Color(0, 255, 0);
            x = 1;
        }

        public Color CalcColor(float n)
        {
            // A repeated fraction skips recalculation.
            if(x!=n)
            {
                x = n;

                // Upper half: 0.75 gives R = 510 × 0.25 = 127.5, truncated to 127, with G 255; 1
                // gives pure green.
                if (n <= 1 && n > 0.5f)
                {
                    color.R = (byte)(510 * (1 - x));
                    color.G = 255;

                    return color;
                }

                // Lower half: 0.5 gives G 255 (yellow), and 0.25 gives G 127 with R 255.
                if (n <= 0.5f && n > 0f)
                {
                    color.R = 255;
                    color.G = (byte)(510 * x);

                    return color;
                }

                // Zero or below gives black. Values above 1 match no branch, so x is updated but
                // the previous colour is returned.
                if (n <= 0f)
                {
                    color.R = color.G = 0;
                    return color;
                }
            }

            return color;

        }


    }
}
