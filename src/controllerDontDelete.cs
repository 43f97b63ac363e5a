/*
 * In Awake, before other Start calls, sets level1 as the EventSystem's first selected object so
 * keyboard and gamepad navigation has a starting button.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class controllerDontDelete : MonoBehaviour
{
    public EventSystem fix;
    public GameObject level1;
    void Awake()
    {

        fix.firstSelectedGameObject = level1;


    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
