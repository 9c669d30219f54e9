/*
 * Declares six static, parameterless events marking the begin and end of move, rotate and flash
 * triggers. No code in this class raises them, and Start and Update are empty.
 */
using UnityEngine;

public class TriggerManager : ManagerBehaviour<TriggerManager>
{
    //Events

    public delegate void MoveTriggerBeginAction();
    /// <summary>
    /// Being static, these events keep their subscribers independent of any TriggerManager
    /// instance.
    /// </summary>
    public static event MoveTriggerBeginAction OnMoveTriggerBegin;

    public delegate void MoveTriggerEndAction();
    public static event MoveTriggerEndAction OnMoveTriggerEnd;

    public delegate void RotateTriggerBeginAction();
    public static event RotateTriggerBeginAction OnRotateTriggerBegin;

    public delegate void RotateTriggerEndAction();
    public static event RotateTriggerEndAction OnRotateTriggerEnd;

    public delegate void FlashTriggerBeginAction();
    public static event FlashTriggerBeginAction OnFlashTriggerBegin;

    public delegate void FlashTriggerEndAction();
    public static event FlashTriggerEndAction OnFlashTriggerEnd;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
