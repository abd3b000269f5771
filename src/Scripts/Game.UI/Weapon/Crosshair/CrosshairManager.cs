/*
 * Per-weapon crosshair settings holding a sprite, a size and a color, serializable so Unity can
 * edit them in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public struct CrosshairData
{
    [Tooltip("The image that will be used for this weapon's crosshair")]
    public Sprite crosshairSprite;

    [Tooltip("The size of the crosshair image")]
    public int crosshairSize;

    [Tooltip("The color of the crosshair image")]
    public Color crosshairColor;
}
