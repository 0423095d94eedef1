using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class botonVerAnuncios : MonoBehaviour
{
	public string zoneID;
	public GameObject timer;
	public GameObject noAnuncio;
	public float rewardCooldown = 120f;
	private int minutes = 2;
	/// <summary>
	/// Static, so every instance shares one cooldown end, kept across scene loads; PlayerPrefs
	/// keeps it across restarts.
	/// </summary>
	private static DateTime _rewardCooldownTime;
	DateTime TiempoRestante;
	int segundosRestantes, minutosRestantes;
	int seconds;
	float miliseconds;

	/// <summary>
	/// Reads the cooldown end from PlayerPrefs on a new start; 90 s left gives 1:30.
	/// </summary>
	void Awake () {
		_rewardCooldownTime = GetRewardCooldownTime();
		if (!IsReady ()) {
			minutes = -1*DateTime.UtcNow.Subtract(_rewardCooldownTime).Minutes;
			seconds = -1*DateTime.UtcNow.Subtract(_rewardCooldownTime).Seconds;
		}
	}

	void Start()
	{
		_rewardCooldownTime = GetRewardCooldownTime();
	}

	void Update() {
		// Until Unity Ads is initialized nothing here changes the button or timer.
		if (Advertisement.isInitialized) {
			if (!IsReady ()) {
				GetComponent<SpriteRenderer> ().enabled = false;
				noAnuncio.SetActive (true);
				timer.SetActive (true);
				// One tick per second: miliseconds falls by 100 per second of frame time.
				if (miliseconds <= 0) {
					if (seconds <= 0) {
						if (minutes <= 0) {
							minutes = 2;
						} else {
							minutes--;
						}
						seconds = 59;
					} else if (seconds >= 0) {
						seconds--;
					}
					miliseconds = 100;
				}
				miliseconds -= Time.deltaTime * 100;
				timer.GetComponent<TextMesh> ().text = string.Format ("{0:0}:{1:00}", minutes, seconds);
			} else {
				noAnuncio.SetActive (false);
				timer.SetActive (false);
				timer.GetComponent<TextMesh> ().text = string.Empty;
				GetComponent<SpriteRenderer> ().enabled = true;
				// Zero milliseconds makes the next cooldown tick at once, so it shows 1:59.
				seconds = 0;
				minutes = 2;
				miliseconds = 0;
			}
		}
	}

	bool IsReady()
	{ // It's ready only if the current time is later than the cooldown time.
		// Strictly later: at the exact end time the button stays locked.
		if(DateTime.Compare(DateTime.UtcNow, _rewardCooldownTime) > 0)
		{
			return UnityAdsHelper.IsReady(zoneID);
		}

		return false;
	}

	public void ShowAd()
	{ // We pass the reward callback to our Unity Ads Helper function
		// This way RewardUserAndUpdateCooldownTime will be called when the user is rewarded (finishes watching the ad).
		UnityAdsHelper.ShowAd(zoneID, RewardUserAndUpdateCooldownTime);
	}

	void RewardUserAndUpdateCooldownTime()
	{ Debug.Log("Granting the user a reward...");

		// This function will set _rewardCooldownTime to the current time + rewardCooldown seconds
		SetRewardCooldownTime(DateTime.UtcNow.AddSeconds(rewardCooldown));

		// When the player is rewarded this method is called.
		// No actual reward is granted here; the event is only logged.
		Debug.Log(string.Format("User was rewarded. Next rewarded ad is available in {0} seconds.", rewardCooldown));
	}

	public static DateTime GetRewardCooldownTime()
	{
		// Loaded from PlayerPrefs only while the static is still default.
		if(Equals(_rewardCooldownTime, default(DateTime)))
		{
			if(PlayerPrefs.HasKey(Constants.KEY_REWARD_COOLDOWN_TIME))
			{
				_rewardCooldownTime = DateTime.Parse(PlayerPrefs.GetString(Constants.KEY_REWARD_COOLDOWN_TIME));
			}
			else
			{ // DateTime.UtcNow will always be greater than this. Thus it's always ready for first time users.
				_rewardCooldownTime = DateTime.UtcNow;
			}
		}

		return _rewardCooldownTime;
	}

	public static void SetRewardCooldownTime(DateTime dateTime)
	{
		_rewardCooldownTime = dateTime;
		PlayerPrefs.SetString(Constants.KEY_REWARD_COOLDOWN_TIME, dateTime.ToString());
	}

	public static void ResetRewardCooldownTime()
	{ // DateTime.UtcNow will always be greater than this. Thus it's always ready for first time users.
		SetRewardCooldownTime(DateTime.UtcNow);
	}

	void OnMouseDown()
	{
		if (IsReady ()) {
			ShowAd ();
		}
	}
}
