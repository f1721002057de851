using UnityEngine;

/// <summary>
/// Shows the marked field in the inspector only while the bool field named boolName beside it equals
/// value; its drawer is Editor/VisibilityWithBoolDrawer.
/// </summary>
public class VisibilityWithBoolAttribute : PropertyAttribute
{
    public string boolName;
    public bool value;

    public VisibilityWithBoolAttribute(string boolName, bool value)
    {
        this.boolName = boolName;
        this.value = value;
    }
}
