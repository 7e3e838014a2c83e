/*
 * Adds an extension that copies a rectangle of pixels into a new RGBA32 texture without mipmaps.
 */
using UnityEngine;

namespace SDK
{
    public static class Texture2DEx
    {
        public static Texture2D GetTexture(
            this Texture2D texture,
            Rect rect)
        {
            Texture2D NewTexture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGBA32, false);

            // Rect fields are truncated to int, so a width of 10.9 copies 10 columns.
            NewTexture.SetPixels(texture.GetPixels((int)rect.x, (int)rect.y,
                                                    (int)rect.width, (int)rect.height));
            return NewTexture;
        }
    }
}
