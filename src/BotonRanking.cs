/*
 * On press plays a sound and shows the Google Play Games leaderboard if the user is signed in.
 * Otherwise it only starts sign-in and ignores the result, so another press is needed.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class BotonRanking : MonoBehaviour {

	void Start () {

       
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    void OnMouseDown()
    {
        
        GetComponent<AudioSource>().Play();
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");
        }
        else {

            Social.localUser.Authenticate((bool success) =>
            {
            });
        }
            
        }

   

}
