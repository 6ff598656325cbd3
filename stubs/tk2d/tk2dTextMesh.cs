// Stand-in for 2D Toolkit (tk2d): a text mesh that keeps its text.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text;
}
