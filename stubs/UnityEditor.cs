// Stand-in for the parts of UnityEditor that property drawers use (PropertyDrawer, CustomPropertyDrawer,
// SerializedObject, SerializedProperty, EditorGUI), with UnityEngine's PropertyAttribute, Rect and
// GUIContent. Inspector stands for the Inspector window: it draws one field through the drawer that
// is registered for the field's attribute. Nothing is shown; EditorGUI.drawn lists what was drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute
    {
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }
}

namespace UnityEditor
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CustomPropertyDrawer : Attribute
    {
        internal readonly Type type;

        public CustomPropertyDrawer(Type type)
        {
            this.type = type;
        }
    }

    public abstract class PropertyDrawer
    {
        public PropertyAttribute attribute { get; internal set; }

        public virtual void OnGUI(Rect position, SerializedProperty property, GUIContent label)
        {
            EditorGUI.PropertyField(position, property, label, true);
        }

        public virtual float GetPropertyHeight(SerializedProperty property, GUIContent label)
        {
            return EditorGUI.GetPropertyHeight(property, label, true);
        }
    }

    public class SerializedObject
    {
        private readonly object target;

        public SerializedObject(Object obj)
        {
            target = obj;
        }

        /// <summary>
        /// The field at a dotted path of field names from the target; null when there is none.
        /// </summary>
        public SerializedProperty FindProperty(string propertyPath)
        {
            object owner = null;
            object value = target;
            FieldInfo field = null;
            foreach (string fieldName in propertyPath.Split('.'))
            {
                owner = value;
                field = owner == null ? null : owner.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field == null)
                {
                    return null;
                }
                value = field.GetValue(owner);
            }
            return new SerializedProperty(this, propertyPath, owner, field);
        }
    }

    public class SerializedProperty
    {
        private readonly object owner;
        internal readonly FieldInfo fieldInfo;

        internal SerializedProperty(SerializedObject serializedObject, string propertyPath, object owner, FieldInfo field)
        {
            this.serializedObject = serializedObject;
            this.propertyPath = propertyPath;
            this.owner = owner;
            fieldInfo = field;
        }

        public SerializedObject serializedObject { get; }
        public string propertyPath { get; }
        public bool boolValue { get { return (bool)fieldInfo.GetValue(owner); } }
    }

    public static class EditorGUI
    {
        public static readonly List<string> drawn = new List<string>();

        public static bool PropertyField(Rect position, SerializedProperty property, GUIContent label, bool includeChildren)
        {
            drawn.Add(property.propertyPath);
            return false;
        }

        /// <summary>
        /// One line, as a plain field takes.
        /// </summary>
        public static float GetPropertyHeight(SerializedProperty property, GUIContent label, bool includeChildren)
        {
            return 18f;
        }
    }

    public static class Inspector
    {
        /// <summary>
        /// Draws the field through the drawer registered for its PropertyAttribute, found in the
        /// attribute's assembly, or plainly when there is none; gives the height it took.
        /// </summary>
        public static float DrawField(Object target, string propertyPath)
        {
            SerializedProperty property = new SerializedObject(target).FindProperty(propertyPath);
            PropertyAttribute attribute = property.fieldInfo.GetCustomAttribute<PropertyAttribute>();
            Type drawerType = attribute == null ? null : attribute.GetType().Assembly.GetTypes()
                .FirstOrDefault(t => t.GetCustomAttributes<CustomPropertyDrawer>().Any(d => d.type == attribute.GetType()));
            PropertyDrawer drawer = drawerType == null ? new DefaultDrawer() : (PropertyDrawer)Activator.CreateInstance(drawerType);
            drawer.attribute = attribute;
            GUIContent label = new GUIContent(property.fieldInfo.Name);
            float height = drawer.GetPropertyHeight(property, label);
            drawer.OnGUI(new Rect(0, 0, 300, height), property, label);
            return height;
        }

        private class DefaultDrawer : PropertyDrawer
        {
        }
    }
}
