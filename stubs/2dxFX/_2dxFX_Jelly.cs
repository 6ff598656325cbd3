// Stand-in for 2dxFX's jelly shader effect: a plain component that the scripts enable and disable.
using UnityEngine;

public class _2dxFX_Jelly : MonoBehaviour
{
}
