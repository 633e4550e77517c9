using System;
using System.Net;

/// <summary>
/// Multicast delegates: each Subscribe overload adds a handler, and subscribing the same handler
/// twice runs it twice.
/// </summary>
public delegate void ActionHandler();

public delegate void ActivatedStateHandler();

public delegate void EnterKeyHandler();

public enum ActivationState
{
    NotActivated,
    Activating,
    Activated
}

public class Activation
{
    public Guid Key { get; set; }
}

/// <summary>
/// Asks the licence server to activate a key; only the server's answer can make the state
/// Activated.
/// </summary>
public class ActivationService
{
    private ActivationState _state = ActivationState.NotActivated;
    private Activation _activation;
    private ActionHandler _actionHandlers;
    private ActivatedStateHandler _activatedStateHandlers;
    private EnterKeyHandler _enterKeyHandlers;

    public void Subscribe(ActionHandler pHandler)
    {
        _actionHandlers += pHandler;
    }

    public void Subscribe(ActivatedStateHandler pHandler)
    {
        _activatedStateHandlers += pHandler;
    }

    public void Subscribe(EnterKeyHandler pHandler)
    {
        _enterKeyHandlers += pHandler;
    }

    public ActivationState GetState()
    {
        return _state;
    }

    public Activation GetActivation()
    {
        return _activation;
    }

    public bool IsActivating()
    {
        return _state == ActivationState.Activating;
    }

    /// <summary>
    /// Posts the key without blocking; the answer arrives on the thread that called, here the UI
    /// thread.
    /// </summary>
    public void Activate(string key)
    {
        // Set before the post so IsActivating is already true while the answer is pending. Callers
        // use it to avoid posting the same key twice.
        _state = ActivationState.Activating;
        var client = new WebClient();
        client.UploadStringCompleted += (sender, e) =>
        {
            // Any HTTP error status, such as 403, arrives here as a non-null Error, so only a
            // success answer activates.
            if (e.Error == null)
            {
                // The key must be Guid text, or new Guid throws FormatException here.
                _activation = new Activation { Key = new Guid(key) };
                _state = ActivationState.Activated;
                if (_activatedStateHandlers != null)
                    _activatedStateHandlers();
            }
            else
            {
                // Back to NotActivated before the handlers run, so they see the key as editable
                // again. Action handlers always run before enter-key handlers.
                _state = ActivationState.NotActivated;
                if (_actionHandlers != null)
                    _actionHandlers();
                if (_enterKeyHandlers != null)
                    _enterKeyHandlers();
            }
        };
        client.UploadStringAsync(new Uri(ApplicationSettings.ActivationServerUrl + @"/Activate"), key);
    }
}
