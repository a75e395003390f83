// Stand-in for the EZ Camera Shake plug-in (not rebuilt): a shaker that sways its own transform by the sum of
// its shakes, each a sine sway that fades in and then holds, scaled by the shake's ScaleMagnitude/ScaleRoughness.
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShakeInstance
    {
        public float ScaleMagnitude = 1f;
        public float ScaleRoughness = 1f;
        readonly float magnitude, roughness, fadeInTime;
        float age, phase;

        public CameraShakeInstance(float magnitude, float roughness, float fadeInTime)
        {
            this.magnitude = magnitude;
            this.roughness = roughness;
            this.fadeInTime = fadeInTime;
        }

        // The sway after dt more seconds: roughness sets how fast it turns, magnitude how far (in degrees).
        internal Vector3 Sway(float dt)
        {
            age += dt;
            phase += dt * roughness * ScaleRoughness * 10f;
            float fade = fadeInTime > 0f ? Mathf.Min(1f, age / fadeInTime) : 1f;
            Vector3 wave = new Vector3(Mathf.Sin(phase), Mathf.Sin(phase * 1.3f + 1f), Mathf.Sin(phase * 0.7f + 2f));
            return wave * (magnitude * ScaleMagnitude * fade);
        }
    }

    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;
        readonly List<CameraShakeInstance> shakes = new List<CameraShakeInstance>();
        Vector3 restPosition, restAngles;

        void Awake()
        {
            Instance = this;
            restPosition = transform.localPosition;
            restAngles = transform.localEulerAngles;
        }

        public CameraShakeInstance StartShake(float magnitude, float roughness, float fadeInTime)
        {
            CameraShakeInstance shake = new CameraShakeInstance(magnitude, roughness, fadeInTime);
            shakes.Add(shake);
            return shake;
        }

        // The sway turns the transform by its degrees and moves it by a tenth of them in units.
        void Update()
        {
            Vector3 sway = Vector3.zero;
            foreach (CameraShakeInstance shake in shakes) sway += shake.Sway(Time.deltaTime);
            transform.localPosition = restPosition + sway * 0.1f;
            transform.localEulerAngles = restAngles + sway;
        }
    }
}
