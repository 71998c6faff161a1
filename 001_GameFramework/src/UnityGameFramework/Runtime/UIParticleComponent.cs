/*
 * Shows particle effects inside a UI RawImage. On Awake the object gets a camera that draws only
 * layer 9 onto a transparent render texture, and the RawImage displays that texture. SetUIParticle
 * puts an effect in front of that camera, and PlayUIParticle restarts it by toggling the object.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Rendering;

namespace UnityGameFramework.Runtime
{
    [RequireComponent(typeof(RawImage))]
    public class UIParticleComponent : MonoBehaviour
    {
        RenderTexture renderTexture;
        //特效图像摄影机
        Camera effectCamera;
        RawImage image;
        public bool isOrthographic = true;

        private void Awake()
        {

            var rectTransform = this.transform as RectTransform;
            image = this.GetComponent<RawImage>();
            effectCamera = this.gameObject.GetOrAddComponent<Camera>();
            // The fractional part of sizeDelta is dropped, so 200.7 by 100.2 gives a 200 by 100
            // texture; later size changes don't resize it.
            renderTexture = new RenderTexture((int)rectTransform.sizeDelta.x, (int)rectTransform.sizeDelta.y, 24);
            renderTexture.depth = 0;
            effectCamera.clearFlags = CameraClearFlags.SolidColor;
            effectCamera.backgroundColor = Color.clear;
            effectCamera.allowHDR = false;
            effectCamera.orthographicSize = 1;
            effectCamera.allowMSAA = false;
            effectCamera.orthographic = isOrthographic;
            effectCamera.farClipPlane = 10;
            effectCamera.cullingMask = 1 << 9;
            effectCamera.targetTexture = renderTexture;

            image.texture = renderTexture;
            image.raycastTarget = false;
        }

        public void SetUIParticle(GameObject go)
        {
            // An effect whose name matches an existing child is destroyed instead of added.
            if (this.effectCamera.transform.Find(go.name))
            {
                UnityEngine.Object.Destroy(go);
                return;
            }
            go.transform.SetParent(effectCamera.transform);
            // One unit ahead keeps the effect inside the far clip plane of 10.
            go.transform.localPosition = new Vector3(0, 0, 1);
        }

        public void PlayUIParticle()
        {
            this.gameObject.SetActive(false);
            this.gameObject.SetActive(true);

        }

        void OnDestroy()
        {
            GameObject.Destroy(effectCamera.gameObject);
            GameObject.Destroy(renderTexture);
            renderTexture = null;
        }
    }
}
