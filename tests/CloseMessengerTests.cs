using UnityEngine;
using Xunit;

public class CloseMessengerTests {
    //the popup under test
    CloseMessenger popup;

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
        Frame(0.1f);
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
        popup.Reciever.AddComponent<CloseMessenger>();
        popup.FunctionName = "Close";
        popup.CanClose = false;
        popup.OnPress(false);
        Assert.True(popup.gameObject.activeSelf);
        popup.CanClose = true;
        popup.OnPress(false);
        Assert.False(popup.gameObject.activeSelf);
        Assert.False(popup.Reciever.activeSelf);
    }

    [Fact]
    public void DelayHoldsAndRestartsOnShow()
    {
        popup.DoDelay = true;
        popup.DelayTime = 1f;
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
        Frame(0.6f);
        Assert.False(popup.gameObject.destroyed);
        Frame(0.6f);
        Assert.True(popup.gameObject.destroyed);
    }
}
