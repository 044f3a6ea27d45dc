/*
 * Wraps a Java class, reached through Unity's AndroidJavaClass, so that C# code can drive a native
 * camera and its face, hand, body-pose and holistic tracking, then read the results back as Unity
 * vectors. Setters and Init methods pass their arguments straight to a Java static method. Each
 * getter calls a Java static method, walks the returned Java objects, copies their fields into
 * Vector3 or Vector2 values and disposes the Java references. InitAndroidJavaClass has to run
 * before any other public method, because every public method goes through the one static
 * androidJavaClass field. Getters return static collections and fields that are cleared and
 * refilled on each call, so a caller's reference sees the next call's data. The non-Original pose
 * getters report joints scoring 0.5 or less as the sentinel default_vec rather than dropping them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TalbenexLorsaLix
{
    /// <summary>
    /// Set only by InitAndroidJavaClass. Every public method calls CallStatic on it, so using any
    /// of them before that call dereferences null and throws NullReferenceException.
    /// </summary>
    private static AndroidJavaClass androidJavaClass;

    /// <summary>
    /// Sentinel written in place of a pose joint whose score is 0.5 or lower, and returned by the
    /// single-rect getters when a rect or its parent object is null. Where the target is a Vector2,
    /// Unity's implicit conversion drops z and yields (-1920, -1080).
    /// </summary>
    private static Vector3 default_vec = new Vector3(-1920.0f, -1080.0f, +0.0f);

    /// <summary>
    /// Length of the arrays GetOriginalPoseInfo allocates per person. It starts at 17 and is
    /// changed only by SetPointCount, which InitPersonPose calls with its model type.
    /// </summary>
    private static int pointCount = 17;
    /// <summary>
    /// Fixed length of each face point array built by GetFaceInfo and GetOriginalFaceInfo, whatever
    /// number of landmarks comes back. Slots past the last landmark stay at Vector3.zero.
    /// </summary>
    private static int faceCount = 106;
    /// <summary>
    /// Fixed length of each hand point array built by GetHandInfo and GetOriginalHandInfo. With
    /// fewer landmarks, the trailing slots keep the default (0, 0, 0).
    /// </summary>
    private static int handCount = 21;
    private static int holisticPoseCount = 29;
    private static int singleCount = 17;

    /// <summary>
    /// Values overwritten by the face getters on each call. facePointData and faceOriginalPointData
    /// point at the array most recently stored in the matching dictionary, because each face gets a
    /// freshly allocated array.
    /// </summary>
    private static Vector3 faceRect = new Vector3();
    private static Vector2 faceweightheight = new Vector2();
    private static Vector3[] facePointData;
    private static Vector3[] faceOriginalPointData;
    /// <summary>
    /// Integer rectangle copied out of a Java object's x, y, width and height fields, so the
    /// getters can release the Java reference right after reading it.
    /// </summary>
    private class Rect
    {
        public int x;
        public int y;
        public int width;
        public int height;

        public Rect(int mx, int my, int mwidth, int mheight)
        {
            this.x = mx;
            this.y = my;
            this.width = mwidth;
            this.height = mheight;
        }

        /// <summary>
        /// Reads the four int fields by name through AndroidJavaObject.Get. The caller still owns
        /// javaObject and disposes it afterwards.
        /// </summary>
        public static Rect fromRectJavaObject(AndroidJavaObject javaObject)
        {
            int x = javaObject.Get<int>("x");
            int y = javaObject.Get<int>("y");
            int width = javaObject.Get<int>("width");
            int height = javaObject.Get<int>("height");

            return new Rect(x, y, width, height);
        }
    }

    /// <summary>
    /// Float-field rectangle whose constructor and factory take int values and widen them to float
    /// on assignment.
    /// </summary>
    private class Rect2f
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect2f(int mx, int my, int mwidth, int mheight)
        {
            this.x = mx;
            this.y = my;
            this.width = mwidth;
            this.height = mheight;
        }

        /// <summary>
        /// Reads x, y, width and height as ints, the same way Rect.fromRectJavaObject does, before
        /// widening them through the constructor.
        /// </summary>
        public static Rect2f fromRect2fJavaObject(AndroidJavaObject javaObject)
        {
            int x = javaObject.Get<int>("x");
            int y = javaObject.Get<int>("y");
            int width = javaObject.Get<int>("width");
            int height = javaObject.Get<int>("height");

            return new Rect2f(x, y, width, height);
        }
    }

    /// <summary>
    /// Plain two-float copy of a Java point. It holds no Java reference, so Dispose only sets
    /// disposedValue. The Java landmark objects it was read from are disposed separately by the
    /// getters.
    /// </summary>
    private class Point2f : IDisposable
    {
        public float x;
        public float y;
        private bool disposedValue;

        public Point2f(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Reads the float fields x and y from the Java point. The Java object stays alive until
        /// the caller disposes it.
        /// </summary>
        public static Point2f fromJavaObject(AndroidJavaObject javaObject)
        {
            float x = javaObject.Get<float>("x");
            float y = javaObject.Get<float>("y");
            return new Point2f(x, y);
        }

        /// <summary>
        /// The flag makes repeated calls harmless: it is set once and later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        /// <summary>
        /// Runs the guarded Dispose(true), then tells the garbage collector that no finalizer work
        /// is needed for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Three-float point holder with no constructor, so its fields start at 0.
    /// </summary>
    private class Point3f
    {
        public float x;
        public float y;
        public float z;
    }

    /// <summary>
    /// Field names line up with those the getters read by string from Java pose results: trackId,
    /// rect, landmarks and scores.
    /// </summary>
    private class PoseInfo
    {
        public int trackId;
        public Rect rect;
        public Point2f[] landmarks;
        public float[] scores;
    }

    /// <summary>
    /// Layout of a Java face result as the face getters read it: rect, landmarks and a single
    /// score.
    /// </summary>
    private class FaceInfo
    {
        public Rect rect;
        public Point2f[] landmarks;
        public float score;
    }

    /// <summary>
    /// Layout of a Java hand result. The hand getters read only its rect and landmarks.
    /// </summary>
    private class HandInfo
    {
        public int handedness;
        public Rect rect;
        public float score;
        public Point2f[] landmarks;
        public int type;
    }

    /// <summary>
    /// Groups the four parts of a Java holistic result. The holistic getters fetch its fields
    /// poseInfo, leftHandInfo, rightHandInfo and faceInfo by name.
    /// </summary>
    private class HolisticInfo
    {
        public PoseInfo poseInfo;
        public HandInfo leftHandInfo;
        public HandInfo rightHandInfo;
        public FaceInfo faceInfo;
    }

    /// <summary>
    /// Rect and vector fields overwritten by each hand rect getter. Only the value stored in the
    /// returned dictionary matters to callers; the static copies just hold the last hand converted.
    /// </summary>
    private static Rect facerectArray;
    private static Rect facerectWeightHeightArray;
    private static Vector3 handRect = new Vector3();
    private static Vector2 handweightheight = new Vector2();
    private static Vector3[] handOriginalData;
    private static Rect handrectArray;
    private static Rect handweightheightArray;

    /// <summary>
    /// Lists reused by the best-pose getters. Each is cleared at the start of a call and refilled,
    /// so the caller gets the same List instance every time, and an earlier reference changes under
    /// it.
    /// </summary>
    private static List<Vector3> pointBestData = new List<Vector3>();
    private static List<Vector3> pointOriginalBestData = new List<Vector3>();
    private static Vector3 bestPoseRect = new Vector3();
    private static Vector2 bestWeightHeightRect = new Vector2();
    private static Rect bestPoseArray;
    private static Rect bestPoseWeightHeightArray;

    /// <summary>
    /// Per-person working state for the pose getters. pointPoseData and pointOriginalData are
    /// reallocated for each person before being stored, so entries in the returned dictionaries
    /// never share one array.
    /// </summary>
    private static Vector3[] pointPoseData;
    private static Vector3 pointRectData = new Vector3();
    private static Vector2 poseWeightHeightData = new Vector2();
    private static Vector3[] pointOriginalData;
    private static Rect zeePoseRectArray;
    private static Rect poseWeightHeightArray;
    private static List<Vector3> pointRoiPoseData = new List<Vector3>();

    /// <summary>
    /// Holds the array of the person most recently converted by GetTwoPersonTrackInfo. A new array
    /// is allocated per person, so earlier dictionary entries keep their own data.
    /// </summary>
    private static Vector3[] twoPersonData;

    /// <summary>
    /// Lists returned by the holistic point getters. Each getter clears its list first, so the list
    /// stays empty when the Java result, the needed part or its landmarks is null.
    /// </summary>
    private static List<Vector3> holisticPoseData = new List<Vector3>();
    private static List<Vector3> holisticLeftHandData = new List<Vector3>();
    private static List<Vector3> holisticRightHandData = new List<Vector3>();
    private static List<Vector3> holisticFaceData = new List<Vector3>();

    /// <summary>
    /// Counterparts for the Original holistic getters. They are filled with every landmark and no
    /// score filter.
    /// </summary>
    private static List<Vector3> holisticOriginalPoseData = new List<Vector3>();
    private static List<Vector3> holisticOriginalLeftHandData = new List<Vector3>();
    private static List<Vector3> holisticOriginalRightHandData = new List<Vector3>();
    private static List<Vector3> holisticOriginalFaceData = new List<Vector3>();

    private static List<Vector3> singlePointData = new List<Vector3>();
    private static List<Vector3> singleOriginalPointData = new List<Vector3>();

    /// <summary>
    /// Cached holistic rect values. Each rect getter overwrites its field with the rect's x/y or
    /// width/height, or with default_vec, before returning that field's value.
    /// </summary>
    private static Vector3 holisticFaceRectData = new Vector3();
    private static Vector2 holisticFaceWeightHeightData = new Vector2();
    private static Vector3 holisticLeftHandRectData = new Vector3();
    private static Vector2 holisticLeftHandWeightHeightData = new Vector2();
    private static Vector3 holisticRightHandRectData = new Vector3();
    private static Vector2 holisticRightHandWeightHeightData = new Vector2();
    private static Rect holisticFaceArray;
    private static Rect holisticFaceWeightHeightArray;
    private static Rect holisticLeftHandArray;
    private static Rect holisticLeftHandWeightHeightArray;
    private static Rect holisticRightHandArray;
    private static Rect holisticRightHandWeightHeightArray;

    /// <summary>
    /// Results keyed by the person's position in the Java array (0, 1, 2 and so on), not by track
    /// ID. Each pose getter clears and refills its own dictionary.
    /// </summary>
    private static Dictionary<int, Vector3[]> poseInfoData = new Dictionary<int, Vector3[]>();
    private static Dictionary<int, Vector3[]> poseOriginalInfoData = new Dictionary<int, Vector3[]>();
    private static Dictionary<int, Vector3> poseRectInfoData = new Dictionary<int, Vector3>();
    private static Dictionary<int, Vector2> poseRectWeightHeightInfoData = new Dictionary<int, Vector2>();

    /// <summary>
    /// Two-person results: landmark arrays in one dictionary and the trackId for the same position
    /// in the other. Both are keyed by position in the Java array returned by
    /// getTwoPersonTrackInfo.
    /// </summary>
    private static Dictionary<int, Vector3[]> poseTwoPersonInfoData = new Dictionary<int, Vector3[]>();
    private static Dictionary<int, int> poseTwoPersonInfoIDData = new Dictionary<int, int>();

    /// <summary>
    /// Hand results keyed by position in the Java array returned by getHandInfo or
    /// getOriginalHandInfo.
    /// </summary>
    private static Dictionary<int, Vector3[]> handInfoData = new Dictionary<int, Vector3[]>();
    private static Dictionary<int, Vector3[]> handOriginalInfoData = new Dictionary<int, Vector3[]>();
    private static Dictionary<int, Vector3> handRectInfoData = new Dictionary<int, Vector3>();
    private static Dictionary<int, Vector2> handRectWeightHeightInfoData = new Dictionary<int, Vector2>();
    
    /// <summary>
    /// Face results keyed by position in the array returned by getFaceInfo or getOriginalFaceInfo.
    /// </summary>
    private static Dictionary<int, Vector3[]> faceInfoData = new Dictionary<int, Vector3[]>();
    private static Dictionary<int, Vector3[]> faceOriginalInfoData = new Dictionary<int, Vector3[]>();
    private static Dictionary<int, Vector3> faceRectInfoData = new Dictionary<int, Vector3>();
    private static Dictionary<int, Vector2> faceRectWeightHeightInfoData = new Dictionary<int, Vector2>();
    
    


    /// <summary>
    /// Stores the Java class handle that all later calls go through. It must run first, and calling
    /// it again redirects every public method to the new class.
    /// </summary>
    public static void InitAndroidJavaClass(AndroidJavaClass javaClass)
    {
        androidJavaClass = javaClass;
    }

    /// <summary>
    /// Passes the camera id string unchanged to the Java method named by
    /// AndroidMethodName.openCamera.
    /// </summary>
    public static void OpenCamera(string szCameraId)
    {
        androidJavaClass.CallStatic(AndroidMethodName.openCamera, szCameraId);
    }

    /// <summary>
    /// Calls the Java closeCamera method with no arguments.
    /// </summary>
    public static void CloseCamera()
    {
        androidJavaClass.CallStatic(AndroidMethodName.closeCamera);
    }


    /// <summary>
    /// Forwards the enable flag to Java. The getters here don't check it; they read whatever the
    /// Java side returns.
    /// </summary>
    public static void SetZeePoseEnable(bool bEnable)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setZeePoseEnable, bEnable);
    }

    /// <summary>
    /// Returns the string the Java getVersionNum method gives back, with no conversion.
    /// </summary>
    public static string GetVersionNum()
    {
        return androidJavaClass.CallStatic<string>(AndroidMethodName.getVersionNum);
    }

    /// <summary>
    /// Forwards the maximum face count and then the sort type as two ints, in that order. No range
    /// check happens on the C# side.
    /// </summary>
    public static void SetFaceMaxNum(int nMaxNumFace, int nSortType )
    {
        androidJavaClass.CallStatic(AndroidMethodName.setFaceMaxNum, nMaxNumFace, nSortType);
    }

    public static void SetFaceLandmarkStatus(bool bStatus)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setFaceLandmarkStatus, bStatus);
    }

    /// <summary>
    /// Forwards a float threshold to Java. The C# face getters apply no score filtering of their
    /// own.
    /// </summary>
    public static void SetFaceScoreThreshold(float fScoreThresh)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setFaceScoreThreshold, fScoreThresh);
    }

    public static void SetFaceSmoothnessStatus(bool bStatus)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setFaceSmoothnessStatus, bStatus);
    }

    /// <summary>
    /// Hand counterpart of SetFaceMaxNum: it forwards the count, then the sort type.
    /// </summary>
    public static void SetHandMaxNum(int nMaxNumHand, int nSortType)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHandMaxNum, nMaxNumHand, nSortType);
    }

    public static void SetHandLandmarkStatus(bool bStatus)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHandLandmarkStatus, bStatus);
    }

    public static void SetHandSmoothnessStatus(bool bStatus)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHandSmoothnessStatus, bStatus);
    }

    public static void SetPoseSmoothnessStatus(bool bStatus)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setPoseSmoothnessStatus, bStatus);
    }


    /// <summary>
    /// Hand threshold. As with faces, the C# hand getters do not filter landmarks by score.
    /// </summary>
    public static void SetHandScoreThreshold(float fScoreThresh)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHandScoreThreshold, fScoreThresh);
    }

    /// <summary>
    /// Forwards the number of pose tracks. GetPoseInfo returns as many dictionary entries as the
    /// Java array holds, whatever this value is.
    /// </summary>
    public static void SetPoseTrackNum(int nTrackNum)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setPoseTrackNum, nTrackNum);
    }

    public static void SetPoseTrackFrameThreshold(int nFrameThreshold)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setPoseTrackFrameThreshold, nFrameThreshold);
    }

    public static void SetPoseRoiScoreThreshold(float fRoiScoreThreshold)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setPoseRoiScoreThreshold, fRoiScoreThreshold);
    }

    /// <summary>
    /// Sends two track ids in left, right order. GetTwoPersonTrackInfoID reports which trackId sits
    /// at each position of the returned array.
    /// </summary>
    public static void SetTwoPersonTrackInfo(int trackLeftId, int trackRightId)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setTwoPersonTrackInfo, trackLeftId, trackRightId);
    }

    /// <summary>
    /// Forwards the best-pose flag. InitPersonPose also passes its own bUseBestPose to Java at
    /// initialization.
    /// </summary>
    public static void SetUseBestPose(bool bUseBestPose)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setUseBestPose, bUseBestPose);
    }


    /// <summary>
    /// Holistic toggles go straight to Java. The holistic getters treat any null part of the Java
    /// result as absent and return an empty list or default_vec.
    /// </summary>
    public static void SetHolisticFaceLandmarkStatus(bool bStatus)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHolisticFaceLandmarkStatus, bStatus);
    }
    public static void SetHolisticBodyLandmarkStatus(bool bStatus)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHolisticBodyLandmarkStatus, bStatus);
    }

    /// <summary>
    /// Forwards the hand landmark count for holistic mode. The holistic hand lists take their
    /// length from whatever landmarks Java returns, not from this value.
    /// </summary>
    public static void SetHolisticHandLandmarkNum(int nHandLandmarkNum)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHolisticHandLandmarkNum, nHandLandmarkNum);
    }

    public static void SetHolisticTrackNum(int nTrackPersonNum)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHolisticTrackNum, nTrackPersonNum);
    }

    public static void SetHolisticTrackFrameThreshold(int nFrameThresh)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHolisticTrackFrameThreshold, nFrameThresh);
    }

    public static void SetHolisticSmoothnessStatus(bool bStatus)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setHolisticSmoothnessStatus, bStatus);
    }

    /// <summary>
    /// Returns the int result of the Java initFace call unchanged. The codes are interpreted only
    /// by the caller.
    /// </summary>
    public static int InitFace(int nModelType, int nDeviceType, int nThreadNum)
    {
        return androidJavaClass.CallStatic<int>(AndroidMethodName.initFace, nModelType, nDeviceType, nThreadNum);
    }

    public static int InitHand(int nModelType, int nDeviceType, int nThreadNum)
    {
        return androidJavaClass.CallStatic<int>(AndroidMethodName.initHand, nModelType, nDeviceType, nThreadNum);
    }

    /// <summary>
    /// Sets pointCount from nModelType before the Java initialization, so GetOriginalPoseInfo sizes
    /// its arrays for the chosen model even if the Java call reports failure. Example: nModelType 2
    /// makes pointCount 33 before initPersonPose runs.
    /// </summary>
    public static int InitPersonPose(int nModelType, int nDeviceType, int nThreadNum, bool bUseBestPose)
    {
        SetPointCount(nModelType);
        return androidJavaClass.CallStatic<int>(AndroidMethodName.initPersonPose, nModelType, nDeviceType, nThreadNum, bUseBestPose);
    }

    /// <summary>
    /// Unlike InitPersonPose, it touches no local state and just returns the Java result.
    /// </summary>
    public static int InitHolistic(int nModelType, int nDeviceType, int nThreadNum)
    {
        return androidJavaClass.CallStatic<int>(AndroidMethodName.initHolistic, nModelType, nDeviceType, nThreadNum);
    }

    /// <summary>
    /// Forwards the alpha for the Java texture view. No value range is checked here.
    /// </summary>
    public static void SetTextureViewAlpha(float fAlpha)
    {
        androidJavaClass.CallStatic(AndroidMethodName.setTextureViewAlpha, fAlpha);
    }

    /// <summary>
    /// Builds one 106-slot point array per face from the Java getFaceInfo result and stores it
    /// under the face's position in the array. Each Java landmark is converted to a Point2f first,
    /// copied into a Vector3 with z = 0, and then both sets are disposed. Returns the shared
    /// faceInfoData, which is empty when Java gives null or no faces.
    /// </summary>
    public static Dictionary<int, Vector3[]> GetFaceInfo()
    {
        // Cleared up front so that no face from an earlier frame survives when fewer faces come
        // back.
        faceInfoData.Clear();
        AndroidJavaObject[] faceInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getFaceInfo");
        // A null array and a zero-length array are treated alike: both go to the else branch and
        // return the emptied dictionary.
        if (faceInfos != null && faceInfos.Length > 0)
        {
            for (int i = 0; i < faceInfos.Length; i++)
            {
                AndroidJavaObject[] landmarks = faceInfos[i].Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    // Fresh array per face, so earlier dictionary entries aren't overwritten. With
                    // 98 landmarks, indices 98 to 105 stay (0, 0, 0).
                    facePointData = new Vector3[faceCount];
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    // Copies x and y from each Point2f. z is always 0 in this output.
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        facePointData[jointIndex] = new Vector3(landmarkArray[jointIndex].x,
                                                                landmarkArray[jointIndex].y, 0);
                    }
                    // Keys are loop positions, so replace-or-add leaves one entry per face
                    // position.
                    if (faceInfoData.ContainsKey(i))
                    {
                        faceInfoData[i] = facePointData;
                    }
                    else
                    {
                        faceInfoData.Add(i, facePointData);
                    }
                    // Releases the JNI reference behind each landmark once its values are copied.
                    // The copied Vector3 values stay valid afterwards.
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }

                }
                else
                {
                    faceInfoData.Clear();
                }
            }
            // The face objects themselves are released only after the loop, because the landmarks
            // were read through them.
            for (int i = 0; i < faceInfos.Length; i++)
            {
                faceInfos[i].Dispose();
            }
        }
        else
        {
            faceInfoData.Clear();
        }
        return faceInfoData;
    }

    /// <summary>
    /// Same conversion as GetFaceInfo, but it reads getOriginalFaceInfo and fills
    /// faceOriginalInfoData, a separate shared dictionary, so both results can be held side by
    /// side. Each face still gets a 106-slot array.
    /// </summary>
    public static Dictionary<int, Vector3[]> GetOriginalFaceInfo()
    {
        faceOriginalInfoData.Clear();
        AndroidJavaObject[] faceInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getOriginalFaceInfo");
        if (faceInfos != null && faceInfos.Length > 0)
        {
            for (int i = 0; i < faceInfos.Length; i++)
            {
                AndroidJavaObject[] landmarks = faceInfos[i].Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    faceOriginalPointData = new Vector3[faceCount];
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        faceOriginalPointData[jointIndex] = new Vector3(landmarkArray[jointIndex].x,
                                                                landmarkArray[jointIndex].y, 0);
                    }
                    if (faceOriginalInfoData.ContainsKey(i))
                    {
                        faceOriginalInfoData[i] = faceOriginalPointData;
                    }
                    else
                    {
                        faceOriginalInfoData.Add(i, faceOriginalPointData);
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                }
                else
                {
                    faceOriginalInfoData.Clear();
                }
            }
            for (int i = 0; i < faceInfos.Length; i++)
            {
                faceInfos[i].Dispose();
            }
        }
        else
        {
            faceOriginalInfoData.Clear();
        }
        return faceOriginalInfoData;
    }

    /// <summary>
    /// Calls getFaceInfo again and keeps each face rect's x and y as a Vector3 with z = 0, keyed by
    /// position. Because this is a separate native call, pairing its entries with GetFaceInfo
    /// results by key assumes both calls saw the same faces in the same order.
    /// </summary>
    public static Dictionary<int, Vector3> GetFaceRectPointInfo()
    {
        faceRectInfoData.Clear();
        AndroidJavaObject[] faceInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getFaceInfo");

        if (faceInfos != null && faceInfos.Length > 0)
        {
            for (int i = 0; i < faceInfos.Length; i++)
            {
                AndroidJavaObject facerect = faceInfos[i].Get<AndroidJavaObject>("rect");
                if (facerect != null)
                {
                    facerectArray = Rect.fromRectJavaObject(facerect);
                    // Only the rect's x and y go into this result. Width and height are returned
                    // by GetFaceRectWeightHeightInfo instead.
                    faceRect = new Vector3(facerectArray.x, facerectArray.y, 0);
                    if (faceRectInfoData.ContainsKey(i))
                    {
                        faceRectInfoData[i] = faceRect;
                    }
                    else
                {
                        faceRectInfoData.Add(i, faceRect);
                    }
                    // The rect's Java reference is released here. The face object that owns it is
                    // released in the loop below.
                    facerect.Dispose();

                }
                else
                {
                    faceRectInfoData.Clear();
                }
            }
            for (int i = 0; i < faceInfos.Length; i++)
            {
                faceInfos[i].Dispose();
            }
        }
        else
        {
            faceRectInfoData.Clear();
        }
        return faceRectInfoData;
    }


    /// <summary>
    /// Same walk as GetFaceRectPointInfo, but it stores width and height as a Vector2. For example,
    /// a rect 120 wide and 150 high yields (120, 150) under that face's key.
    /// </summary>
    public static Dictionary<int, Vector2> GetFaceRectWeightHeightInfo()
    {
        faceRectWeightHeightInfoData.Clear();
        AndroidJavaObject[] faceInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getFaceInfo");

        if (faceInfos != null && faceInfos.Length > 0)
        {
            for (int i = 0; i < faceInfos.Length; i++)
            {
                AndroidJavaObject facerect = faceInfos[i].Get<AndroidJavaObject>("rect");
                if (facerect != null)
                {
                    facerectWeightHeightArray = Rect.fromRectJavaObject(facerect);
                    faceweightheight = new Vector2(facerectWeightHeightArray.width, facerectWeightHeightArray.height);
                    if (faceRectWeightHeightInfoData.ContainsKey(i))
                    {
                        faceRectWeightHeightInfoData[i] = faceweightheight;
                    }
                    else
                    {
                        faceRectWeightHeightInfoData.Add(i, faceweightheight);
                    }
                    facerect.Dispose();

                }
                else
                {
                    faceRectWeightHeightInfoData.Clear();
                }
            }
            for (int i = 0; i < faceInfos.Length; i++)
            {
                faceInfos[i].Dispose();
            }
        }
        else
        {
            faceRectWeightHeightInfoData.Clear();
        }
        return faceRectWeightHeightInfoData;
    }


    /// <summary>
    /// Hand version of GetFaceInfo over getHandInfo. Each hand gets a new 21-slot array keyed by
    /// its position and filled from the landmarks with z = 0. Unlike the face getters, it keeps the
    /// array in a local rather than a static field.
    /// </summary>
    public static Dictionary<int, Vector3[]> GetHandInfo()
    {
        handInfoData.Clear();
        AndroidJavaObject[] handInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getHandInfo");
        if (handInfos != null && handInfos.Length > 0)
        {
            for (int i = 0; i < handInfos.Length; i++)
            {

                AndroidJavaObject[] landmarks = handInfos[i].Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    // New array per hand. With 21 landmarks, every slot holds a point.
                    Vector3[] handData = new Vector3[handCount];
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        handData[jointIndex] = new Vector3(landmarkArray[jointIndex].x,
                                                                        landmarkArray[jointIndex].y, 0);
                    }
                    if (handInfoData.ContainsKey(i))
                    {
                        handInfoData[i] = handData;
                    }
                    else
                    {
                        handInfoData.Add(i, handData);
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                }
                else
                {
                    handInfoData.Clear();
                }
            }
            for (int i = 0; i < handInfos.Length; i++)
            {
                handInfos[i].Dispose();
            }
        }
        else
        {
            handInfoData.Clear();
        }
        return handInfoData;
    }

    /// <summary>
    /// Reads getOriginalHandInfo into handOriginalInfoData with the same 21-slot layout.
    /// handOriginalData keeps the last hand's array.
    /// </summary>
    public static Dictionary<int, Vector3[]> GetOriginalHandInfo()
    {
        handOriginalInfoData.Clear();
        AndroidJavaObject[] handInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getOriginalHandInfo");
        if (handInfos != null && handInfos.Length > 0)
        {
            for (int i = 0; i < handInfos.Length; i++)
            {
                AndroidJavaObject[] landmarks = handInfos[i].Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    handOriginalData = new Vector3[handCount];
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        handOriginalData[jointIndex] = new Vector3(landmarkArray[jointIndex].x,
                                                                landmarkArray[jointIndex].y, 0);
                    }
                    if (handOriginalInfoData.ContainsKey(i))
                    {
                        handOriginalInfoData[i] = handOriginalData;
                    }
                    else
                    {
                        handOriginalInfoData.Add(i, handOriginalData);
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                }
                else
                {
                    handOriginalInfoData.Clear();
                }
            }
            for (int i = 0; i < handInfos.Length; i++)
            {
                handInfos[i].Dispose();
            }
        }
        else
        {
            handOriginalInfoData.Clear();
        }
        return handOriginalInfoData;
    }

    /// <summary>
    /// Returns each hand rect's x and y, keyed by position and with z = 0, from a fresh getHandInfo
    /// call.
    /// </summary>
    public static Dictionary<int, Vector3> GetHandRectPointInfo()
    {
        handRectInfoData.Clear();
        AndroidJavaObject[] handInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getHandInfo");
        if (handInfos != null && handInfos.Length > 0)
        {
            for (int i = 0; i < handInfos.Length; i++)
            {

                AndroidJavaObject handrect = handInfos[i].Get<AndroidJavaObject>("rect");
                if (handrect != null)
                {
                    handrectArray = Rect.fromRectJavaObject(handrect);
                    // Width and height are left out here. z is fixed at 0.
                    handRect = new Vector3(handrectArray.x, handrectArray.y, 0);
                    if (handRectInfoData.ContainsKey(i))
                    {
                        handRectInfoData[i] = handRect;
                    }
                    else
                    {
                        handRectInfoData.Add(i, handRect);
                    }
                    handrect.Dispose();

                }
                else
                {
                    handRectInfoData.Clear();
                }
            }
            for (int i = 0; i < handInfos.Length; i++)
            {
                handInfos[i].Dispose();
            }
        }
        else
        {
            handRectInfoData.Clear();
        }
        return handRectInfoData;
    }


    /// <summary>
    /// Stores each hand rect's width and height by position. For example, a rect 64 by 80 is stored
    /// as (64, 80).
    /// </summary>
    public static Dictionary<int, Vector2> GetHandRectWeightHeightInfo()
    {
        handRectWeightHeightInfoData.Clear();
        AndroidJavaObject[] handInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getHandInfo");
        if (handInfos != null && handInfos.Length > 0)
        {
            for (int i = 0; i < handInfos.Length; i++)
            {

                AndroidJavaObject handrect = handInfos[i].Get<AndroidJavaObject>("rect");
                if (handrect != null)
                {
                    handweightheightArray = Rect.fromRectJavaObject(handrect);
                    handweightheight = new Vector2(handweightheightArray.width, handweightheightArray.height);
                    if (handRectWeightHeightInfoData.ContainsKey(i))
                    {
                        handRectWeightHeightInfoData[i] = handweightheight;
                    }
                    else
                    {
                        handRectWeightHeightInfoData.Add(i, handweightheight);
                    }
                    handrect.Dispose();

                }
                else
                {
                    handRectWeightHeightInfoData.Clear();
                }
            }
            for (int i = 0; i < handInfos.Length; i++)
            {
                handInfos[i].Dispose();
            }
        }
        else
        {
            handRectWeightHeightInfoData.Clear();
        }
        return handRectWeightHeightInfoData;
    }

    /// <summary>
    /// Reads the single best-tracked pose from getBestPoseTrackInfo into pointBestData, one entry
    /// per landmark in landmark order. A joint scoring above 0.5 keeps its x and y; otherwise
    /// default_vec holds its slot, so indices still match joint numbers. The list is empty when
    /// Java returns null or no landmarks.
    /// </summary>
    public static List<Vector3> GetBestPoseTrackInfo()
    {
        pointBestData.Clear();
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getBestPoseTrackInfo");
        if (javaObject != null)
        {
            AndroidJavaObject[] landmarks = javaObject.Get<AndroidJavaObject[]>("landmarks");
            if (landmarks != null)
            {
                // Scores come back as a float array parallel to landmarks: index j scores landmark
                // j.
                float[] scores = javaObject.Get<float[]>("scores");
                Point2f[] landmarkArray = new Point2f[landmarks.Length];
                for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                {
                    landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                }
                for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                {
                    // The test is strictly greater: a score of exactly 0.5 gives default_vec,
                    // while 0.51 keeps the point.
                    if (scores[jointIndex] > 0.5f)
                    {
                        pointBestData.Add(new Vector3(landmarkArray[jointIndex].x, landmarkArray[jointIndex].y, 0));
                    }
                    else
                    {
                        // default_vec keeps the list length equal to the landmark count, so index
                        // j is still joint j.
                        pointBestData.Add(default_vec);
                    }
                }

                // Disposing the Point2f copies releases nothing native. The second loop frees the
                // Java landmark references.
                for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                {
                    landmarkArray[jointIndex].Dispose();
                }
                for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                {
                    landmarks[jointIndex].Dispose();
                }
            }
            else
            {
                pointBestData.Clear();
            }
            // The outer result is released only after its landmarks array has been read.
            javaObject.Dispose();
        }
        else
        {
            pointBestData.Clear();
        }

        return pointBestData;
    }

    /// <summary>
    /// Like GetBestPoseTrackInfo, but it reads getOriginalBestPoseTrackInfo and applies no score
    /// check, so every landmark's x and y is added as is.
    /// </summary>
    public static List<Vector3> GetOriginalBestPoseTrackInfo()
    {
        pointOriginalBestData.Clear();
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getOriginalBestPoseTrackInfo");
        if (javaObject != null)
        {
            AndroidJavaObject[] landmarks = javaObject.Get<AndroidJavaObject[]>("landmarks");
            if (landmarks != null)
            {
                Point2f[] landmarkArray = new Point2f[landmarks.Length];
                for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                {
                    landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                }
                for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                {
                    pointOriginalBestData.Add(new Vector3(landmarkArray[jointIndex].x,
                                                            landmarkArray[jointIndex].y, 0));
                }

                for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                {
                    landmarkArray[jointIndex].Dispose();
                }
                for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                {
                    landmarks[jointIndex].Dispose();
                }
            }
            else
            {
                pointOriginalBestData.Clear();
            }
            javaObject.Dispose();
        }
        else
        {
            pointOriginalBestData.Clear();
        }

        return pointOriginalBestData;
    }

    /// <summary>
    /// Calls getBestPoseTrackInfo and returns the best pose rect's x and y with z = 0, or
    /// default_vec when the result or its rect is null. The value is also cached in bestPoseRect.
    /// </summary>
    public static Vector3 GetBestPoseRectInfo()
    {
        // This is a separate native call from GetBestPoseTrackInfo, so reading the points and the
        // rect takes two calls.
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getBestPoseTrackInfo");
        if (javaObject != null)
        {
            AndroidJavaObject poserect = javaObject.Get<AndroidJavaObject>("rect");
            if (poserect != null)
            {
                bestPoseArray = Rect.fromRectJavaObject(poserect);
                bestPoseRect = new Vector3(bestPoseArray.x, bestPoseArray.y, 0);
                poserect.Dispose();
            }
            else
            {
                bestPoseRect = default_vec;
            }
            javaObject.Dispose();
        }
        else
        {
            bestPoseRect = default_vec;
        }

        return bestPoseRect;
    }


    /// <summary>
    /// Returns the best pose rect's width and height. If the result or its rect is missing, it
    /// assigns default_vec, which Unity converts to the Vector2 (-1920, -1080) by dropping z.
    /// </summary>
    public static Vector2 GetBestPoseRectWeightHeightInfo()
    {
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getBestPoseTrackInfo");
        if (javaObject != null)
        {
            AndroidJavaObject poserect = javaObject.Get<AndroidJavaObject>("rect");
            if (poserect != null)
            {
                bestPoseWeightHeightArray = Rect.fromRectJavaObject(poserect);
                bestWeightHeightRect = new Vector2(bestPoseWeightHeightArray.width,
                                                    bestPoseWeightHeightArray.height);
                poserect.Dispose();
            }
            else
            {
                bestWeightHeightRect = default_vec;
            }
            javaObject.Dispose();
        }
        else
        {
            bestWeightHeightRect = default_vec;
        }

        return bestWeightHeightRect;
    }


    /// <summary>
    /// Converts every tracked person from getPoseInfo into an array sized by that person's landmark
    /// count, keyed by position. As in GetBestPoseTrackInfo, joints scoring 0.5 or less become
    /// default_vec. Returns the shared poseInfoData.
    /// </summary>
    public static Dictionary<int, Vector3[]> GetPoseInfo()
    {
        poseInfoData.Clear();
        AndroidJavaObject[] posetrackInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getPoseInfo");

        if (posetrackInfos != null && posetrackInfos.Length > 0)
        {
            for (int i = 0; i < posetrackInfos.Length; i++)
            {
                AndroidJavaObject[] landmarks = posetrackInfos[i].Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    // Sized from the Java landmark count here, unlike GetOriginalPoseInfo, which
                    // uses pointCount.
                    pointPoseData = new Vector3[landmarks.Length];
                    float[] scores = posetrackInfos[i].Get<float[]>("scores");
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        // Example: scores {0.9, 0.3} give the first joint its coordinates and the
                        // second default_vec.
                        if (scores[jointIndex] > 0.5f)
                        {
                            pointPoseData[jointIndex] = new Vector3(landmarkArray[jointIndex].x,
                                                                landmarkArray[jointIndex].y, 0);
                        }
                        else
                        {
                            pointPoseData[jointIndex] = default_vec;
                        }
                    }
                    if (poseInfoData.ContainsKey(i))
                    {
                        poseInfoData[i] = pointPoseData;
                    }
                    else
                    {
                        poseInfoData.Add(i, pointPoseData);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    poseInfoData.Clear();
                }
            }
            for (int i = 0; i < posetrackInfos.Length; i++)
            {
                posetrackInfos[i].Dispose();
            }
        }
        else
        {
            poseInfoData.Clear();
        }
        return poseInfoData;
    }

    /// <summary>
    /// Reads getOriginalPoseInfo into arrays of pointCount slots, so the length follows the model
    /// type last given to InitPersonPose (17, 29 or 33). No score filter is applied.
    /// </summary>
    public static Dictionary<int, Vector3[]> GetOriginalPoseInfo()
    {
        poseOriginalInfoData.Clear();
        AndroidJavaObject[] posetrackInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getOriginalPoseInfo");

        if (posetrackInfos != null && posetrackInfos.Length > 0)
        {
            for (int i = 0; i < posetrackInfos.Length; i++)
            {
                AndroidJavaObject[] landmarks = posetrackInfos[i].Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    // The length comes from SetPointCount, not from the Java data. With pointCount
                    // 29 and 29 landmarks, every slot is filled; with fewer landmarks, the
                    // trailing slots stay (0, 0, 0).
                    pointOriginalData = new Vector3[pointCount];
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        pointOriginalData[jointIndex] = new Vector3(landmarkArray[jointIndex].x,
                                                                landmarkArray[jointIndex].y, 0);
                    }
                    if (poseOriginalInfoData.ContainsKey(i))
                    {
                        poseOriginalInfoData[i] = pointOriginalData;
                    }
                    else
                    {
                        poseOriginalInfoData.Add(i, pointOriginalData);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    poseOriginalInfoData.Clear();
                }
            }
            for (int i = 0; i < posetrackInfos.Length; i++)
            {
                posetrackInfos[i].Dispose();
            }
        }
        else
        {
            poseOriginalInfoData.Clear();
        }
        return poseOriginalInfoData;
    }

    /// <summary>
    /// Returns each person's pose rect x and y, keyed by position and with z = 0, from a separate
    /// getPoseInfo call.
    /// </summary>
    public static Dictionary<int, Vector3> GetPoseRectInfo()
    {
        poseRectInfoData.Clear();
        AndroidJavaObject[] posetrackInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getPoseInfo");

        if (posetrackInfos != null && posetrackInfos.Length > 0)
        {
            for (int i = 0; i < posetrackInfos.Length; i++)
            {
                AndroidJavaObject posetrackRect = posetrackInfos[i].Get<AndroidJavaObject>("rect");
                if (posetrackRect != null)
                {
                    zeePoseRectArray = Rect.fromRectJavaObject(posetrackRect);
                    pointRectData = new Vector3(zeePoseRectArray.x, zeePoseRectArray.y, 0);
                    if (poseRectInfoData.ContainsKey(i))
                    {
                        poseRectInfoData[i] = pointRectData;
                    }
                    else
                    {
                        poseRectInfoData.Add(i, pointRectData);
                    }
                    posetrackRect.Dispose();

                }
                else
                {
                    poseRectInfoData.Clear();
                }
            }
            for (int i = 0; i < posetrackInfos.Length; i++)
            {
                posetrackInfos[i].Dispose();
            }
        }
        else
        {
            poseRectInfoData.Clear();
        }
        return poseRectInfoData;
    }

    /// <summary>
    /// Stores each person's pose rect width and height by position. For example, a rect 200 wide
    /// and 400 high is stored as (200, 400).
    /// </summary>
    public static Dictionary<int, Vector2> GetPoseRectWeightHeightInfo()
    {
        poseRectWeightHeightInfoData.Clear();
        AndroidJavaObject[] posetrackInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getPoseInfo");

        if (posetrackInfos != null && posetrackInfos.Length > 0)
        {
            for (int i = 0; i < posetrackInfos.Length; i++)
            {
                AndroidJavaObject posetrackRect = posetrackInfos[i].Get<AndroidJavaObject>("rect");
                if (posetrackRect != null)
                {
                    poseWeightHeightArray = Rect.fromRectJavaObject(posetrackRect);
                    poseWeightHeightData = new Vector2(poseWeightHeightArray.width,
                                                        poseWeightHeightArray.height);

                    if (poseRectWeightHeightInfoData.ContainsKey(i))
                    {
                        poseRectWeightHeightInfoData[i] = poseWeightHeightData;
                    }
                    else
                    {
                        poseRectWeightHeightInfoData.Add(i, poseWeightHeightData);
                    }
                    posetrackRect.Dispose();
                }
                else
                {
                    poseRectWeightHeightInfoData.Clear();
                }
            }
            for (int i = 0; i < posetrackInfos.Length; i++)
            {
                posetrackInfos[i].Dispose();
            }
        }
        else
        {
            poseRectWeightHeightInfoData.Clear();
        }
        return poseRectWeightHeightInfoData;
    }

    /// <summary>
    /// Converts the people in getTwoPersonTrackInfo the same way GetPoseInfo does: per-person
    /// arrays sized by landmark count, joints at or below 0.5 replaced by default_vec, keyed by
    /// position. GetTwoPersonTrackInfoID tells which track each position holds.
    /// </summary>
    public static Dictionary<int, Vector3[]> GetTwoPersonTrackInfo()
    {
        poseTwoPersonInfoData.Clear();
        AndroidJavaObject[] twoPersonInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getTwoPersonTrackInfo");

        if (twoPersonInfos != null && twoPersonInfos.Length > 0)
        {
            for (int i = 0; i < twoPersonInfos.Length; i++)
            {
                var landmarks = twoPersonInfos[i].Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    // Sized from landmarks.Length, so each person's array holds exactly the joints
                    // returned for them.
                    twoPersonData = new Vector3[landmarks.Length];
                    float[] scores = twoPersonInfos[i].Get<float[]>("scores");
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        if (scores[jointIndex] > 0.5f)
                        {
                            twoPersonData[jointIndex] = new Vector3(landmarkArray[jointIndex].x,
                                                                       landmarkArray[jointIndex].y, 0);
                        }
                        else
                        {
                            twoPersonData[jointIndex] = default_vec;
                        }
                    }
                    if (poseTwoPersonInfoData.ContainsKey(i))
                    {
                        poseTwoPersonInfoData[i] = twoPersonData;
                    }
                    else
                    {
                        poseTwoPersonInfoData.Add(i, twoPersonData);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    poseTwoPersonInfoData.Clear();
                }
            }
            for (int i = 0; i < twoPersonInfos.Length; i++)
            {
                twoPersonInfos[i].Dispose();
            }
        }
        else
        {
            poseTwoPersonInfoData.Clear();
        }
        return poseTwoPersonInfoData;
    }

    /// <summary>
    /// Maps each position in a fresh getTwoPersonTrackInfo result to its trackId; for example,
    /// position 0 may map to track 7 and position 1 to track 3. Entries are added only for people
    /// whose landmarks array is non-null, the same condition GetTwoPersonTrackInfo uses, so both
    /// dictionaries share keys for the same result.
    /// </summary>
    public static Dictionary<int, int> GetTwoPersonTrackInfoID()
    {
        poseTwoPersonInfoIDData.Clear();
        AndroidJavaObject[] twoPersonInfos = androidJavaClass.CallStatic<AndroidJavaObject[]>("getTwoPersonTrackInfo");

        if (twoPersonInfos != null && twoPersonInfos.Length > 0)
        {
            for (int i = 0; i < twoPersonInfos.Length; i++)
            {
                var landmarks = twoPersonInfos[i].Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    // trackId is read as an int field. The landmarks array was fetched only to
                    // test it for null, and it is released below.
                    int trackId = twoPersonInfos[i].Get<int>("trackId");
                    if (poseTwoPersonInfoIDData.ContainsKey(i))
                    {
                        poseTwoPersonInfoIDData[i] = trackId;
                    }
                    else
                    {
                        poseTwoPersonInfoIDData.Add(i, trackId);
                    }

                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    poseTwoPersonInfoIDData.Clear();
                }
            }
            for (int i = 0; i < twoPersonInfos.Length; i++)
            {
                twoPersonInfos[i].Dispose();
            }
        }
        else
        {
            poseTwoPersonInfoIDData.Clear();
        }
        return poseTwoPersonInfoIDData;
    }


    /// <summary>
    /// Fetches getHolisticInfo and fills holisticPoseData from its poseInfo part, one entry per
    /// landmark. Joints scoring 0.5 or less become default_vec. The list is empty when the result,
    /// the pose part or its landmarks is null.
    /// </summary>
    public static List<Vector3> GetHolisticPoseInfo()
    {
        holisticPoseData.Clear();
        // Each holistic getter makes its own native call, so reading the pose and both hands costs
        // three calls, and the parts may come from different results.
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var poseinfo = javaObject.Get<AndroidJavaObject>("poseInfo");
            if (poseinfo != null)
            {
                AndroidJavaObject[] landmarks = poseinfo.Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    // Scores are read only for the pose part. The hand and face parts are copied
                    // without them.
                    float[] scores = poseinfo.Get<float[]>("scores");
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        if (scores[jointIndex] > 0.5f)
                        {
                            holisticPoseData.Add(new Vector3(landmarkArray[jointIndex].x,
                                                                        landmarkArray[jointIndex].y, 0));
                        }
                        else
                        {
                            holisticPoseData.Add(default_vec);
                        }

                    }

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    holisticPoseData.Clear();
                }
                // The part is released after its landmarks are copied and before its parent
                // holistic object.
                poseinfo.Dispose();
            }
            else
            {
                holisticPoseData.Clear();
            }
            javaObject.Dispose();
        }
        else
        {
            holisticPoseData.Clear();
        }

        return holisticPoseData;
    }

    /// <summary>
    /// Same path as GetHolisticPoseInfo, but for leftHandInfo and with no score check: every
    /// landmark is added with z = 0.
    /// </summary>
    public static List<Vector3> GetHolisticLeftHandInfo()
    {
        holisticLeftHandData.Clear();
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var leftHandInfo = javaObject.Get<AndroidJavaObject>("leftHandInfo");
            if (leftHandInfo != null)
            {
                AndroidJavaObject[] landmarks = leftHandInfo.Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        holisticLeftHandData.Add(new Vector3(landmarkArray[jointIndex].x,
                                                                    landmarkArray[jointIndex].y, 0));
                    }

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    holisticLeftHandData.Clear();
                }
                leftHandInfo.Dispose();
            }
            else
            {
                holisticLeftHandData.Clear();
            }
            javaObject.Dispose();
        }
        else
        {
            holisticLeftHandData.Clear();
        }

        return holisticLeftHandData;
    }

    /// <summary>
    /// Right-hand counterpart of GetHolisticLeftHandInfo, reading rightHandInfo into
    /// holisticRightHandData.
    /// </summary>
    public static List<Vector3> GetHolisticRightHandInfo()
    {
        holisticRightHandData.Clear();
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var rightHandInfo = javaObject.Get<AndroidJavaObject>("rightHandInfo");
            if (rightHandInfo != null)
            {
                AndroidJavaObject[] landmarks = rightHandInfo.Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        holisticRightHandData.Add(new Vector3(landmarkArray[jointIndex].x,
                                                                    landmarkArray[jointIndex].y, 0));
                    }

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    holisticRightHandData.Clear();
                }
                rightHandInfo.Dispose();
            }
            else
            {
                holisticRightHandData.Clear();
            }
            javaObject.Dispose();
        }
        else
        {
            holisticRightHandData.Clear();
        }

        return holisticRightHandData;
    }

    /// <summary>
    /// Reads the faceInfo part of getHolisticInfo into holisticFaceData with no score filter. The
    /// count follows the Java landmark array.
    /// </summary>
    public static List<Vector3> GetHolisticFaceInfo()
    {
        holisticFaceData.Clear();
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var faceInfo = javaObject.Get<AndroidJavaObject>("faceInfo");
            if (faceInfo != null)
            {
                AndroidJavaObject[] landmarks = faceInfo.Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        holisticFaceData.Add(new Vector3(landmarkArray[jointIndex].x,
                                                                    landmarkArray[jointIndex].y, 0));
                    }

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    holisticFaceData.Clear();
                }
                faceInfo.Dispose();
            }
            else
            {
                holisticFaceData.Clear();
            }
            javaObject.Dispose();
        }
        else
        {
            holisticFaceData.Clear();
        }

        return holisticFaceData;
    }

    /// <summary>
    /// Reads poseInfo from getOriginalHolisticInfo without the score filter GetHolisticPoseInfo
    /// applies, so low-score joints keep their coordinates.
    /// </summary>
    public static List<Vector3> GetOriginalHolisticPoseInfo()
    {
        holisticOriginalPoseData.Clear();
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getOriginalHolisticInfo");
        if (javaObject != null)
        {
            var originalPoseInfo = javaObject.Get<AndroidJavaObject>("poseInfo");
            if (originalPoseInfo != null)
            {
                AndroidJavaObject[] landmarks = originalPoseInfo.Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {

                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        holisticOriginalPoseData.Add(new Vector3(landmarkArray[jointIndex].x, landmarkArray[jointIndex].y, 0));
                    }

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    holisticOriginalPoseData.Clear();
                }
                originalPoseInfo.Dispose();
            }
            else
            {
                holisticOriginalPoseData.Clear();
            }

            javaObject.Dispose();
        }
        else
        {
            holisticOriginalPoseData.Clear();
        }

        return holisticOriginalPoseData;
    }

    /// <summary>
    /// Copies the left-hand part of getOriginalHolisticInfo, landmark by landmark, into
    /// holisticOriginalLeftHandData.
    /// </summary>
    public static List<Vector3> GetOriginalHolisticLeftHandInfo()
    {
        holisticOriginalLeftHandData.Clear();
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getOriginalHolisticInfo");
        if (javaObject != null)
        {
            var originalLeftHandInfo = javaObject.Get<AndroidJavaObject>("leftHandInfo");
            if (originalLeftHandInfo != null)
            {
                AndroidJavaObject[] landmarks = originalLeftHandInfo.Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {

                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        holisticOriginalLeftHandData.Add(new Vector3(landmarkArray[jointIndex].x, landmarkArray[jointIndex].y, 0));
                    }

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    holisticOriginalLeftHandData.Clear();
                }
                originalLeftHandInfo.Dispose();
            }
            else
            {
                holisticOriginalLeftHandData.Clear();
            }

            javaObject.Dispose();
        }
        else
        {
            holisticOriginalLeftHandData.Clear();
        }

        return holisticOriginalLeftHandData;
    }

    /// <summary>
    /// Copies the right-hand part of getOriginalHolisticInfo into holisticOriginalRightHandData,
    /// with z = 0 for each landmark.
    /// </summary>
    public static List<Vector3> GetOriginalHolisticRightHandInfo()
    {
        holisticOriginalRightHandData.Clear();
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getOriginalHolisticInfo");
        if (javaObject != null)
        {
            var originalRightHandInfo = javaObject.Get<AndroidJavaObject>("rightHandInfo");
            if (originalRightHandInfo != null)
            {
                AndroidJavaObject[] landmarks = originalRightHandInfo.Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        holisticOriginalRightHandData.Add(new Vector3(landmarkArray[jointIndex].x, landmarkArray[jointIndex].y, 0));
                    }

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    holisticOriginalRightHandData.Clear();
                }
                originalRightHandInfo.Dispose();
            }
            else
            {
                holisticOriginalRightHandData.Clear();
            }

            javaObject.Dispose();
        }
        else
        {
            holisticOriginalRightHandData.Clear();
        }

        return holisticOriginalRightHandData;
    }

    /// <summary>
    /// Copies the face part of getOriginalHolisticInfo into holisticOriginalFaceData, one entry per
    /// landmark.
    /// </summary>
    public static List<Vector3> GetOriginalHolisticFaceInfo()
    {
        holisticOriginalFaceData.Clear();
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getOriginalHolisticInfo");
        if (javaObject != null)
        {
            var originalFaceInfo = javaObject.Get<AndroidJavaObject>("faceInfo");
            if (originalFaceInfo != null)
            {
                AndroidJavaObject[] landmarks = originalFaceInfo.Get<AndroidJavaObject[]>("landmarks");
                if (landmarks != null)
                {
                    Point2f[] landmarkArray = new Point2f[landmarks.Length];
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex] = Point2f.fromJavaObject(landmarks[jointIndex]);
                    }
                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        holisticOriginalFaceData.Add(new Vector3(landmarkArray[jointIndex].x, landmarkArray[jointIndex].y, 0));
                    }

                    for (int jointIndex = 0; jointIndex < landmarkArray.Length; jointIndex++)
                    {
                        landmarkArray[jointIndex].Dispose();
                    }
                    for (int jointIndex = 0; jointIndex < landmarks.Length; jointIndex++)
                    {
                        landmarks[jointIndex].Dispose();
                    }
                }
                else
                {
                    holisticOriginalFaceData.Clear();
                }
                originalFaceInfo.Dispose();
            }
            else
            {
                holisticOriginalFaceData.Clear();
            }

            javaObject.Dispose();
        }
        else
        {
            holisticOriginalFaceData.Clear();
        }

        return holisticOriginalFaceData;
    }

    /// <summary>
    /// Returns the holistic face rect's x and y with z = 0. A null at any level (holistic result,
    /// faceInfo or rect) gives default_vec. Java objects are disposed innermost first.
    /// </summary>
    public static Vector3 GetHolisticFaceRectInfo()
    {
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var faceInfo = javaObject.Get<AndroidJavaObject>("faceInfo");
            if (faceInfo != null)
            {
                AndroidJavaObject faceRect = faceInfo.Get<AndroidJavaObject>("rect");
                if (faceRect != null)
                {
                    holisticFaceArray = Rect.fromRectJavaObject(faceRect);
                    holisticFaceRectData = new Vector3(holisticFaceArray.x, holisticFaceArray.y, 0);
                    faceRect.Dispose();
                }
                else
                {
                    holisticFaceRectData = default_vec;
                }

                faceInfo.Dispose();
            }
            else
            {
                holisticFaceRectData = default_vec;
            }

            javaObject.Dispose();
        }
        else
        {
            holisticFaceRectData = default_vec;
        }

        return holisticFaceRectData;
    }

    /// <summary>
    /// Returns the holistic face rect's width and height. At any missing level, the Vector3
    /// sentinel converts to the Vector2 (-1920, -1080).
    /// </summary>
    public static Vector2 GetHolisticFaceRectWeightHeightInfo()
    {
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var faceInfo = javaObject.Get<AndroidJavaObject>("faceInfo");
            if (faceInfo != null)
            {
                AndroidJavaObject faceRect = faceInfo.Get<AndroidJavaObject>("rect");
                if (faceRect != null)
                {
                    holisticFaceWeightHeightArray = Rect.fromRectJavaObject(faceRect);
                    holisticFaceWeightHeightData = new Vector2(holisticFaceWeightHeightArray.width,
                                                                holisticFaceWeightHeightArray.height);
                    faceRect.Dispose();
                }
                else
                {
                    holisticFaceWeightHeightData = default_vec;
                }

                faceInfo.Dispose();
            }
            else
            {
                holisticFaceWeightHeightData = default_vec;
            }

            javaObject.Dispose();
        }
        else
        {
            holisticFaceWeightHeightData = default_vec;
        }

        return holisticFaceWeightHeightData;
    }


    /// <summary>
    /// Returns the left-hand rect's x and y from a fresh getHolisticInfo call, or default_vec if
    /// anything along the way is null.
    /// </summary>
    public static Vector3 GetHolisticLeftHandRectInfo()
    {
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var leftHandInfo = javaObject.Get<AndroidJavaObject>("leftHandInfo");
            if (leftHandInfo != null)
            {
                AndroidJavaObject leftHandRect = leftHandInfo.Get<AndroidJavaObject>("rect");
                if (leftHandRect != null)
                {
                    holisticLeftHandArray = Rect.fromRectJavaObject(leftHandRect);
                    holisticLeftHandRectData = new Vector3(holisticLeftHandArray.x, holisticLeftHandArray.y, 0);
                    leftHandRect.Dispose();
                }
                else
                {
                    holisticLeftHandRectData = default_vec;
                }

                leftHandInfo.Dispose();
            }
            else
            {
                holisticLeftHandRectData = default_vec;
            }

            javaObject.Dispose();
        }
        else
        {
            holisticLeftHandRectData = default_vec;
        }

        return holisticLeftHandRectData;
    }

    /// <summary>
    /// Returns the left-hand rect's width and height, or (-1920, -1080) when the hand or its rect
    /// is absent.
    /// </summary>
    public static Vector2 GetHolisticLeftHandRectWeightHeightInfo()
    {
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var leftHandInfo = javaObject.Get<AndroidJavaObject>("leftHandInfo");
            if (leftHandInfo != null)
            {
                AndroidJavaObject leftHandRect = leftHandInfo.Get<AndroidJavaObject>("rect");
                if (leftHandRect != null)
                {
                    holisticLeftHandWeightHeightArray = Rect.fromRectJavaObject(leftHandRect);
                    holisticLeftHandWeightHeightData = new Vector2(holisticLeftHandWeightHeightArray.width,
                                                                    holisticLeftHandWeightHeightArray.height);
                    leftHandRect.Dispose();
                }
                else
                {
                    holisticLeftHandWeightHeightData = default_vec;
                }

                leftHandInfo.Dispose();
            }
            else
            {
                holisticLeftHandWeightHeightData = default_vec;
            }

            javaObject.Dispose();
        }
        else
        {
            holisticLeftHandWeightHeightData = default_vec;
        }

        return holisticLeftHandWeightHeightData;
    }


    /// <summary>
    /// Returns the right-hand rect's x and y with z = 0, or default_vec when any level is null.
    /// </summary>
    public static Vector3 GetHolisticRightHandRectInfo()
    {
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var rightHandInfo = javaObject.Get<AndroidJavaObject>("rightHandInfo");
            if (rightHandInfo != null)
            {
                AndroidJavaObject rightHandRect = rightHandInfo.Get<AndroidJavaObject>("rect");
                if (rightHandRect != null)
                {
                    holisticRightHandArray = Rect.fromRectJavaObject(rightHandRect);
                    holisticRightHandRectData = new Vector3(holisticRightHandArray.x, holisticRightHandArray.y, 0);
                    rightHandRect.Dispose();
                }
                else
                {
                    holisticRightHandRectData = default_vec;
                }

                rightHandInfo.Dispose();
            }
            else
            {
                holisticRightHandRectData = default_vec;
            }

            javaObject.Dispose();
        }
        else
        {
            holisticRightHandRectData = default_vec;
        }

        return holisticRightHandRectData;
    }

    /// <summary>
    /// Returns the right-hand rect's width and height, or (-1920, -1080) when the hand or its rect
    /// is absent.
    /// </summary>
    public static Vector2 GetHolisticRightHandRectWeightHeightInfo()
    {
        AndroidJavaObject javaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getHolisticInfo");
        if (javaObject != null)
        {
            var rightHandInfo = javaObject.Get<AndroidJavaObject>("rightHandInfo");
            if (rightHandInfo != null)
            {
                AndroidJavaObject rightHandRect = rightHandInfo.Get<AndroidJavaObject>("rect");
                if (rightHandRect != null)
                {
                    holisticRightHandWeightHeightArray = Rect.fromRectJavaObject(rightHandRect);
                    holisticRightHandWeightHeightData = new Vector2(holisticRightHandWeightHeightArray.width,
                                                                        holisticRightHandWeightHeightArray.height);
                    rightHandRect.Dispose();
                }
                else
                {
                    holisticRightHandWeightHeightData = default_vec;
                }

                rightHandInfo.Dispose();
            }
            else
            {
                holisticRightHandWeightHeightData = default_vec;
            }

            javaObject.Dispose();
        }
        else
        {
            holisticRightHandWeightHeightData = default_vec;
        }

        return holisticRightHandWeightHeightData;
    }

    /// <summary>
    /// Forwards to the Java releaseZeePose method. The static C# collections are left as they are
    /// and keep their last contents until the next getter call.
    /// </summary>
    public static void ReleaseZeePose()
    {
        androidJavaClass.CallStatic(AndroidMethodName.releaseZeePose);
    }


    /// <summary>
    /// Maps the pose model type to the per-person slot count used by GetOriginalPoseInfo: 0 gives
    /// 17, 1 gives 29 and 2 gives 33.
    /// </summary>
    private static void SetPointCount(int nPointCount)
    {

        switch (nPointCount)
        {
            case 0:
                TalbenexLorsaLix.pointCount = 17;
                break;
            case 1:
                TalbenexLorsaLix.pointCount = 29;
                break;
            case 2:
                TalbenexLorsaLix.pointCount = 33;
                break;
            // Any other value leaves pointCount as it was, so a type of 5 after an earlier type 2
            // keeps 33.
            default:
                break;
        }
    }


}
