/*
 * Serializable position (posX, posY) and size (sizeW, sizeH) of one box, as plain floats.
 */
using System;

[Serializable]
public class Viñieta
{
    public float posX, posY, sizeW, sizeH;
}
