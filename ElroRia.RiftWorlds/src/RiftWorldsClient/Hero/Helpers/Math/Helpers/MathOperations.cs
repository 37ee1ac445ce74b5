/*
 * Names the four arithmetic operations: adding, subtracting, multiplying and dividing.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers.Math.Helpers
{
    public enum MathOperations
    {
        Adding,
        Subtracting,
        Multiplying,
        Dividing
    }
}
