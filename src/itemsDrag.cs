/*
 * Lets the player drag this object with the mouse while the grab point stays under the cursor.
 * OnMouseDown stores the offset between the object and the cursor's world point and hides the
 * cursor. OnMouseDrag places the object at the cursor plus that offset, and OnMouseUp shows the
 * cursor again. For the objects named "cookieObj" and "fruitObj", it also flags GameManager on
 * press and stores their final x and y on release.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class itemsDrag : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    float alphaValue;

    int patchCount = 1;
    int i = 13;

    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

    void OnMouseDown()
    {
        // Example: an object at x 2 and a cursor at world x 1.5 give an offset of 0.5, so a cursor
        // later at 3 places the object at 3.5.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
            new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        Screen.showCursor = false;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        if (gameObject == GameObject.Find("cookieObj"))
        {
            GameManager.Instance.isCookie = true;
        }

        if (gameObject == GameObject.Find("fruitObj"))
        {
            GameManager.Instance.isFruit = true;
        }
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        transform.position = curPosition;

        if(ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        if (gameObject == GameObject.Find("cookieObj"))
        {
            GameManager.Instance.initialPosFinalCookie.x = transform.position.x;
            GameManager.Instance.initialPosFinalCookie.y = transform.position.y;
        }

        if (gameObject == GameObject.Find("fruitObj"))
        {
            GameManager.Instance.initialPosFinalFruit.x = transform.position.x;
            GameManager.Instance.initialPosFinalFruit.y = transform.position.y;
        }
        
        Screen.showCursor = true;

        if(ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

}
