// Stand-in for the Android plugin's Java class: the camera and the face, hand, person-pose and
// holistic models, which run on the device and are not rebuilt here. The frame the camera sees is
// whatever the caller puts into the frame fields below; each getter hands its field back while the
// camera is open and null while it is closed. Setters and inits keep the values they were given in
// `given`, under the method's name.
using System;
using System.Collections.Generic;

public class DetectionPlugin
{
    public class Rect
    {
        public int x;
        public int y;
        public int width;
        public int height;
    }

    public class Point
    {
        public float x;
        public float y;
    }

    /// <summary>
    /// A face or a hand.
    /// </summary>
    public class Detection
    {
        public Rect rect;
        public Point[] landmarks;
    }

    public class Person : Detection
    {
        public float[] scores;
        public int trackId;
    }

    public class Holistic
    {
        public Person poseInfo;
        public Detection leftHandInfo;
        public Detection rightHandInfo;
        public Detection faceInfo;
    }

    public const string version = "DetectionPlugin stand-in 1.0";

    public static Detection[] faceInfo;
    public static Detection[] originalFaceInfo;
    public static Detection[] handInfo;
    public static Detection[] originalHandInfo;
    public static Person bestPoseTrackInfo;
    public static Person originalBestPoseTrackInfo;
    /// <summary>
    /// Every person in the frame; getTwoPersonTrackInfo picks its two tracks from these.
    /// </summary>
    public static Person[] poseInfo;
    public static Person[] originalPoseInfo;
    public static Holistic holisticInfo;
    public static Holistic originalHolisticInfo;

    public static bool cameraOpen;
    public static readonly Dictionary<string, object[]> given = new Dictionary<string, object[]>();

    private static void Keep(string methodName, params object[] values)
    {
        given[methodName] = values;
    }

    private static T Seen<T>(T frameValue) where T : class
    {
        return cameraOpen ? frameValue : null;
    }

    public static void openCamera(string cameraId)
    {
        Keep(nameof(openCamera), cameraId);
        cameraOpen = true;
    }

    public static void closeCamera()
    {
        cameraOpen = false;
    }

    public static void releaseZeePose()
    {
        cameraOpen = false;
    }

    public static string getVersionNum()
    {
        return version;
    }

    public static void setZeePoseEnable(bool enable) { Keep(nameof(setZeePoseEnable), enable); }
    public static void setTextureViewAlpha(float alpha) { Keep(nameof(setTextureViewAlpha), alpha); }

    public static void setFaceMaxNum(int maxNum, int sortType) { Keep(nameof(setFaceMaxNum), maxNum, sortType); }
    public static void setFaceLandmarkStatus(bool status) { Keep(nameof(setFaceLandmarkStatus), status); }
    public static void setFaceScoreThreshold(float threshold) { Keep(nameof(setFaceScoreThreshold), threshold); }
    public static void setFaceSmoothnessStatus(bool status) { Keep(nameof(setFaceSmoothnessStatus), status); }

    public static void setHandMaxNum(int maxNum, int sortType) { Keep(nameof(setHandMaxNum), maxNum, sortType); }
    public static void setHandLandmarkStatus(bool status) { Keep(nameof(setHandLandmarkStatus), status); }
    public static void setHandScoreThreshold(float threshold) { Keep(nameof(setHandScoreThreshold), threshold); }
    public static void setHandSmoothnessStatus(bool status) { Keep(nameof(setHandSmoothnessStatus), status); }

    public static void setPoseSmoothnessStatus(bool status) { Keep(nameof(setPoseSmoothnessStatus), status); }
    public static void setPoseTrackNum(int trackNum) { Keep(nameof(setPoseTrackNum), trackNum); }
    public static void setPoseTrackFrameThreshold(int frameThreshold) { Keep(nameof(setPoseTrackFrameThreshold), frameThreshold); }
    public static void setPoseRoiScoreThreshold(float roiScoreThreshold) { Keep(nameof(setPoseRoiScoreThreshold), roiScoreThreshold); }
    public static void setTwoPersonTrackInfo(int trackLeftId, int trackRightId) { Keep(nameof(setTwoPersonTrackInfo), trackLeftId, trackRightId); }
    public static void setUseBestPose(bool useBestPose) { Keep(nameof(setUseBestPose), useBestPose); }

    public static void setHolisticFaceLandmarkStatus(bool status) { Keep(nameof(setHolisticFaceLandmarkStatus), status); }
    public static void setHolisticBodyLandmarkStatus(bool status) { Keep(nameof(setHolisticBodyLandmarkStatus), status); }
    public static void setHolisticHandLandmarkNum(int landmarkNum) { Keep(nameof(setHolisticHandLandmarkNum), landmarkNum); }
    public static void setHolisticTrackNum(int trackNum) { Keep(nameof(setHolisticTrackNum), trackNum); }
    public static void setHolisticTrackFrameThreshold(int frameThreshold) { Keep(nameof(setHolisticTrackFrameThreshold), frameThreshold); }
    public static void setHolisticSmoothnessStatus(bool status) { Keep(nameof(setHolisticSmoothnessStatus), status); }

    public static int initFace(int modelType, int deviceType, int threadNum)
    {
        Keep(nameof(initFace), modelType, deviceType, threadNum);
        return 0;
    }

    public static int initHand(int modelType, int deviceType, int threadNum)
    {
        Keep(nameof(initHand), modelType, deviceType, threadNum);
        return 0;
    }

    public static int initPersonPose(int modelType, int deviceType, int threadNum, bool useBestPose)
    {
        Keep(nameof(initPersonPose), modelType, deviceType, threadNum, useBestPose);
        return 0;
    }

    public static int initHolistic(int modelType, int deviceType, int threadNum)
    {
        Keep(nameof(initHolistic), modelType, deviceType, threadNum);
        return 0;
    }

    public static Detection[] getFaceInfo() { return Seen(faceInfo); }
    public static Detection[] getOriginalFaceInfo() { return Seen(originalFaceInfo); }
    public static Detection[] getHandInfo() { return Seen(handInfo); }
    public static Detection[] getOriginalHandInfo() { return Seen(originalHandInfo); }
    public static Person getBestPoseTrackInfo() { return Seen(bestPoseTrackInfo); }
    public static Person getOriginalBestPoseTrackInfo() { return Seen(originalBestPoseTrackInfo); }
    public static Person[] getPoseInfo() { return Seen(poseInfo); }
    public static Person[] getOriginalPoseInfo() { return Seen(originalPoseInfo); }
    public static Holistic getHolisticInfo() { return Seen(holisticInfo); }
    public static Holistic getOriginalHolisticInfo() { return Seen(originalHolisticInfo); }

    /// <summary>
    /// The frame's persons tracked under the two ids last given to setTwoPersonTrackInfo, the left
    /// one first.
    /// </summary>
    public static Person[] getTwoPersonTrackInfo()
    {
        if (Seen(poseInfo) == null || !given.TryGetValue(nameof(setTwoPersonTrackInfo), out object[] trackIds))
        {
            return null;
        }
        List<Person> twoPersons = new List<Person>();
        foreach (object trackId in trackIds)
        {
            twoPersons.AddRange(Array.FindAll(poseInfo, person => person.trackId == (int)trackId));
        }
        return twoPersons.ToArray();
    }
}
