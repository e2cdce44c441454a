/*
 * Closes the encyclopedia popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap.Encyclopedia
{
    public class ButtonBackController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

			UIManager.Instance.HideEncycopedia ();
        }
    }
}
