/*
 * Checks that Inspector.DrawField draws CameraVisualSet's "obj" field only while isOtherCamera is
 * true, reading drawn names from EditorGUI.drawn.
 */
using UnityEditor;
using UnityEngine;
using Xunit;

public class InspectorTests
{
    [Fact]
    public void FieldIsDrawnOnlyWhileItsBoolIsSet()
    {
        GameObject go = new GameObject("Visual");
        // Deactivated before AddComponent so the component's Awake and OnEnable do not run.
        go.SetActive(false);
        CameraVisualSet visual = go.AddComponent<CameraVisualSet>();

        // drawn is a shared static list, so each check starts by clearing it.
        EditorGUI.drawn.Clear();
        visual.isOtherCamera = true;
        Assert.True(Inspector.DrawField(visual, "obj") > 0);
        Assert.Equal(new[] { "obj" }, EditorGUI.drawn);

        EditorGUI.drawn.Clear();
        visual.isOtherCamera = false;
        Assert.Equal(0, Inspector.DrawField(visual, "obj"));
        Assert.Empty(EditorGUI.drawn);
    }
}
