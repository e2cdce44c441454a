/*
 * Raises the game-services event that shows achievements when clicked.
 */
using UnityEngine;

public class ButtonAchievementController : BaseButton
{
    public override void OnClick()
    {
        base.OnClick();

        ApplicationEvent.GameServices.ShowAchievement.Invoke();
    }
}
