/*
 * Plays game sound effects in answer to GlobalEvents. It subscribes its handlers in Awake and
 * removes the same handlers in OnDestroy. The on/off setting is one static value loaded from
 * PlayerPrefs and shared by all instances, and every play request checks it first. Short sounds go
 * to one AudioSource and looping ones to a second, both added to the GameObject on first use. Only
 * the looping source answers STOP_REPEATING_SOUND.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour 
{
	public AudioClip Click;
	public AudioClip DailyBonus;
	public AudioClip PlayerSatDown;
	public AudioClip OtherPlayerSatDown;
	public AudioClip ThrowCard;
	public AudioClip GameTypeTicker;
	public AudioClip TurnStart;
	public AudioClip TurnEndWarning;
	public AudioClip Coins;
	public AudioClip Pass;
	public AudioClip Fold;
	public AudioClip MoveCoins;
	public AudioClip Win;

	private const string SOUND_STATUS = "SoundStatus";
	/// <summary>
	/// 1 means on and 0 means off; Awake reads it with 1 as the default when nothing is saved.
	/// </summary>
	private static int soundOnOff;

	/// <summary>
	/// Two sources let a looping sound keep playing while short sounds start and stop on the other.
	/// </summary>
	private AudioSource singleSoundAudioSource;
	private AudioSource repeatedSoundAudioSource;
	
	void Awake()
	{
		soundOnOff = PlayerPrefs.GetInt(SOUND_STATUS, 1);

		GlobalEventManager.AddListener(GlobalEvent.PLAY_CLICK_SOUND, PlayClickSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_DAILY_BONUS_SOUND, PlayDailyBonusSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_PLAYER_SAT_DOWN_SOUND, PlayPlayerSatSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_OTHER_PLAYER_SAT_SOUND, PlayOtherPlaySatSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_CARD_DEALING_SOUND, PlayCardDealingSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_GAME_TYPE_TICKER_SOUND, PlayGameTypeTickerSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_TURN_STARTED_SOUND, PlayTurnStartedSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_TURN_END_WARNING_SOUND, PlayTurnEndWarningSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_COINS_SOUND, PlayCoinsSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_PASS_SOUND, PlayPassSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_FOLD_SOUND, PlayFoldSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_CARD_PLAYED_SOUND, PlayCardPlayedSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_MOVE_COINS_SOUND, PlayMoveCoinsSound);
		GlobalEventManager.AddListener(GlobalEvent.PLAY_WIN_SOUND, PlayWinSound);

		GlobalEventManager.AddListener(GlobalEvent.STOP_REPEATING_SOUND, StopRepeatedSound);
	}

	/// <summary>
	/// Each handler is removed with the same delegate it was added with, so a destroyed instance
	/// stops receiving events.
	/// </summary>
	void OnDestroy() {
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_CLICK_SOUND, PlayClickSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_DAILY_BONUS_SOUND, PlayDailyBonusSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_PLAYER_SAT_DOWN_SOUND, PlayPlayerSatSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_OTHER_PLAYER_SAT_SOUND, PlayOtherPlaySatSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_CARD_DEALING_SOUND, PlayCardDealingSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_GAME_TYPE_TICKER_SOUND, PlayGameTypeTickerSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_TURN_STARTED_SOUND, PlayTurnStartedSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_TURN_END_WARNING_SOUND, PlayTurnEndWarningSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_COINS_SOUND, PlayCoinsSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_PASS_SOUND, PlayPassSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_FOLD_SOUND, PlayFoldSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_CARD_PLAYED_SOUND, PlayCardPlayedSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_MOVE_COINS_SOUND, PlayMoveCoinsSound);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAY_WIN_SOUND, PlayWinSound);

		GlobalEventManager.RemoveListener(GlobalEvent.STOP_REPEATING_SOUND, StopRepeatedSound);
	}

	/// <summary>
	/// Flips between 1 and 0 and saves the result at once; any value other than 1 becomes 1.
	/// Turning sound off does not stop a loop already playing; it only blocks later Play calls.
	/// </summary>
	public static void ToggleSoundSettings() {
		if (soundOnOff == 1) {
			soundOnOff = 0;
		} else {
			soundOnOff = 1;
		}
		PlayerPrefs.SetInt(SOUND_STATUS, soundOnOff);
	}

	public static bool GetSoundState()
	{
		return soundOnOff == 1;
	}

	/// <summary>
	/// Instance wrapper over the same static flag that GetSoundState reads.
	/// </summary>
	bool CanPlaySound() {
		return soundOnOff == 1;
	}

	/// <summary>
	/// Created on first use and kept. A spatialBlend of 0 makes the source fully 2D, so its volume
	/// does not depend on where the listener is.
	/// </summary>
	AudioSource GetSingleSoundAudioSource() {
		if (singleSoundAudioSource == null) {
			singleSoundAudioSource = gameObject.AddComponent<AudioSource>();
			singleSoundAudioSource.spatialBlend = 0f;
			singleSoundAudioSource.volume = 1f;
			singleSoundAudioSource.minDistance = 20000f;
			singleSoundAudioSource.maxDistance = 20001f;
		}
		return singleSoundAudioSource;
	}

	/// <summary>
	/// Same setup as the single source plus loop, so a clip plays until StopRepeatedSound.
	/// </summary>
	AudioSource GetRepeatedSoundAudioSource() {
		if (repeatedSoundAudioSource == null) {
			repeatedSoundAudioSource = gameObject.AddComponent<AudioSource>();
			repeatedSoundAudioSource.loop = true;
			repeatedSoundAudioSource.spatialBlend = 0f;
			repeatedSoundAudioSource.volume = 1f;
			repeatedSoundAudioSource.minDistance = 20000f;
			repeatedSoundAudioSource.maxDistance = 20001f;
		}
		return repeatedSoundAudioSource;
	}

	/// <summary>
	/// Replacing the clip and calling Play cuts off whatever short sound was still playing.
	/// </summary>
	void PlaySingleSound(AudioClip clip) {
		if (!CanPlaySound()) {
			return;
		}
		GetSingleSoundAudioSource().clip = clip;
		GetSingleSoundAudioSource().Play();
	}	

	/// <summary>
	/// A new looping clip replaces the current one the same way.
	/// </summary>
	void PlayRepeatedSound(AudioClip clip) {
		if (!CanPlaySound()) {
			return;
		}
		GetRepeatedSoundAudioSource().clip = clip;
		GetRepeatedSoundAudioSource().Play();
	}

	/// <summary>
	/// Creates the looping source if it does not exist yet, so stopping before any loop has started
	/// still works on an empty source.
	/// </summary>
	void StopRepeatedSound() {
		GetRepeatedSoundAudioSource().Stop();
	}

	void PlayClickSound() {
		PlaySingleSound(Click);
	}

	void PlayDailyBonusSound() {
		PlaySingleSound(DailyBonus);
	}

	void PlayPlayerSatSound() {
		PlaySingleSound(PlayerSatDown);
	}

	void PlayOtherPlaySatSound() {
		PlaySingleSound(OtherPlayerSatDown);
	}

	/// <summary>
	/// ThrowCard loops while cards are dealt, whereas PlayCardPlayedSound plays it once.
	/// </summary>
	void PlayCardDealingSound() {
		PlayRepeatedSound(ThrowCard);
	}

	void PlayGameTypeTickerSound() {
		PlaySingleSound(GameTypeTicker);
	}

	void PlayTurnStartedSound() {
		PlaySingleSound(TurnStart);
	}

	/// <summary>
	/// Loops until STOP_REPEATING_SOUND is broadcast or another looping sound replaces it.
	/// </summary>
	void PlayTurnEndWarningSound() {
		PlayRepeatedSound(TurnEndWarning);
	}

	void PlayCoinsSound() {
		PlaySingleSound(Coins);
	}

	void PlayPassSound() {
		PlaySingleSound(Pass);
	}

	void PlayFoldSound() {
		PlaySingleSound(Fold);
	}

	void PlayCardPlayedSound() {
		PlaySingleSound(ThrowCard);
	}

	void PlayMoveCoinsSound() {
		PlaySingleSound(MoveCoins);
	}

	void PlayWinSound() {
		PlaySingleSound(Win);
	}
}
