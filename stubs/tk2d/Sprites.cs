// Stand-in for 2D Toolkit's tk2dSpriteCollectionData, tk2dBaseSprite, tk2dSprite and tk2dTextMesh, written from the game's callers. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

// A collection of sprites, known here by their names (a sprite's id is its index).
public class tk2dSpriteCollectionData : MonoBehaviour
{
    public List<string> spriteNames = new List<string>();

    // The collection instance in use (no platform-specific variants here: itself).
    public tk2dSpriteCollectionData inst => this;
}

public class tk2dBaseSprite : MonoBehaviour
{
    public tk2dSpriteCollectionData Collection { get; set; }
    public int spriteId { get; set; }
    public Color color { get; set; } = Color.white;
    public Vector3 scale { get; set; } = Vector3.one;

    // The sprite's index in the collection; 0 (the first sprite) when the name is unknown or there is no collection.
    public int GetSpriteIdByName(string name)
    {
        if (Collection == null) return 0;
        int id = Collection.inst.spriteNames.IndexOf(name);
        return id >= 0 ? id : 0;
    }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dTextMesh : MonoBehaviour
{
    public string text { get; set; } = "";
}
