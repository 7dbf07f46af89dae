// Plays the engine's part for one popup.
using UnityEngine;

// Created first so that its Awake sets GridManagement.MyInstance, which the loop reads.
new GameObject().AddComponent<GridManagement>();
GameObject popup = new GameObject();
CloseMessenger messenger = popup.AddComponent<CloseMessenger>();
messenger.CanClose = true;
messenger.DoPause = true;
messenger.DoDelay = true;
messenger.DelayTime = 1f;
popup.SendMessage("Start");
// Each pass is one 0.25 s frame followed by a release, and the loop ends only once the popup is
// destroyed.
while (!popup.destroyed)
{
    Time.deltaTime = 0.25f;
    popup.SendMessage("Update");
    messenger.OnPress(false);
    System.Console.WriteLine($"{messenger.CurrentTime} {GridManagement.MyInstance.IsPaused}");
}
