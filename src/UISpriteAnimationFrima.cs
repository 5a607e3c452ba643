/*
 * Steps an NGUI UISprite through named sprite sequences, holding each sprite for several ticks and
 * sending messages registered on chosen frames. PlayAnimation copies the chosen entry into
 * m_CurrentConfigAnim and InitBase rewinds the playhead; Start plays m_DefaultAnim or the first
 * animation. Update then advances at most one tick per Unity frame at the animation's FPS, either
 * firing events or moving to the next sprite by the Normal, Reverse or Pingpong rule. A wrap stops
 * playback unless loop is set.
 */
using FrimaEngine;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Sprite animation with named animations, a number of frames per sprite and events called on given frames.
/// </summary>

[AddComponentMenu("NGUI/UI/Sprite Animation Frima")]
[ExecuteInEditMode]
[RequireComponent(typeof(UISprite))]
public class UISpriteAnimationFrima : MonoBehaviour
{

	/// <summary>
	/// Parallel to m_Animations: the name at index i selects the animation at index i, and lookups
	/// use the first matching name.
	/// </summary>
	[SerializeField] List<String> m_NameAnimations;

	[SerializeField] List<OptionAnimation> m_Animations;

	/// <summary>
	/// The animation being played; frames, framesPerSecond and loop read and write this object.
	/// </summary>
	[SerializeField] OptionAnimation m_CurrentConfigAnim;

	
	UISprite m_Sprite;
	float m_Delta = 0f;
	int m_Index = 0;
	/// <summary>
	/// Ticks spent on the current sprite, and the local frame CallEvent matches against
	/// m_IndexFrame.
	/// </summary>
	int m_CurrentFrameIndex = 0;

	/// <summary>
	/// Animation started by Start; empty or unknown falls back to the first animation.
	/// </summary>
	public String m_DefaultAnim = string.Empty;

	bool m_Active = true;
    /// <summary>
    /// Pingpong direction: true while moving toward the last sprite.
    /// </summary>
    bool m_PlayPing = true;

    SpriteInfo m_CurrentSprite;

	/// <summary>
	/// How many frames are in the animation?
	/// </summary>

	public int frames { get { return m_CurrentConfigAnim.m_SpriteNames.Count; } }


    /// <summary>
    /// Get and set the animation speed.
    /// </summary>

    public int framesPerSecond
    {
        get
        {
            return m_CurrentConfigAnim.m_FPS;
        }
        set
        {
            m_CurrentConfigAnim.m_FPS = value;
        }
    }


    public bool loop
    {
        get
        {
            return m_CurrentConfigAnim.m_Loop;
        }
        set
        {
            m_CurrentConfigAnim.m_Loop = value;
        }

    }

    /// <summary>
    /// Returns if the animation is currently playing.
    /// </summary>

    public bool isPlaying { get { return m_Active; } }

    public List<String> NamesAnumation
    {
        get
        {
            return m_NameAnimations;
        }
        set
        {
            m_NameAnimations = value;
        }
    }

    public List<OptionAnimation> OptionsAnimation
    {
        get
        {
            return m_Animations;
        }
        set
        {
            m_Animations = value;
        }
    }

    public UISprite Sprite
    {
        get
        {
            // Fetched lazily because this public property can be read before Start caches the
            // component.
            if (m_Sprite == null)
            {
                m_Sprite = GetComponent<UISprite>();
            }
            return m_Sprite;
        }
    }



    #region !!!!!  Base Action

    void Start()
	{
        // Fetched before InitSpriteAnimation, since InitBase only sets spriteName when m_Sprite is
        // set.
        m_Sprite = GetComponent<UISprite>();
		InitSpriteAnimation();
	}

	void Update()
	{
		UpdateAnimation();
	}


    /// <summary>
    /// Puts the playhead on the starting sprite for the play mode: the last one for Reverse, the
    /// first one for Normal and Pingpong, at its first frame, and plays.
    /// </summary>
    void InitBase()
    {
        m_Active = true;
        m_CurrentFrameIndex = 0;
        switch (m_CurrentConfigAnim.m_TypeAnime)
        {
            case OptionAnimation.TypePlayAnimation.Reverse:
                m_Index = m_CurrentConfigAnim.m_SpriteNames.Count - 1;
                m_PlayPing = false;
                break;
            case OptionAnimation.TypePlayAnimation.Normal:
            case OptionAnimation.TypePlayAnimation.Pingpong:
                m_Index = 0;
                m_PlayPing = true;
                break;
        }

        // Reset can run in the editor before Start, while m_Sprite is still null, and an empty
        // sprite list has no entry to show.
        if (m_Sprite != null && m_CurrentConfigAnim.m_SpriteNames.Count > 0)
        {
            m_Sprite.spriteName = m_CurrentConfigAnim.m_SpriteNames[m_Index].m_NameFrame;
        }
    }



