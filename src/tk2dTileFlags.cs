/*
 * Bit flags for flipping and 90-degree rotation, all kept in an int's top byte.
 */
using System;
using UnityEngine;

[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 0x01000000,
	FlipY = 0x02000000,
	Rot90 = 0x04000000,
}
