/*
 * Opens the world map with a screen log, the cloud transition and, if the config flag asks, the
 * thank popup. Scene changes go through LoadScene, which stops the music, closes the clouds and
 * waits two seconds before the async load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using MovementEffects;

namespace WorldMap
{
	public class WorldMapManager : SingletonMonoBehaviour<WorldMapManager>
	{
	    // Use this for initialization
	    void Start ()
		{
            GoogleAnalyticsV3.instance.LogScreen ("world map");
			ChangeSceneEffect.Instance.OpenCloud ();
            if (Config.Instance.NeedShowThank)
            {
                UIManager.Instance.ShowThank();
            }
        }		
		
		public void LoadMainMenu ()
		{
			Timing.RunCoroutine (LoadScene (Constant.SceneName.MainMenu), Segment.SlowUpdate);
		}

		public void LoadGameplay (int missionId)
		{
			// MapId and CurrentWave are set before the wait, so they are already in place when the
			// Gameplay scene starts loading.
			Gameplay.GameData.Instance.MapId = missionId;
			Gameplay.GameData.Instance.CurrentWave = -1;
			Timing.RunCoroutine (LoadScene (Constant.SceneName.Gameplay), Segment.SlowUpdate);
		}	
	
		IEnumerator <float> LoadScene (string scene)
		{
			ApplicationEvent.BackgroundMusic.Stop.Invoke ();
			ChangeSceneEffect.Instance.CloseCloud ();
			
			yield return Timing.WaitForSeconds (2.0f);
			SceneManager.LoadSceneAsync (scene);
		}
	}

	public enum ItemType
	{
		Projectile,
		Tower,
	}
}