	/// <summary>
	/// Resets the component to a single default animation.
	/// </summary>

	public void Reset()
	{
		m_Active = true;

        m_NameAnimations = new List<string>();
        m_Animations = new List<OptionAnimation>();
        m_NameAnimations.Add("New Animation - 0");
        m_Animations.Add(new OptionAnimation());
        m_CurrentConfigAnim = m_Animations[0];

        InitBase();
	}


    #endregion ----------------( Animation Action )----------------

    #region !!!! PlayAnimation

    /// <summary>
    /// Acces to play animation (string)
    /// </summary>
    public void PlayAnimation(string a_NameAnim)
    {
        if (m_Animations != null)
        {
            // An unknown name leaves the current animation untouched and logs an error.
            if (!string.IsNullOrEmpty(a_NameAnim) && m_NameAnimations.Contains(a_NameAnim))
            {
                int l_IndexAnim = m_NameAnimations.FindIndex(delegate(string x) { return x == a_NameAnim; });
                m_CurrentConfigAnim = m_Animations[l_IndexAnim];
                InitBase();
            }
            else
            {
                Debug.LogError("No Animation on this object ", this);
            }
        }
        else
        {
            Debug.LogError("No Animation on this object ", this);
        }
    }


    public void PlayAnimation(int a_IndexAnim)
    {
        // Indexes at or past the count are ignored silently; valid ones go through the name, so a
        // duplicated name plays its first occurrence.
        if (m_Animations.Count > a_IndexAnim)
        {
            PlayAnimation(m_NameAnimations[a_IndexAnim]);
        }

    }

    #endregion ----------------( PlayAnimation )----------------


    #region ------------- Event

    public bool SetEventOnAnimation(String a_NameAnim, int a_GlobalFrame,  Object a_ObjectCallScript, String a_CallMethode)
    {
        // The name must be present: FindIndex returns -1 otherwise, which the overload uses as a
        // list index.
        int l_IndexAnim = m_NameAnimations.FindIndex(Element => Element == a_NameAnim);
        return SetEventOnAnimation(l_IndexAnim, a_GlobalFrame, a_ObjectCallScript, a_CallMethode);
    }

    public bool SetEventOnAnimation(int a_IndexAnim, int a_GlobalFrame,  Object a_ObjectCallScript, String a_CallMethode)
    {
        int l_Index = 0;
        int l_TotalFrame = 0;


        // Finds the sprite containing a_GlobalFrame by summing m_QtyFrame. Example: counts 2, 3, 1
        // and frame 3 stop at sprite 1 after a total of 2, giving local frame 1. a_GlobalFrame
        // must stay below the sum of all counts, else l_Index reaches Count.
        for (int i = 0; i < m_Animations[a_IndexAnim].m_SpriteNames.Count; i++)
        {
            if ((l_TotalFrame + m_Animations[a_IndexAnim].m_SpriteNames[i].m_QtyFrame) > a_GlobalFrame )
            {
                break;
            }

            l_TotalFrame += m_Animations[a_IndexAnim].m_SpriteNames[i].m_QtyFrame;
            ++l_Index;
        }

        int l_LocalFrame = a_GlobalFrame - l_TotalFrame;

        // Local frames match the m_CurrentFrameIndex values CallEvent sees, 0 to m_QtyFrame minus
        // 1.
        int l_IndexSprite = m_Animations[a_IndexAnim].m_SpriteNames[l_Index].m_SpriteEvents.FindIndex(delegate(SpriteInfo x) { return x.m_IndexFrame == l_LocalFrame; });

        EventInfo l_EventInfo = new EventInfo(a_ObjectCallScript,a_CallMethode);

        // An existing SpriteInfo for this frame gets the event appended, so several callbacks can
        // share a frame; otherwise a new SpriteInfo holds just this one.
        if (l_IndexSprite >= 0)
        {
            m_Animations[a_IndexAnim].m_SpriteNames[l_Index].m_SpriteEvents[l_IndexSprite].m_Events.Add(l_EventInfo);
            return true;
        }
        else
        {
            if (m_Animations[a_IndexAnim].m_SpriteNames[l_Index].m_QtyFrame >= l_LocalFrame)
            {
                List<EventInfo> l_ListEvent = new List<EventInfo>();
                l_ListEvent.Add(l_EventInfo);
                m_Animations[a_IndexAnim].m_SpriteNames[l_Index].m_SpriteEvents.Add(new SpriteInfo(l_LocalFrame, l_ListEvent));

                return true;
            }
        }

        return false;
    }


    #endregion ----------------( Event )----------------



    #region ------------ Animation WhitOut

