/*
 * Shared string key naming the reward cooldown time.
 */
using UnityEngine;

public class Constants {
	public const string KEY_REWARD_COOLDOWN_TIME = "RewardCooldownTime";
	
}
