using UnityEngine;

public class GridManagement : MonoBehaviour {
    //the grid manager
    public static GridManagement MyInstance;

    //game is paused
    public bool IsPaused = false;

    void Awake()
    {
        MyInstance = this;
    }
}
