/// <summary>
/// The state shared by the scripts: the player's choices, the PlayerPrefs keys and one level's flags
/// and counters.
/// </summary>
public static class StaticVariables
{
	//PlayerPrefs keys; CharPrefs + i names character i's key.
	public const string Cash = "Cash";
	public const string LevelPrefs = "LevelPrefs";
	public const string CharPrefs = "CharPrefs";

	public const int CharacterPrice = 500;

	//kept from level to level.
	public static int levelId = 1;
	public static int CharachterId;
	public static int WeaponId;
	public static bool ReStarted;

	//one level's state, cleared by Reset().
	public static bool AnimationON, CoRoutineStopped, Paused, startTime;
	public static bool LevelComplete, LevelFailed, FailedForTimeOver, PlayerDead, ShotTheSquadMember;
	public static bool OneTime, OneTime2, OneTime3;
	public static bool GaurdsEliminated, LevelCompleteInFPSMode, LevelCompleteAnimON, CivilAnimHappy;
	public static int TotalEnemyGuards, KilledEnemyGuards, ParkingCounter;
	public static int PlayerHealth = 100;
	public static string AmmoText = "";

	public static void Reset()
	{
		AnimationON = CoRoutineStopped = Paused = startTime = false;
		LevelComplete = LevelFailed = FailedForTimeOver = PlayerDead = ShotTheSquadMember = false;
		OneTime = OneTime2 = OneTime3 = false;
		GaurdsEliminated = LevelCompleteInFPSMode = LevelCompleteAnimON = CivilAnimHappy = false;
		TotalEnemyGuards = KilledEnemyGuards = ParkingCounter = 0;
		PlayerHealth = 100;
		AmmoText = "";
	}
}
