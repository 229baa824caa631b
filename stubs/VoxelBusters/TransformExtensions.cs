// Stand-in for the VoxelBusters utility helper that GameObjectExtensions.GetPath calls.
using UnityEngine;

namespace VoxelBusters.Utility
{
    public static class TransformExtensions
    {
        /// <summary>The object's path from its root, e.g. "/Root/Child".</summary>
        public static string GetPath(this Transform _transform)
        {
            return _transform.parent == null ? "/" + _transform.name : _transform.parent.GetPath() + "/" + _transform.name;
        }
    }
}
