/*
 * Bundles a callback with the named-argument dictionary meant for it. The constructor only stores
 * both, and invoking Action with Parameters is left to the holder.
 */
using System.Collections.Generic;
using System;

public class EditorOperation
{
    private Action<Dictionary<string, object>> _Action;
    /// <summary>
    /// This field is public, so it can be replaced without going through the Parameters property.
    /// </summary>
    public Dictionary<string, object> _Parameters;

    public EditorOperation(Action<Dictionary<string, object>> action, Dictionary<string, object> parameters)
    {
        Action = action;
        Parameters = parameters;
    }

    public Action<Dictionary<string, object>> Action
    {
        get
        {
            return _Action;
        }
        set
        {
            _Action = value;
        }
    }

    public Dictionary<string, object> Parameters
    {
        get
        {
            return _Parameters;
        }
        set
        {
            _Parameters = value;
        }
    }

}
