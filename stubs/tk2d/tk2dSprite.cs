// Stand-in for 2D Toolkit (tk2d): a sprite that keeps which sprite it shows.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public int spriteId;

    public string spriteName { get; private set; }

    public void SetSprite(string name)
    {
        spriteName = name;
    }
}
