using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class FaceAndHandTests
{
    public FaceAndHandTests()
    {
        Frame.OpenCamera();
    }

    [Fact]
    public void FacesComeBackPerFaceWithLandmarksRectPositionAndSize()
    {
        // Face 0 has two landmarks, and its array is expected to be padded to 106 entries with
        // zero vectors. Its first three entries therefore read (11, 21, 0), (12, 22, 0), (0, 0,
        // 0).
        DetectionPlugin.faceInfo = new[]
        {
            Frame.Detection(Frame.Rect(10, 20, 120, 150), 11, 21, 12, 22),
            Frame.Detection(Frame.Rect(300, 40, 90, 110), 301, 41),
        };
        // The landmarks here differ from those in faceInfo, which shows that the original getter
        // reads originalFaceInfo and not faceInfo.
        DetectionPlugin.originalFaceInfo = new[]
        {
            Frame.Detection(Frame.Rect(0, 0, 1, 1), 13, 23),
            Frame.Detection(Frame.Rect(0, 0, 1, 1), 302, 42),
        };

        Dictionary<int, Vector3[]> faces = TalbenexLorsaLix.GetFaceInfo();
        Assert.Equal(new[] { 0, 1 }, faces.Keys);
        Assert.Equal(106, faces[0].Length);
        Assert.Equal(Frame.Vectors(11, 21, 12, 22, 0, 0), faces[0][..3]);
        Assert.Equal(Frame.Vectors(301, 41), faces[1][..1]);

        Dictionary<int, Vector3[]> originalFaces = TalbenexLorsaLix.GetOriginalFaceInfo();
        Assert.Equal(106, originalFaces[1].Length);
        Assert.Equal(Frame.Vectors(13, 23), originalFaces[0][..1]);
        Assert.Equal(Frame.Vectors(302, 42), originalFaces[1][..1]);

        // A rect comes back as (x, y, 0) for its position and as (width, height) for its size.
        Assert.Equal(Frame.Vectors(10, 20, 300, 40), TalbenexLorsaLix.GetFaceRectPointInfo().Values);
        Assert.Equal(new[] { new Vector2(120, 150), new Vector2(90, 110) },
                     TalbenexLorsaLix.GetFaceRectWeightHeightInfo().Values);
    }

    [Fact]
    public void HandsComeBackPerHandWithLandmarksRectPositionAndSize()
    {
        DetectionPlugin.handInfo = new[]
        {
            Frame.Detection(Frame.Rect(5, 6, 64, 80), 7, 8, 9, 10),
            Frame.Detection(Frame.Rect(400, 6, 60, 70), 401, 7),
        };
        DetectionPlugin.originalHandInfo = new[]
        {
            Frame.Detection(Frame.Rect(0, 0, 1, 1), 17, 18),
            Frame.Detection(Frame.Rect(0, 0, 1, 1), 411, 17),
        };

        Dictionary<int, Vector3[]> hands = TalbenexLorsaLix.GetHandInfo();
        Assert.Equal(new[] { 0, 1 }, hands.Keys);
        // Hands are padded to 21 entries, not 106.
        Assert.Equal(21, hands[0].Length);
        Assert.Equal(Frame.Vectors(7, 8, 9, 10, 0, 0), hands[0][..3]);
        Assert.Equal(Frame.Vectors(401, 7), hands[1][..1]);

        Dictionary<int, Vector3[]> originalHands = TalbenexLorsaLix.GetOriginalHandInfo();
        Assert.Equal(21, originalHands[1].Length);
        Assert.Equal(Frame.Vectors(17, 18), originalHands[0][..1]);
        Assert.Equal(Frame.Vectors(411, 17), originalHands[1][..1]);

        Assert.Equal(Frame.Vectors(5, 6, 400, 6), TalbenexLorsaLix.GetHandRectPointInfo().Values);
        Assert.Equal(new[] { new Vector2(64, 80), new Vector2(60, 70) },
                     TalbenexLorsaLix.GetHandRectWeightHeightInfo().Values);
    }

    [Fact]
    public void AClosedCameraGivesEmptyFaceAndHandResults()
    {
        TalbenexLorsaLix.CloseCamera();

        Assert.Empty(TalbenexLorsaLix.GetFaceInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalFaceInfo());
        Assert.Empty(TalbenexLorsaLix.GetFaceRectPointInfo());
        Assert.Empty(TalbenexLorsaLix.GetFaceRectWeightHeightInfo());
        Assert.Empty(TalbenexLorsaLix.GetHandInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalHandInfo());
        Assert.Empty(TalbenexLorsaLix.GetHandRectPointInfo());
        Assert.Empty(TalbenexLorsaLix.GetHandRectWeightHeightInfo());
    }

    /// <summary>
    /// An entry without landmarks empties the landmark results gathered before it, and one without
    /// a rect the rect results; the entries after it are still added under their own positions.
    /// </summary>
    [Fact]
    public void AnEntryWithoutLandmarksOrRectDropsTheEntriesBeforeIt()
    {
        // Entry 1 has no landmarks and entry 2 has no rect. Entry 1 clears entry 0 from the
        // landmark results and adds nothing itself, which leaves keys {2, 3}. Entry 2 clears
        // entries 0 and 1 from the rect results, which leaves {3}. Keys keep their array positions
        // and are not renumbered.
        var frame = new[]
        {
            Frame.Detection(Frame.Rect(1, 2, 3, 4), 5, 6),
            new DetectionPlugin.Detection { rect = Frame.Rect(1, 2, 3, 4) },
            new DetectionPlugin.Detection { landmarks = Frame.Points(5, 6) },
            Frame.Detection(Frame.Rect(1, 2, 3, 4), 5, 6),
        };
        // Because both fields share one array, the original getters follow the same drop rule.
        DetectionPlugin.faceInfo = DetectionPlugin.originalFaceInfo = frame;
        DetectionPlugin.handInfo = DetectionPlugin.originalHandInfo = frame;

        Assert.Equal(new[] { 2, 3 }, TalbenexLorsaLix.GetFaceInfo().Keys);
        Assert.Equal(new[] { 2, 3 }, TalbenexLorsaLix.GetOriginalFaceInfo().Keys);
        Assert.Equal(new[] { 3 }, TalbenexLorsaLix.GetFaceRectPointInfo().Keys);
        Assert.Equal(new[] { 3 }, TalbenexLorsaLix.GetFaceRectWeightHeightInfo().Keys);
        Assert.Equal(new[] { 2, 3 }, TalbenexLorsaLix.GetHandInfo().Keys);
        Assert.Equal(new[] { 2, 3 }, TalbenexLorsaLix.GetOriginalHandInfo().Keys);
        Assert.Equal(new[] { 3 }, TalbenexLorsaLix.GetHandRectPointInfo().Keys);
        Assert.Equal(new[] { 3 }, TalbenexLorsaLix.GetHandRectWeightHeightInfo().Keys);
    }
}
