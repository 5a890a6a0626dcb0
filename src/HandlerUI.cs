/*
 * Turns a horizontal drag on a UI element into a left or right swipe and, depending on the
 * configured Type, passes one action per press to a manager found in the scene: map choice,
 * character customization or master server region. OnPointerDown stores the start point. OnDrag
 * compares the current x with it and assigns SwipeDirectionType, and that property's setter does
 * the dispatch and plays the swipe sound. The getSwipeOneTime flag stops repeats until OnPointerUp
 * clears it. Customization types also block the click that would follow the drag and shake the
 * dragged object once per press using DOTween.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class HandlerUI : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IBeginDragHandler,IDragHandler
{
    /// <summary>
    /// OnDrag only produces SWIPE_LEFT or SWIPE_RIGHT, and no branch of the setter acts on
    /// SWIPE_UP, SWIPE_DOWN or NONE.
    /// </summary>
    public enum SwipeDirectionTypes
    {
        NONE=0, SWIPE_LEFT, SWIPE_RIGHT, SWIPE_UP, SWIPE_DOWN
    }

    /// <summary>
    /// Chooses which scene object the setter looks up and which method it calls; NONE matches no
    /// case, so swipes on such an element do nothing.
    /// </summary>
    public enum Types
    {
        NONE = 0, MAP_MINIATURE, BUTTON_CHANGE_HEAD_ITEM, BUTTON_CHANGE_AVATAR_COLOR,
        BUTTON_CHANGE_GENRE, BUTTON_CHANGE_POWERUP, BUTTON_CHANGE_BOMBS, CHANGE_MASTER_SERVER_REGION,
        MAP_MINIATURE_SINGLE_PLAYER
    }

    [SerializeField]
    public Vector2 dragOrigin;

    /// <summary>
    /// Shared by every Type branch: the first left or right assignment after a press sets it, and
    /// later drag events in the same press then skip the action and sound until OnPointerUp clears
    /// it.
    /// </summary>
    [SerializeField]
    public bool getSwipeOneTime;

    /// <summary>
    /// Same one-per-press rule as getSwipeOneTime, but for the shake in OnDrag; only OnPointerUp
    /// clears it.
    /// </summary>
    public bool doDOTweenEffectOneTime;

    public Types Type;
    public bool playSoundOnSwipe;
    /// <summary>
    /// Found once in Start among the main camera's children; every swipe action plays swipeSound
    /// through it with PlayOneShot.
    /// </summary>
    AudioSource audioSouce;
    [SerializeField]
    private AudioClip swipeSound;

    /// <summary>
    /// Assigning this property is what performs a swipe, so OnDrag, OnPointerUp and OnEndDrag all
    /// go through the setter rather than the backing field.
    /// </summary>
    public SwipeDirectionTypes SwipeDirectionType
    {
        get { return m_SwipeDirectionType; }
        set { 

            // Stored first because the inner switches read the new value back through the getter.
            m_SwipeDirectionType = value;
            switch (Type)
            {
                case Types.MAP_MINIATURE:

                    // The scene search runs on every assignment for this Type, including the NONE
                    // assignments from OnPointerUp and OnEndDrag, before the direction is checked.
                    NetworkManagerCreateGame networkManagerCreateGame = FindObjectOfType(typeof(NetworkManagerCreateGame)) as NetworkManagerCreateGame;

                    switch (SwipeDirectionType)
                    {
                        case SwipeDirectionTypes.SWIPE_LEFT:
                            
                            // For example, with origin x 200 and the first drag event at x 150,
                            // the direction is SWIPE_LEFT, the flag is still false, so the sound
                            // plays and SetMap(false) runs; the next drag event in the same press
                            // finds the flag set and does nothing.
                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                // Left passes false and right passes true; the region and
                                // single-player map branches use the same mapping.
                                networkManagerCreateGame.SetMap(false);
                            }
                            
                            break;
                        case SwipeDirectionTypes.SWIPE_RIGHT:
                            
                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                networkManagerCreateGame.SetMap(true);
                            }
                            break;
                    }
                    break;
                case Types.BUTTON_CHANGE_HEAD_ITEM:

                    CustomizeCharacterManager customCharacterManager = FindObjectOfType(typeof(CustomizeCharacterManager)) as CustomizeCharacterManager;

                    switch (SwipeDirectionType)
                    {
                        case SwipeDirectionTypes.SWIPE_LEFT:
                            
                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                // Both directions make the same call, and the direction reaches
                                // the manager only as the enum name string, such as "SWIPE_LEFT".
                                customCharacterManager.OnClickHeadItem((int)CustomizeCharacterManager.ItemToChangeTypes.HEAD_ITEM, true, SwipeDirectionType.ToString());
                            }
                            break;
                        case SwipeDirectionTypes.SWIPE_RIGHT:
                            
                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                customCharacterManager.OnClickHeadItem((int)CustomizeCharacterManager.ItemToChangeTypes.HEAD_ITEM, true, SwipeDirectionType.ToString());
                            }
                            break;
                    }
                    break;
                case Types.BUTTON_CHANGE_AVATAR_COLOR:

                    CustomizeCharacterManager customCharacterManager1 = FindObjectOfType(typeof(CustomizeCharacterManager)) as CustomizeCharacterManager;

                    switch (SwipeDirectionType)
                    {
                        case SwipeDirectionTypes.SWIPE_LEFT:

                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                // Both directions pass 0, so a left and a right swipe make
                                // identical calls.
                                customCharacterManager1.OnClickColorButton(0);
                            }
                            break;
                        case SwipeDirectionTypes.SWIPE_RIGHT:

                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                customCharacterManager1.OnClickColorButton(0);
                            }
                            break;
                    }
                    break;
                case Types.BUTTON_CHANGE_GENRE:
                    
                    CustomizeCharacterManager customCharacterManager2 = FindObjectOfType(typeof(CustomizeCharacterManager)) as CustomizeCharacterManager;
                    switch (SwipeDirectionType)
                    {
                        case SwipeDirectionTypes.SWIPE_LEFT:
                            
                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                // The call takes no argument, so the swipe direction does not
                                // affect it.
                                customCharacterManager2.OnClickGenreButton();
                            }
                            break;
                        case SwipeDirectionTypes.SWIPE_RIGHT:
                            
                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                customCharacterManager2.OnClickGenreButton();
                            }
                            break;
                    }
                    break;
                case Types.BUTTON_CHANGE_POWERUP:

                    CustomizeCharacterManager customCharacterManager3 = FindObjectOfType(typeof(CustomizeCharacterManager)) as CustomizeCharacterManager;

                    switch (SwipeDirectionType)
                    {
                        case SwipeDirectionTypes.SWIPE_LEFT:

                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                // Same pattern as the head item branch, passing POWERUPS_ITEM and
                                // the direction name.
                                customCharacterManager3.OnClickPowerupButton((int)CustomizeCharacterManager.ItemToChangeTypes.POWERUPS_ITEM, true, SwipeDirectionType.ToString());
                            }
                            break;
                        case SwipeDirectionTypes.SWIPE_RIGHT:

                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                customCharacterManager3.OnClickPowerupButton((int)CustomizeCharacterManager.ItemToChangeTypes.POWERUPS_ITEM, true, SwipeDirectionType.ToString());
                            }
                            break;
                    }
                    break;
                case Types.BUTTON_CHANGE_BOMBS:

                    CustomizeCharacterManager customCharacterManager4 = FindObjectOfType(typeof(CustomizeCharacterManager)) as CustomizeCharacterManager;

                    switch (SwipeDirectionType)
                    {
                        case SwipeDirectionTypes.SWIPE_LEFT:

                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                // Same pattern again with BOMB_ITEM.
                                customCharacterManager4.OnClickBombButton((int)CustomizeCharacterManager.ItemToChangeTypes.BOMB_ITEM, true, SwipeDirectionType.ToString());
                            }
                            break;
                        case SwipeDirectionTypes.SWIPE_RIGHT:

                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                customCharacterManager4.OnClickBombButton((int)CustomizeCharacterManager.ItemToChangeTypes.BOMB_ITEM, true, SwipeDirectionType.ToString());
                            }
                            break;
                    }
                    break;
                case Types.CHANGE_MASTER_SERVER_REGION:

                    NetworkMasterServerCheck networkMasterServerCheck = FindObjectOfType(typeof(NetworkMasterServerCheck)) as NetworkMasterServerCheck;

                    switch (SwipeDirectionType)
                    {
                        case SwipeDirectionTypes.SWIPE_LEFT:
                            
                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                // false for left, true for right, like SetMap.
                                networkMasterServerCheck.OnSwipeMasterServerRegion(false);
                            }
                            break;
                        case SwipeDirectionTypes.SWIPE_RIGHT:
                            
                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                networkMasterServerCheck.OnSwipeMasterServerRegion(true);
                            }
                            break;
                    }
                    break;
                case Types.MAP_MINIATURE_SINGLE_PLAYER:

                    SinglePlayerCreateGame singlePlayerCreateGame = FindObjectOfType(typeof(SinglePlayerCreateGame)) as SinglePlayerCreateGame;

                    switch (SwipeDirectionType)
                    {
                        case SwipeDirectionTypes.SWIPE_LEFT:

                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                // Same direction mapping as the multiplayer map branch, on the
                                // single-player scene object.
                                singlePlayerCreateGame.SetMap(false);
                                
                            }

                            break;
                        case SwipeDirectionTypes.SWIPE_RIGHT:

                            if (!getSwipeOneTime)
                            {
                                getSwipeOneTime = true;
                                audioSouce.PlayOneShot(swipeSound);
                                singlePlayerCreateGame.SetMap(true);
                            }
                            break;
                    }
                    break;
            }

        }
    }

    /// <summary>
    /// Serialized so the value shows in the Inspector; Unity writes this field directly when
    /// loading, which does not run the setter's dispatch.
    /// </summary>
    [SerializeField]
    private SwipeDirectionTypes m_SwipeDirectionType;

    void Start()
    {

        // Runs once; a swipe handled before Start has no audio source to play through.
        audioSouce = Camera.main.GetComponentInChildren<AudioSource>();
    }

    

    public virtual void OnPointerDown(PointerEventData data)
    {
        // Recorded on press, so each drag is measured from where that press began.
        dragOrigin = data.position;
    }

    public virtual void OnPointerUp(PointerEventData data)
    {
        // Assigning NONE runs the setter, which performs the scene lookup for this Type but calls
        // no action.
        SwipeDirectionType = SwipeDirectionTypes.NONE;
        dragOrigin = new Vector2(0f, 0f);
        // Clearing both flags here re-arms the swipe and the shake for the next press.
        getSwipeOneTime = false;
        doDOTweenEffectOneTime = false;
    }

    public virtual void OnBeginDrag(PointerEventData data)
    {

        switch (Type)
        {
            case Types.BUTTON_CHANGE_HEAD_ITEM:
            case Types.BUTTON_CHANGE_AVATAR_COLOR:
            case Types.BUTTON_CHANGE_GENRE:
            case Types.BUTTON_CHANGE_POWERUP:
            case Types.BUTTON_CHANGE_BOMBS:
               // Turning this off stops the EventSystem from sending a click when the pointer is
               // released after a drag, so swiping a customization button doesn't also press it;
               // the map and region types keep the click.
               data.eligibleForClick = false;
            break;
        }
    }

    public virtual void OnDrag(PointerEventData data)
    {

        // Strictly less than means no horizontal movement counts as right: origin x 200 and
        // current x 200 gives SWIPE_RIGHT.
        if (data.position.x < dragOrigin.x)
        {
            SwipeDirectionType = SwipeDirectionTypes.SWIPE_LEFT;

        }
        else
        {
            SwipeDirectionType = SwipeDirectionTypes.SWIPE_RIGHT;
        }

        switch (Type)
        {
            case Types.BUTTON_CHANGE_HEAD_ITEM:
            case Types.BUTTON_CHANGE_AVATAR_COLOR:
            case Types.BUTTON_CHANGE_GENRE:
            case Types.BUTTON_CHANGE_POWERUP:
            case Types.BUTTON_CHANGE_BOMBS:
                // pointerCurrentRaycast can be empty when the pointer is over nothing, and the
                // shaken object is whatever is under the pointer, not necessarily this element.
                if(data.pointerCurrentRaycast.gameObject != null)
                {
                    if (!doDOTweenEffectOneTime)
                    {
                        doDOTweenEffectOneTime = true;
                        // DOTween shake of 0.3 seconds with strength 5, vibrato 10, randomness 0,
                        // no snapping and fade-out on.
                        data.pointerCurrentRaycast.gameObject.transform.DOShakePosition(0.3f, 5, 10, 0, false, true);
                    }
                }
               
                break;
        }
    }

    public virtual void OnEndDrag(PointerEventData data)
    {

        // The setter matches no action for NONE, and getSwipeOneTime stays set, so another swipe
        // still needs a new press.
        SwipeDirectionType = SwipeDirectionTypes.NONE;
        
    }

}
