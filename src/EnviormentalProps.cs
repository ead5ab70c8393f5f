using UnityEngine;

/// <summary>
/// Base for scenery that responds to level events; subclasses override only the events they react
/// to.
/// </summary>
public class EnviormentalProps : MonoBehaviour//this would represent a skydome prop that gets added to the dialogue list automatically
{
    private void Start()
    {
        // Done in Start, not Awake, so DialogueSystem.current is set first; a prop destroyed later
        // stays in the list.
        DialogueSystem.current.props.Add (this);
    }


    /// <summary>
    /// Empty by default so props that ignore this event need no override.
    /// </summary>
    public virtual void ObeliskActivation()
    {

    }

    public virtual void DefBaseActivation()
    {
        
    }
}
