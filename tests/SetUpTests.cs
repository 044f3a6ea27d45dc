using UnityEngine;
using Xunit;

// The bridge and the plugin stand-in hold static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SetUpTests
{
    public SetUpTests()
    {
        TalbenexLorsaLix.InitAndroidJavaClass(new AndroidJavaClass("DetectionPlugin"));
    }

    [Fact]
    public void GetVersionNumReadsTheBoundPluginsVersion()
    {
        Assert.Equal(DetectionPlugin.version, TalbenexLorsaLix.GetVersionNum());
    }
}
