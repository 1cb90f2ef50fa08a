/*
 * String identifiers for achievements and one leaderboard, held as compile-time constants. Because
 * they are const, the compiler copies each value into the code that uses it, so after changing
 * one, every assembly that reads it must be rebuilt. Each name describes the goal the ID stands
 * for, such as a count of wins, owned cars or a best time under some number of seconds.
 */
using UnityEngine;


public static class GPGSIds
{
	public const string achievement_10_wins = "YOUR_ACHIEVEMENT_10_WINS_ID";
	public const string leaderboard_best_time = "YOUR_LEADERBOARD_BEST_TIME_ID";
	public const string achievement_10_owned_car = "YOUR_ACHIEVEMENT_10_OWNED_CAR_ID";
	public const string achievement_1st_bought_car = "YOUR_ACHIEVEMENT_1ST_BOUGHT_CAR_ID";
	public const string achievement_best_time_under_11_sec = "YOUR_ACHIEVEMENT_BEST_TIME_UNDER_11_SEC_ID";
	public const string achievement_1st_win = "YOUR_ACHIEVEMENT_1ST_WIN_ID";
	public const string achievement_best_time_under_13_sec = "YOUR_ACHIEVEMENT_BEST_TIME_UNDER_13_SEC_ID";
	public const string achievement_best_time_under_15_sec = "YOUR_ACHIEVEMENT_BEST_TIME_UNDER_15_SEC_ID";
	public const string achievement_5_wins = "YOUR_ACHIEVEMENT_5_WINS_ID";
	public const string achievement_3_owned_car = "YOUR_ACHIEVEMENT_3_OWNED_CAR_ID";
}
