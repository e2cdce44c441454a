/*
 * Closes the limited-offer popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap.LimitedOffer
{
    public class ButtonBackController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

            UIManager.Instance.HideLimited();
        }
    }
}
