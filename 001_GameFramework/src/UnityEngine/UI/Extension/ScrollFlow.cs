namespace UnityEngine.UI.Extension
{
    /// <summary>
    /// Lays out its items along x by each item's running value v: the centre (v = 0.5) is at x = 0,
    /// fully opaque and at MaxScale; alpha and scale fall off linearly towards v = 0 and v = 1.
    /// </summary>
    public class ScrollFlow : MonoBehaviour
    {
        public float Width = 500f;
        public float MaxScale = 1f;
        public float MinScale = 0.5f;

        public float GetPosition(float v)
        {
            return (v - 0.5f) * Width;
        }

        public float GetApa(float v)
        {
            return Mathf.Clamp01(1f - Mathf.Abs(v - 0.5f) * 2f);
        }

        public float GetScale(float v)
        {
            return Mathf.Lerp(MinScale, MaxScale, GetApa(v));
        }
    }
}
