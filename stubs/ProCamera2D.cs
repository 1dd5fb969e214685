// Stand-in for the ProCamera2D library (Com.LuisPedroFonseca.ProCamera2D): the camera keeps its
// targets and moves to their centre each frame; shaking is a visual effect and does nothing.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ProCamera2D : MonoBehaviour
    {
        static ProCamera2D instance;
        public static ProCamera2D Instance => instance != null ? instance : instance = Engine.LiveObjects().Select(g => g.GetComponent<ProCamera2D>()).FirstOrDefault(c => c != null);
        public readonly List<Transform> CameraTargets = new List<Transform>();

        void Awake() { instance = this; }

        public void AddCameraTarget(Transform target, float targetInfluenceH = 1f, float targetInfluenceV = 1f, float duration = 0f) => CameraTargets.Add(target);
        public void RemoveCameraTarget(Transform target, float duration = 0f) => CameraTargets.Remove(target);

        void LateUpdate()
        {
            CameraTargets.RemoveAll(t => t == null);
            if (CameraTargets.Count == 0) return;
            float x = CameraTargets.Average(t => t.position.x), y = CameraTargets.Average(t => t.position.y);
            transform.position = new Vector3(x, y, transform.position.z);
        }
    }

    public class ProCamera2DShake : MonoBehaviour
    {
        public void Shake(string presetName) { }
    }
}
