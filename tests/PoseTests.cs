using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PoseTests
{
    public PoseTests()
    {
        Frame.OpenCamera();
    }

    [Fact]
    public void BestPoseDropsLowScoredJointsAndKeepsItsRect()
    {
        // Scores of 0.9, 0.2 and 0.7 give (1, 2, 0), Frame.Missing and (5, 6, 0), because only
        // joints scored above 0.5 stay.
        DetectionPlugin.bestPoseTrackInfo = Frame.Person(1, Frame.Rect(50, 60, 200, 480), new[] { 0.9f, 0.2f, 0.7f }, 1, 2, 3, 4, 5, 6);
        // Despite scores of 0.1, the original best pose is expected back whole and unpadded, two
        // entries long.
        DetectionPlugin.originalBestPoseTrackInfo = Frame.Person(1, Frame.Rect(0, 0, 1, 1), new[] { 0.1f, 0.1f }, 7, 8, 9, 10);

        Assert.Equal(new[] { new Vector3(1, 2, 0), Frame.Missing, new Vector3(5, 6, 0) },
                     TalbenexLorsaLix.GetBestPoseTrackInfo());
        Assert.Equal(Frame.Vectors(7, 8, 9, 10), TalbenexLorsaLix.GetOriginalBestPoseTrackInfo());
        Assert.Equal(new Vector3(50, 60, 0), TalbenexLorsaLix.GetBestPoseRectInfo());
        Assert.Equal(new Vector2(200, 480), TalbenexLorsaLix.GetBestPoseRectWeightHeightInfo());
    }

    [Fact]
    public void EveryPersonsPoseComesBackPerPerson()
    {
        // Sets model type 0, so the original arrays here are 17 long whatever an earlier test set.
        TalbenexLorsaLix.InitPersonPose(0, 0, 2, false);
        DetectionPlugin.poseInfo = new[]
        {
            Frame.Person(1, Frame.Rect(10, 20, 200, 480), new[] { 0.9f, 0.3f }, 1, 2, 3, 4),
            Frame.Person(2, Frame.Rect(300, 25, 180, 450), new[] { 0.6f, 0.8f }, 5, 6, 7, 8),
        };
        DetectionPlugin.originalPoseInfo = new[]
        {
            Frame.Person(1, Frame.Rect(0, 0, 1, 1), new[] { 0f, 0f }, 11, 12, 13, 14),
            Frame.Person(2, Frame.Rect(0, 0, 1, 1), new[] { 0f }, 15, 16),
        };

        // Keys are positions in poseInfo, not track ids. Person 1's joint scored 0.3 reads as
        // Missing, while person 2's joints scored 0.6 and 0.8 both stay.
        Dictionary<int, Vector3[]> poses = TalbenexLorsaLix.GetPoseInfo();
        Assert.Equal(new[] { 0, 1 }, poses.Keys);
        Assert.Equal(new[] { new Vector3(1, 2, 0), Frame.Missing }, poses[0]);
        Assert.Equal(Frame.Vectors(5, 6, 7, 8), poses[1]);

        // Original arrays take the model's length, so only their first entries are compared.
        Dictionary<int, Vector3[]> originalPoses = TalbenexLorsaLix.GetOriginalPoseInfo();
        Assert.Equal(Frame.Vectors(11, 12, 13, 14), originalPoses[0][..2]);
        Assert.Equal(Frame.Vectors(15, 16), originalPoses[1][..1]);

        Assert.Equal(Frame.Vectors(10, 20, 300, 25), TalbenexLorsaLix.GetPoseRectInfo().Values);
        Assert.Equal(new[] { new Vector2(200, 480), new Vector2(180, 450) },
                     TalbenexLorsaLix.GetPoseRectWeightHeightInfo().Values);
    }

    [Fact]
    public void TheTwoChosenTracksComeBackLeftFirstWithTheirIds()
    {
        DetectionPlugin.poseInfo = new[]
        {
            Frame.Person(5, Frame.Rect(0, 0, 1, 1), new[] { 0.9f }, 1, 2),
            Frame.Person(7, Frame.Rect(0, 0, 1, 1), new[] { 0.9f }, 3, 4),
            Frame.Person(9, Frame.Rect(0, 0, 1, 1), new[] { 0.2f, 0.9f }, 5, 6, 7, 8),
        };

        // With ids 9 then 5, the results follow the order of the arguments, not the frame order,
        // and track 7 is left out. Track 9's scores of 0.2 and 0.9 give Missing, then (7, 8, 0).
        TalbenexLorsaLix.SetTwoPersonTrackInfo(9, 5);

        Dictionary<int, Vector3[]> twoPersons = TalbenexLorsaLix.GetTwoPersonTrackInfo();
        Assert.Equal(new[] { 0, 1 }, twoPersons.Keys);
        Assert.Equal(new[] { Frame.Missing, new Vector3(7, 8, 0) }, twoPersons[0]);
        Assert.Equal(Frame.Vectors(1, 2), twoPersons[1]);
        Assert.Equal(new Dictionary<int, int> { { 0, 9 }, { 1, 5 } }, TalbenexLorsaLix.GetTwoPersonTrackInfoID());
    }

    [Fact]
    public void AJointScoredExactlyOneHalfIsMissing()
    {
        DetectionPlugin.bestPoseTrackInfo = Frame.Person(3, Frame.Rect(0, 0, 1, 1), new[] { 0.5f, 0.51f }, 1, 2, 3, 4);
        DetectionPlugin.poseInfo = new[] { DetectionPlugin.bestPoseTrackInfo };
        // Track 4 is not in the frame, so only track 3 comes back, under key 0.
        TalbenexLorsaLix.SetTwoPersonTrackInfo(3, 4);

        Vector3[] expected = { Frame.Missing, new Vector3(3, 4, 0) };
        Assert.Equal(expected, TalbenexLorsaLix.GetBestPoseTrackInfo());
        Assert.Equal(expected, TalbenexLorsaLix.GetPoseInfo()[0]);
        Assert.Equal(expected, TalbenexLorsaLix.GetTwoPersonTrackInfo()[0]);
    }

    [Fact]
    public void AClosedCameraGivesEmptyPoseResults()
    {
        // Setting the ids first means the empty two-person results below come from the closed
        // camera, not from ids that were never set.
        TalbenexLorsaLix.SetTwoPersonTrackInfo(1, 2);
        TalbenexLorsaLix.CloseCamera();

        Assert.Empty(TalbenexLorsaLix.GetBestPoseTrackInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalBestPoseTrackInfo());
        Assert.Equal(Frame.Missing, TalbenexLorsaLix.GetBestPoseRectInfo());
        Assert.Equal(Frame.MissingSize, TalbenexLorsaLix.GetBestPoseRectWeightHeightInfo());
        Assert.Empty(TalbenexLorsaLix.GetPoseInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalPoseInfo());
        Assert.Empty(TalbenexLorsaLix.GetPoseRectInfo());
        Assert.Empty(TalbenexLorsaLix.GetPoseRectWeightHeightInfo());
        Assert.Empty(TalbenexLorsaLix.GetTwoPersonTrackInfo());
        Assert.Empty(TalbenexLorsaLix.GetTwoPersonTrackInfoID());
    }

    [Fact]
    public void APersonWithoutLandmarksOrRectDropsWhatCameBefore()
    {
        var withoutLandmarks = new DetectionPlugin.Person { trackId = 2, rect = Frame.Rect(1, 2, 3, 4) };
        var withoutRect = Frame.Person(3, null, new[] { 0.9f }, 5, 6);
        DetectionPlugin.poseInfo = DetectionPlugin.originalPoseInfo = new[]
        {
            Frame.Person(1, Frame.Rect(1, 2, 3, 4), new[] { 0.9f }, 5, 6),
            withoutLandmarks,
            withoutRect,
            Frame.Person(4, Frame.Rect(1, 2, 3, 4), new[] { 0.9f }, 5, 6),
        };
        TalbenexLorsaLix.SetTwoPersonTrackInfo(2, 4);

        // Person 2 has no landmarks and person 3 has no rect. The same drop rule as for faces and
        // hands leaves landmark keys {2, 3} and rect keys {3}.
        Assert.Equal(new[] { 2, 3 }, TalbenexLorsaLix.GetPoseInfo().Keys);
        Assert.Equal(new[] { 2, 3 }, TalbenexLorsaLix.GetOriginalPoseInfo().Keys);
        Assert.Equal(new[] { 3 }, TalbenexLorsaLix.GetPoseRectInfo().Keys);
        Assert.Equal(new[] { 3 }, TalbenexLorsaLix.GetPoseRectWeightHeightInfo().Keys);
        // Ids 2 then 4 give persons 2 and 4. Person 2 has no landmarks, so only person 4 remains,
        // under key 1, with id 4 in the id map.
        Assert.Equal(new[] { 1 }, TalbenexLorsaLix.GetTwoPersonTrackInfo().Keys);
        Assert.Equal(new Dictionary<int, int> { { 1, 4 } }, TalbenexLorsaLix.GetTwoPersonTrackInfoID());
        TalbenexLorsaLix.SetTwoPersonTrackInfo(4, 2);
        // With ids 4 then 2, person 2 comes last and clears person 4, so both results are empty.
        Assert.Empty(TalbenexLorsaLix.GetTwoPersonTrackInfo());
        Assert.Empty(TalbenexLorsaLix.GetTwoPersonTrackInfoID());

        DetectionPlugin.bestPoseTrackInfo = DetectionPlugin.originalBestPoseTrackInfo = withoutLandmarks;
        Assert.Empty(TalbenexLorsaLix.GetBestPoseTrackInfo());
        Assert.Empty(TalbenexLorsaLix.GetOriginalBestPoseTrackInfo());
        DetectionPlugin.bestPoseTrackInfo = withoutRect;
        Assert.Equal(Frame.Missing, TalbenexLorsaLix.GetBestPoseRectInfo());
        Assert.Equal(Frame.MissingSize, TalbenexLorsaLix.GetBestPoseRectWeightHeightInfo());
    }

    [Theory]
    [InlineData(0, 17)]
    [InlineData(1, 29)]
    [InlineData(2, 33)]
    public void ThePoseModelSizesTheOriginalPoseArrays(int modelType, int landmarkCount)
    {
        // The person has one landmark, yet the array length follows the model: 17, 29 or 33 for
        // types 0, 1 and 2.
        DetectionPlugin.originalPoseInfo = new[] { Frame.Person(1, Frame.Rect(0, 0, 1, 1), new[] { 0.9f }, 1, 2) };

        TalbenexLorsaLix.InitPersonPose(modelType, 0, 2, false);
        Assert.Equal(landmarkCount, TalbenexLorsaLix.GetOriginalPoseInfo()[0].Length);

        // An unknown type such as 7 leaves the earlier length in place.
        TalbenexLorsaLix.InitPersonPose(7, 0, 2, false);
        Assert.Equal(landmarkCount, TalbenexLorsaLix.GetOriginalPoseInfo()[0].Length);
    }
}
