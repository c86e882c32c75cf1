using UnityEngine;

// The share script on the controller: trackerShare sends the share button's touches to it, and they reach
// gameController's onTouchAction_Down_shareButton and onTouchAction_Up_shareButton on the same object.
public class fbShare : MonoBehaviour
{
}
