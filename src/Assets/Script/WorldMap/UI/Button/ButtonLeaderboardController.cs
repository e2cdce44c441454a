/*
 * Raises the game-services event that shows the leaderboard when clicked.
 */
using UnityEngine;

public class ButtonLeaderboardController : BaseButton
{
    public override void OnClick()
    {
        base.OnClick();

        ApplicationEvent.GameServices.ShowLeaderboard.Invoke();
    }
}
