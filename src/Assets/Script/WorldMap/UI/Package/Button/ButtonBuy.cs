/*
 * Starts an in-app purchase of whatever product id is set in productId when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WorldMap.Package
{
    public class ButtonBuy : BaseButton
    {
        public string productId;

        public override void OnClick()
        {
            base.OnClick();

            IAPController.m_Instance.BuyProductID(productId);
        }
    }
}