    /// <summary>
    /// Animation whitout action (by default)
    /// </summary>
    private void InitSpriteAnimation()
    {
        if (m_Animations != null)
        {
            if (!string.IsNullOrEmpty(m_DefaultAnim) && m_NameAnimations.Contains(m_DefaultAnim))
            {
                PlayAnimation(m_DefaultAnim);
            } 
            else if (m_Animations.Count > 0 && m_Animations[0] != null)//by default first one
            {
                PlayAnimation(0);
            }
            else
            {
                Debug.LogError("No Animation on this object ", this);
            }
        }
    }


    /// <summary>
    /// Update Animations (delta)
    /// </summary>
    void UpdateAnimation()
    {
        // Needs more than one sprite, a positive FPS and play mode, so under ExecuteInEditMode the
        // editor shows the starting sprite without animating.
        if (m_Active && m_CurrentConfigAnim.m_SpriteNames.Count > 1 && Application.isPlaying && m_CurrentConfigAnim.m_FPS > 0f )
        {
            m_Delta += Time.deltaTime;

            float rate = 1f / m_CurrentConfigAnim.m_FPS;

            // At most one tick per Update, and only the rate is subtracted, so lag is caught up
            // over later frames. Example: at 10 FPS the rate is 0.1; a delta of 0.25 ticks once
            // and keeps 0.15.
            if (rate < m_Delta)
            {
                m_Delta = (rate > 0f) ? m_Delta - rate : 0f;

                // Each sprite stays m_QtyFrame + 1 ticks: m_QtyFrame ticks that fire events, then
                // one that advances. With m_QtyFrame 0 every tick advances and no event fires.
                if (m_CurrentFrameIndex < m_CurrentConfigAnim.m_SpriteNames[m_Index].m_QtyFrame)//when not change frame of sprite defaul 1
                {
                    CallEvent();
                    m_CurrentFrameIndex++;
                }
                else
                {
                    
                    switch (m_CurrentConfigAnim.m_TypeAnime)
                    {
                        case OptionAnimation.TypePlayAnimation.Reverse:
                            ReversePlayAnimIndex();
                            break;
                        case OptionAnimation.TypePlayAnimation.Normal:
                            NormalPlayAnimIndex();
                            break;
                        case OptionAnimation.TypePlayAnimation.Pingpong:
                            PingPongPlayAnimIndex();
                            break;
                    }
                    m_CurrentFrameIndex = 0;

                    // When a wrap has just stopped playback the sprite is left as is, so a
                    // non-looping Normal run rests on its last sprite though m_Index is back at 0.
                    if (m_Active)
                    {
                        m_Sprite.spriteName = m_CurrentConfigAnim.m_SpriteNames[m_Index].m_NameFrame;
                    }
                }
            }
        }

    }


    void CallEvent()
    {
        // Only the first SpriteInfo whose m_IndexFrame equals the current tick count is used.
        m_CurrentSprite = m_CurrentConfigAnim.m_SpriteNames[m_Index].m_SpriteEvents.Find(delegate(SpriteInfo e) { return e.m_IndexFrame == m_CurrentFrameIndex; });

        if (m_CurrentSprite != null && m_CurrentSprite.m_Events != null && m_CurrentSprite.m_Events.Count > 0)
        {
            foreach (EventInfo l_Info in m_CurrentSprite.m_Events)
            {
                // Targets are cast to GameObject, so each registered object must be a GameObject;
                // SendMessage calls the named method on its components.
                if (!string.IsNullOrEmpty(l_Info.m_CallMethod) && l_Info.m_ScriptEvent != null)
                {
                    ((GameObject)l_Info.m_ScriptEvent).SendMessage(l_Info.m_CallMethod);
                }
            }
        }
    }


    void ReversePlayAnimIndex() 
    {
        // Wraps to the last sprite; without loop, playback stops with sprite 0 still shown.
        if (--m_Index < 0)
        {
            m_Index = m_CurrentConfigAnim.m_SpriteNames.Count - 1;
            m_Active = loop;
        }
    }

    void NormalPlayAnimIndex() 
    {
        if (++m_Index >= m_CurrentConfigAnim.m_SpriteNames.Count)
        {
            m_Index = 0;
            m_Active = loop;
        }
    }

    void PingPongPlayAnimIndex() 
    {

        // Example with three sprites: 0, 1, 2, 1, 0, then 1 again, so end sprites are not
        // repeated; a non-looping run stops at the turn near the start, still showing sprite 0.
        // UpdateAnimation requires more than one sprite, so Count - 2 is a valid index.
        if (m_PlayPing)
        {
            if (++m_Index >= m_CurrentConfigAnim.m_SpriteNames.Count)
            {
                m_Index = m_CurrentConfigAnim.m_SpriteNames.Count - 2;
                m_PlayPing = false;
            }
        }
        else
        {
            if (--m_Index < 0)
            {
                m_Index = 1;
                m_PlayPing = true;
                m_Active = loop;
            }
        }
    }

    #endregion ----------------( Animation WhitOut )----------------

}
