// Plays the game script that calls the bridge: binds the plugin, loads the 17-landmark pose model,
// opens the camera, and prints each person's landmarks, rect position and rect size for one frame.
// Here the frame is put into the plugin stand-in by hand, as the camera would deliver it.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        TalbenexLorsaLix.InitAndroidJavaClass(new AndroidJavaClass("DetectionPlugin"));
        TalbenexLorsaLix.InitPersonPose(0, 0, 2, false);
        TalbenexLorsaLix.OpenCamera("0");

        DetectionPlugin.poseInfo = new[] { Person(1, 100, 200), Person(2, 700, 180) };

        var landmarks = TalbenexLorsaLix.GetPoseInfo();
        var rectPositions = TalbenexLorsaLix.GetPoseRectInfo();
        var rectSizes = TalbenexLorsaLix.GetPoseRectWeightHeightInfo();
        foreach (int person in landmarks.Keys)
        {
            Console.WriteLine($"person {person}: rect at {rectPositions[person]}, size {rectSizes[person]}");
            Console.WriteLine("  landmarks: " + string.Join(" ", landmarks[person]));
        }

        TalbenexLorsaLix.CloseCamera();
    }

    /// <summary>
    /// A person standing at (left, top): 17 joints down the body, the last one scored too low to use.
    /// </summary>
    private static DetectionPlugin.Person Person(int trackId, int left, int top)
    {
        var person = new DetectionPlugin.Person
        {
            trackId = trackId,
            rect = new DetectionPlugin.Rect { x = left, y = top, width = 200, height = 480 },
            landmarks = new DetectionPlugin.Point[17],
            scores = new float[17],
        };
        for (int joint = 0; joint < 17; joint++)
        {
            person.landmarks[joint] = new DetectionPlugin.Point { x = left + 100 + joint % 2 * 40, y = top + joint * 28 };
            person.scores[joint] = joint < 16 ? 0.9f : 0.3f;
        }
        return person;
    }
}
