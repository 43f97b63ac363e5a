/*
 * Keeps a single Music-tagged object alive across scene loads, destroying this copy when another
 * already exists.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class dontDestroy : MonoBehaviour
{
   void Awake () {
    
     GameObject[] musicObjects = GameObject.FindGameObjectsWithTag ("Music");

         if (musicObjects.Length > 1) {
             Destroy (gameObject);
         }
         DontDestroyOnLoad (gameObject);
     }
}
