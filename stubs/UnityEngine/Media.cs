// Stand-in for Unity's engine: an Animator that keeps its parameters and sends the clips' animation events,
// state machine behaviours, sprites, and audio clips with a length played by audio sources.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly Dictionary<string, List<KeyValuePair<float, string>>> events = new Dictionary<string, List<KeyValuePair<float, string>>>();

        /// <summary>Stand-in only: the host gives the method that the trigger's clip calls, and when.</summary>
        public void AddEvent(string trigger, float time, string method)
        {
            if (!events.ContainsKey(trigger)) events[trigger] = new List<KeyValuePair<float, string>>();
            events[trigger].Add(new KeyValuePair<float, string>(time, method));
        }

        /// <summary>
        /// Only records the flag and schedules this trigger's host events from now, each time it is
        /// set; there are no states or clips, and the flag is never cleared, unlike Unity, which
        /// consumes a trigger when a transition uses it.
        /// </summary>
        public void SetTrigger(string name)
        {
            parameters[name] = true;
            if (events.TryGetValue(name, out var list))
                foreach (var e in list) Engine.Later(e.Key, () => { if (!destroyed) gameObject.SendMessage(e.Value); });
        }

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }

        internal override Component Clone()
        {
            var copy = (Animator)base.Clone();
            copy.parameters = new Dictionary<string, object>(parameters);
            return copy;
        }
    }

    public struct AnimatorStateInfo { }

    public class StateMachineBehaviour
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float time;
        bool playing;
        float started;

        public bool isPlaying { get { return playing && clip != null && (loop || Time.time - started < clip.length); } }
        public void Play() { playing = true; started = Time.time - time; }
        public void Stop() { playing = false; }
    }
}
