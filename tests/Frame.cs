using UnityEngine;

/// <summary>
/// Builds the frames that the tests put into the plugin stand-in, and the vectors they expect back.
/// </summary>
internal static class Frame
{
    public static readonly Vector3 Missing = new Vector3(-1920, -1080, 0);
    public static readonly Vector2 MissingSize = new Vector2(-1920, -1080);

    /// <summary>
    /// Binds the plugin stand-in and opens its camera, as a game script does before reading frames.
    /// </summary>
    public static void OpenCamera()
    {
        TalbenexLorsaLix.InitAndroidJavaClass(new AndroidJavaClass("DetectionPlugin"));
        TalbenexLorsaLix.OpenCamera("0");
    }

    public static DetectionPlugin.Rect Rect(int x, int y, int width, int height)
    {
        return new DetectionPlugin.Rect { x = x, y = y, width = width, height = height };
    }

    public static DetectionPlugin.Point[] Points(params float[] xy)
    {
        var points = new DetectionPlugin.Point[xy.Length / 2];
        for (int i = 0; i < points.Length; i++)
        {
            points[i] = new DetectionPlugin.Point { x = xy[2 * i], y = xy[2 * i + 1] };
        }
        return points;
    }

    public static Vector3[] Vectors(params float[] xy)
    {
        var vectors = new Vector3[xy.Length / 2];
        for (int i = 0; i < vectors.Length; i++)
        {
            vectors[i] = new Vector3(xy[2 * i], xy[2 * i + 1], 0);
        }
        return vectors;
    }

    public static DetectionPlugin.Detection Detection(DetectionPlugin.Rect rect, params float[] xy)
    {
        return new DetectionPlugin.Detection { rect = rect, landmarks = Points(xy) };
    }

    public static DetectionPlugin.Person Person(int trackId, DetectionPlugin.Rect rect, float[] scores, params float[] xy)
    {
        return new DetectionPlugin.Person { trackId = trackId, rect = rect, scores = scores, landmarks = Points(xy) };
    }
}
