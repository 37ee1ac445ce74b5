// Stand-in for the EasyTouch asset (not the asset): only what this project calls.
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
    /// <summary>
    /// The EasyTouch of the scene, set when it wakes.
    /// </summary>
    public static EasyTouch instance;

    private void Awake()
    {
        instance = this;
    }
}
