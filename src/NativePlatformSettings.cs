/*
 * An empty ScriptableObject base, so platform settings can be stored as Unity assets.
 */
using UnityEngine;

namespace Calviren.Platform
{
    public abstract class NativePlatformSettings : ScriptableObject, INativePlatformSettings { }
}
