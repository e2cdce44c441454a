/*
 * Shows itself when the ShowComingSoon event fires by moving to the world origin, and hides on OK
 * by moving back to (0, 2000, 0).
 */
using UnityEngine;

public class ComingSoonPopup : BasePopup
{
    Vector3 originPos = new Vector3(0, 2000, 0);

    void Start()
    {
        ApplicationEvent.Popup.ShowComingSoon.AddListener(HandleShowPopup);
    }

    void HandleShowPopup()
    {
        transform.position = Vector3.zero;
        IsShow = true;
    }

    public void OnClickOK()
    {
        transform.position = originPos;
        IsShow = false;
        
        UISoundManager.Instance.PlaySFXUIPopupClose();
    }
}
