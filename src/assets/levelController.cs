/*
 * Keeps its object across scene loads and holds a static level counter that setup zeroes.
 */
using UnityEngine;

public class levelController : MonoBehaviour
{
    public static int currentLevel=0;

    void Awake()
    {
        DontDestroyOnLoad(this);
    
    }
    public void setup()
    {
        currentLevel=0;
    }
}
