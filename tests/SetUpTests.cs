/*
 * Tests check that the static bridge class passes each setup call, with its arguments, to the
 * bound plugin class, and returns face frames only while a camera is open. Before each test, the
 * constructor clears the arguments the plugin has recorded and binds a fresh AndroidJavaClass
 * named "DetectionPlugin". A test sets DetectionPlugin.faceInfo or calls bridge methods, then
 * reads the recorded arguments back through AssertGiven, keyed by the plugin's lower-camel method
 * name.
 */
using UnityEngine;
using Xunit;

// The bridge and the plugin stand-in hold static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SetUpTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs each time: clearing given
    /// drops calls from the previous test, and rebinding points the bridge at the plugin class
    /// again.
    /// </summary>
    public SetUpTests()
    {
        DetectionPlugin.given.Clear();
        TalbenexLorsaLix.InitAndroidJavaClass(new AndroidJavaClass("DetectionPlugin"));
    }

    /// <summary>
    /// The params array boxes each argument with its own type, so a recorded value must match in
    /// type as well as value; for example, 0.6f only equals a recorded float, not a double.
    /// </summary>
    private static void AssertGiven(string methodName, params object[] values)
    {
        Assert.Equal(values, DetectionPlugin.given[methodName]);
    }

    [Fact]
    public void GetVersionNumReadsTheBoundPluginsVersion()
    {
        Assert.Equal(DetectionPlugin.version, TalbenexLorsaLix.GetVersionNum());
    }

    [Fact]
    public void FramesComeBackOnlyWhileTheCameraIsOpen()
    {
        // One detection frame is queued so that GetFaceInfo has something to return while the
        // camera is open.
        DetectionPlugin.faceInfo = new[] { Frame.Detection(Frame.Rect(1, 2, 3, 4), 5, 6) };

        TalbenexLorsaLix.OpenCamera("1");
        AssertGiven("openCamera", "1");
        Assert.Single(TalbenexLorsaLix.GetFaceInfo());

        // faceInfo still holds the frame after closing, so the empty result shows the bridge, not
        // the queued data, stops the frames.
        TalbenexLorsaLix.CloseCamera();
        Assert.Empty(TalbenexLorsaLix.GetFaceInfo());
    }

    [Fact]
    public void FaceSetUpReachesThePlugin()
    {
        // Init calls return a status that the test expects to be 0 for these arguments.
        Assert.Equal(0, TalbenexLorsaLix.InitFace(1, 2, 4));
        TalbenexLorsaLix.SetFaceMaxNum(3, 1);
        TalbenexLorsaLix.SetFaceLandmarkStatus(true);
        TalbenexLorsaLix.SetFaceScoreThreshold(0.6f);
        TalbenexLorsaLix.SetFaceSmoothnessStatus(false);

        AssertGiven("initFace", 1, 2, 4);
        AssertGiven("setFaceMaxNum", 3, 1);
        AssertGiven("setFaceLandmarkStatus", true);
        AssertGiven("setFaceScoreThreshold", 0.6f);
        AssertGiven("setFaceSmoothnessStatus", false);
    }

    [Fact]
    public void HandSetUpReachesThePlugin()
    {
        Assert.Equal(0, TalbenexLorsaLix.InitHand(2, 1, 3));
        TalbenexLorsaLix.SetHandMaxNum(2, 0);
        TalbenexLorsaLix.SetHandLandmarkStatus(false);
        TalbenexLorsaLix.SetHandScoreThreshold(0.7f);
        TalbenexLorsaLix.SetHandSmoothnessStatus(true);

        AssertGiven("initHand", 2, 1, 3);
        AssertGiven("setHandMaxNum", 2, 0);
        AssertGiven("setHandLandmarkStatus", false);
        AssertGiven("setHandScoreThreshold", 0.7f);
        AssertGiven("setHandSmoothnessStatus", true);
    }

    [Fact]
    public void PoseSetUpReachesThePlugin()
    {
        // Pose init takes a fourth, boolean argument, and it is recorded along with the three
        // ints.
        Assert.Equal(0, TalbenexLorsaLix.InitPersonPose(2, 0, 4, true));
        TalbenexLorsaLix.SetPoseSmoothnessStatus(true);
        TalbenexLorsaLix.SetPoseTrackNum(3);
        TalbenexLorsaLix.SetPoseTrackFrameThreshold(10);
        TalbenexLorsaLix.SetPoseRoiScoreThreshold(0.4f);
        TalbenexLorsaLix.SetUseBestPose(false);

        AssertGiven("initPersonPose", 2, 0, 4, true);
        AssertGiven("setPoseSmoothnessStatus", true);
        AssertGiven("setPoseTrackNum", 3);
        AssertGiven("setPoseTrackFrameThreshold", 10);
        AssertGiven("setPoseRoiScoreThreshold", 0.4f);
        AssertGiven("setUseBestPose", false);
    }

    [Fact]
    public void HolisticSetUpReachesThePlugin()
    {
        Assert.Equal(0, TalbenexLorsaLix.InitHolistic(0, 1, 2));
        TalbenexLorsaLix.SetHolisticFaceLandmarkStatus(true);
        TalbenexLorsaLix.SetHolisticBodyLandmarkStatus(false);
        TalbenexLorsaLix.SetHolisticHandLandmarkNum(21);
        TalbenexLorsaLix.SetHolisticTrackNum(2);
        TalbenexLorsaLix.SetHolisticTrackFrameThreshold(15);
        TalbenexLorsaLix.SetHolisticSmoothnessStatus(true);

        AssertGiven("initHolistic", 0, 1, 2);
        AssertGiven("setHolisticFaceLandmarkStatus", true);
        AssertGiven("setHolisticBodyLandmarkStatus", false);
        AssertGiven("setHolisticHandLandmarkNum", 21);
        AssertGiven("setHolisticTrackNum", 2);
        AssertGiven("setHolisticTrackFrameThreshold", 15);
        AssertGiven("setHolisticSmoothnessStatus", true);
    }

    [Fact]
    public void DisplaySettingsReachThePluginAndReleaseStopsTheFrames()
    {
        TalbenexLorsaLix.SetZeePoseEnable(true);
        TalbenexLorsaLix.SetTextureViewAlpha(0.75f);
        AssertGiven("setZeePoseEnable", true);
        AssertGiven("setTextureViewAlpha", 0.75f);

        // The camera is opened with a frame queued, so the empty result after ReleaseZeePose shows
        // that release stops frames, as CloseCamera does.
        DetectionPlugin.faceInfo = new[] { Frame.Detection(Frame.Rect(1, 2, 3, 4), 5, 6) };
        TalbenexLorsaLix.OpenCamera("0");
        TalbenexLorsaLix.ReleaseZeePose();
        Assert.Empty(TalbenexLorsaLix.GetFaceInfo());
    }
}
