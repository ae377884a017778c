/*
 * Plays frame-by-frame sprite animations on a SpriteRenderer. Each AnimationAssets entry is a
 * named list of sprites with a per-frame delay, an optional follow-on animation and a loop flag.
 * Start plays the first entry. PlayAnimationName stops the named PlayAnimation coroutine and
 * starts another, so only one sequence runs at a time. SetAnimationEven attaches a Lua callback to
 * one frame of a named animation. UpdateRendering, when enabled, keeps re-sorting the sprite by
 * its height.
 */
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
 
 
  public class SliceAnimation : MonoBehaviour
    {
        [Serializable]
        public class AnimationRendering
        {
            public bool update;
            /// <summary>
            /// Seconds between sortingOrder updates.
            /// </summary>
            public float time = 0.5f;
        }
 
        /// <summary>
        /// Has no Serializable attribute, so Unity does not save it with the component. Events
        /// exist only after SetAnimationEven creates them.
        /// </summary>
        public class SetEvent
        {
            public bool Loop;
            /// <summary>
            /// Frame index, from zero, at which func is called.
            /// </summary>
            public int picture;
            public LuaFunction func;
        }
        [Serializable]
        public class AnimationAssets
        {
            public SetEvent Event;
            public string AniamtoinName;
            public string nextAnimatoinName;
            public bool Loop;
            /// <summary>
            /// Seconds each frame stays on screen. Example: 0.1 gives ten frames per second.
            /// </summary>
            public float Speed;
            public Sprite[] UISpriteList; 
 
        } 
        private SpriteRenderer image;
        public AnimationRendering rendering;
        public List<AnimationAssets> AnimationEditor = new List<AnimationAssets>();
        private AnimationAssets thisPlayAnimation;
        void Start()
        {
            image = GetComponent<SpriteRenderer>();
            if (AnimationEditor.Count > 0)
            {
                thisPlayAnimation = AnimationEditor[0];
            }
            // If AnimationEditor is empty, thisPlayAnimation stays null and the coroutine throws
            // on its first access.
            StartCoroutine("PlayAnimation", thisPlayAnimation);
            if (rendering.update) {
                StartCoroutine("UpdateRendering");
            }
            
        }
        IEnumerator UpdateRendering()
        {
            while (true)
            {
                yield return new WaitForSeconds(rendering.time);
                // Lower objects get a higher order and draw in front. Examples: y = 100 gives 540,
                // y = -100 gives 740, y = 0 gives 640.
                image.sortingOrder = transform.localPosition.y > 0 ? (int)(640 - transform.localPosition.y) : 640 + Mathf.Abs((int)transform.localPosition.y);
            }
        }
        /// <summary>
        /// 播放动画精灵集
        /// </summary>
        /// <param name="animation">要播放的动画</param>
        IEnumerator PlayAnimation(AnimationAssets animation)
        {
            // The frame loops read thisPlayAnimation rather than the argument. The two are the
            // same object when started from this class.
            if (animation.Event == null)
            {
                for (int i = 0; i < thisPlayAnimation.UISpriteList.Length; i++)
                {
                    image.sprite = thisPlayAnimation.UISpriteList[i];
                    yield return new WaitForSeconds(animation.Speed);
                }
            }
            else
            {
                # region 检查 Lua 是否崩掉了，如果出现则断流
                bool abnormal = false;
                # endregion
                for (int i = 0; i < thisPlayAnimation.UISpriteList.Length; i++)
                {
                    image.sprite = thisPlayAnimation.UISpriteList[i];
                    # region 检查 Lua 是否崩掉了，如果出现则断流
                    try
                    {
                        // The Event check is repeated because a non-looping event clears itself
                        // after firing.
                        if (thisPlayAnimation.Event != null && i == thisPlayAnimation.Event.picture)
                        {
                            thisPlayAnimation.Event.func.Call();
                            if (thisPlayAnimation.Event.Loop == false)
                            {
                                // Clears the event on the shared entry, so later plays of this
                                // animation run without it.
                                thisPlayAnimation.Event = null;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A Lua exception is logged and stops the frame loop early. The following
                        // yield only waits one frame, and the next-animation and loop steps still run.
                        Debug.LogException(e);
                        abnormal = true;
                        break;
                    }
                    #endregion
                    yield return new WaitForSeconds(animation.Speed);
                }
                # region 检查 Lua 是否崩掉了，如果出现则断流
                if (abnormal)
                {
                    yield return null;
                }
                # endregion
            }
            // Loop is cleared on the finished entry, so any later play of it also stops after one
            // pass.
            if (thisPlayAnimation.nextAnimatoinName != null && thisPlayAnimation.nextAnimatoinName != string.Empty && thisPlayAnimation.nextAnimatoinName != "")
            {
                thisPlayAnimation.Loop = false;
                PlayAnimationName(thisPlayAnimation.nextAnimatoinName);
                yield return null;
            }
            if (thisPlayAnimation.Loop)
            {
                // Restarts by name, so PlayAnimationName can still stop the loop.
                StartCoroutine("PlayAnimation", thisPlayAnimation);
            }
        }
         public void PlayAnimationName(string animationName)
        {
            // Stops every coroutine that was started with the name "PlayAnimation".
            StopCoroutine("PlayAnimation");
            for (int i = 0; i < AnimationEditor.Count; i++)
            {
                // When no name matches, thisPlayAnimation is unchanged, so the current animation
                // restarts from its first frame.
                if (AnimationEditor[i].AniamtoinName == animationName)
                {
                    thisPlayAnimation = AnimationEditor[i];
                    break;
                }
            } 
            StartCoroutine("PlayAnimation", thisPlayAnimation);
        }
        public string GetPlayAnimationName()
        {
            return thisPlayAnimation.AniamtoinName;
        }
        public void SetAnimationEven(string animationName,bool loop,int picture,LuaFunction func)
        {
            for (int i = 0; i < AnimationEditor.Count;i++) {
              // Only the first entry with a matching name gets the event, replacing any earlier
              // one. An unknown name changes nothing.
              if(AnimationEditor[i].AniamtoinName==animationName) {
                    AnimationEditor[i].Event = new SetEvent();
                    AnimationEditor[i].Event.Loop=loop;
                    AnimationEditor[i].Event.picture = picture;
                    AnimationEditor[i].Event.func = func;
                    break;
                }
            }
        }
     } 
