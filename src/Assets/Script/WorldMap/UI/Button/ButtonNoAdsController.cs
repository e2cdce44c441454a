/*
 * Buys the no-ads product when clicked. It hides itself once the player has no-ads, either at
 * start or when the purchase success event fires.
 */
using UnityEngine;

public class ButtonNoAdsController : BaseButton
{
    void Start()
    {
        ApplicationEvent.IAPProcess.NoAdsSuccess.AddListener(OnNoAdsSuccess);

        if (UserData.Instance.IsNoAds)
        {
            gameObject.SetActive(false);
        }
    }

    void OnNoAdsSuccess()
    {
        gameObject.SetActive(false);
    }

    public override void OnClick()
    {
        base.OnClick();

        IAPController.m_Instance.BuyProductID("com.eldarix.kingdomwars.towerdefense.noads");
    }
}
