using UnityEngine;

/// <summary>
/// Plays the named sound effects while sound is on, and the background music while music is on.
/// </summary>
public class PlayAudioSounds : MonoBehaviour {
	
	private static PlayAudioSounds mInstance = null;
	public static PlayAudioSounds Instance {
		get {
			return mInstance;
		}
	}
	
	public AudioClip[] mArrClips;
	public AudioSource mSoundSource;
	public AudioSource mMusicSource;
	
	void Awake () {
		mInstance = this;
	}
	
	private AudioClip getClip(string name){
		foreach(AudioClip lClip in mArrClips){
			if(lClip.name == name){
				return lClip;
			}
		}
		Debug.Log("PlayAudioSounds: no clip named " + name);
		return null;
	}
	
	public void playSound(string name){
		AudioClip lClip = getClip(name);
		if(PlayerPrefs.GetInt("IsSoundEnable") == 1 && lClip != null){
			mSoundSource.PlayOneShot(lClip);
		}
	}
	
	public void playBgMusic(string name){
		mMusicSource.clip = getClip(name);
		toggleBgMusic();
	}
	
	/// <summary>
	/// Starts or stops the music to follow IsMusicEnable.
	/// </summary>
	public void toggleBgMusic(){
		if(PlayerPrefs.GetInt("IsMusicEnable") == 1){
			if(!mMusicSource.isPlaying){
				mMusicSource.Play();
			}
		}else{
			mMusicSource.Stop();
		}
	}
}
