// Stand-in for Unity's standard-asset "Perlin" noise class (the flags' and cloths' waving):
// smooth gradient noise in three dimensions, about -1..1, the same for the same point.
using UnityEngine;

public class Perlin
{
    readonly int[] perm = new int[512];
    readonly Vector3[] gradients = new Vector3[256];

    public Perlin()
    {
        var rng = new System.Random(256);
        for (int i = 0; i < 256; i++)
        {
            perm[i] = i;
            gradients[i] = new Vector3((float)rng.NextDouble() * 2 - 1, (float)rng.NextDouble() * 2 - 1, (float)rng.NextDouble() * 2 - 1).normalized;
        }
        for (int i = 255; i > 0; i--) { int j = rng.Next(i + 1); (perm[i], perm[j]) = (perm[j], perm[i]); }
        for (int i = 0; i < 256; i++) perm[256 + i] = perm[i];
    }

    public float Noise(float x, float y, float z)
    {
        int X = Mathf.FloorToInt(x), Y = Mathf.FloorToInt(y), Z = Mathf.FloorToInt(z);
        float fx = x - X, fy = y - Y, fz = z - Z;
        float u = Fade(fx), v = Fade(fy), w = Fade(fz);
        float Corner(int i, int j, int k) =>
            Vector3.Dot(gradients[perm[perm[perm[(X + i) & 255] + ((Y + j) & 255)] + ((Z + k) & 255)]], new Vector3(fx - i, fy - j, fz - k));
        float x00 = Mathf.Lerp(Corner(0, 0, 0), Corner(1, 0, 0), u), x10 = Mathf.Lerp(Corner(0, 1, 0), Corner(1, 1, 0), u);
        float x01 = Mathf.Lerp(Corner(0, 0, 1), Corner(1, 0, 1), u), x11 = Mathf.Lerp(Corner(0, 1, 1), Corner(1, 1, 1), u);
        return Mathf.Lerp(Mathf.Lerp(x00, x10, v), Mathf.Lerp(x01, x11, v), w);
    }

    static float Fade(float t) => t * t * t * (t * (t * 6 - 15) + 10);
}
