/*
 * Drives CloseMessenger through the stub engine and checks how it closes. Each test builds a
 * GridManagement, whose Awake sets the shared MyInstance, plus a popup, then feeds Update frames
 * and OnPress calls and checks destroyed, activeSelf and the pause flag.
 */
using UnityEngine;
using Xunit;

public class CloseMessengerTests {
    //the popup under test
    CloseMessenger popup;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from fresh objects.
    /// </summary>
    public CloseMessengerTests()
    {
        new GameObject().AddComponent<GridManagement>();
        popup = new GameObject().AddComponent<CloseMessenger>();
        popup.CanClose = true;
    }

    void Frame(float seconds)
    {
        Time.deltaTime = seconds;
        popup.gameObject.SendMessage("Update");
    }

    [Fact]
    public void ReleaseDestroysAndUnpauses()
    {
        popup.DoPause = true;
        popup.AutoClose = true;
        popup.CanClose = false;
        // CanClose is off, so this frame must leave the popup alive even though AutoClose is set.
        Frame(0.1f);
        Assert.False(popup.gameObject.destroyed);
        popup.CanClose = true;
        popup.OnPress(true);
        Assert.True(GridManagement.MyInstance.IsPaused);
        popup.OnPress(false);
        Assert.True(popup.gameObject.destroyed);
        Assert.False(GridManagement.MyInstance.IsPaused);
    }

    [Fact]
    public void ReleaseHidesAndCallsReciever()
    {
        popup.DoDestory = false;
        popup.DoCall = true;
        popup.Reciever = new GameObject();
        popup.Reciever.AddComponent<CloseMessenger>().DoPause = true;
        popup.Reciever.SendMessage("Update");
        popup.FunctionName = "Close";
        popup.OnPress(false);
        Assert.False(popup.gameObject.activeSelf);
        Assert.False(popup.Reciever.activeSelf);
        Assert.False(GridManagement.MyInstance.IsPaused);
    }

    [Fact]
    public void DelayHoldsAndRestartsOnShow()
    {
        popup.DoDelay = true;
        popup.DelayTime = 1f;
        // 1.5 s passes the 1 s delay, but hiding and showing the popup again must restart it, so
        // the next release is ignored.
        Frame(1.5f);
        popup.gameObject.SetActive(false);
        popup.gameObject.SetActive(true);
        popup.OnPress(false);
        Assert.False(popup.gameObject.destroyed);
        Frame(1.5f);
        popup.OnPress(false);
        Assert.True(popup.gameObject.destroyed);
    }

    [Fact]
    public void AutoCloseAfterItsTime()
    {
        popup.AutoClose = true;
        popup.AutoCloseTime = 1f;
        // 0.6 s is under the 1 s AutoCloseTime, and the second frame brings the total to 1.2 s.
        Frame(0.6f);
        Assert.False(popup.gameObject.destroyed);
        Frame(0.6f);
        Assert.True(popup.gameObject.destroyed);
    }
}
