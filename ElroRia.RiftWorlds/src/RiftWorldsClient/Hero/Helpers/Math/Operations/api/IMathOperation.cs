/*
 * Binary float operation: Execute combines two operands into one result.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers.Math.Operations.api
{
    public interface IMathOperation
    {
        float Execute(float valueA, float valueB);
    }
}
