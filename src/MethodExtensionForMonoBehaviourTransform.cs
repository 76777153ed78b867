/*
 * Adds GetOrAddComponent, which returns the component's existing T or, if there is none, adds a
 * new T to its GameObject.
 */
using UnityEngine;

public static class MethodExtensionForMonoBehaviourTransform {
    
        public static T GetOrAddComponent<T>(this Component child) where T: Component {
            T result = child.GetComponent<T>();
            
            if (result == null) {
           
                result = child.gameObject.AddComponent<T>();
            }
            
            return result;
        }

}
