/// <summary>
/// Names of the Java static methods that TalbenexLorsaLix calls on the plugin class. Each value is
/// the method's name as the plugin declares it.
/// </summary>
public static class AndroidMethodName
{
    public const string openCamera = "openCamera";
    public const string closeCamera = "closeCamera";
    public const string setZeePoseEnable = "setZeePoseEnable";
    public const string getVersionNum = "getVersionNum";

    public const string setFaceMaxNum = "setFaceMaxNum";
    public const string setFaceLandmarkStatus = "setFaceLandmarkStatus";
    public const string setFaceScoreThreshold = "setFaceScoreThreshold";
    public const string setFaceSmoothnessStatus = "setFaceSmoothnessStatus";

    public const string setHandMaxNum = "setHandMaxNum";
    public const string setHandLandmarkStatus = "setHandLandmarkStatus";
    public const string setHandScoreThreshold = "setHandScoreThreshold";
    public const string setHandSmoothnessStatus = "setHandSmoothnessStatus";

    public const string setPoseSmoothnessStatus = "setPoseSmoothnessStatus";
    public const string setPoseTrackNum = "setPoseTrackNum";
    public const string setPoseTrackFrameThreshold = "setPoseTrackFrameThreshold";
    public const string setPoseRoiScoreThreshold = "setPoseRoiScoreThreshold";
    public const string setTwoPersonTrackInfo = "setTwoPersonTrackInfo";
    public const string setUseBestPose = "setUseBestPose";

    public const string setHolisticFaceLandmarkStatus = "setHolisticFaceLandmarkStatus";
    public const string setHolisticBodyLandmarkStatus = "setHolisticBodyLandmarkStatus";
    public const string setHolisticHandLandmarkNum = "setHolisticHandLandmarkNum";
    public const string setHolisticTrackNum = "setHolisticTrackNum";
    public const string setHolisticTrackFrameThreshold = "setHolisticTrackFrameThreshold";
    public const string setHolisticSmoothnessStatus = "setHolisticSmoothnessStatus";

    public const string initFace = "initFace";
    public const string initHand = "initHand";
    /// <summary>
    /// The pose tests show that the model type given here sets how long the original pose arrays
    /// are.
    /// </summary>
    public const string initPersonPose = "initPersonPose";
    public const string initHolistic = "initHolistic";

    public const string setTextureViewAlpha = "setTextureViewAlpha";
    public const string releaseZeePose = "releaseZeePose";
}
