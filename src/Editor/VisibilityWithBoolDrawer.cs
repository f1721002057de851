using UnityEditor;
using UnityEngine;

/// <summary>
/// Draws a [VisibilityWithBool] field only while the bool field of that name beside it has the
/// attribute's value; otherwise draws nothing and takes no height.
/// </summary>
[CustomPropertyDrawer(typeof(VisibilityWithBoolAttribute))]
public class VisibilityWithBoolDrawer : PropertyDrawer
{
    public override void OnGUI(Rect position, SerializedProperty property, GUIContent label)
    {
        if (IsVisible(property))
        {
            EditorGUI.PropertyField(position, property, label, true);
        }
    }

    public override float GetPropertyHeight(SerializedProperty property, GUIContent label)
    {
        return IsVisible(property) ? EditorGUI.GetPropertyHeight(property, label, true) : 0;
    }

    bool IsVisible(SerializedProperty property)
    {
        VisibilityWithBoolAttribute visibility = (VisibilityWithBoolAttribute)attribute;
        string path = property.propertyPath;
        string boolPath = path.Substring(0, path.LastIndexOf('.') + 1) + visibility.boolName;
        SerializedProperty boolProperty = property.serializedObject.FindProperty(boolPath);
        return boolProperty != null && boolProperty.boolValue == visibility.value;
    }
}
