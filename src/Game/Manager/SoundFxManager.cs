/*
 * Plays pooled Unity audio sources for one-shot effects and for looping background music that
 * crossfades between a normal track and a battle track. Every play request goes through
 * doPlaySound, which takes a channel from getChannel and then either loads the clip at once from
 * Resources or loads it asynchronously through ResManager. The background methods share one fade
 * value, _scene_volume. DOTween sequences animate it through volumeGetter and volumeSetter, so the
 * normal track gets louder while the battle track gets quieter. Channels still waiting for an
 * asynchronous load are tracked so they are not handed out again before they start playing.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;

using UnityEngine;
using Zero.ZeroEngine.Base;
using Zero.ZeroEngine.Utils;
using Zero.Game;

namespace Game.Manager
{
	public class SoundFxManager
	{
		public const int AUDIO_CHANNEL_MUSIC = 0;
		public const int AUDIO_CHANNEL_SOUND = 1;
		private static SoundFxManager _instance = null;
		/// <summary>
		/// Creates the single shared instance on first access.
		/// </summary>
		public static SoundFxManager instance {
			get {
				if (_instance == null) {
					_instance = new SoundFxManager ();
				}
				return _instance;
			}
		}
		/// <summary>
		/// Call counter for clearSoundCall; the duplicate-sound list is emptied on every third
		/// call.
		/// </summary>
		public int counter = 0;

		/// <summary>
		/// Clip names played since the last clear; doPlaySkillSoundIndeed skips any name found
		/// here.
		/// </summary>
		public List<String> soundCall = new List<String> ();
		public bool useLocalSound = false;

		/// <summary>
		/// Default parent for new channels when no source object is given; it must be set before
		/// getChannel creates such a channel.
		/// </summary>
		public GameObject AudioListenerObj;

		SoundFxManager ()
		{
			_instance = this;
		}
		
		public bool enableSound = true;
		public int MAX_CHANNEL_COUNT = 16;
		/// <summary>
		/// Background clips are looked up under the "bg" folder, played on the music list, looped
		/// and started at start_time seconds.
		/// </summary>
		public AudioSource doPlayBG (string bg_name, float start_time)
		{
			AudioSource result = doPlaySound ("bg", "bg", bg_name, true, start_time, AUDIO_CHANNEL_MUSIC);
			
			return result;
		}
		
		/// <summary>
		/// DOTween reads the current fade position from here, so each tween starts from the shared
		/// scene volume and not from a fixed value.
		/// </summary>
		private float volumeGetter ()
		{
			return _scene_volume;
		}
		/// <summary>
		/// A single value drives both tracks in opposite directions: at 0.25 the normal track gets
		/// 0.25 and the battle track gets 0.75.
		/// </summary>
		private void volumeSetter (float volume)
		{
			_scene_volume = volume;
			float scale = 1.0f;
			if (_normalBG != null)
				_normalBG.volume = _scene_volume * scale;
			
			if (_battleBG != null)
				_battleBG.volume = (1.0f - _scene_volume) * scale;
		}
		private void killDoTween ()
		{
			//update 不用DoKill
		}
		
		/// <summary>
		/// Replaces the normal track with the "_A" clip of the current base in the same way as
		/// startSceneBG, but schedules no fade-in.
		/// </summary>
		private void forceStartSceneBG ()
		{
			AudioSource newBg = doPlayBG (_scene_bg_base + "_A", 0.0f);
			if (_normalBG != null) {
				_normalBG.Stop ();
				GameObject.Destroy (_normalBG.gameObject);
			}
			_normalBG = newBg;
			if (_normalBG == null)
				return;
			_normalBG.volume = 0;
			_scene_volume = 0.0f;
			
			
			bool bMute = false;
			if (bMute)
				_normalBG.Pause ();
			else
				_normalBG.volume = 100;
		}
		/// <summary>
		/// Starts the "_A" clip of the current scene base and destroys the previous normal track.
		/// The scene volume is reset to 0 first so the tween can fade it up.
		/// </summary>
		private void startSceneBG ()
		{
			AudioSource newBg = doPlayBG (_scene_bg_base + "_A", 0.0f);
			if (_normalBG != null) {
				_normalBG.Stop ();
				GameObject.Destroy (_normalBG.gameObject);
			}
			_normalBG = newBg;
			if (_normalBG == null)
				return;
			_normalBG.volume = 0;
			_scene_volume = 0.0f;
			
			
			bool bMute = false;
			if (bMute)
				_normalBG.Pause ();
			else if (_normalBG.isPlaying) {
				killDoTween ();
				switchSeq = DOTween.Sequence ();
				switchSeq.Append (DOTween.To (volumeGetter, volumeSetter, 1.0f, 5));
				startFade = false;
			} else {
				startFade = true;
			}
		}
		
		/// <summary>
		/// Only the base name is passed in; startSceneBG appends "_A" to choose the clip.
		/// </summary>
		public void changeSceneBG (string scene_bg_base)
		{
			if (_normalBG != null) {
				if (scene_bg_base != _scene_bg_base) {
					// The base is stored before the fade so that startSceneBG, which runs when the
					// fade completes, picks up the new name.
					_scene_bg_base = scene_bg_base;
					killDoTween ();
					switchSeq = DOTween.Sequence ();
					switchSeq.id = "changeSceneBG";
					// Fades the current track out over 3 seconds before switching. Passing the
					// same base returns early, so the playing track keeps going.
					switchSeq.Append (DOTween.To (volumeGetter, volumeSetter, 0.0f, 3));
					switchSeq.OnComplete (startSceneBG);
				} else
					return;
			} else {
				_scene_bg_base = scene_bg_base;
				startSceneBG ();
			}
		}
		
		/// <summary>
		/// Crossfade position: 1 puts the normal track at full volume and the battle track at
		/// silence, and 0 does the reverse.
		/// </summary>
		private float _scene_volume = 1.0f;
		
		
		private AudioSource _normalBG = null;
		private AudioSource _battleBG = null;
		
		private string _scene_bg_base = null;
		private bool _in_battle = false;
		
		private Sequence switchSeq = null;
		/// <summary>
		/// Set by startSceneBG when the new track is still loading; the load callback in
		/// doPlaySound uses it to start the fade-in and then clears it.
		/// </summary>
		private bool startFade = false;
		/// <summary>
		/// Runs after a crossfade and pauses whichever track is not the current one.
		/// </summary>
		private void switchEndCheck ()
		{
			if (_in_battle) {
				if (_normalBG != null)
					_normalBG.Pause ();
			} else {
				if (_battleBG != null)
					_battleBG.Pause ();
			}
		}
		
		/// <summary>
		/// Switches between the normal ("_A") and battle ("_B") tracks of the current base. The
		/// incoming track is created at, or moved to, the outgoing track's playback time so both
		/// stay in step. The crossfade then moves the scene volume toward that track. With force,
		/// the state is applied again even if it has not changed.
		/// </summary>
		public void switchBGState (bool in_battle, bool force = false)
		{
			// Clears any fade still pending from startSceneBG so a late load callback does not
			// override this switch.
			startFade = false;
			if (_in_battle == in_battle && !force)
				return;
			
			_in_battle = in_battle;
			bool bMute = false;
			
			if (_in_battle) {
				if (_battleBG == null) {
					if (_normalBG == null)
						_battleBG = doPlayBG (_scene_bg_base + "_B", 0.0f);
					else
						_battleBG = doPlayBG (_scene_bg_base + "_B", _normalBG.time);
					
					
					if (_battleBG != null) {
						_battleBG.volume = 0;
						if (bMute)
							_battleBG.Pause ();
					}
				} else {
					if (_normalBG == null) {
					} else {
						_battleBG.time = _normalBG.time;
					}
					if (bMute)
						_battleBG.Pause ();
					else if (!_battleBG.isPlaying)
						_battleBG.Play ();
				}
				if (!bMute) {
					// A forced switch into battle skips the fade and only pauses the normal track;
					// the volumes stay as they are.
					if (force)
						switchEndCheck ();
					else {
						killDoTween ();
						switchSeq = DOTween.Sequence ();
						// Fading the scene volume to 0 brings the battle track up to full over 3
						// seconds.
						switchSeq.Append (DOTween.To (volumeGetter, volumeSetter, 0.0f, 3));
						switchSeq.OnComplete (switchEndCheck);
					}
				}
			} else {
				if (_normalBG == null) {
					if (_battleBG == null)
						_normalBG = doPlayBG (_scene_bg_base + "_A", 0.0f);
					else
						_normalBG = doPlayBG (_scene_bg_base + "_A", _battleBG.time);
					
					if (_normalBG != null) {
						_normalBG.volume = 0;
						if (bMute)
							_normalBG.Pause ();
					}
				} else {
					if (_battleBG == null) {
					} else {
						_normalBG.time = _battleBG.time;
					}
					if (bMute)
						_normalBG.Pause ();
					else if (!_normalBG.isPlaying)
						_normalBG.Play ();
				}
				
				if (!bMute) {
					killDoTween ();
					switchSeq = DOTween.Sequence ();
					// Leaving battle always fades, even with force: the scene volume rises to 1
					// over 3 seconds.
					switchSeq.Append (DOTween.To (volumeGetter, volumeSetter, 1.0f, 3));
					switchSeq.OnComplete (switchEndCheck);
				}
			}
		}
		
		/// <summary>
		/// Example: starting from 0, the calls take the counter to 1, then 2, then 3; 3 is above 2,
		/// so the third call resets it and empties soundCall.
		/// </summary>
		public void clearSoundCall ()
		{
			counter++;
			if (counter > 2) {
				counter = 0;
				soundCall.Clear ();
			}
		}

		/// <summary>
		/// Plays a "combat" clip at most once between clears of soundCall. The name is recorded
		/// even if no channel could be found.
		/// </summary>
		public GameObject doPlaySkillSoundIndeed (string name, GameObject audioSource)
		{
			//音效叠加播放bug

			if (soundCall.IndexOf (name) != -1) {				
				return null;
			}
			soundCall.Add (name);

			AudioSource source = doPlaySound (string.Empty, "combat", name, false, 0, AUDIO_CHANNEL_SOUND, audioSource);
			if (source == null)
				return null;
			return source.gameObject;
		}

		public GameObject doPlayXGSound (string name, GameObject audioSource)
		{
			AudioSource source = doPlaySound (string.Empty, "combat", name, false, 0, AUDIO_CHANNEL_SOUND, audioSource);
			if (source == null)
				return null;
			return source.gameObject;
		}
		
		/// <summary>
		/// Destroys the GameObjects in one channel list; any type other than music or sound clears
		/// both lists.
		/// </summary>
		public void clearAudioChannels (int type)
		{
			if (type == SoundFxManager.AUDIO_CHANNEL_MUSIC) {
				foreach (AudioSource tmpSource in _musicList) {
					if (tmpSource != null)
						UnityEngine.Object.Destroy (tmpSource.gameObject);
				}
				_musicList.Clear ();
		
			} else if (type == SoundFxManager.AUDIO_CHANNEL_SOUND) {
				foreach (AudioSource tmpSource in _soundFxList) {
					if (tmpSource != null)
						UnityEngine.Object.Destroy (tmpSource.gameObject);
				}
				_soundFxList.Clear ();
		
			} else {
				clearAudioChannels ();
			}
		}
		public void clearAudioChannels ()
		{
			foreach (AudioSource tmpSource in _soundFxList) {
				if (tmpSource != null)
					UnityEngine.Object.Destroy (tmpSource.gameObject);
			}
			_soundFxList.Clear ();
			
			foreach (AudioSource tmpSource in _musicList) {
				if (tmpSource != null)
					UnityEngine.Object.Destroy (tmpSource.gameObject);
			}
			_musicList.Clear ();
		}
		
		/// <summary>
		/// type selects the list: 0 for music and 1 for sound. Only these two values give a list to
		/// iterate.
		/// </summary>
		public void OnSoundSettingChange (int type, bool justVol = false)
		{
			List<AudioSource> source = null;
			if (type == 0) {
				source = _musicList;
			} else if (type == 1) {
				source = _soundFxList;
			}
			bool bMute = false;
			float scale = 100.0f;
			foreach (AudioSource tmpSource in source) {
				if (tmpSource == null) {
				} else if (justVol) {
					tmpSource.volume = scale;
				} else if (bMute && tmpSource != null) {
					if (type == 0)
						tmpSource.Pause ();
					else {
						tmpSource.Stop ();
						UnityEngine.Object.Destroy (tmpSource.gameObject);
					}
				} else {
					tmpSource.volume = scale;
					// Effect channels that have stopped are restarted; music channels are not
					// restarted here.
					if ((type != SoundFxManager.AUDIO_CHANNEL_MUSIC) && !tmpSource.isPlaying)
						tmpSource.Play ();
				}
			}
			//music 改变时
			if (type == SoundFxManager.AUDIO_CHANNEL_MUSIC && !justVol) {
				// A music setting change applies the current normal or battle state again with
				// force, so the inactive track is paused again.
				switchBGState (_in_battle, true);
			}
			
		}
		
		/// <summary>
		/// Returns the channel at once. With an asynchronous load it is not playing yet; the clip,
		/// loop flag and start time are set later in the callback.
		/// </summary>
		public AudioSource doPlaySound (string des, string path, string clipName, bool isLoop, float start_time = 0.0f, int channelType = SoundFxManager.AUDIO_CHANNEL_SOUND, GameObject audioSourceObj = null)
		{
			//声音开关
			if (!enableSound) {
				return null;
			}

			bool bMute = false;
			if (bMute) {
				return null;
			}			
			//get channel
			AudioSource ch = getChannel (channelType, audioSourceObj);
			if (ch == null) {
				return null;
			}			
			// The closure captures ch, isLoop, start_time and channelType. It first removes the
			// channel from the loading set, so getChannel can reuse the channel afterwards.
			ResManager.LoadFinished loadedDel = delegate(LoadResult result ) {
				_loadingChannels.Remove (ch);
				if (result.item != null) {
					if (ch == null) {
						Logger.Warning ("No more sound channel!");
						return;
					}
					ch.clip = result.item.res as AudioClip;
					ch.loop = isLoop;
					ch.playOnAwake = false;
					ch.time = start_time;
					ch.Play ();
					// A fade deferred by startSceneBG starts only once the music clip actually
					// plays: this channel is muted and the scene volume tweens to 1 over 5
					// seconds.
					if (channelType == SoundFxManager.AUDIO_CHANNEL_MUSIC && startFade) {
						killDoTween ();
						ch.volume = 0;
						switchSeq = DOTween.Sequence ();
						switchSeq.Append (DOTween.To (volumeGetter, volumeSetter, 1.0f, 5));
						startFade = false;
					}
				}
			};
			if (useLocalSound) {
				ch.clip = Resources.Load ("XG/Sound/" + path + "/" + clipName) as AudioClip;
				ch.loop = isLoop;
				ch.playOnAwake = false;
				ch.time = start_time;
				ch.Play ();
			} else {
				//get assets
				GameObject.DontDestroyOnLoad (ch);			
				string assetPath = string.Format ("XG/Sound/{0}/{1}", path, clipName);
				// Marks the channel as busy while it loads; otherwise a sound channel that is not
				// yet playing would look free to getChannel.
				_loadingChannels.Add (ch);
				ResManager.Instance.LoadRes (assetPath, loadedDel);
			}

			return ch;
		}
		
		private List<AudioSource> _soundFxList = new List<AudioSource> ();
		private List<AudioSource> _musicList = new List<AudioSource> ();
		/// <summary>
		/// Channels waiting on ResManager; getChannel does not reuse these for sound effects.
		/// </summary>
		private HashSet<AudioSource> _loadingChannels = new HashSet<AudioSource> ();
		
		/// <summary>
		/// Finds a free channel in the music or sound list or creates one; once the list holds
		/// MAX_CHANNEL_COUNT channels, it reuses the first entry. channelType must be music or
		/// sound, since no other value selects a list.
		/// </summary>
		private AudioSource getChannel (int channelType, GameObject audioSourceObj)
		{
			AudioSource ch = null;
			List<AudioSource> list = null;
			string name = string.Empty;
			if (channelType == AUDIO_CHANNEL_MUSIC) {
				list = _musicList;
				name = "music";
			} else if (channelType == AUDIO_CHANNEL_SOUND) {
				list = _soundFxList;
				name = "sound_fx";
			}
			
			int count = list.Count;
			// Walks the list backward so that RemoveAt on destroyed sources does not skip entries.
			for (int i = count - 1; i >= 0; i--) {
				AudioSource au = list [i];
				if (au == null) {
					list.RemoveAt (i);
				} else if (!(au.gameObject.activeInHierarchy)) {
					ch = au;//there is a not actived one
					break;
				} else if (channelType != AUDIO_CHANNEL_MUSIC && !au.isPlaying && !_loadingChannels.Contains (au)) {
					ch = au;//there is a not actived one
					break;
				}
			}
			
			if (ch == null) {
				if (list.Count >= MAX_CHANNEL_COUNT) {
					// With 16 channels in the list and none free, the first entry is taken even if
					// it is still playing.
					ch = list [0];
				} else {
					// New channels are named after their list and index, such as "sound_fx3", and
					// use linear rolloff from 3 to 25. Only new channels are parented to
					// audioSourceObj; a reused channel keeps its current parent.
					ch = new GameObject (name + list.Count).AddComponent<AudioSource> ();
					if (audioSourceObj == null) {
						ch.transform.parent = AudioListenerObj.transform;
					} else {
						ch.transform.parent = audioSourceObj.transform;
					}

					ch.transform.localPosition = Vector3.zero;
					ch.rolloffMode = AudioRolloffMode.Linear;
					ch.maxDistance = 25f;
					ch.minDistance = 3f;
					list.Add (ch);
				}
			}
			
			if (ch != null) {
				float scale = 100.0f;
				if (audioSourceObj == null) {
					ch.transform.localPosition = Vector3.zero;
					ch.GetComponent<AudioSource> ().volume = scale;
				} else { //使用声源物体来发声
				}

			}
			
			return ch;
		}
	}
	
	/// <summary>
	/// When destroyed, detaches every transform registered through doInit and moves it to this
	/// object's position, so those transforms are not destroyed along with it.
	/// </summary>
	class AudioChannel : MonoBehaviour
	{
		private List<Transform> ts = new List<Transform> ();
		public void doInit (Transform channnel)
		{
			ts.Add (channnel);
		}
		
		void OnDestroy ()
		{
			foreach (Transform t in ts) {
				if (t != null) {
					t.parent = null;
					t.position = this.transform.position;
				}
			}
		}
	}
}
