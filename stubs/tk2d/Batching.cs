// Stand-in for 2D Toolkit's tk2dBatchedSprite and tk2dStaticSpriteBatcher, written from the game's callers. Nothing is drawn.
using UnityEngine;

// One sprite of a static batch, placed in the batcher's space.
public class tk2dBatchedSprite
{
    public tk2dSpriteCollectionData spriteCollection;
    public int spriteId;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 position = Vector3.zero;
    public Vector3 localScale = Vector3.one;
    public Color color = Color.white;
}

// Draws its batched sprites as one static mesh through its MeshRenderer.
[RequireComponent(typeof(MeshRenderer))]
public class tk2dStaticSpriteBatcher : MonoBehaviour
{
    public tk2dBatchedSprite[] batchedSprites = null;
    public tk2dSpriteCollectionData spriteCollection = null;

    // Builds the static mesh from batchedSprites; there is no mesh to fill here, so it only checks them.
    public void Build()
    {
        if (batchedSprites == null) return;
        foreach (var sprite in batchedSprites)
            if (sprite == null) Debug.LogError("tk2dStaticSpriteBatcher.Build: a batched sprite is null in '" + name + "'");
    }
}
