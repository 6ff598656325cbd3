// Stand-in for 2D Toolkit (tk2d): the sprite collection type; no script reads its data.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
}
