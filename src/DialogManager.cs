/*
 * Holds the shared state for one dialog box. Callers store a notification, up to three callbacks
 * and display flags here before showing the dialog, and the dialog UI reads them back through the
 * getters. The UI object registers itself with SetDialogBoxUI, and only after that do
 * UpdateDialogUI and HideChoices forward to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DialogManager : ManagerBehaviour<DialogManager>
{
    private Action confirmAction;
    private Action denyAction;
    private Action acknowledgementAction;

    private bool needsDecision;
    private bool showChoicesImmediately = true;
    private bool closeAfterChoosing = true;

    private string notification;

    private UIDialogBox dialogBoxUI;

    /// <summary>
    /// Returns a new list in the fixed order confirm, deny, acknowledge. A slot holds null when no
    /// callback was set for it, so readers must check each entry.
    /// </summary>
    public List<Action> GetDialogActions()
    {
        List<Action> actions = new List<Action>() { confirmAction, denyAction, acknowledgementAction };
        return actions;
    }

    public void SetDialogActions(Action confirmation, Action denial, Action acknowledgement)
    {
        confirmAction = confirmation;
        denyAction = denial;
        acknowledgementAction = acknowledgement;
    }

    public bool GetDecisionFlag() => needsDecision;
    public void SetDecisionFlag(bool flag) => needsDecision = flag;

    public bool GetImmediateDisplayFlag() => showChoicesImmediately;
    public void SetImmediateDisplayFlag(bool flag) => showChoicesImmediately = flag;

    public bool GetClosingFlag() => closeAfterChoosing;
    public void SetClosingFlag(bool flag) => closeAfterChoosing = flag;

    public string GetNotification() => notification;
    public void SetNotification(string message) => notification = message;

    /// <summary>
    /// Both forwarders need SetDialogBoxUI to have been called first, because dialogBoxUI is only
    /// ever assigned there.
    /// </summary>
    public void UpdateDialogUI() => dialogBoxUI.UpdateDialogUI();
    public void HideChoices() => dialogBoxUI.HideChoices();

    public void SetDialogBoxUI(UIDialogBox dialogBoxUI) => this.dialogBoxUI = dialogBoxUI;
}
