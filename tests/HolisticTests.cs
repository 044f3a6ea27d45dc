using UnityEngine;
using Xunit;

public class HolisticTests
{
    public HolisticTests()
    {
        Frame.OpenCamera();
    }

    [Fact]
    public void EachHolisticPartComesBackWithLandmarksRectPositionAndSize()
    {
        // Body scores of 0.9 and 0.5 turn (1, 2) and (3, 4) into (1, 2, 0) and Frame.Missing, so a
        // joint scored exactly 0.5 is dropped.
        DetectionPlugin.holisticInfo = new DetectionPlugin.Holistic
        {
            poseInfo = Frame.Person(0, Frame.Rect(0, 0, 1, 1), new[] { 0.9f, 0.5f }, 1, 2, 3, 4),
            leftHandInfo = Frame.Detection(Frame.Rect(10, 20, 30, 40), 5, 6),
            rightHandInfo = Frame.Detection(Frame.Rect(50, 60, 70, 80), 7, 8),
            faceInfo = Frame.Detection(Frame.Rect(90, 100, 110, 120), 9, 10),
        };
        // The original parts have low scores and no rects. The original getters are still expected
        // to return every landmark, such as (11, 12, 0) and (13, 14, 0), despite scores of 0.1.
        DetectionPlugin.originalHolisticInfo = new DetectionPlugin.Holistic
        {
            poseInfo = Frame.Person(0, null, new[] { 0.1f, 0.1f }, 11, 12, 13, 14),
            leftHandInfo = Frame.Detection(null, 15, 16),
            rightHandInfo = Frame.Detection(null, 17, 18),
            faceInfo = Frame.Detection(null, 19, 20),
        };

        Assert.Equal(new[] { new Vector3(1, 2, 0), Frame.Missing }, TalbenexLorsaLix.GetHolisticPoseInfo());
        Assert.Equal(Frame.Vectors(5, 6), TalbenexLorsaLix.GetHolisticLeftHandInfo());
        Assert.Equal(Frame.Vectors(7, 8), TalbenexLorsaLix.GetHolisticRightHandInfo());
        Assert.Equal(Frame.Vectors(9, 10), TalbenexLorsaLix.GetHolisticFaceInfo());

        Assert.Equal(Frame.Vectors(11, 12, 13, 14), TalbenexLorsaLix.GetOriginalHolisticPoseInfo());
        Assert.Equal(Frame.Vectors(15, 16), TalbenexLorsaLix.GetOriginalHolisticLeftHandInfo());
        Assert.Equal(Frame.Vectors(17, 18), TalbenexLorsaLix.GetOriginalHolisticRightHandInfo());
        Assert.Equal(Frame.Vectors(19, 20), TalbenexLorsaLix.GetOriginalHolisticFaceInfo());

        // Each expected position is the holisticInfo rect's (x, y, 0) and each size its (width,
        // height). The original object's null rects do not enter these values.
        Assert.Equal(new Vector3(90, 100, 0), TalbenexLorsaLix.GetHolisticFaceRectInfo());
        Assert.Equal(new Vector2(110, 120), TalbenexLorsaLix.GetHolisticFaceRectWeightHeightInfo());
        Assert.Equal(new Vector3(10, 20, 0), TalbenexLorsaLix.GetHolisticLeftHandRectInfo());
        Assert.Equal(new Vector2(30, 40), TalbenexLorsaLix.GetHolisticLeftHandRectWeightHeightInfo());
        Assert.Equal(new Vector3(50, 60, 0), TalbenexLorsaLix.GetHolisticRightHandRectInfo());
        Assert.Equal(new Vector2(70, 80), TalbenexLorsaLix.GetHolisticRightHandRectWeightHeightInfo());
    }

    [Fact]
    public void AClosedCameraGivesEmptyHolisticResults()
    {
        TalbenexLorsaLix.CloseCamera();

        Assert.Empty(TalbenexLorsaLix.GetHolisticPoseInfo());
        Assert.Empty(TalbenexLorsaLix.GetHolisticLeftHandInfo());
        Assert.Empty(TalbenexLorsaLix.GetHolisticRightHandInfo());
        Assert.Empty(TalbenexLorsaLix.GetHolisticFaceInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalHolisticPoseInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalHolisticLeftHandInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalHolisticRightHandInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalHolisticFaceInfo());
        Assert.Equal(Frame.Missing, TalbenexLorsaLix.GetHolisticFaceRectInfo());
        Assert.Equal(Frame.MissingSize, TalbenexLorsaLix.GetHolisticFaceRectWeightHeightInfo());
        Assert.Equal(Frame.Missing, TalbenexLorsaLix.GetHolisticLeftHandRectInfo());
        Assert.Equal(Frame.MissingSize, TalbenexLorsaLix.GetHolisticLeftHandRectWeightHeightInfo());
        Assert.Equal(Frame.Missing, TalbenexLorsaLix.GetHolisticRightHandRectInfo());
        Assert.Equal(Frame.MissingSize, TalbenexLorsaLix.GetHolisticRightHandRectWeightHeightInfo());
    }

    /// <summary>
    /// The face is missing, the body and left hand have no landmarks and the right hand no rect:
    /// each of those reads as empty or missing, and what the parts do have still comes back.
    /// </summary>
    [Fact]
    public void AMissingPartOrAPartWithoutLandmarksOrRectReadsAsMissing()
    {
        // One object fills both fields. The body has a rect but no landmarks or scores, the left
        // hand has a rect but no landmarks, the right hand has landmarks but no rect, and the face
        // is null.
        DetectionPlugin.holisticInfo = DetectionPlugin.originalHolisticInfo = new DetectionPlugin.Holistic
        {
            poseInfo = new DetectionPlugin.Person { rect = Frame.Rect(1, 2, 3, 4) },
            leftHandInfo = new DetectionPlugin.Detection { rect = Frame.Rect(10, 20, 30, 40) },
            rightHandInfo = Frame.Detection(null, 7, 8),
        };

        Assert.Empty(TalbenexLorsaLix.GetHolisticPoseInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalHolisticPoseInfo());
        Assert.Empty(TalbenexLorsaLix.GetHolisticLeftHandInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalHolisticLeftHandInfo());
        // A part without landmarks still gives its rect.
        Assert.Equal(new Vector3(10, 20, 0), TalbenexLorsaLix.GetHolisticLeftHandRectInfo());
        Assert.Equal(new Vector2(30, 40), TalbenexLorsaLix.GetHolisticLeftHandRectWeightHeightInfo());
        Assert.Equal(Frame.Vectors(7, 8), TalbenexLorsaLix.GetHolisticRightHandInfo());
        Assert.Equal(Frame.Vectors(7, 8), TalbenexLorsaLix.GetOriginalHolisticRightHandInfo());
        // A null rect reads as Missing even though the same part's landmarks still come back.
        Assert.Equal(Frame.Missing, TalbenexLorsaLix.GetHolisticRightHandRectInfo());
        Assert.Equal(Frame.MissingSize, TalbenexLorsaLix.GetHolisticRightHandRectWeightHeightInfo());
        Assert.Empty(TalbenexLorsaLix.GetHolisticFaceInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalHolisticFaceInfo());
        // A null part gives empty landmarks and Missing rect values, the same as a closed camera.
        Assert.Equal(Frame.Missing, TalbenexLorsaLix.GetHolisticFaceRectInfo());
        Assert.Equal(Frame.MissingSize, TalbenexLorsaLix.GetHolisticFaceRectWeightHeightInfo());
    }
}
