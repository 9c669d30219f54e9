/*
 * Turns a held press into repeated calls of repeatEvent. OnHold fires the event once and marks the
 * press. On the first held frame, Update starts the WaitForRepeat coroutine, and once initialDelay
 * has passed Update counts repeatTimer down and fires the event each repeatDelay. OnRelease clears
 * the flags and the timer and stops a pending coroutine, so the next press starts fresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

[System.Serializable]
public class RepeatEvent : UnityEngine.Events.UnityEvent { }

public class RepeatUIButton : MonoBehaviour, IEventSystemHandler
{
    
	[SerializeField]
	[Tooltip("How long to wait before repeated calls can occur")]
	private float initialDelay;

	[SerializeField]
	[Tooltip("How long to wait before repeated calls occur")]
	private float repeatDelay;

	[Tooltip("Event the button will repeatedly call while held down")]
	public RepeatEvent repeatEvent;

	private bool isHeldDown;
	private bool startedTimer;
	private bool timerIsRunning;
	private bool enableRepeatedCalls;
	private float repeatTimer;

	// Use this for initialization
	void Start()
	{
		isHeldDown = startedTimer = timerIsRunning = enableRepeatedCalls = false; 
	}

	/// <summary>
	/// Fires once right away on press. After initialDelay, Update fires the event every
	/// repeatDelay.
	/// </summary>
	public void OnHold(BaseEventData eventData)
	{
		isHeldDown = true;
		repeatEvent.Invoke();
	}

	public void OnRelease(BaseEventData eventData)
	{
		isHeldDown = startedTimer = enableRepeatedCalls = false;
		repeatTimer = 0f;
		if(timerIsRunning)
		{
			StopCoroutine("WaitForRepeat");
			timerIsRunning = false;
		}
	}

	// Update is called once per frame
	void Update()
	{
		if(isHeldDown)
		{
			if(!startedTimer)
			{
				startedTimer = true;
				// Started by name so that OnRelease can stop it with StopCoroutine and the same
				// string.
				StartCoroutine("WaitForRepeat");
			} 
			if(enableRepeatedCalls)
			{
				repeatTimer -= Time.deltaTime;
				if(repeatTimer <= 0f)
				{
					// Adding keeps the cadence even. The timer starts at 0, so with a frame time
					// of 0.05 and a repeatDelay of 0.2 the first repeat fires at once and leaves
					// 0.15.
					repeatTimer += repeatDelay;
					repeatEvent.Invoke();
				}
			}
		}
	}

	IEnumerator WaitForRepeat()
	{
		timerIsRunning = true;
		yield return new WaitForSeconds(initialDelay);
		timerIsRunning = false;
		enableRepeatedCalls = true;
	}
     
	IEnumerator RepeatEvent()
	{
		yield return new WaitForSeconds(repeatDelay);
		repeatEvent.Invoke();
	}
}
