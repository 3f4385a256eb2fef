// Stand-in for the RogoDigital lip-sync asset, which can't be had here. LipSync plays a clip for real
// on the engine stand-in's clock, through the AudioSource of its own object; it moves no mouth.
using UnityEngine;

namespace RogoDigital.Lipsync
{
    public class LipSyncData
    {
        public AudioClip clip;
    }

    public class LipSync : MonoBehaviour
    {
        /// <summary>True from Play until the clip's length has played; false while paused.</summary>
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        float playhead;

        AudioSource audio => gameObject.GetComponent<AudioSource>();

        public void Play(LipSyncData data)
        {
            Play(data.clip, data.clip.name);
        }

        /// <summary>Plays an XML timing file with the audio clip it was made for.</summary>
        public void Play(TextAsset xmlFile, AudioClip clip)
        {
            Play(clip, xmlFile.name + " with " + clip.name);
        }

        void Play(AudioClip clip, string what)
        {
            audio.clip = clip;
            audio.Play();
            playhead = 0;
            isPlaying = true;
            isPaused = false;
            Debug.Log(gameObject.name + " lip sync: plays " + what);
        }

        public void Pause()
        {
            if (!isPlaying)
                return;
            audio.Pause();
            isPlaying = false;
            isPaused = true;
            Debug.Log(gameObject.name + " lip sync: paused at " + playhead.ToString("0.0") + "s");
        }

        public void Resume()
        {
            if (!isPaused)
                return;
            audio.Play();
            isPlaying = true;
            isPaused = false;
            Debug.Log(gameObject.name + " lip sync: resumes");
        }

        public void Stop(bool stopAudio)
        {
            if (stopAudio)
                audio.Stop();
            isPlaying = false;
            isPaused = false;
            Debug.Log(gameObject.name + " lip sync: stopped");
        }

        void Update()
        {
            if (!isPlaying)
                return;
            playhead += Time.deltaTime;
            if (playhead < audio.clip.length - 0.001f)
                return;
            audio.Stop();
            isPlaying = false;
            Debug.Log(gameObject.name + " lip sync: ended");
        }
    }
}
