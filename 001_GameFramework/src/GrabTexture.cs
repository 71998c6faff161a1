/*
 * Each frame, copies the camera's current image into a temporary screen-sized texture named
 * GrabPassTexture just before transparent objects draw, so shaders can sample it.
 */
using UnityEngine;
using UnityEngine.Rendering;
 
[DisallowMultipleComponent, RequireComponent(typeof(Camera)), ExecuteInEditMode]
public class GrabTexture : MonoBehaviour {
    void Start() {
        int grabTexId = Shader.PropertyToID("GrabPassTexture");
        CommandBuffer grabPassBuffer = new CommandBuffer() { name = "Grab" };
        Camera cam = GetComponent<Camera>();
 
        cam.RemoveAllCommandBuffers();
        grabPassBuffer.GetTemporaryRT(grabTexId, -1, -1, 0, FilterMode.Bilinear);
        grabPassBuffer.Blit(BuiltinRenderTextureType.CurrentActive, grabTexId);
        cam.AddCommandBuffer(CameraEvent.BeforeForwardAlpha, grabPassBuffer);
    }
}
