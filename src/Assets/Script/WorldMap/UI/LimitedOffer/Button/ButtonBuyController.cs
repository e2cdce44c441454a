/*
 * Starts an in-app purchase of whatever product id is set in productId when clicked, after base
 * handling.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WorldMap.LimitedOffer
{
    public class ButtonBuyController : BaseButton
    {
        public string productId;

        public override void OnClick()
        {
            base.OnClick();

            IAPController.m_Instance.BuyProductID(productId);
        }
    }
}
