/*
 * Adds an Image extension that replaces only the alpha of its color; a null image is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public static class Extensions
{
    public static void SetTransparency(this Image p_image, float p_transparency)
    {
        if (p_image != null)
        {
            Color __alpha = p_image.color;
            __alpha.a = p_transparency;
            p_image.color = __alpha;
        }
    }
}
