using UnityEngine;

public class CloseMessenger : MonoBehaviour {
    public bool CanClose = false;

    //pause the game while open
    public bool DoPause = false;

    //use delay timer
    public bool DoDelay = false;

    //delay timer for close
    public float DelayTime = 0f;

    //bool close on set timer
    public bool AutoClose = false;

    //auto close timer
    public float AutoCloseTime = 0f;

    //use inner timer
    public float CurrentTime;

    //do the send message
    public bool DoCall = false;

    //reciever object
    public GameObject Reciever;

    //function to send
    public string FunctionName;

    //delete this object
    public bool DoDestory = true;

    // Use this for initialization
    void Start()
    {
        CurrentTime = 0;
    }

    void OnEnable()
    {
        // Restart the timer on each show, so a hidden and reshown popup counts its delay and auto
        // close afresh.
        CurrentTime = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (DoPause)
        {
            // Pause is set again every frame while shown, so anything that clears it is overridden
            // until this closes.
            GridManagement.MyInstance.IsPaused = true;
        }

        CurrentTime += Time.deltaTime;
        if (AutoClose && CurrentTime > AutoCloseTime)
        {
            // Auto close still obeys the delay and CanClose; while either blocks it, this repeats
            // every frame.
            OnPress(false);
        }
    }

    public void Close()
    {
        if (DoPause)
        {
            GridManagement.MyInstance.IsPaused = false;
        }

        this.gameObject.SetActive(false);
    }

    public void OnPress(bool isPressed)
    {
        if (DoDelay && CurrentTime < DelayTime)
        {
            return;
        }

        // Only the release closes; the press itself is ignored.
        if (!isPressed)
        {
            if (DoPause && CanClose)
            {
                GridManagement.MyInstance.IsPaused = false;
            }

            if (CanClose)
            {
                if (DoCall)
                {
                    Reciever.SendMessage(FunctionName);
                }

                if (DoDestory)
                {
                    Destroy(this.gameObject);
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
            }
        }
    }
}
