// Replacement for iTween, the third-party Unity tweening add-on that no registry serves. Written for this
// project from how the scripts call it: MoveTo and RotateAdd over a time in scaled seconds. Each tween is a
// component on its target that runs frame by frame and removes itself when done.
using UnityEngine;

public class iTween : MonoBehaviour
{
    bool rotate;
    Vector3 from, to, done;
    float seconds, elapsed;

    public static void MoveTo(GameObject target, Vector3 position, float time) =>
        Begin(target, false, target.transform.position, position, time);

    public static void RotateAdd(GameObject target, Vector3 amount, float time) =>
        Begin(target, true, Vector3.zero, amount, time);

    static void Begin(GameObject target, bool rotate, Vector3 from, Vector3 to, float time)
    {
        var tween = target.AddComponent<iTween>();
        tween.rotate = rotate;
        tween.from = from;
        tween.to = to;
        tween.seconds = time;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = seconds > 0 && elapsed < seconds ? elapsed / seconds : 1;
        if (rotate)
        {
            var now = to * t;
            transform.eulerAngles += now - done;
            done = now;
        }
        else transform.position = Vector3.Lerp(from, to, t);
        if (t >= 1) Destroy(this);
    }
}
