// Stand-in for the Unity engine's camera settings and command buffers (UnityEngine.Rendering): the camera
// holds its settings and the command buffers added to it; nothing is rendered.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4,
    }

    public sealed partial class Camera
    {
        private readonly Dictionary<CameraEvent, List<CommandBuffer>> m_CommandBuffers = new Dictionary<CameraEvent, List<CommandBuffer>>();

        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

        public Color backgroundColor { get; set; }

        public bool allowHDR { get; set; } = true;

        public bool allowMSAA { get; set; } = true;

        public bool orthographic { get; set; }

        public float orthographicSize { get; set; } = 5f;

        public float farClipPlane { get; set; } = 1000f;

        public int cullingMask { get; set; } = -1;

        public RenderTexture targetTexture { get; set; }

        public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer)
        {
            if (!m_CommandBuffers.TryGetValue(evt, out List<CommandBuffer> buffers))
            {
                m_CommandBuffers.Add(evt, buffers = new List<CommandBuffer>());
            }

            buffers.Add(buffer);
        }

        public CommandBuffer[] GetCommandBuffers(CameraEvent evt)
        {
            return m_CommandBuffers.TryGetValue(evt, out List<CommandBuffer> buffers) ? buffers.ToArray() : new CommandBuffer[0];
        }

        public void RemoveAllCommandBuffers()
        {
            m_CommandBuffers.Clear();
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum CameraEvent
    {
        BeforeDepthTexture,
        AfterDepthTexture,
        BeforeForwardOpaque,
        AfterForwardOpaque,
        BeforeSkybox,
        AfterSkybox,
        BeforeForwardAlpha,
        AfterForwardAlpha,
        BeforeImageEffects,
        AfterImageEffects,
        AfterEverything,
    }

    public enum BuiltinRenderTextureType
    {
        CurrentActive = 1,
        CameraTarget = 2,
    }

    public struct RenderTargetIdentifier
    {
        private readonly BuiltinRenderTextureType m_Type;
        private readonly int m_NameID;

        public RenderTargetIdentifier(BuiltinRenderTextureType type)
        {
            m_Type = type;
            m_NameID = -1;
        }

        public RenderTargetIdentifier(int nameID)
        {
            m_Type = 0;
            m_NameID = nameID;
        }

        public static implicit operator RenderTargetIdentifier(BuiltinRenderTextureType type)
        {
            return new RenderTargetIdentifier(type);
        }

        public static implicit operator RenderTargetIdentifier(int nameID)
        {
            return new RenderTargetIdentifier(nameID);
        }
    }

    /// <summary>
    /// A list of rendering commands a camera runs at one of its events; nothing is rendered here.
    /// </summary>
    public class CommandBuffer
    {
        public string name { get; set; }

        /// <summary>
        /// This records nothing in the stub, whereas Unity's CommandBuffer adds a command that
        /// allocates the temporary render texture when the buffer runs.
        /// </summary>
        public void GetTemporaryRT(int nameID, int width, int height, int depthBuffer, FilterMode filter)
        {
        }

        /// <summary>
        /// This is empty here, whereas Unity adds a command that copies source into dest when the
        /// buffer runs.
        /// </summary>
        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest)
        {
        }
    }
}
