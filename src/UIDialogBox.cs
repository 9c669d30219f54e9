/*
 * Drives the dialog box scene from state held by DialogManager. Awake registers this box with the
 * manager, then copies the message, the three callbacks and the flags into its fields. Each button
 * runs its callback if one is set, and unloads the DialogBox scene when the closing flag was read
 * as true. When the immediate display flag is false, both button panels stay hidden and the flag
 * is set back to true, so the next UpdateDialogUI call shows the panels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIDialogBox : MonoBehaviour
{

	[Tooltip("Yes and No options for a prompt")]
	[SerializeField]
	private GameObject choicePanel;

	[Tooltip("OK option for a prompt")]
	[SerializeField]
	private GameObject okPanel;

	[Tooltip("Message of the DialogBox")]
	[SerializeField]
	private Text message;

	private Action confirmAction;
	private Action denyAction;
	private Action acknowledgementAction;

	private bool closeAfterChoosing;

	// Use this for initialization
	void Awake()
	{
		ManagerBehaviour<DialogManager>.Instance.SetDialogBoxUI(this);
		UpdateDialogUI();
	}

	public void ConfirmChoice()
	{
		if(confirmAction != null)
		{
			this.confirmAction();
		}
		if(closeAfterChoosing)
		{
			SceneManager.UnloadScene("DialogBox");
		}
	}

	public void DenyChoice()
	{
		if(denyAction != null)
		{
			this.denyAction();
		}
		if(closeAfterChoosing)
		{
			SceneManager.UnloadScene("DialogBox");
		}
	}

	public void AcknowledgeMessage()
	{
		if(acknowledgementAction != null)
		{
			this.acknowledgementAction();
		}
		if(closeAfterChoosing)
		{
			SceneManager.UnloadScene("DialogBox");
		}
	}

	public void UpdateDialogUI()
	{
		
		List<Action> actions = ManagerBehaviour<DialogManager>.Instance.GetDialogActions();
		bool dialogFlag = ManagerBehaviour<DialogManager>.Instance.GetDecisionFlag(); // True: Decision. False: Acknowledgement
		bool immediateDisplayFlag = ManagerBehaviour<DialogManager>.Instance.GetImmediateDisplayFlag();

		// Reads the manager's list by position: 0 for confirm, 1 for deny, 2 for acknowledge. The
		// list therefore needs at least three entries.
		confirmAction = actions[0];
		denyAction = actions[1];
		acknowledgementAction = actions[2];
		message.text = ManagerBehaviour<DialogManager>.Instance.GetNotification();

		if(!immediateDisplayFlag)
		{
			HideChoices();
			ManagerBehaviour<DialogManager>.Instance.SetImmediateDisplayFlag(true);
			return;
		}

		choicePanel.SetActive(dialogFlag);
		okPanel.SetActive(!dialogFlag); 

		// Read only on the path that shows the panels, so the early return above keeps the
		// previous value.
		closeAfterChoosing = ManagerBehaviour<DialogManager>.Instance.GetClosingFlag();
	}

	public void HideChoices()
	{
		choicePanel.SetActive(false);
		okPanel.SetActive(false);
	}
}
