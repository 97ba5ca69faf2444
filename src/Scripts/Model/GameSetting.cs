/*
 * Holds static game options and the sound flag; setting SoundPlay passes the new value to Mute on
 * both SoundBase and MusicBase, then raises Event_SoundChange.
 */
using UnityEngine;

public class GameSetting : Singleton<GameSetting> {
	public static bool IsRateGame = false;
	public static int StepNumStyle = 1;
	public static bool GemstoneNoTip=true;
	public static bool AttrPersent = false;
	public event EventType Event_SoundChange;
	protected bool soundPlay;
	public bool SoundPlay{
		get{
			return soundPlay;
		}set{
			soundPlay = value;
			SoundBase.Instance.Mute(SoundPlay);
			MusicBase.Instance.Mute(SoundPlay);
			Dispatch(Event_SoundChange);
		}
	}
	void Dispatch(EventType handler){
		if(handler!=null) handler();
	}
}
